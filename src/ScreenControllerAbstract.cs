/*
 * Base for screen controllers that track initialisation and an input lock, and that look up
 * commands and collections by reflection. Changing Initialized clears the static binding cache,
 * fires OnInitializedChanged and re-fires change on each UIButtonN2O under the object. InputLocked
 * reads true while any view is in transition or the local lock is set. The local lock can change
 * only while this controller's animator is out of transition.
 */
using System;
using System.Reflection;

using EZData;
using UnityEngine;

public abstract class ScreenControllerAbstract : QuickGettersMonoBehaviour
{
	public event Action OnInitializedChanged;

	private bool initialized = false;

	private bool inputLocked = false;

	/// <summary>
	/// The empty remove means a once-handler cannot be detached early; it drops off only after it
	/// fires.
	/// </summary>
	public event Action OnInitializedChangedOnce
	{
		add
		{
			Action backup = value;
			// Declared as null first so the lambda can refer to itself and unsubscribe its own
			// wrapper after running the stored handler.
			Action addEvent = null;
			addEvent = () =>
			{
				backup.FireEvent();
				this.OnInitializedChanged -= addEvent;
			};

			this.OnInitializedChanged += addEvent;
		}
		remove
		{ }
	}

	/// <summary>
	/// DeclaredOnly makes FindCommand see only the methods declared on the concrete runtime type,
	/// not inherited ones.
	/// </summary>
	private const BindingFlags CommandBindingFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public bool Initialized
	{
		get
		{
			return this.initialized;
		}

		protected set
		{
			// Setting the same value again does nothing: no cache clear, no event and no button
			// refresh.
			bool changed = this.initialized != value;
			this.initialized = value;
			if (changed)
			{
				NDataExtensions.StaticBinding.StaticBindingAbstract.ClearCache();
				this.OnInitializedChanged.FireEvent();
				this.RefreshButtons();
			}
		}
	}

	private void RefreshButtons()
	{
		var buttons = gameObject.GetRecoursivelyAllObjectsByType<UIButtonN2O>();

		foreach (var button in buttons)
		{
			button.FireOnChange();
		}
	}

	public bool InputLocked
	{
		get
		{
			return UIRootManager.IsAnyViewInTransition || this.inputLocked;
		}

		private set
		{
			// LockInput and UnlockInput calls made during this animator's transition are ignored,
			// so the previous lock state remains.
			if (!this.InTransition)
			{
				this.inputLocked = value;
			}
		}
	}

	protected void LockInput()
	{
		this.InputLocked = true;
	}

	protected void UnlockInput()
	{
		this.InputLocked = false;
	}

	public bool InTransition
	{
		get
		{
			return this.ViewAnimator != null && this.ViewAnimator.InTransition;
		}
	}

	public MethodInfo FindCommand(string commandName, params Type[] commandParameters)
	{
		var me = this.GetType();

		var methods = me.GetMethods(CommandBindingFlags);

		foreach (var method in methods)
		{
			if (method.Name.Equals(commandName) && IsParametersMatch(method.GetParameters(), commandParameters))
			{
				return method;
			}
		}

		return null;
	}

	/// <summary>
	/// Types must be equal, not merely assignable. A parameter of type object does not match a
	/// requested int.
	/// </summary>
	private static bool IsParametersMatch(ParameterInfo[] parameters, Type[] types)
	{
		if (parameters.Length != types.Length)
		{
			return false;
		}

		for (int i = 0; i < parameters.Length; i++)
		{
			var parameter = parameters[i];
			if (parameter.ParameterType != types[i])
			{
				return false;
			}
		}

		return true;
	}

	public Collection FindCollection(string collectionPath)
	{
		var me = this.GetType();

		// GetField with only a name finds public fields, instance or static. A missing field or a
		// non-Collection value returns null.
		var field = me.GetField(collectionPath);
		if (field != null)
		{
			var collectionObject = field.GetValue(this);
			if (collectionObject is Collection)
			{
				return field.GetValue(this) as Collection;
			}
		}

		return null;
	}
}
