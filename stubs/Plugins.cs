// Stand-ins for the two plug-ins: NGUI's label and slider, and Vuforia's camera device (which only
// keeps and prints the torch state), trackables with their event handlers, and the abstract bases
// of the behaviours in src/Vuforia/VuforiaGenerated.cs. The AR camera itself is the host's
// "track found|lost" command.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
	public Color color = Color.white;
}

public class UISlider : MonoBehaviour {
	float mValue;
	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

namespace Vuforia {
	public class CameraDevice {
		public static CameraDevice Instance { get; } = new CameraDevice();
		public bool torch;
		public bool SetFlashTorchMode(bool on) {
			torch = on;
			MonoBehaviour.print("torch " + (on ? "on" : "off"));
			return true;
		}
	}

	public interface ITrackableEventHandler {
		void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
	}

	public abstract class TrackableBehaviour : MonoBehaviour {
		public enum Status { UNKNOWN, NOT_FOUND, DETECTED, TRACKED, EXTENDED_TRACKED }
		readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();
		public Status CurrentStatus { get; private set; } = Status.NOT_FOUND;

		public void RegisterTrackableEventHandler(ITrackableEventHandler handler) { handlers.Add(handler); }
		// Called by the AR camera when it finds or loses the target.
		public void OnTrackerUpdate(Status newStatus) {
			Status previous = CurrentStatus;
			CurrentStatus = newStatus;
			if (previous != newStatus)
				foreach (var h in handlers) h.OnTrackableStateChanged(previous, newStatus);
		}
	}

	public abstract class CylinderTargetAbstractBehaviour : TrackableBehaviour { }
	public abstract class BackgroundPlaneAbstractBehaviour : MonoBehaviour { }
	public abstract class CloudRecoAbstractBehaviour : MonoBehaviour { }
}
