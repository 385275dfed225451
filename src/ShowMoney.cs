using UnityEngine;

public class ShowMoney : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Writes the gold count to the label every frame.
	GetComponent<UILabel>().text = RayTower.TotalGold.ToString();

	}
}
