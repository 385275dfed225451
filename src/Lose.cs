/*
 * Shows MenuLose once RayTower.Vidas falls below 1; Restart reloads the current scene.
 */
using UnityEngine;

public class Lose : MonoBehaviour {
	
	public GameObject MenuLose;
	
	
	void Start () {
	
	}
	
	void Update () {
	   if(RayTower.Vidas < 1){
			MenuLose.SetActive(true);
		}
	}
	public void Restart(){
		Application.LoadLevel(Application.loadedLevelName);
	}
}
