/*
 * Removes a trailing suffix by ordinal match, returning null, empty or non-matching strings
 * unchanged.
 */
using System;

namespace EVTELIX.Extensions {
	public static class StringExtensions {

		public static string RemoveEnd(this string str, string remove) {
			if (!string.IsNullOrEmpty(str) && (str.EndsWith(remove, StringComparison.Ordinal))) {
				return str.Substring(0, str.LastIndexOf(remove, StringComparison.Ordinal));
			}

			return str;
		}
	}
}
