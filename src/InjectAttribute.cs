using System;

/// <summary>
/// Marks a field that DependencyInjector fills with the instance bound to its type.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class InjectAttribute : Attribute
{
}
