/*
 * Scrolls the material's main and bump texture offsets, each enabled by its flag.
 */
using UnityEngine;

public class RotText : MonoBehaviour {
	public float scrollSpeedX = 0.1f;
	public float scrollSpeedY = 0.1f;
	public bool main=true;
	public bool bump=true;

	void Update() {
		// The offset comes from Time.time, so it is absolute rather than added up frame by frame.
		float offsetX = scrollSpeedX * Time.time;
		float offsetY = scrollSpeedY * Time.time;
		if (main) 
		{
			renderer.material.SetTextureOffset ("_MainTex", new Vector2 (offsetX, offsetY));
		}

		if (bump) 
		{
			renderer.material.SetTextureOffset ("_BumpMap", new Vector2 (offsetX, offsetY));
		}
	}
}
