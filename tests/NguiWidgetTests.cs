using System.Text;
using NUnit.Framework;
using UnityEngine;

/// <summary>The game's NGUI widgets react to what the player picks.</summary>
[TestFixture]
public class NguiWidgetTests
{
    [Test]
    public void LanguagePopupSwitchesLocalization()
    {
        // The CSV header is KEY followed by one column for each language.
        Localization.LoadCSV(Encoding.UTF8.GetBytes("KEY,English,German\nlabelBack,Back,Zurück\n"));
        Localization.language = "English";
        var go = new GameObject("LanguageList");
        var popup = go.AddComponent<UIPopupList>();
        go.AddComponent<LanguageSelection>();
        // A frame lets LanguageSelection fill the popup with the CSV's languages.
        Engine.Frame(0.02f);
        CollectionAssert.AreEqual(new[] { "English", "German" }, popup.items);

        popup.value = "German";

        Assert.AreEqual("German", Localization.language);
        Assert.AreEqual("Zurück", Localization.Get("labelBack"));
        // English is set back so later tests don't read German text.
        Localization.language = "English";
        Object.DestroyImmediate(go);
    }
}
