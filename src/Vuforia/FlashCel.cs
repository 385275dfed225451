using UnityEngine;
using Vuforia;

namespace Vuforia{
	/// <summary>
	/// Toggles the camera torch on each Flash call. The flag starts false, so the first call turns
	/// the torch on.
	/// </summary>
	public class FlashCel : MonoBehaviour {
		private bool flash;
		
		public void Flash () {
			if(flash == false)
			{
				CameraDevice.Instance.SetFlashTorchMode(true);
				flash = true;				
			}
			else
			{
				flash = false;
				CameraDevice.Instance.SetFlashTorchMode(false);				
			}
		}
		// Update is called once per frame
		void Update () {
			
		}
	}
}
