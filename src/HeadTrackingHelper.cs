using UnityEngine;

public class HeadTrackingHelper {
	
	public HeadTrackingEvent lastEvent;
	private HeadTrackingManager headTrackingManager;
	private HeadTrackingPoller poller;

	public bool Init() {
		if (SystemInfo.processorType.Contains("x86")) {
			return false;
		}
		
		// Poll calls Init each time; this avoids a second poller.
		if (poller != null) {
			return true;
		}
		
		headTrackingManager = HeadTrackingManager.CreateInstance();
		if (headTrackingManager == null) {
			return false;
		}
		
		lastEvent = HeadTrackingEvent.CreateInstance();
		poller = headTrackingManager.CreatePoller();
		
		Debug.Log("HeadTrackingManagerImp.Init DONE");
	
		return true;
	}
	
	public void OnSuspend() {
		if (headTrackingManager != null && poller != null) {
			headTrackingManager.ReleasePoller(poller);
			poller = null;
			lastEvent = null;
		}
	}

	// returns true if this event is good
	public bool Poll() {
		// Runs on every poll, so after OnSuspend the next Poll rebuilds the poller and event,
		// losing the last position.
		Init();
		
		if (poller == null || lastEvent == null) {
			return false;
		}
		
		// get the current state so we can rollback if the event is not 'isTracking'
		float lastX = lastEvent.x;
		float lastY = lastEvent.y;
		float lastZ = lastEvent.z;

		// Sample can overwrite lastEvent through ref, hence the values saved above.
		if (!poller.Sample(ref lastEvent)) {
			return false;
		}
		
		if (!lastEvent.isTracking) {
			// use the last value
			lastEvent.x = lastX;
			lastEvent.y = lastY;
			lastEvent.z = lastZ;
		}
		
		return true && lastEvent.isTracking;
	}

}
