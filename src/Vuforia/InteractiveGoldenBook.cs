/*
 * Opens a golden book on the first left click that hits an object named book, playing Abrir and
 * disabling that collider so later clicks miss it. While open and
 * DefaultTrackableEventHandler.InTarget is true, a timer runs; once it reaches Delay, every frame
 * calls wave.ReactivarWave and shows lVL. Losing tracking hides lVL but keeps the timer's value.
 */
using UnityEngine;

namespace Vuforia {
public class InteractiveGoldenBook : MonoBehaviour {
	public WaveActive wave;
	private float timer;
	private Ray ray;
	private RaycastHit hit;
	public bool abierto;

	public GameObject lVL;
	public float Delay;

	void Start () {
	}
	
	void Update () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(abierto && DefaultTrackableEventHandler.InTarget){
			timer += Time.deltaTime;
			if(timer >= Delay){
			    wave.ReactivarWave();
			    lVL.SetActive(true);
			}
		}
		else{
			lVL.SetActive(false);
		}
			if(Input.GetKeyDown (KeyCode.Mouse0))
	        if (Physics.Raycast(ray, out hit))
					{
						if(hit.transform.name == "book"){	
							if(!abierto){
								abierto = true;
				 				hit.transform.gameObject.GetComponent<Animation>().Play("Abrir");
								
								hit.collider.enabled = false;
							}
						}
			}
	}
}

}
