/*
 * Handles mouse picking in the tower scene. A click raycasts from the main camera, and a hit on
 * the tower layer opens the upgrade, final or multi-upgrade menu, seeding its sliders from the
 * tower's audio. While TowerTarget is active, the same ray moves that placement marker every frame
 * and tints it by whether the hit layer is buildable. Opening a menu sets the static RayPause,
 * which stops all picking until a close method hides the menu, writes the slider values back to
 * AudioAux and clears the flag. The close methods reuse the last stored hit.
 */
using UnityEngine;
using Vuforia;

public class RayTower : MonoBehaviour {
	public static int Vidas=30;
	public float OroInicial;
	public static float TotalGold;
	public static int WavesReady;
	public static int FinishWaves;
	public SpriteRenderer Supgrade;
	public SpriteRenderer Sprfinal;
	public GameObject MenuUpgrade;
	public GameObject MenuMultiUpgrade;
	public GameObject MenuUpFinal;
	public UISlider VolumeSlider;
	public UISlider VolumeSlider2;
	public UISlider SpeedSlider;
	public UISlider SpeedSlider2;
	[HideInInspector]
	public GameObject TowerTarget;
	private AudioSource AudioAux;
	public Color ColorConstruible;
	public Color ColorNoConstruible;
	[HideInInspector]
	public static int LayerActual; 
	public int LayerConstruible;
	public int LayerTower;
	private Ray ray;
	private RaycastHit hit;
	[HideInInspector]
	public static bool RayPause;

	void Awake ()
	{
		// These statics survive scene loads, so Awake resets them on each load.
		Vidas=30;
		WavesReady = 0; 
		FinishWaves = 0;
		RayPause = false;
	}

	void Start () 
	{
		// Start runs after every Awake, so the gold total is set before the first Update.
		TotalGold = OroInicial;	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (!RayPause) 
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// GetKeyDown fires only on the frame the button is pressed, so holding the button
			// cannot reopen a menu.
			if (Input.GetKeyDown (KeyCode.Mouse0) && Physics.Raycast (ray, out hit) ) 
			{
			
				print (hit.transform.name);
				// aca hace raycast 
				
				LayerActual = hit.transform.gameObject.layer;
				
				// Tower clicks are ignored while the placement marker is active.
				if (hit.transform.gameObject.layer == LayerTower && !TowerTarget.activeInHierarchy) 
				{
					TowerInTarget.InTarget = hit.transform.gameObject;
					if (MenuUpgrade.activeInHierarchy == false) 
					{ 
						// si el menu upgrade no esta encendido y si el objeto es una torre upgradable
						if (hit.transform.GetComponent<UpgradeTower> ()) {
							RayPause = true;
							MenuUpgrade.SetActive (true);
							Supgrade.sprite = hit.transform.GetComponent<UpgradeTower> ().ToUpgrade;
							// GetChild(1) reads the tower's second child, so the tower must have
							// at least two children.
							if (hit.transform.GetChild (1).GetComponent<AudioSource> ()) {
								AudioAux = hit.transform.GetChild (1).GetComponent<AudioSource> ();
								// The slider works in a range half the pitch, and the close method
								// doubles it back. For example, a pitch of 1.5 shows as 0.75 and
								// returns as 1.5.
								SpeedSlider.value = AudioAux.pitch / 2;
								VolumeSlider.value = AudioAux.volume;
							}
						
						}
					}
					if (MenuUpFinal.activeInHierarchy == false) {
						if (hit.transform.GetComponent<Mostrarse> ()) {
							RayPause = true;
							MenuUpFinal.SetActive (true);
							Sprfinal.sprite = hit.transform.GetComponent<Mostrarse> ().Imagen;
							if (hit.transform.GetChild (1).GetComponent<AudioSource> ()) {
								AudioAux = hit.transform.GetChild (1).GetComponent<AudioSource> ();
								SpeedSlider2.value = AudioAux.pitch / 2;
								VolumeSlider2.value = AudioAux.volume;
							} else if (hit.transform.GetComponent<AudioSource> ()) {
								AudioAux = hit.transform.GetComponent<AudioSource> ();
								SpeedSlider2.value = AudioAux.pitch / 2;
								VolumeSlider2.value = AudioAux.volume;
							}
						}	
					
					}
					if (MenuUpgrade.activeInHierarchy == false) { 
						// si el menu upgrade no esta encendido y si el objeto es una torre upgradable
						if (hit.transform.GetComponent<MultiUpgrade> ()) {
							RayPause = true;
							MenuMultiUpgrade.SetActive (true);
							hit.transform.GetComponent<MultiUpgrade> ().AsignarTarget ();
						}
					}
				
				}
			
			}
			
			
			// This runs on every unpaused frame, not only on clicks, so the marker follows the
			// cursor.
			if (TowerTarget.activeInHierarchy && Physics.Raycast (ray, out hit)) 
			{
				LayerActual = hit.transform.gameObject.layer;
				
				if (LayerActual == LayerConstruible)
				{
					// A buildable hit snaps the marker to the hit object's position. Any other hit
					// places it at the raw hit point.
					TowerTarget.transform.position = hit.transform.position;
					TowerTarget.transform.GetChild (0).renderer.material.color = ColorConstruible;
					
				}	
				
				else 
				{
					TowerTarget.transform.GetChild (0).renderer.material.color = ColorNoConstruible;
					TowerTarget.transform.position = hit.point;

				}
			}
		}
		
		
	}
	public void DesactivarMenuUpgrade ()
	{ 
		// Audio is written back only when the last hit's second child has an AudioSource, the same
		// case in which Update assigned AudioAux.
		if (hit.transform.childCount > 1 && hit.transform.GetChild (1).GetComponent<AudioSource> ()) {
			AudioAux.volume = VolumeSlider.value;
			AudioAux.pitch = SpeedSlider.value * 2;
		
		}
		MenuUpgrade.SetActive (false);
		RayPause = false;
	}

	public void DesactiveMenuMultiUpg()
	{
		MenuMultiUpgrade.SetActive (false);
		// The multi-upgrade menu closes without writing any audio values.
		RayPause = false;
	}	

	public void DesactiveMenuFinal ()
	{ 
		if (hit.transform.GetComponent<AudioSource> () || hit.transform.GetChild (1).GetComponent<AudioSource> ()) {
			AudioAux.volume = VolumeSlider2.value;
			// Volume is copied back as is, and pitch is the slider times 2, undoing the halving
			// done in Update.
			AudioAux.pitch = SpeedSlider2.value * 2;
		
		}
		MenuUpFinal.SetActive (false);
		RayPause = false;
	}
}
