/*
 * Drives the level-select map. Awake reads the PlayerPrefs key JuegoGanado, and for Forest,
 * Desert, Castle or Water it places Personaje at the matching Destino, disables that Destino's
 * collider, sends the character toward BookDestino and sets RayPause. Update casts a ray from the
 * mouse on each left click and, unless RayPause is set, sends the character to the Destino for the
 * clicked tag or loads VuforiaBook for Book. Play hides the menu, and Reactivar turns every
 * Destino collider back on.
 */
using UnityEngine;

public class ComenzarJuego : MonoBehaviour {
	public GameObject SelectLvl;
	public GameObject Menu;
	public GameObject Personaje;
	
	 public GameObject Destino1;
	 public GameObject Destino2;
	 public GameObject Destino3;
	 public GameObject Destino4;
	
	public GameObject BookDestino;
	
	/// <summary>
	/// Static so CenterBook can read it and clear it when the character reaches the book.
	/// </summary>
	public static bool RayPause = false;
	
	private Ray ray;
	private RaycastHit hit;
	void Awake(){
		// Time.timeScale is global and survives scene loads, and SoundBase.MostrarOptions sets it
		// to 0, so it is put back to 1 here.
		Time.timeScale = 1;
		if (PlayerPrefs.HasKey("JuegoGanado")){
	      	// A stored Premium value becomes a single space, which the check at the end of Awake
	      	// treats as no win, so the menu stays visible.
	      	if (string.Equals(PlayerPrefs.GetString("JuegoGanado"),"Premium")){
			 PlayerPrefs.SetString("JuegoGanado", " ");
	      	}
	        // Tag to destination mapping used here and in Update: Forest uses Destino1, Castle
	        // Destino2, Desert Destino3, Water Destino4.
	        if (string.Equals(PlayerPrefs.GetString("JuegoGanado"),"Forest")){
			 Destino1.collider.enabled = false;
			 Personaje.SetActive(false);
			 Personaje.transform.position = Destino1.transform.position;
			 Personaje.SetActive(true);
			 Personaje.GetComponent<MovMesh>().Target = BookDestino.transform;
			 Personaje.GetComponent<MovMesh>().Start();
			 RayPause = true;
			}
			if (string.Equals(PlayerPrefs.GetString("JuegoGanado"),"Desert")){
			 Destino3.collider.enabled = false;
			 print(Destino3.transform.position.x.ToString());
			 Personaje.SetActive(false);
			 Personaje.transform.position = Destino3.transform.position;
			 Personaje.SetActive(true);
			 Personaje.GetComponent<MovMesh>().Target = BookDestino.transform;
			 Personaje.GetComponent<MovMesh>().Start();
			 RayPause = true;
			}
			if (string.Equals(PlayerPrefs.GetString("JuegoGanado"),"Castle")){
			 Destino2.collider.enabled = false;
			 Personaje.SetActive(false);
			 Personaje.transform.position = Destino2.transform.position;
			 Personaje.SetActive(true);
			 Personaje.GetComponent<MovMesh>().Target = BookDestino.transform;
			 Personaje.GetComponent<MovMesh>().Start();
			 RayPause = true;
			}
			if (string.Equals(PlayerPrefs.GetString("JuegoGanado"),"Water")){
			 Destino4.collider.enabled = false;
			 Personaje.SetActive(false);
			 Personaje.transform.position = Destino4.transform.position;
			 Personaje.SetActive(true);
			 Personaje.GetComponent<MovMesh>().Target = BookDestino.transform;
			 Personaje.GetComponent<MovMesh>().Start();
			 RayPause = true;
			}
		}
		// The menu is hidden for any stored value other than a single space, not only the four
		// level names.
		if(PlayerPrefs.HasKey("JuegoGanado") && !string.Equals(PlayerPrefs.GetString("JuegoGanado")," ")){
			Menu.gameObject.SetActive(false);
		}
	}
	void Update () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// While RayPause is true, clicks are ignored until CenterBook clears it on arrival at
			// the book.
			if(!RayPause && Input.GetKeyDown (KeyCode.Mouse0))
	        if (Physics.Raycast(ray, out hit))
					{
						print(hit.transform.name);
						if (hit.transform.tag == "Forest"){
							Personaje.GetComponent<MovMesh>().Target = Destino1.transform;
							Personaje.GetComponent<MovMesh>().Start();
						}	
						if (hit.transform.tag == "Desert"){
							Personaje.GetComponent<MovMesh>().Target = Destino3.transform;
							Personaje.GetComponent<MovMesh>().Start();
						}	
						if (hit.transform.tag == "Water"){
							Personaje.GetComponent<MovMesh>().Target = Destino4.transform;
							Personaje.GetComponent<MovMesh>().Start();
						}	
						if (hit.transform.tag == "Castle"){
							Personaje.GetComponent<MovMesh>().Target = Destino2.transform;
							Personaje.GetComponent<MovMesh>().Start();
						}	
						if (hit.transform.tag == "Book"){
							Application.LoadLevel("VuforiaBook");
						}
			}
	}
	
	public void GoToPremium(){
	  Application.OpenURL("https://play.google.com/store/apps/details?id=com.WeltaTra.TowerMusicDefense");
	}
	
	public void Play(){
		// Every child of SelectLvl is moved to layer 0, whatever layer the scene gave it.
		for(int i = 0 ; i < SelectLvl.transform.childCount ; i++){
	      SelectLvl.transform.GetChild(i).gameObject.layer = 0;
	    }
		Menu.SetActive(false);
	}
	
	/// <summary>
	/// Undoes the collider disabling done in Awake; CenterBook calls it after awarding a gem.
	/// </summary>
	public void Reactivar(){
		Destino1.collider.enabled = true;
		Destino2.collider.enabled = true;
		Destino3.collider.enabled = true;
		Destino4.collider.enabled = true;
	}
}
