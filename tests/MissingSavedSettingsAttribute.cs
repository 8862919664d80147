using NUnit.Framework;
using NUnit.Framework.Interfaces;
using UnityEngine;

/// <summary>
/// SettingsCompatibilityTest reads settings files saved by older versions of the game
/// ("settings_3_1_4" and so on, named after each test). The repository does not hold them; where
/// one is missing its case is ignored with that reason.
/// </summary>
[assembly: MissingSavedSettings]

[System.AttributeUsage(System.AttributeTargets.Assembly)]
public class MissingSavedSettingsAttribute : System.Attribute, ITestAction
{
	public ActionTargets Targets { get { return ActionTargets.Test; } }

	public void BeforeTest(ITest test)
	{
		if (test.Fixture is SettingsCompatibilityTest && Resources.Load(test.Name.ToLowerInvariant(), typeof(TextAsset)) == null)
			Assert.Ignore("settings file saved by an older version (" + test.Name.ToLowerInvariant() + ") is not in the repository");
	}

	public void AfterTest(ITest test)
	{
	}
}
