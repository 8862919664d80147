// Stands in for the in-game UI-test framework's attributes: [UITest], [UISetUp], [UITearDown] and [PerformanceTest].
using System;

/// <summary>A test step method (IEnumerable of yields) that UITest.Start runs.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class UITestAttribute : Attribute
{
}

/// <summary>Runs before each test of the fixture.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class UISetUpAttribute : Attribute
{
}

/// <summary>Runs after each test of the fixture.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class UITearDownAttribute : Attribute
{
}

/// <summary>A measuring run, run like a [UITest].</summary>
[AttributeUsage(AttributeTargets.Method)]
public class PerformanceTestAttribute : Attribute
{
}
