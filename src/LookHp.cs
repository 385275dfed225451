/*
 * Keeps a world-space canvas facing the camera. Start uses the object named Main Camera as the
 * canvas camera, and Update aims along that camera's back direction with its up vector.
 */
using UnityEngine;

public class LookHp : MonoBehaviour {
	public Camera m_Camera;
	
	void Start(){
		var camer = GameObject.Find("Main Camera");
		GetComponent<Canvas>().worldCamera = camer.camera;
		this.m_Camera = camer.camera;
	}
	
    void Update() 
    {
        transform.LookAt(transform.position + m_Camera.transform.rotation * Vector3.back,
            m_Camera.transform.rotation * Vector3.up);
    }
}
