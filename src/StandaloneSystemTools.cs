using System;

/// <summary>
/// The desktop player's answers: the editor's ones, and the test fixture that the launch names in
/// the TEST_FIXTURE environment variable ("Fixture", or "Fixture.Test" for one test), so a test run
/// starts on the "run-tests" scene.
/// </summary>
public class StandaloneSystemTools : EditorSystemTools
{
	public const string TEST_FIXTURE = "TEST_FIXTURE";

	public override string GetTestFixtureName()
	{
		string fixture = Environment.GetEnvironmentVariable(TEST_FIXTURE);
		return string.IsNullOrEmpty(fixture) ? null : fixture;
	}
}
