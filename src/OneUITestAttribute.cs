/*
 * Marker attribute with no members, allowed once per method only.
 */
using System;

[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
public sealed class OneUITestAttribute : Attribute
{
}
