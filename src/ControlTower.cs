using UnityEngine;
using System.Collections.Generic;
//Control de rotacion Maneja misiles teledirigidos
public class ControlTower : MonoBehaviour 
{
	/// <summary>
	/// Enemies are recognised by comparing their layer index with this value.
	/// </summary>
	public int LayerEnemy;//layer de los enemigos
	public bool DisparoProyectil;//detecta si la torre dispara proyectiles

	public Transform PosicionDisparo;
	public float DelayBullet;
	
	public GameObject Bullet;
	public GameObject TargetProyectil;//invisible que le sirve de blanco al misil
	/***************/
	private Bullet bullet;
	private float speedBullet;
	public bool RotatePlayer=true;//evita que el tanke rote al cambiar de posicion de disparo
	/*************************************************/
	private List<GameObject> Creeps=new List<GameObject>();//lista de enemigos que entran en el collider
	private GameObject Target;//el enemigo que le apunta la torre
	private float TimerCont;
	private float angle;
	private Vector3 aux;
	private int  contador;
	
	void Start ()
	{
		bullet=Bullet.GetComponent<Bullet>();
		speedBullet=bullet.speed;
	}
	void OnTriggerEnter(Collider other) //deteccion de enemigos
	{
		if(other.gameObject.layer==LayerEnemy)
		{
		
			Creeps.Add(other.gameObject);
			// The target stays the earliest enemy still listed, not the one that just entered.
			Target=Creeps[0];
			}
		}
	void OnTriggerExit(Collider other) //deteccion de enemigos
	{
		if(other.gameObject.layer==LayerEnemy)
		{
		
			Creeps.Remove(other.gameObject);
			if(Creeps.Count>0)
			{
			Target=Creeps[0];
			}
		}
	}
	void Update ()
	{
		MiniMov();
		if(Creeps.Count>0)
		{
		TimerCont+=Time.deltaTime;
		if(TimerCont>=DelayBullet)
		{
				TimerCont=0;
				if(GetComponent<AudioSource>())
				{
					GetComponent<AudioSource>().Play();
				}
				else
				{
					print("necesita tener AudioSource");
				}
				// One Bullet object is reused for every shot. Each shot reactivates it, resets its
				// speed and moves it to the muzzle.
				Bullet.SetActive(true);
				bullet.speed=speedBullet;
				Bullet.transform.position=PosicionDisparo.position;//parte de donde sale la bala
				Bullet.transform.rotation= PosicionDisparo.transform.rotation;
				if(DisparoProyectil)
				{
				bullet.TargetProyectil=TargetProyectil;
				}
				bullet.Target=Creeps[0];
				Bullet.collider.enabled=true;
				
				bullet.Dproyectil();
			
		}
		// When the bullet's target is gone, the bullet is hidden. TimerCont is set to DelayBullet
		// so the next frame fires at once.
		if(bullet.Target==null && Bullet.activeInHierarchy)
		{
			Bullet.SetActive(false);
			TimerCont=DelayBullet;
		}
		if(RotatePlayer && Target!=null)//evita que el tanke rote al cambiar de posicion de disparo
		{
		// Atan2(dx, dz) is the yaw around Y, so a target straight along +x gives 90 degrees.
		angle = Mathf.Atan2(Target.transform.position.x-transform.position.x,Target.transform.position.z-transform.position.z) * Mathf.Rad2Deg;
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,angle,transform.eulerAngles.z);
		
		}
		// Unity reports a destroyed object as equal to null, so enemies destroyed inside the range
		// are dropped here.
		if(Creeps[0]==null)
			{
				Creeps.Remove(Creeps[0]);
				if(Creeps.Count>0)
				{
					Target=Creeps[0];
				}
				else
				{
					// With no enemies left, the tower aims at itself: Atan2(0, 0) gives a yaw of
					// 0.
					Target=gameObject;
				}
			}
			
		// HpTransform renames killed enemies to "dead".
		if(Creeps.Count>0 && Creeps[0]!=null && Creeps[0].name=="dead")
			{
			
				Creeps.Remove(Creeps[0]);
				
				if(Creeps.Count>0)
				{
					Target=Creeps[0];
				}
				else
				{
					Target=gameObject;
				}
			}
		}
	}
	/// <summary>
	/// contador runs 1,2,1,2, so x moves -0.0001, +0.0001 in turn and never drifts more than 0.0001
	/// from the start.
	/// </summary>
	void MiniMov()
	{
		contador++;
		if(contador==3)
		{
			contador=1;
		}
		aux=transform.position;
		if(contador%2==0)
		{
			aux.x+=0.0001f;
		}
		else
		{
			aux.x-=0.0001f;
		}
		transform.position=aux;
	}
}
