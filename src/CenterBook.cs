using UnityEngine;

/// <summary>
/// The gem count saved under "gema" indexes Books (size 5) and Gems (size 4), so it must stay in
/// 0..3 before an increment.
/// </summary>
public class CenterBook : MonoBehaviour {

	public ComenzarJuego aux;
	
	public GameObject[] Books = new GameObject[5];
	public GameObject[] Gems = new GameObject[4];
	
	void Start (){
		Books[PlayerPrefs.GetInt("gema")].SetActive(true);
	}
	void OnTriggerEnter(Collider other) {
		// Only the walk that ComenzarJuego starts after a first win counts; it set RayPause.
		if(other.tag == "mago" && ComenzarJuego.RayPause){
			ComenzarJuego.RayPause = false;
			
			int gema = PlayerPrefs.GetInt("gema");
			Books[gema].SetActive(false);
			Gems[gema].SetActive(true);
			gema++;
			print(gema);
			// After the fourth win this shows the last book, Books[4].
			Books[gema].SetActive(true);
			PlayerPrefs.SetInt("gema",gema);
			PlayerPrefs.SetString("JuegoGanado", " ");
			aux.Play();
			aux.Reactivar();
		}
    }
}
