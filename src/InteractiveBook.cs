/*
 * Animates a clickable book. A left click on the object named book plays Abrir and sets abierto,
 * or, if it is open, plays Cerrar, hides the four leaves and resets npag. While open, a timer
 * shows Hoja1 and Hoja2 after 0.5 seconds and Hoja3 and Hoja4 after 1.5. Clicking HojaD or HojaI
 * hides the current monster, moves npag, and starts a leaf turn that PasarPagD or PasarPagI steps
 * each frame. When the turn ends, NextPag or BackPag shows the monster for npag two seconds later.
 */
using UnityEngine;

public class InteractiveBook : MonoBehaviour {
	public GameObject Monsters;
	public GameObject Hoja1,Hoja2,Hoja3,Hoja4;
	private float timer;
	
	private Ray ray;
	private RaycastHit hit;
	private bool abierto;
	
	private bool pasarHojaD;
	private bool pasarHojaI;
	
	private Vector3 aux;
	
	
	private int npag;
	private float timedelay = 3;
	
	void Update (){
		if(abierto){
			if(pasarHojaD){
				PasarPagD();
			}
			if(pasarHojaI){
				PasarPagI();
			}
			timer += Time.deltaTime;
			if(timer > 0.5f){
				Hoja1.SetActive(true);
				Hoja2.SetActive(true);
			}
			if(timer > 1.5f){
				Hoja3.SetActive(true);
				Hoja4.SetActive(true);
			}
			// With timedelay 3 this runs on every frame from second 3 to 3.5, hiding all Monsters
			// children and showing the first only on page 0.
			if(timer >= timedelay && timer <= timedelay + 0.5f){
				for(int i = 0 ; i < Monsters.transform.childCount ; i++){
					Monsters.transform.GetChild(i).gameObject.SetActive(false);
				}
				if(npag == 0){
					Monsters.transform.GetChild(0).gameObject.SetActive(true);
				}
				Monsters.SetActive(true);
			}			
		}
		else{
			Monsters.SetActive(false);
			timer = 0;
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Input.GetKeyDown (KeyCode.Mouse0))
	        if (Physics.Raycast(ray, out hit))
					{
						if(hit.transform.name == "book"){	
							if(!abierto){
				 				hit.transform.gameObject.GetComponent<Animation>().Play("Abrir");
								abierto = true;
							}
							else{
								npag = 0;
								Hoja1.SetActive(false);
								Hoja2.SetActive(false);
								Hoja3.SetActive(false);
								Hoja4.SetActive(false);
								abierto = false;
								hit.transform.gameObject.GetComponent<Animation>().Play("Cerrar");
							}
						}
						// Both turn flags must be false, so no new turn starts during one. npag
						// stops at the last child, so HojaD on the last page hides and later
						// reshows the same monster.
						if(hit.transform.name == "HojaD" && !pasarHojaI && !pasarHojaD){
							Monsters.transform.GetChild(npag).gameObject.SetActive(false);
							if(npag+1 < Monsters.transform.childCount){
								npag++;
							}
							pasarHojaD = true;
							// aux.z starts at -93.5 and PasarPagD raises it by 100 degrees per
							// second to 91.5, about 1.85 seconds.
							aux.z = -93.5f;
							Hoja1.transform.eulerAngles = Hoja2.transform.eulerAngles;
						}
						if(hit.transform.name == "HojaI" && !pasarHojaI && !pasarHojaD){
							Monsters.transform.GetChild(npag).gameObject.SetActive(false);
							if(npag > 0){
								npag--;
							}
							pasarHojaI = true;
							aux.z = 91.5f;
							Hoja1.transform.eulerAngles = Hoja2.transform.eulerAngles;
						}
				}
	}	
	void PasarPagD(){
		if(aux.z < 91.5f){
			aux.z += 100f*Time.deltaTime;
			Hoja1.transform.eulerAngles = aux;
		}
		else{
			pasarHojaD = false;
			Hoja1.transform.eulerAngles = Hoja2.transform.eulerAngles;
			Invoke("NextPag",2);
		}
	}
	void PasarPagI(){
		if(aux.z > -93.5f){
			aux.z -= 100f*Time.deltaTime;
			Hoja3.transform.eulerAngles = aux;
		}
		else{
			pasarHojaI = false;
			Hoja3.transform.eulerAngles = Hoja4.transform.eulerAngles;
			Invoke("BackPag",2);
		}
	}
	public void NextPag(){
		Monsters.transform.GetChild(npag).gameObject.SetActive(true);
	}
	public void BackPag(){
		print(npag);
	    Monsters.transform.GetChild(npag).gameObject.SetActive(true);
	}
}
