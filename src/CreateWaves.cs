/*
 * Spawns creeps from an inspector table of waves. Each Update adds time to two timers, and once
 * both the wave delay and the creep delay have passed it instantiates the current wave's next
 * prefab here, parents it to this object and gives its MovMesh the Target. When the wave runs out
 * of prefabs, spawning waits for NextWave.
 */
using UnityEngine;


public class CreateWaves : MonoBehaviour 
{
	/*************************************/
	public float DelayWave;
	public float DelayCreeps;
	public Transform Target;
	
	private float TimeWave;
	private float TimeCreeps;
	/************************************/
	private int NumberWave;
	private int NumberCreep;
	private int CantWaves;
	private int CantCreeps;
	
	//desplegable
	[System.Serializable]
	public class Matriz
	{
		public GameObject[] Element;
	}
	public Matriz[] Matrix;
	/********/
	void Start ()
	{
		CantWaves=Matrix.Length;
		CantCreeps=Matrix[0].Element.Length;
		// Starting TimeCreeps at DelayCreeps lets the first creep appear as soon as DelayWave has
		// passed.
		TimeCreeps=DelayCreeps;
	}
	
	void Update () 
	{
		TimeWave+=Time.deltaTime;
		TimeCreeps+=Time.deltaTime;
		if(TimeWave>=DelayWave && TimeCreeps>=DelayCreeps && NumberWave<CantWaves && NumberCreep<CantCreeps)
		{
			GameObject temp=(GameObject)Instantiate(Matrix[NumberWave].Element[NumberCreep],transform.position,transform.rotation);
			// The creep count is taken from the current row only after a spawn, and Start takes it
			// from row 0.
			CantCreeps=Matrix[NumberWave].Element.Length;
			temp.transform.parent=transform;
			temp.GetComponent<MovMesh>().Target=Target;
			NumberCreep++;
			TimeCreeps=0;

		}
	}
	public void NextWave()
	{
		TimeWave=0;
		NumberCreep=0;
		NumberWave++;
	}
}
