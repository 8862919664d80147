using System;
using System.Collections.Generic;
using EVTELIX.Network.Thrift.Model;

namespace N2O.Util.Positioning
{
	/// <summary>
	/// Which way a language reads, so layouts can mirror the order of what they place.
	/// </summary>
	public static class LanguageExtensions
	{
		private static readonly HashSet<string> RightToLeft = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"Arabic", "Hebrew", "Persian", "Urdu"
		};

		public static bool IsRightToLeft(this Language language)
		{
			return RightToLeft.Contains(language.ToString());
		}
	}
}
