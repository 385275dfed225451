/*
 * Draws a LineRenderer from this object to PosB each frame and holds its grandparent's rotation at
 * zero. Start measures Longitud once as the x distance between the two local positions.
 */
using UnityEngine;

public class LinerRender2 : MonoBehaviour {
	
	public GameObject PosB;
	public float Longitud;
	
	void Start () {
		Longitud = Mathf.Abs(PosB.transform.localPosition.x-this.transform.localPosition.x);
	}
	
	void Update () {
		this.transform.parent.transform.parent.eulerAngles = new Vector3(0f,0f,0f);
		this.GetComponent<LineRenderer>().SetPosition(0,transform.position);
		this.GetComponent<LineRenderer>().SetPosition(1,PosB.transform.position);
	}
}
