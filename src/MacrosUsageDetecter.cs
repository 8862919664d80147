/*
 * Detects repeated presses at one spot and reports them to the server once. Update records new
 * presses with their time, id and position, and trims entries older than maxDataTimeDelta. Every
 * analysisPeriod seconds AnalyzeData flags any press that has more than three later presses of the
 * same id within deltaPosition, and then sends a TuringTestFailed acknowledgement.
 */
using UnityEngine;
using System.Collections.Generic;
using EVTELIX;
using EVTELIX.Network;
using EVTELIX.Network.Thrift.Model;

public class MacrosUsageDetecter : MonoBehaviour
{
	/// <summary>
	/// One recorded press: realtime since startup, finger id or mouse button, and screen position.
	/// </summary>
	private struct InputData
	{
		public float Time;
		public int Id;
		public Vector2 Position;
	}

	[Inject]
	private SystemTools systemTools;
	[Inject]
	private global::EVTELIX.Settings settings;
    [Inject]
    private Client networkClient;

    /// <summary>
    /// Appended in arrival order, so index 0 holds the oldest press.
    /// </summary>
    private readonly List<InputData> data = new List<InputData>(0);
	/// <summary>
	/// Maps a data index to the indices of later presses matching it, and is rebuilt by each
	/// analysis.
	/// </summary>
	private readonly Dictionary<int, List<int>> detectedMatches = new Dictionary<int, List<int>>(0);

	private bool touchscreenPresent;
	private bool mousePresent;

	private float maxDataTimeDelta = 300;
	private float analysisPeriod = 60;
	private float deltaPosition = 3;

	private float timeSinceLastAnalysis;

    /// <summary>
    /// Set only in the success callback, so a failed send lets a later analysis try again.
    /// </summary>
    private bool requestSent = false;

	public static void Create()
	{
		GameObject go = GameObject.Find("MacrosUsageDetecter");
		if (go == null)
		{
			go = new GameObject("MacrosUsageDetecter");
		}
		go.ResetTransform();
		// Adds the component only when it is missing, so repeated Create calls reuse the found
		// object and its detector.
		if (!go.HasComponent<MacrosUsageDetecter>())
		{
			go.AddComponent<MacrosUsageDetecter>();
		}
	}

	private void Awake()
	{
		DependencyInjector.Inject(this);
		if (systemTools != null && settings != null && settings.Config != null && settings.Config.TuringTest != null)
		{
			DontDestroyOnLoad(this);
			touchscreenPresent = systemTools.IsTouchscreenPresent();
			mousePresent = systemTools.IsMousePresent();
			maxDataTimeDelta = settings.Config.TuringTest.DataTTLInSeconds;
			analysisPeriod = settings.Config.TuringTest.DataCheckPeriodInSeconds;
			deltaPosition = settings.Config.TuringTest.DeltaPosition;
		}
		else
		{
			// Missing dependencies or config disable the component and destroy its object, so
			// nothing is recorded.
			enabled = false;
			gameObject.Destroy();
		}
	}

	private void Update()
	{
		// With a touchscreen, mouse presses are never recorded.
		if (touchscreenPresent)
		{
			RecordTouchscreenInput();
		}
		else if (mousePresent)
		{
			RecordMouseInput();
		}
		// Unscaled time keeps the analysis period independent of Time.timeScale.
		timeSinceLastAnalysis += Time.unscaledDeltaTime;
		if (timeSinceLastAnalysis >= analysisPeriod)
		{
			AnalyzeData();
			timeSinceLastAnalysis = 0;
		}
		// Only the oldest press is checked each frame, and the full trim runs once that press has
		// expired.
		if (data.Count > 0)
		{
			float time = Time.realtimeSinceStartup;
			if (MathfUtils.Delta(data[0].Time, time) > maxDataTimeDelta)
			{
				DeleteOldData();
			}
		}
	}

	private void RecordTouchscreenInput()
	{
		float time = Time.realtimeSinceStartup;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began)
			{
				data.Add(new InputData() { Time = time, Id = touch.fingerId, Position = touch.position });
			}
		}
	}

	private void RecordMouseInput()
	{
		float time = Time.realtimeSinceStartup;
		if (Input.GetMouseButtonDown(0))
		{
			// Button ids 0 and 1 keep left and right clicks from matching each other.
			data.Add(new InputData() { Time = time, Id = 0, Position = Input.mousePosition });
		}
		if (Input.GetMouseButtonDown(1))
		{
			data.Add(new InputData() { Time = time, Id = 1, Position = Input.mousePosition });
		}
	}

	private void AnalyzeData()
	{
		if (data.Count == 0 || settings == null || settings.Profile == null || settings.Profile.PlayerCars.CurrentCar == null)
		{
			return;
		}
		bool foundSuspiciousActivity = false;
		detectedMatches.Clear();
		int maxCount = 0;
		// Example: with five left clicks at one spot, entry 0 has four matches, above three, so it
		// is flagged. Four such clicks give at most three matches and pass.
		for (int i = 0; i < data.Count - 1; i++)
		{
			for (int j = i + 1; j < data.Count; j++)
			{
				if (IsInputsMatch(data[i], data[j]))
				{
					if (!detectedMatches.ContainsKey(i))
					{
						detectedMatches.Add(i, new List<int>(0));
					}
					detectedMatches[i].Add(j);
				}
			}
			if (detectedMatches.ContainsKey(i) && detectedMatches[i].Count > maxCount)
			{
				maxCount = detectedMatches[i].Count;
			}
		}
		int CHECK_MAX_MATCHES = 3;
		foundSuspiciousActivity = maxCount > CHECK_MAX_MATCHES;
		if (foundSuspiciousActivity && !requestSent)
		{
			ClientAcknowledgementRequest request = new ClientAcknowledgementRequest()
			{
				TuringTestFailed = true
			};
			// On success the detector disables and hides itself, which ends recording. The error
			// callback does nothing.
			networkClient.Send<ClientAcknowledgementRequest, ClientAcknowledgementResponse>(Operation.CLIENT_ACKNOWLEDGEMENT, request,
			(ClientAcknowledgementResponse response) =>
			{
				requestSent = true;
				enabled = false;
				gameObject.SetActive(false);
			},
			(exception) =>
			{
			});
		}
	}

	/// <summary>
	/// Finds the last expired entry and removes it together with everything before it. For example,
	/// if entries 0 and 1 are expired and entry 2 is not, index becomes 2 and both are removed.
	/// </summary>
	private void DeleteOldData()
	{
		float time = Time.realtimeSinceStartup;
		int index = 0;
		for (int i = 0; i < data.Count; i++)
		{
			if (MathfUtils.Delta(data[i].Time, time) > maxDataTimeDelta)
			{
				index = i + 1;
			}
		}
		if (index > 0)
		{
			data.RemoveRange(0, index);
		}
	}

	private bool IsInputsMatch(InputData input1, InputData input2)
	{
		return input1.Id == input2.Id && MathfUtils.Delta(input1.Position.x, input2.Position.x) < deltaPosition && MathfUtils.Delta(input1.Position.y, input2.Position.y) < deltaPosition;
	}
}
