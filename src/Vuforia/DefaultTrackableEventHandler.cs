using UnityEngine;

namespace Vuforia {
	/// <summary>
	/// Registers with the TrackableBehaviour on its object. InTarget is true while the target is
	/// detected or tracked, false once it is lost.
	/// </summary>
	public class DefaultTrackableEventHandler : MonoBehaviour, ITrackableEventHandler {
		public static bool InTarget;
		
		void Start () {
			TrackableBehaviour trackable = GetComponent<TrackableBehaviour>();
			if(trackable)
			{
				trackable.RegisterTrackableEventHandler(this);
			}
		}
		
		public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus) {
			InTarget = newStatus == TrackableBehaviour.Status.DETECTED ||
				newStatus == TrackableBehaviour.Status.TRACKED ||
				newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED;
		}
	}
}
