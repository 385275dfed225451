/*
 * Runs the in-level options panel. MostrarOptions stops time, sets RayTower.RayPause, swaps Nivel
 * for OptionsBase and loads the sliders from the camera audio. ConfirmOptions writes the slider
 * values back, restores time and calls ReactivarWave on each WavePadre entry.
 */
using UnityEngine;

public class SoundBase : MonoBehaviour {
	public AudioSource AudioCamara;
	public GameObject OptionsBase;
	
	public GameObject Nivel;
	public UISlider SpeedAudio;
	public UISlider VolumeAudio;
	
	
	public WaveActive[] WavePadre = new WaveActive[0];
	
	
	
	void Start () {
	}
	
	public void BackMenuJuego(){
		Application.LoadLevel("Menu");
	}
	
	public void MostrarOptions(){
		Time.timeScale = 0;
		RayTower.RayPause = true;
		OptionsBase.SetActive(true);
		Nivel.SetActive(false);
		// The slider's 0 to 1 range maps to pitch 0 to 2, so a pitch of 1 shows as 0.5.
		SpeedAudio.value = AudioCamara.pitch/2;
		VolumeAudio.value = AudioCamara.volume;
	}
	
	public void ConfirmOptions(){
		Time.timeScale = 1;
		AudioCamara.pitch =  SpeedAudio.value*2;
		AudioCamara.volume = VolumeAudio.value;
		RayTower.RayPause = false;
		OptionsBase.SetActive(false);
		Nivel.SetActive(true);
		for(int i=0 ; i < WavePadre.Length ; i++){
			WavePadre[i].ReactivarWave();
		}
	}
}
