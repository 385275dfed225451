/*
 * Flies a projectile toward Target each frame and, on touching an object on LayerEnemy that has an
 * HpTransform, passes Daño to it and calls Damage. A hit, or a target that lost its collider or is
 * named "dead", starts Timer. From half of DelayDestruction the explosion shows and the bullet
 * stops unless PegadoAlEnemigo. At the full delay the object is deactivated, not destroyed, and
 * speed is restored from the copy Dproyectil saved.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	
	public GameObject Target;
	[HideInInspector]
	public GameObject TargetProyectil;
	private GameObject aux;
	
	public bool PegadoAlEnemigo;
	public bool AOE;
	public float DelayDestruction;
	
	public float Daño;
	public float speed;
	private float speedAux;
	
	public int LayerEnemy;
	
	public GameObject Explosion;
	
	private float Timer; 
	private bool destroy;
	
	/// <summary>
	/// Saves speed for Desactivar and, when TargetProyectil is set, swaps it with Target, so the
	/// bullet first flies at TargetProyectil while the first Target waits for the layer 11 trigger.
	/// </summary>
	public void Dproyectil(){
		speedAux = speed;
		if(TargetProyectil != null){
			aux = Target;
			Target = TargetProyectil;
			TargetProyectil = aux;
		}
	}
	
	void Update () {
		if(Target != null){
			if(!Target.collider){
				destroy = true;
			}
			 if(Target.name == "dead"){   
				destroy = true;
			}
		}
		
		if(destroy){
			Timer += Time.deltaTime; 
		}
		// This runs on every frame past the halfway point: with DelayDestruction 2 the explosion
		// stays on from second 1 until Desactivar at second 2.
		if(Timer >= DelayDestruction/2){            
		   ExploSeguirOff();   
		}
		if(Timer >= DelayDestruction){            
		   Desactivar();
		   Timer = 0;
		}
		if(Target != null){
				this.transform.LookAt(Target.transform.position);
				this.transform.Translate(Vector3.forward*Time.deltaTime * speed);
			}	
	}
	
	private void ExploSeguirOff(){
		if(!PegadoAlEnemigo){
			speed = 0;
		}
		if(Explosion){
			Explosion.SetActive(true);
		}
	}
	
	private void Desactivar(){
		if(Explosion){
			Explosion.SetActive(false);
		}
		speed = speedAux;
		this.gameObject.SetActive(false);
		destroy = false;
	}
	
	public void OnTriggerEnter(Collider other) {
		// Touching layer 11 switches to the target held in TargetProyectil, which after Dproyectil
		// is the first Target.
		if(other.gameObject.layer == 11){
			Target = TargetProyectil;
		}
		if(other.gameObject.layer == LayerEnemy){
			if(other.gameObject.GetComponent<HpTransform>()){
			other.GetComponent<HpTransform>().Daño = Daño;
			other.gameObject.GetComponent<HpTransform>().Damage();
			if(!AOE){
				this.collider.enabled = false;
			}
		}
		destroy = true;
		}
    }
}
