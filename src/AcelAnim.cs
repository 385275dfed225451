/*
 * Sets the named animation clip's playback speed once, at start.
 */
using UnityEngine;

public class AcelAnim : MonoBehaviour {
	public string AnimationName;
	public float speedAnim;

	void Start ()
	{
		animation[AnimationName].speed = speedAnim;
	}  	
}
