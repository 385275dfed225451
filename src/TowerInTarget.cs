/*
 * Button handlers that act on the tower in the static InTarget, which must point at the chosen
 * tower before any handler runs. Each closes its menu through the RayTower on this object, then
 * upgrades or sells. UpgradeTower calls Upgradear, and the MultiUpgrade buttons call Upgrade1 to
 * Upgrade4. Selling closes every menu and adds MoneyTower.PriceSell to RayTower.TotalGold. It then
 * lets SpecialSell remove the tower when present, and destroys InTarget otherwise.
 */
using UnityEngine;

public class TowerInTarget : MonoBehaviour {
	
	public static GameObject InTarget;
	
	public void UpgradeTower(){
		this.GetComponent<RayTower>().DesactivarMenuUpgrade();
		InTarget.GetComponent<UpgradeTower>().Upgradear();
		
	}
	public void MultiUpgrade1(){
		this.GetComponent<RayTower>().DesactiveMenuMultiUpg();
			InTarget.GetComponent<MultiUpgrade>().Upgrade1();
	}
	public void MultiUpgrade2(){
		this.GetComponent<RayTower>().DesactiveMenuMultiUpg();
			InTarget.GetComponent<MultiUpgrade>().Upgrade2();
	}
	public void MultiUpgrade3(){
		this.GetComponent<RayTower>().DesactiveMenuMultiUpg();
			InTarget.GetComponent<MultiUpgrade>().Upgrade3();
	}
	public void MultiUpgrade4(){
		this.GetComponent<RayTower>().DesactiveMenuMultiUpg();
			InTarget.GetComponent<MultiUpgrade>().Upgrade4();
	}
	public void Cancel(){
		this.GetComponent<RayTower>().DesactiveMenuMultiUpg();
		this.GetComponent<RayTower>().DesactivarMenuUpgrade();
		this.GetComponent<RayTower>().DesactiveMenuFinal();
	}
	public void SellTower(){
		Cancel();
		RayTower.TotalGold += InTarget.GetComponent<MoneyTower>().PriceSell;
		print("intento vender");
		
		if(InTarget.GetComponent<SpecialSell>()){
			InTarget.GetComponent<SpecialSell>().SpecSell();		
		}
		else{
			Destroy(InTarget);		
		}
			
	}
}
