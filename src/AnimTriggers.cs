/*
 * Sets the Animator's JumpDown bool to true while this trigger overlaps an object named
 * JumpTrigger, and sets it to false when that object leaves.
 */
using UnityEngine;

public class AnimTriggers : MonoBehaviour
{
	private Animator animator;

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="JumpTrigger")
		{
			animator.SetBool("JumpDown",true);
		}

	}
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.name=="JumpTrigger")
		{
			animator.SetBool("JumpDown",false);
		}

	}
}
