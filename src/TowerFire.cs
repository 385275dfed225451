/*
 * Damage aura that works like HasteTower. Each StateTower on LayerTower that enters the trigger is
 * stored and given IncreaseDamage. Sell, called directly or through the sell flag, calls
 * DecreseDamage on each stored tower that still exists and then destroys the parent object.
 * MiniMov moves x back and forth by 0.0001.
 */
using UnityEngine;
using System.Collections.Generic;

public class TowerFire : MonoBehaviour 
{
	
	private float PriceToBuy;
	private float PriceToSell;
	public int LayerTower;
	public bool sell;
	private int contador;
	private Vector3 aux;
	private List<GameObject> Towers=new List<GameObject>();
	void OnTriggerEnter(Collider other) //aumenta el daño
	{
		if(other.gameObject.layer==LayerTower && other.GetComponent<StateTower>())
		{
		
			Towers.Add(other.gameObject);
			other.GetComponent<StateTower>().IncreaseDamage();
		}
	}
	public void Sell()
	{
		for(int a=0; a<Towers.Count;a++)
		{
			if(Towers[a]!=null)
			{
				Towers[a].GetComponent<StateTower>().DecreseDamage();
			}
		}
		Object.Destroy(transform.parent.gameObject);
	}
	void Update ()
	{
		MiniMov();
		if(sell)
		{
			Sell();
		}
		
	}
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
