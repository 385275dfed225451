/*
 * While CallFunction is set, eases the label's alpha from toward to each frame, and stops easing
 * once alpha drops below 0.01.
 */
using UnityEngine;

public class ActivateTween : MonoBehaviour {
	public float FactorResta;
	public float from = 1;
	public float to = 1;
	private Color Alfa;
	public bool CallFunction;
	private float value;
	
	void Alpha () 
	{
		from = Mathf.Lerp (from, to, FactorResta * Time.deltaTime);
		Alfa.a = from;
		GetComponent<UILabel> ().color = Alfa; 
		if (from < .01f)
			CallFunction = false; 
	}

	void Start () 
	{
		Alfa = GetComponent<UILabel> ().color;
	}

	void Update ()
	{
		if (CallFunction)
			Alpha ();
	}
}
