using UnityEngine;


public class RuntimeTestExecutor : MonoBehaviour
{
    [Inject]
    private SystemTools systemTools = null;

    /// <summary>
    /// Quality settings are set in Awake so they exist before any Start runs.
    /// </summary>
    private void Awake()
    {
		QualityManager.Init();
    }

    private void Start()
    {
        // Fields are injected in Start, so systemTools stays null until this line.
        DependencyInjector.Inject(this);

        // A test fixture name switches start-up to the test scene in place of the normal first
        // scene and its intro.
        if (systemTools.GetTestFixtureName() != null)
        {
            Application.LoadLevel("run-tests");
        }
        else
        {
            // The intro video plays first; its end (or a touch skipping it) loads the first scene.
            FindObjectOfType<IntroController>().ShowIntro(() => Application.LoadLevel("FirstScene"));
        }
    }

}
