/*
 * Writes RayTower.Vidas into this object's UILabel every frame.
 */
using UnityEngine;

public class ShowLife : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	GetComponent<UILabel>().text = RayTower.Vidas.ToString();

	}
}
