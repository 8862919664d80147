using System;
using System.Collections.Generic;
using EZData;
using UnityEngine;

/// <summary>
/// The data contexts the screens share, one of each type, kept for the whole run. The first
/// root context in the UI binds its bindings to the context a screen sets.
/// </summary>
public class N2ORootContext : NguiRootContext
{
	private static readonly Dictionary<Type, Context> contexts = new Dictionary<Type, Context>();
	private static N2ORootContext firstInstance;

	public static N2ORootContext FirstInstance
	{
		get
		{
			if (firstInstance == null)
				firstInstance = (N2ORootContext)FindObjectOfType(typeof(N2ORootContext));
			return firstInstance;
		}
	}

	/// <summary>
	/// The shared context of the type; null when none is there.
	/// </summary>
	public static T FindContext<T>() where T : Context
	{
		Context context;
		return contexts.TryGetValue(typeof(T), out context) ? (T)context : null;
	}

	/// <summary>
	/// Creates the shared context of the type in place of any there; with replaceBindings the
	/// root context's bindings are pointed at it.
	/// </summary>
	public static T AddContext<T>(bool replaceBindings) where T : Context, new()
	{
		T context = new T();
		contexts[typeof(T)] = context;
		if (replaceBindings && FirstInstance != null)
			FirstInstance.SetContext(context);
		return context;
	}

	/// <summary>
	/// The shared context of the type, created on first use.
	/// </summary>
	public static T GetContext<T>() where T : Context, new()
	{
		return FindContext<T>() ?? AddContext<T>(false);
	}

	public static T GetOrCreateContext<T>() where T : Context, new()
	{
		return GetContext<T>();
	}

	public static void RemoveContext<T>() where T : Context
	{
		contexts.Remove(typeof(T));
	}

	public static void RemoveContext(Context context)
	{
		if (context != null && FindContextOfType(context.GetType()) == context)
			contexts.Remove(context.GetType());
	}

	private static Context FindContextOfType(Type type)
	{
		Context context;
		return contexts.TryGetValue(type, out context) ? context : null;
	}
}
