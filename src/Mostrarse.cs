/*
 * Attaches one Sprite, set in the inspector, to a GameObject.
 */
using UnityEngine;

public class Mostrarse : MonoBehaviour {
	public Sprite Imagen;
}
