/*
 * Stuns the latest enemy to enter the trigger: entry turns off its NavMeshAgent, and the next
 * Update starts stunear, which hides the first child's renderer and turns the enemy's Animator off
 * for StunedTime seconds. Afterwards it turns the Animator and agent back on and reruns
 * MovMesh.Start.
 */
using UnityEngine;
using System.Collections;

public class BulletStun : MonoBehaviour {
	
	public int EnemyLayer;
	private GameObject AUX;
	private float speedaux;
	public float StunedTime = 1;
	
	private bool stuned;
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.layer == EnemyLayer){
			AUX = other.gameObject;
			AUX.GetComponent<NavMeshAgent>().enabled = false;
			stuned = true;
		}
    }
	
	void Update () {
		if(stuned){
			StartCoroutine("stunear");
			stuned = false;
		}
	}
	IEnumerator stunear(){
		this.transform.GetChild(0).renderer.enabled = false;
		AUX.GetComponent<Animator>().enabled = false;
		yield return new WaitForSeconds(StunedTime);
		AUX.GetComponent<Animator>().enabled = true;
		AUX.GetComponent<NavMeshAgent>().enabled = true;
		if(AUX.GetComponent<NavMeshAgent>()){
			AUX.GetComponent<MovMesh>().Start();
		}
	}
}
