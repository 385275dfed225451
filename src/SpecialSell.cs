/*
 * Sells aux through its HasteTower and its TowerFire, if each one is present.
 */
using UnityEngine;

public class SpecialSell : MonoBehaviour
{
	public GameObject aux;
	public void SpecSell()
	{
		if(aux.GetComponent<HasteTower>())
		{
			aux.GetComponent<HasteTower>().Sell();
		}
		if(aux.GetComponent<TowerFire>())
		{
			aux.GetComponent<TowerFire>().Sell();
		}
	}
}
