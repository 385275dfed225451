/*
 * Runs tower placement. Tower1 to Tower4 pick a slot: each shows its BuildTower preview and
 * matching menu sprite and hands the preview to RayTower as TowerTarget. The call flag blocks
 * another choice until the build ends. ActivarMenu opens MenuConstruir and disables RayTower when
 * a preview shows and RayTower.LayerActual equals LayerConstruible. Construir spends PriceBuy to
 * instantiate the chosen prefab at the preview. CancelMenu hides the preview and allows a new
 * choice.
 */
using UnityEngine;

public class TowerSelect : MonoBehaviour {
	
	public GameObject MenuConstruir;
	public GameObject[] BuildTower = new GameObject[4];
	public GameObject[] PrefabTower = new GameObject[4];
	
	public SpriteRenderer SpriteTowerMenuConstruir;
	public Sprite SpriteTower1;
	public Sprite SpriteTower2;
	public Sprite SpriteTower3;
	public Sprite SpriteTower4;
	
	private GameObject Tower;
	private GameObject aux;
	
	private bool call = true;
	
	
	public void Tower1(){
		if(call){
			SpriteTowerMenuConstruir.sprite = SpriteTower1;
			call = false;
			BuildTower[0].SetActive(true);
			this.GetComponent<RayTower>().TowerTarget = BuildTower[0];
			Tower = PrefabTower[0];
		}
	}
	public void Tower2(){
		if(call){
			SpriteTowerMenuConstruir.sprite = SpriteTower2;
			call = false;
			BuildTower[1].SetActive(true);
			this.GetComponent<RayTower>().TowerTarget = BuildTower[1];
			Tower = PrefabTower[1];
		}
	}
	public void Tower3(){
		if(call){
			SpriteTowerMenuConstruir.sprite = SpriteTower3;
			call = false;
			BuildTower[2].SetActive(true);
			this.GetComponent<RayTower>().TowerTarget = BuildTower[2];
			Tower = PrefabTower[2];
		}
	}
	public void Tower4(){
		if(call){
			SpriteTowerMenuConstruir.sprite = SpriteTower4;
			call = false;
			BuildTower[3].SetActive(true);
			this.GetComponent<RayTower>().TowerTarget = BuildTower[3];
			Tower = PrefabTower[3];
		}
	}
	public void ActivarMenu(){
		aux = null;
		// When more than one preview is active, the last in array order is used.
		for(int i=0;i<4;i++){
				if(BuildTower[i].activeInHierarchy){
					aux = BuildTower[i];
				}
		}
		
		// RayTower stays disabled while the menu is open; Construir and CancelMenu turn it back
		// on.
		if(RayTower.LayerActual == this.GetComponent<RayTower>().LayerConstruible && aux != null){
			this.GetComponent<RayTower>().enabled = false;
			MenuConstruir.SetActive(true);
		}
	}
	public void CancelMenu(){
		call = true;
		MenuConstruir.SetActive(false);
		aux.SetActive(false);
		this.GetComponent<RayTower>().enabled = true;
	}
	public void Construir(){
		this.GetComponent<RayTower>().enabled = true;
		MenuConstruir.SetActive(false);
		
		aux = null;
		for(int i=0;i<4;i++){
				if(BuildTower[i].activeInHierarchy){
					aux = BuildTower[i];
				}
		}
		
		// call is reset only when this check passes; otherwise the preview stays active and the
		// Tower buttons stay blocked.
		if(RayTower.LayerActual == this.GetComponent<RayTower>().LayerConstruible && aux != null){
			call = true;
			// With 100 gold and PriceBuy 80 the tower is built and 20 gold remains; with 70 gold
			// nothing is built, gold is unchanged and the preview is hidden.
			if(RayTower.TotalGold >= Tower.GetComponent<MoneyTower>().PriceBuy){
				Instantiate(Tower,aux.transform.position, aux.transform.rotation);	
				RayTower.TotalGold -= Tower.GetComponent<MoneyTower>().PriceBuy;
				aux.SetActive(false);
			}
			else{
				aux.SetActive(false);
			}
		}
	}
}
