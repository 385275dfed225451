/*
 * Spins the object about Y at speed degrees per second.
 */
using UnityEngine;

public class Rotar : MonoBehaviour {

	public float speed ;

	private Vector3 aux;

	void Start()
	{
		aux= transform.eulerAngles;
	}
	
	void Update () 
	{
		aux.y+=Time.deltaTime*speed;
		transform.eulerAngles = aux;

	}
}
