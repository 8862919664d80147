// Stands in for the NUnitLite runner inside the game (NUnitLiteUnityRunner): runs the game assembly's NUnit fixtures before the UI tests.
using System;
using System.Linq;
using System.Reflection;
using NUnit.Framework;

public static class NUnitLiteUnityRunner
{
    /// <summary>
    /// Runs every [Test] of every [TestFixture] in the game assembly (Assembly-CSharp), each with its
    /// [SetUp] and [TearDown], and writes each failure to the console. True when none failed, so the UI tests may follow.
    /// </summary>
    public static bool RunTests()
    {
        int run = 0, failed = 0;
        var game = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name == "Assembly-CSharp");
        foreach (var fixture in game.SelectMany(a => a.GetTypes()).Where(t => !t.IsAbstract && t.IsDefined(typeof(TestFixtureAttribute), true)))
        {
            var methods = fixture.GetMethods(BindingFlags.Instance | BindingFlags.Public);
            MethodInfo[] With<T>() where T : Attribute => methods.Where(m => m.IsDefined(typeof(T), true)).ToArray();
            foreach (var test in With<TestAttribute>())
            {
                run++;
                var instance = Activator.CreateInstance(fixture);
                try
                {
                    foreach (var setUp in With<SetUpAttribute>()) setUp.Invoke(instance, null);
                    try { test.Invoke(instance, null); }
                    finally { foreach (var tearDown in With<TearDownAttribute>()) tearDown.Invoke(instance, null); }
                }
                catch (TargetInvocationException e) when (e.InnerException is SuccessException) { }
                catch (TargetInvocationException e)
                {
                    failed++;
                    Console.WriteLine("NUnitLite: " + fixture.Name + "." + test.Name + " failed: " + e.InnerException?.Message);
                }
            }
        }
        Console.WriteLine("NUnitLite: " + run + " tests run, " + failed + " failures");
        return failed == 0;
    }
}
