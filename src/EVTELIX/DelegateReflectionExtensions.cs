using System;
using System.Reflection;

namespace EVTELIX
{
	/// <summary>
	/// Reflection on delegates under the name the game's code uses.
	/// </summary>
	public static class DelegateReflectionExtensions
	{
		public static MethodInfo GetMethod(this Delegate del)
		{
			return del.Method;
		}
	}
}
