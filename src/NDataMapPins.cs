/*
 * Holds the bindable map state: a collection of event pins, an optional event type to centre on,
 * and a loading flag that starts true. SetSelected walks every pin, so the pins of the given type
 * end up selected and all others cleared.
 */
using System;

using EZData;

using EVTELIX.Network.Thrift.Model;

public class NDataMapPins : Context
{
	private readonly Collection<NDataGameEventPin> gameEventPins = new Collection<NDataGameEventPin>();

	/// <summary>
	/// Nullable and starts as null, so no centering type exists until one is assigned.
	/// </summary>
	private readonly Property<EventType?> privateCenteringProperty = new Property<EventType?>(null);

	private readonly Property<bool> privateLoadingProperty = new Property<bool>(true);

	public void SetSelected(EventType eventType)
	{
		// Example: for pins of types A, B and A, passing A selects the first and third pins and
		// clears the second.
		for (int i = 0; i < this.GameEventPins.ItemsCount; i++)
		{
			var currentPin = this.GameEventPins.GetItem(i);
			currentPin.Selected = currentPin.EventType.Equals(eventType);
		}
	}

	public Collection<NDataGameEventPin> GameEventPins
	{
		get { return this.gameEventPins; }
	}

	public Property<EventType?> CenteringProperty
	{
		get { return this.privateCenteringProperty; }
	}

	public EventType? Centering
	{
		get
		{ return this.CenteringProperty.GetValue(); }
		set
		{ this.CenteringProperty.SetValue(value); }
	}

	public Property<bool> LoadingProperty
	{
		get { return this.privateLoadingProperty; }
	}

	public bool Loading
	{
		get
		{ return this.LoadingProperty.GetValue(); }
		set
		{ this.LoadingProperty.SetValue(value); }
	}
}
