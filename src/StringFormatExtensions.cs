/// <summary>
/// "{0}/{1}".F(a, b): string.Format on the format string.
/// </summary>
public static class StringFormatExtensions
{
	public static string F(this string format, params object[] args)
	{
		return string.Format(format, args);
	}
}
