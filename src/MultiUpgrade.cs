/*
 * Offers four upgrade paths for a tower. AsignarTarget records this object in
 * TowerInTarget.InTarget. Each UpgradeN compares the matching prefab's PriceBuy with
 * RayTower.TotalGold, takes the price, spawns that prefab at this tower's position and rotation,
 * and then destroys this tower. If there is not enough gold, nothing happens.
 */
using UnityEngine;

public class MultiUpgrade : MonoBehaviour
{
	/// <summary>
	/// Upgrade1 to Upgrade4 read slots 0 to 3, and each slot that is used needs a MoneyTower
	/// component.
	/// </summary>
	public GameObject[] TowerUpgrade=new GameObject[4];

	public void AsignarTarget()
	{
		TowerInTarget.InTarget=gameObject;
	}
	public void Upgrade1()
	{

		
		// Example: with PriceBuy 50 and 80 gold, 30 gold is left and the tower is replaced. With
		// 40 gold the tower stays.
		if(TowerUpgrade[0].GetComponent<MoneyTower>().PriceBuy<=RayTower.TotalGold)
			{

				RayTower.TotalGold-=TowerUpgrade[0].GetComponent<MoneyTower>().PriceBuy;
				Instantiate(TowerUpgrade[0],transform.position,transform.rotation);
				Object.Destroy(gameObject);
				
			}
	}
	public void Upgrade2()
		{
			if(TowerUpgrade[1].GetComponent<MoneyTower>().PriceBuy<=RayTower.TotalGold)
			{
				
				RayTower.TotalGold-=TowerUpgrade[1].GetComponent<MoneyTower>().PriceBuy;
				Instantiate(TowerUpgrade[1],transform.position,transform.rotation);
				Object.Destroy(gameObject);
				
			}
	}
	public void Upgrade3()
		{
			if(TowerUpgrade[2].GetComponent<MoneyTower>().PriceBuy<=RayTower.TotalGold)
			{
				
				RayTower.TotalGold-=TowerUpgrade[2].GetComponent<MoneyTower>().PriceBuy;
				Instantiate(TowerUpgrade[2],transform.position,transform.rotation);
				Object.Destroy(gameObject);
				
			}
	}
	public void Upgrade4()
		{
			if(TowerUpgrade[3].GetComponent<MoneyTower>().PriceBuy<=RayTower.TotalGold)
			{
				
				RayTower.TotalGold-=TowerUpgrade[3].GetComponent<MoneyTower>().PriceBuy;
				Instantiate(TowerUpgrade[3],transform.position,transform.rotation);
				Object.Destroy(gameObject);
				
			}
	}
}
