/*
 * Ends the enemy path: an enemy on EnemyLayer that reaches this trigger is destroyed, counted in
 * EnemyDestroy of the WaveActive on its grandparent, and costs one RayTower.Vidas, which this code
 * lowers only while above 0. MiniMov jitters the object along x each frame.
 */
using UnityEngine;

public class EndObject : MonoBehaviour {

	public int EnemyLayer;
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.layer == EnemyLayer){
			Destroy(other.gameObject);
			other.transform.parent.transform.parent.GetComponent<WaveActive>().EnemyDestroy++;
			if(RayTower.Vidas > 0){
				RayTower.Vidas--;
			}
            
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
