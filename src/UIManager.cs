/*
 * Shared small types: achievement data with an optional value, item slot states, the screen
 * callback events that DeprecatedUIView implements, and a restart hook for cached screens.
 */
using System;
using EVTELIX.Network.Thrift.Model;

public struct AchievementData
{
	public AchievementType type;

	public int? value;
}

public enum ItemSlotType
{
	EmptySlot,
	UsedSlot,
	LockedSlot,
	RefreshSlot
}

public interface ScreenEvents
{
	event Action onStartedCallback;

	event Action onShownCallback;

	event Action onHiddenCallback;

	event Action onClosedCallback;

	void ClearScreenEvents();
}

public interface UIManagerCacheable
{
	void RestartScreen();
}
