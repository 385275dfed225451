/*
 * Slows enemies that enter this trigger while its collider is on. Each entry stores the enemy's
 * MovMesh.TrueSpeed in VelTargets at the same index as the enemy in Targets and starts another
 * Freez run over the whole list. Freez sets each enemy to half its stored speed, at least 1, and
 * tints its body colorfreez. It turns the collider off after one second, and three seconds later
 * restores TrueSpeed and TrueColor and empties both lists together.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BulletFreeze : MonoBehaviour {
	public List<GameObject> Targets = new List<GameObject>();
	private List<float> VelTargets = new List<float>();
	
	public int EnemyLayer;
	public Color colorfreez;
	
	private float contador;
	private Vector3 aux;
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.layer == EnemyLayer){
			VelTargets.Add(other.GetComponent<MovMesh>().TrueSpeed);
			Targets.Add(other.gameObject);               
			StartCoroutine("Freez");
		}
    }
	void Update(){
	    MiniMov();
		       
	}
	
	IEnumerator Freez(){
		for(int i = 0 ; i < Targets.Count ; i++){
			if(Targets[i] != null){
				// Half the stored speed with a floor of 1: a TrueSpeed of 1.5 gives 0.75, raised
				// to 1.
				Targets[i].GetComponent<MovMesh>().speed = VelTargets[i]/2;
				if(Targets[i].GetComponent<MovMesh>().speed < 1){
					Targets[i].GetComponent<MovMesh>().speed = 1;
				}
				Targets[i].GetComponent<MovMesh>().Cuerpo.renderer.material.color = colorfreez;
				// MovMesh.Start is rerun only while the enemy's NavMeshAgent is enabled.
				if(Targets[i].GetComponent<NavMeshAgent>().enabled){
					Targets[i].GetComponent<MovMesh>().Start();
				}
			}
		}	
		yield return new WaitForSeconds(1f);	
		this.collider.enabled = false;
		yield return new WaitForSeconds(3f);	
		while(Targets.Count > 0){
			if(Targets[0] != null){
				Targets[0].GetComponent<MovMesh>().speed = Targets[0].GetComponent<MovMesh>().TrueSpeed;
				Targets[0].GetComponent<MovMesh>().Cuerpo.renderer.material.color = Targets[0].GetComponent<MovMesh>().TrueColor;
				if(Targets[0].GetComponent<NavMeshAgent>().enabled){
					Targets[0].GetComponent<MovMesh>().Start();
				}
			}
			// Both lists lose their first entry on each pass, so their indexes stay paired.
			Targets.Remove(Targets[0]);
			VelTargets.RemoveAt(0);
		}
		
	}
	
	/// <summary>
	/// contador runs 1, 2, 1, 2…, so x moves by -0.0001 and +0.0001 on alternate frames and the
	/// object jitters in place.
	/// </summary>
	private void MiniMov(){
		contador++;
		if(contador == 3){
			contador = 1;
			}
			aux = this.transform.position;
			
			if(contador%2 == 0){	
				aux.x += 0.0001f;
			}
			else{
				aux.x -= 0.0001f;
			}
			this.transform.position = aux;
	}
}
