/*
 * Runs the NUnitLite tests and, if they pass, one UI test fixture chosen by name from SystemTools,
 * then quits the application.
 */
using System.Collections;
using EVTELIX;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class UITestsRunnerOnline : MonoBehaviour {

	private IEnumerator Start() {
        // Quit is reached whether or not the unit tests pass; the UI fixture runs only when they
        // do.
        if (NUnitLiteUnityRunner.RunTests()) {
            QualityManager.useHalfResolutionTextures = false;

            Options.IsMusicEnabled = false;
            Options.IsSoundEnabled = false;

            DontDestroyOnLoad(this);
            Application.runInBackground = true;
            // Subscribed before the fixture starts, so any error logged while it runs prints the
            // failure marker and quits.
            ApplicationEventDispatcher.OnLogError += (condition, stackTrace, type) => {
                Debug.Log("UI TESTS FAILED");
                Destroy(gameObject);
                Application.Quit();
            };

            yield return StartCoroutine(RunFixture(UITest.FixtureType(DependencyInjector.Resolve<SystemTools>().GetTestFixtureName())));

            Debug.Log("UI TESTS PASSED");
            Debug.Log("FPS/MEM:" + FpsMeter.minFps + " " + FpsMeter.maxMemory);
        }

        Application.Quit();
	}

    private IEnumerator RunFixture(System.Type type) {
        var test = new GameObject(type.ToString()).AddComponent(type) as UITest;

        // Waits until the fixture has run its tests before destroying the fixture GameObject.
        while (!test.Finished) yield return null;
        Destroy(test.gameObject);
    }

}
