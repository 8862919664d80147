/*
 * NUnit compatibility tests that load saved settings from Unity TextAsset resources, one file per
 * data format. Each test builds a SettingsLoader with its own pair of leading constructor
 * arguments and parses the bytes with LoadFromStream. It then checks the profile id stored in that
 * file, so the loader must still read each older format.
 */
using EVTELIX;
using NUnit.Framework;
using UnityEngine;

[TestFixture]
public class SettingsCompatibilityTest
{
  [Test]
  public void Settings_3_1_4()
  {
    // Resources.Load yields null when the asset is absent, and the cast keeps it null; reading
    // ta.bytes would then throw before any assertion runs.
    TextAsset ta = Resources.Load("settings_3_1_4", typeof(TextAsset)) as TextAsset;
    SettingsLoader loader = new SettingsLoader("B999E8E8-E719-553C-A97F-CF3842F9E3DB", string.Empty, null);
    Settings settings = loader.LoadFromStream(new System.IO.MemoryStream(ta.bytes));
    Assert.NotNull(settings);
    Assert.That(settings.Profile.Id, Is.EqualTo(1));
  }

  [Test]
  public void Settings_3_2()
  {
    TextAsset ta = Resources.Load("settings_3_2", typeof(TextAsset)) as TextAsset;
    SettingsLoader loader = new SettingsLoader("B999E8E8-E719-553C-A97F-CF3842F9E3DB", string.Empty, null);
    Settings settings = loader.LoadFromStream(new System.IO.MemoryStream(ta.bytes));
    Assert.NotNull(settings);
    Assert.That(settings.Profile.Id, Is.EqualTo(1331));
  }

  [Test]
  public void Settings_3_3_3()
  {
    TextAsset ta = Resources.Load("settings_3_3_3", typeof(TextAsset)) as TextAsset;
    // This file is read with the first constructor argument empty and the second one set, the
    // reverse of the two tests above.
    SettingsLoader loader = new SettingsLoader(string.Empty, "4073", null);
    Settings settings = loader.LoadFromStream(new System.IO.MemoryStream(ta.bytes));
    Assert.NotNull(settings);
    Assert.That(settings.Profile.Id, Is.EqualTo(574));
  }
  
  [Test]
  public void Settings_3_9()
  {
    TextAsset ta = Resources.Load("settings_3_9", typeof(TextAsset)) as TextAsset;
    
    // Both leading constructor arguments are empty for this file. The third argument is null in
    // all four tests.
    SettingsLoader loader = new SettingsLoader(string.Empty, string.Empty, null);
    Settings settings = loader.LoadFromStream(new System.IO.MemoryStream(ta.bytes));
    Assert.NotNull(settings);
    Assert.That(settings.Profile.Id, Is.EqualTo(2012));
  }
}
