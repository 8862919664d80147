/*
 * NUnit tests for DependencyInjector, built on small fixture classes defined below them.
 * InjectObject must fill every [Inject] field on an existing object, private ones and ones
 * declared on a base class included, and the TestClass2 instance it injects must get its own
 * [Inject] field filled as well. Resolve on a type that injects itself must throw.
 */
using System;
using NUnit.Framework;

[TestFixture]
public class DependencyInjectorTest
{
  [Test]
  public void InjectField()
  {
    TestClass testClass = new TestClass();
    DependencyInjector.InjectObject(testClass);
    
    Assert.NotNull(testClass.testclass2);
    Assert.NotNull(testClass.GetTestClass2Private());

    Assert.NotNull(testClass.testclass2.testclass3);
  }

  [Test]
  public void InjectInheritedField()
  {
    TestClassChild testClass = new TestClassChild();
    DependencyInjector.InjectObject(testClass);
    
    // TestClassChild declares no fields, so both checks pass only if injection also walks the
    // fields TestClass declares, the private one included.
    Assert.NotNull(testClass.testclass2);
    Assert.NotNull(testClass.GetTestClass2Private());

    Assert.NotNull(testClass.testclass2.testclass3);
  }

  [Test]
  [ExpectedException(typeof(Exception))]
  public void DetectCyclicDependency()
  {
    DependencyInjector.Resolve<CyclicDepencencyClass>();
  }

}
class TestClassChild:TestClass
{
    
}

class TestClass
{
    [Inject]
    public TestClass2 testclass2;

    [Inject]
    private TestClass2 testclass2private;

    public TestClass2 GetTestClass2Private()
    {
      return testclass2private;
    }    
}

class TestClass2:InjectTarget
{
    [Inject]
    public TestClass3 testclass3;
}

class TestClass3
{

}

class CyclicDepencencyClass : InjectTarget
{
  /// <summary>
  /// A field of the class's own type is the smallest cycle: resolving it needs an instance of the
  /// same type again.
  /// </summary>
  [Inject] CyclicDepencencyClass me;
}
