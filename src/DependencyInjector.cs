using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

/// <summary>
/// Holds one instance of each service type. Resolve creates a missing one on first use (a
/// component on a kept game object for MonoBehaviour types), fills its [Inject] fields and calls
/// its PostConstruct. ReplaceComponent binds a type to a given instance, as the start does for the
/// abstract services.
/// </summary>
public static class DependencyInjector
{
	internal static readonly Dictionary<Type, object> components = new Dictionary<Type, object>();
	private static readonly HashSet<Type> constructing = new HashSet<Type>();

	public static T Resolve<T>()
	{
		return (T)Resolve(typeof(T));
	}

	public static object Resolve(Type type)
	{
		object instance;
		if (components.TryGetValue(type, out instance))
		{
			return instance;
		}
		// A type whose construction asks for itself would otherwise recurse forever.
		if (!constructing.Add(type))
		{
			throw new Exception("Cyclic dependency on " + type.Name);
		}
		try
		{
			instance = Create(type);
		}
		finally
		{
			constructing.Remove(type);
		}
		components[type] = instance;
		InjectObject(instance);
		MethodInfo postConstruct = FindMethod(type, "PostConstruct");
		if (postConstruct != null)
		{
			postConstruct.Invoke(instance, null);
		}
		return instance;
	}

	private static object Create(Type type)
	{
		if (typeof(Component).IsAssignableFrom(type))
		{
			UnityEngine.Object existing = UnityEngine.Object.FindObjectOfType(type);
			if (existing != null)
			{
				return existing;
			}
			GameObject holder = new GameObject(type.Name);
			UnityEngine.Object.DontDestroyOnLoad(holder);
			return holder.AddComponent(type);
		}
		if (type.IsAbstract || type.IsInterface)
		{
			throw new Exception("No instance is bound to " + type.Name);
		}
		try
		{
			return Activator.CreateInstance(type, true);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			throw;
		}
	}

	public static void ReplaceComponent<T>(T instance)
	{
		components[typeof(T)] = instance;
	}

	public static void Inject(object target)
	{
		InjectObject(target);
	}

	/// <summary>
	/// Fills every [Inject] field of the target, its base classes' private ones included.
	/// </summary>
	public static void InjectObject(object target)
	{
		for (Type type = target.GetType(); type != null && type != typeof(object); type = type.BaseType)
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (field.IsDefined(typeof(InjectAttribute), true) && field.GetValue(target) == null)
				{
					field.SetValue(target, Resolve(field.FieldType));
				}
			}
		}
	}

	private static MethodInfo FindMethod(Type type, string name)
	{
		for (; type != null; type = type.BaseType)
		{
			MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (method != null)
			{
				return method;
			}
		}
		return null;
	}
}
