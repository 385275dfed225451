/*
 * Single-path upgrade. AsignarTarget marks this tower as TowerInTarget.InTarget. Upgradear swaps
 * in TowerUpgrade and takes its PriceBuy, but only when there is enough gold.
 */
using UnityEngine;

public class UpgradeTower : MonoBehaviour 
{
	public GameObject TowerUpgrade;
	public Sprite ToUpgrade;
	
	public void AsignarTarget()
	{
		TowerInTarget.InTarget=gameObject;
	}
	public void Upgradear()
	{
		if(RayTower.TotalGold>=TowerUpgrade.GetComponent<MoneyTower>().PriceBuy)
		{

			Instantiate(TowerUpgrade,transform.position,transform.rotation);
			Object.Destroy(gameObject);
			// Destroy only takes effect at the end of the frame, so this deduction still runs.
			RayTower.TotalGold-=TowerUpgrade.GetComponent<MoneyTower>().PriceBuy;
		}
		
	}
}
