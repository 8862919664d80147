/*
 * Provides assertion helpers that throw ApplicationException on a false condition. Because of the
 * Conditional attribute, calls to them are compiled in only when N2O_ASSERT is defined where they
 * are called.
 */
using System.Diagnostics;

namespace EVTELIX
{
	public static class Debug
	{
		/// <summary>
		/// Returns true whether or not N2O_ASSERT is defined.
		/// </summary>
		public static bool Enabled
		{
			get { return true;}
		}

		[Conditional("N2O_ASSERT")]
		public static void Assert(bool condition)
		{
			Assert(condition, null);
		}

		[Conditional("N2O_ASSERT")]
		public static void Assert(bool condition, string message)
		{
			if (!condition) {
				// A null message gives the plain "Assertion failed" text.
				throw (message == null ? new System.ApplicationException("Assertion failed") :
					new System.ApplicationException("Assertion failed: " + message));
			}
		}

		[Conditional("N2O_ASSERT")]
		public static void Assert(bool condition, string message, params object [] args)
		{
			if (!condition) {
				// The message is formatted with args only on failure, so passing arguments costs
				// nothing extra when the condition holds.
				throw (message == null ? new System.ApplicationException("Assertion failed") :
					new System.ApplicationException("Assertion failed: " + string.Format(message, args)));
			}
		}

	}
}
