/*
 * Marks a method with a parameterless attribute, allowed once per method.
 */
using System;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
public sealed class OneTestAttribute : Attribute
{
	public OneTestAttribute()
	{
	}
}
