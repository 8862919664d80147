using System;
using NUnit.Framework;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;
using NUnit.Framework.Internal.Commands;

/// <summary>
/// NUnit 2's [ExpectedException], which the first commit's fixtures use: the test passes only when
/// it throws exactly the given exception type.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class ExpectedExceptionAttribute : NUnitAttribute, IWrapTestMethod
{
    private readonly Type expected;

    public ExpectedExceptionAttribute(Type exceptionType)
    {
        expected = exceptionType;
    }

    public TestCommand Wrap(TestCommand command)
    {
        return new ExpectedExceptionCommand(command, expected);
    }

    private class ExpectedExceptionCommand : DelegatingTestCommand
    {
        private readonly Type expected;

        public ExpectedExceptionCommand(TestCommand inner, Type expected) : base(inner)
        {
            this.expected = expected;
        }

        public override TestResult Execute(TestExecutionContext context)
        {
            Type thrown = null;
            try
            {
                innerCommand.Execute(context);
            }
            catch (Exception e)
            {
                // An NUnitException carrying an inner exception is unwrapped, so the type compared
                // is the one the test itself threw.
                thrown = (e is NUnitException && e.InnerException != null ? e.InnerException : e).GetType();
            }
            // A command can record an error in the result instead of throwing; such a result
            // counts as a plain Exception.
            if (thrown == null && context.CurrentResult.ResultState == ResultState.Error)
                thrown = typeof(Exception);
            // The types must match exactly: a subclass of the expected exception fails the test.
            if (thrown == expected)
                context.CurrentResult.SetResult(ResultState.Success);
            else
                context.CurrentResult.SetResult(ResultState.Failure,
                    "Expected " + expected.Name + " but " + (thrown == null ? "no exception was thrown" : thrown.Name + " was thrown"));
            return context.CurrentResult;
        }
    }
}
