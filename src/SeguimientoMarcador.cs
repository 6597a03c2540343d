using UnityEngine;
using Vuforia;

/// <summary>
/// On the AR marker: tells the exercises whether the camera sees it. Found sets
/// ControlScene1.MarkerActive and FirstTime (the clock may start); lost clears MarkerActive.
/// </summary>
public class SeguimientoMarcador : MonoBehaviour, ITrackableEventHandler {

	void Start () {
		TrackableBehaviour trackable = GetComponent<TrackableBehaviour>();
		if (trackable)
			trackable.RegisterTrackableEventHandler(this);
	}

	public void OnTrackableStateChanged (TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus) {
		if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED) {
			ControlScene1.MarkerActive = true;
			ControlScene1.FirstTime = 1;
		} else {
			ControlScene1.MarkerActive = false;
		}
	}
}
