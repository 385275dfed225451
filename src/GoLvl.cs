/*
 * Loads Scene when a collider tagged "mago" enters this trigger.
 */
using UnityEngine;

public class GoLvl : MonoBehaviour {

	public string Scene;

	void OnTriggerEnter(Collider other)
	{
		if(other.tag== "mago" )
		{
			Application.LoadLevel(Scene);
		}

	}

	
}
