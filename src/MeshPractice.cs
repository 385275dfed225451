/*
 * Works as a path waypoint: any object with a MovMesh entering the trigger gets SigTarget as its
 * new target and has MovMesh.Start rerun. MiniMov jitters the waypoint along x each frame.
 */
using UnityEngine;

public class MeshPractice : MonoBehaviour {
	
	public Transform SigTarget;
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.GetComponent<MovMesh>()){
		other.gameObject.GetComponent<MovMesh>().Target = SigTarget;
		other.gameObject.GetComponent<MovMesh>().Start();
		}
    }
	
	private int contador;
	Vector3 aux;
	
	void Update(){
		MiniMov();
	}
	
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
