/*
 * Shows the whole seconds until the next wave, DelayWave minus TimeWave truncated, and leaves the
 * label unchanged once that goes below zero.
 */
using UnityEngine;

public class ShowTimeWAVE : MonoBehaviour {
	public WaveActive time;
	
	void Update () {
	if((int)(time.DelayWave - time.TimeWave) >-1){
	GetComponent<UILabel>().text = ((int)(time.DelayWave - time.TimeWave)).ToString();
	}
	}
}
