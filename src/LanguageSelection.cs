using UnityEngine;

/// <summary>
/// Simple script that allows the drop-down list to select a language.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection"), RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		// Without known languages the list keeps its existing items and value, but the change
		// handler is still added.
		if (Localization.knownLanguages != null)
		{
			mList.items.Clear();
			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);
			// The value is set before OnChange is registered, so this assignment does not write
			// the language back.
			mList.value = Localization.language;
		}
		EventDelegate.Add(mList.onChange, OnChange);
	}

	/// <summary>
	/// UIPopupList.current is the list that raised the change.
	/// </summary>
	void OnChange () { Localization.language = UIPopupList.current.value; }
}
