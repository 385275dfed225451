/*
 * Pages through Book's children one at a time, hiding the current one and showing its neighbour;
 * npag starts at 0 and stays between 0 and childCount - 1.
 */
using UnityEngine;

public class ChangeBookPag : MonoBehaviour {
	
	private int npag;
	
	public GameObject Book;
	
	public void NextPag(){
		if(npag+1 < Book.transform.childCount){
			Book.transform.GetChild(npag).gameObject.SetActive(false);
			npag++;
			Book.transform.GetChild(npag).gameObject.SetActive(true);	
		}
	}
	
	public void BackPag(){
		if(npag>0){
		Book.transform.GetChild(npag).gameObject.SetActive(false);
		npag--;
		Book.transform.GetChild(npag).gameObject.SetActive(true);	
		}
	}
}
