/*
 * On click, sets JuegoGanado to a space, then quits if Scene is "Quit", otherwise loads Scene.
 */
using UnityEngine;

public class GoScene : MonoBehaviour {
	public string Scene;
	
	void OnClick()
	{
		PlayerPrefs.SetString ("JuegoGanado" , " ");
		if (string.Equals (Scene , "Quit" )) 
		{
			print("salir");
			Application.Quit();
		} else {
			Application.LoadLevel(Scene);}

	}

	
}
