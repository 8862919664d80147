/*
 * Records once, at construction, whether Options reports Chinese, Japanese and Korean as
 * supported, looking each up by its SystemLanguage enum name.
 */
using UnityEngine;

public class SupportedLanguages
{
	public bool Chinese;
	public bool Japanese;
	public bool Korean;

	public SupportedLanguages()
	{
		Chinese = Options.IsLanguageSupported(SystemLanguage.Chinese.ToString());
		Japanese = Options.IsLanguageSupported(SystemLanguage.Japanese.ToString());
		Korean = Options.IsLanguageSupported(SystemLanguage.Korean.ToString());
	}
}
