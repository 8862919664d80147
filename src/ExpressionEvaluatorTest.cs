/*
 * NUnit tests for ExpressionEvaluator, which reads, writes and invokes members named by dotted
 * paths. With a null target the path starts with a class name and continues through static
 * members. With an object target the path is resolved against that object. Static fields on the
 * fixture serve as reachable roots. SetUp rebuilds them before each test. The Instance property
 * exposes the current fixture, so instance members can be reached from a static path.
 */
using System;
using NUnit.Framework;

[TestFixture]
public class ExpressionEvaluatorTest
{
  /// <summary>
  /// Recreated in SetUp, so a value written by one Set test does not leak into the read tests.
  /// </summary>
  static public TestObject staticO;

  /// <summary>
  /// Reached only through Instance, in paths of the form ExpressionEvaluatorTest.Instance.o.
  /// </summary>
  public TestObject o = new TestObject();

  public class TestObject
  {
    public string field = "fieldValue";

    public TestObject()
    {
      Property = "propertyValue";
    }

    public string Property
    {
      get;
      set;
    }
  }

  /// <summary>
  /// Set by the target methods below. Each Invoke test clears its flag first, so a true result can
  /// only come from its own call.
  /// </summary>
  static public bool staticMethodInvoked, methodInvoked;

  static ExpressionEvaluatorTest instance;

  public static ExpressionEvaluatorTest Instance
  {
    get { return instance; }
  }

  [SetUp]
  public void Init()
  {
    // Must run before any test that resolves a path through Instance; otherwise that path would
    // reach a null or stale fixture.
    instance = this;
    staticO = new TestObject();
  }

  /// <summary>
  /// Unlike staticO, SetUp never resets this field, so it keeps "ZZZ" after SetStaticFieldValue
  /// runs.
  /// </summary>
  static public string staticField;

  [Test]
  public void EvaluateFieldValue()
  {
    // The first segment is resolved as a type name, here the fixture class itself, and then the
    // static field staticO.
    Assert.That(ExpressionEvaluator.GetValue(null, "ExpressionEvaluatorTest.staticO.field"), Is.EqualTo("fieldValue"));
  }

  [Test]
  public void EvaluateObjectFieldValue()
  {
    Assert.That(ExpressionEvaluator.GetValue(staticO, "field"), Is.EqualTo("fieldValue"));
  }

  [Test]
  public void SetFieldValue()
  {
    ExpressionEvaluator.SetValue(null, "ExpressionEvaluatorTest.staticO.field", "ZZZ");
    Assert.That(staticO.field, Is.EqualTo("ZZZ"));
  }

  [Test]
  public void SetStaticFieldValue()
  {
    ExpressionEvaluator.SetValue(null, "ExpressionEvaluatorTest.staticField", "ZZZ");
    Assert.That(staticField, Is.EqualTo("ZZZ"));
  }

  [Test]
  public void SetPropertyValue()
  {
    ExpressionEvaluator.SetValue(null, "ExpressionEvaluatorTest.staticO.Property", "ZZZ");
    Assert.That(staticO.Property, Is.EqualTo("ZZZ"));
  }

  [Test]
  [ExpectedException(typeof(Exception))]
  public void SetNonExistingStaticField()
  {
    // A missing static member must surface as System.Exception itself. NUnit's ExpectedException
    // matches the exact type, so a subclass would fail the test.
    ExpressionEvaluator.GetValue(null, "ExpressionEvaluatorTest.NonExisting");
  }

  [Test]
  [ExpectedException(typeof(Exception))]
  public void SetNonExistingClass()
  {
    ExpressionEvaluator.GetValue(null, "NonExistingClass.field");
  }

  [Test]
  public void EvaluatePropertyValue()
  {
    Assert.That(ExpressionEvaluator.GetValue(null, "ExpressionEvaluatorTest.staticO.Property"), Is.EqualTo("propertyValue"));
  }

  [Test]
  public void EvaluateObjectPropertyValue()
  {
    Assert.That(ExpressionEvaluator.GetValue(staticO, "Property"), Is.EqualTo("propertyValue"));
  }

  [Test]
  public void EvaluatePropertiesFieldValue()
  {
    // The path mixes kinds: a static property, then an instance field, then a field on the object
    // that field holds.
    Assert.That(ExpressionEvaluator.GetValue(null, "ExpressionEvaluatorTest.Instance.o.field"), Is.EqualTo("fieldValue"));
  }

  [Test]
  public void EvaluatePropertiesPropertyValue()
  {
    Assert.That(ExpressionEvaluator.GetValue(null, "ExpressionEvaluatorTest.Instance.o.Property"), Is.EqualTo("propertyValue"));
  }

  [Test]
  [ExpectedException(typeof(Exception))]
  public void EvaluateNonExistingParameter()
  {
    ExpressionEvaluator.GetValue(staticO, "NonExisting");
  }

  [Test]
  public void InvokeStaticMethodWithoutParameters()
  {
    staticMethodInvoked = false;
    // A null argument array stands for a parameterless call.
    ExpressionEvaluator.Invoke(null, "ExpressionEvaluatorTest.StaticMethodWithoutParameters", null);
    Assert.True(staticMethodInvoked);
  }

  [Test]
  public void InvokeStaticMethodWithParameters()
  {
    staticMethodInvoked = false;
    // One string argument must be matched to the method's string parameter.
    ExpressionEvaluator.Invoke(null, "ExpressionEvaluatorTest.StaticMethodWithParameters", new object[] { "value" });
    Assert.True(staticMethodInvoked);
  }

  [Test]
  public void InvokeMethodWithoutParameters()
  {
    methodInvoked = false;
    // static invokation
    ExpressionEvaluator.Invoke(null, "ExpressionEvaluatorTest.Instance.MethodWithoutParameters", null);
    Assert.True(methodInvoked);
  }

  [Test]
  public void InvokeMethodWithParameters()
  {
    methodInvoked = false;
    ExpressionEvaluator.Invoke(null, "ExpressionEvaluatorTest.Instance.MethodWithParameters", new object[] { "value" });
    Assert.True(methodInvoked);
  }

  [Test]
  public void InvokeObjectMethod()
  {
    methodInvoked = false;
    // With an object target, the bare method name is looked up on that object's type.
    ExpressionEvaluator.Invoke(Instance, "MethodWithoutParameters", null);
    Assert.True(methodInvoked);
  }

  static public void StaticMethodWithoutParameters()
  {
    staticMethodInvoked = true;
  }

  static public void StaticMethodWithParameters(string parameter)
  {
    staticMethodInvoked = true;
  }

  public void MethodWithoutParameters()
  {
    methodInvoked = true;
  }

  /// <summary>
  /// The parameter is ignored; only the call itself is checked.
  /// </summary>
  public void MethodWithParameters(string parameter)
  {
    methodInvoked = true;
  }

}
