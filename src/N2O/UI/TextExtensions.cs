using UnityEngine.UI;

namespace N2O.UI
{
	/// <summary>
	/// Formatting of the uGUI labels the newer screens share.
	/// </summary>
	public static class TextExtensions
	{
		/// <summary>
		/// Shows a car performance rating (CPR); a stock car that has none shows 0.
		/// </summary>
		public static void FormatCpr(this Text text, int cpr)
		{
			text.text = cpr.ToString();
		}
	}
}
