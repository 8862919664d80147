/*
 * Reads, assigns or calls the member at the end of a dotted path by reflection. GetValue reads
 * every segment in turn; SetValue and Invoke use Walk to read all but the last segment, then act
 * on that last name. Start picks the first owner: the target, or, with no target, a type named by
 * the path's leading segments. A null owner means static members of ownerType, and Read does each
 * step.
 */
using System;
using System.Reflection;

/// <summary>
/// Reads, writes and calls members along a dotted path. With a target the path starts at its
/// members; without one its first segments name a type, and the path starts at its static members.
/// </summary>
public static class ExpressionEvaluator
{
	/// <summary>
	/// Static or Instance is added per lookup, depending on whether there is an owner object.
	/// </summary>
	private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

	public static object GetValue(object target, string expression)
	{
		string[] path = expression.Split('.');
		object owner;
		Type ownerType;
		int next = Start(target, path, out owner, out ownerType);
		for (; next < path.Length; next++)
		{
			owner = Read(owner, ownerType, path[next]);
			// A null here makes the next Read throw; null is returned only when the last segment
			// reads null.
			ownerType = owner == null ? null : owner.GetType();
		}
		return owner;
	}

	public static void SetValue(object target, string expression, object value)
	{
		object owner;
		Type ownerType;
		string member = Walk(target, expression, out owner, out ownerType);
		// Through an object only instance members are set; a field is tried before a property of
		// the same name.
		BindingFlags flags = Members | (owner == null ? BindingFlags.Static : BindingFlags.Instance);
		FieldInfo field = ownerType.GetField(member, flags);
		if (field != null)
		{
			field.SetValue(owner, value);
			return;
		}
		PropertyInfo property = ownerType.GetProperty(member, flags);
		if (property == null)
		{
			throw new Exception("No field or property " + member + " in " + ownerType.Name);
		}
		property.SetValue(owner, value, null);
	}

	public static object Invoke(object target, string expression, object[] parameters)
	{
		object owner;
		Type ownerType;
		string member = Walk(target, expression, out owner, out ownerType);
		// A null parameters array counts as zero arguments.
		int count = parameters == null ? 0 : parameters.Length;
		BindingFlags flags = Members | (owner == null ? BindingFlags.Static : BindingFlags.Instance);
		// Only the name and parameter count are compared, so among overloads with equal count the
		// first one GetMethods returns is called.
		foreach (MethodInfo method in ownerType.GetMethods(flags))
		{
			if (method.Name == member && method.GetParameters().Length == count)
			{
				return method.Invoke(owner, parameters);
			}
		}
		throw new Exception("No method " + member + " with " + count + " parameters in " + ownerType.Name);
	}

	/// <summary>
	/// Resolves all but the last segment, and returns the last one.
	/// </summary>
	private static string Walk(object target, string expression, out object owner, out Type ownerType)
	{
		string[] path = expression.Split('.');
		int next = Start(target, path, out owner, out ownerType);
		// Stops before the last segment: for "Car.Engine.Rpm" with a target it reads Car and
		// Engine and returns "Rpm".
		for (; next < path.Length - 1; next++)
		{
			owner = Read(owner, ownerType, path[next]);
			if (owner == null)
			{
				throw new Exception(path[next] + " is null in " + expression);
			}
			ownerType = owner.GetType();
		}
		return path[path.Length - 1];
	}

	/// <summary>
	/// Returns the index of the first member segment: 0 with a target, else the one after the
	/// longest prefix that names a type.
	/// </summary>
	private static int Start(object target, string[] path, out object owner, out Type ownerType)
	{
		owner = target;
		if (target != null)
		{
			ownerType = target.GetType();
			return 0;
		}
		// Longest prefix first, never the whole path, so at least one member segment is left:
		// "A.B.C" tries "A.B", then "A".
		for (int length = path.Length - 1; length > 0; length--)
		{
			ownerType = FindType(string.Join(".", path, 0, length));
			if (ownerType != null)
			{
				return length;
			}
		}
		throw new Exception("No type for " + string.Join(".", path));
	}

	private static Type FindType(string name)
	{
		foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			// The first loaded assembly that defines the name wins.
			Type type = assembly.GetType(name);
			if (type != null)
			{
				return type;
			}
		}
		return null;
	}

	private static object Read(object owner, Type ownerType, string member)
	{
		// ownerType is null only when GetValue read null at an earlier segment.
		if (ownerType == null)
		{
			throw new Exception("Cannot read " + member + " of null");
		}
		BindingFlags flags = Members | (owner == null ? BindingFlags.Static : BindingFlags.Instance | BindingFlags.Static);
		FieldInfo field = ownerType.GetField(member, flags);
		if (field != null)
		{
			return field.GetValue(owner);
		}
		PropertyInfo property = ownerType.GetProperty(member, flags);
		if (property != null)
		{
			return property.GetValue(owner, null);
		}
		throw new Exception("No field or property " + member + " in " + ownerType.Name);
	}
}
