using System.Collections.Generic;
using UnityEngine;

public class WaveActive : MonoBehaviour 
{
	public bool AutomaticWaves;
	public float DelayWave;
	public float DelayCreeps;
	public Transform Target;
	public GameObject WaveLabel;

	public GameObject NivelDesactivar;
	public GameObject NivelActivar;
	[HideInInspector]
	public GameObject aux;
	[HideInInspector]
	public int EnemyDestroy;

	[HideInInspector]
	public float TimeWave;
	private float TimeCreeps;

	/************************************/
	private int NumberWave;
	private int NumberCreep;
	private int CantWaves;
	private int CantCreeps;
    private int callOneShot;
	public int CantScripts=1;
	/// <summary>
	/// Waves[0] is always the current wave. Its children are that wave's creeps.
	/// </summary>
	public List<GameObject> Waves=new List<GameObject>();
	void Start()
	{
		if(AutomaticWaves)
		{
			Waves.Clear();
			// Each child becomes one wave, in hierarchy order.
			for(int a=0; a<transform.childCount; a++)//crea la lista de los objetos hijos de WaveActive
			{
				Waves.Add(transform.GetChild(a).gameObject);
			}
		}
		// WavesReady is shared by every WaveActive. Spawning waits until it is a multiple of
		// CantScripts, i.e. every script has reached the same wave. With CantScripts 2, both
		// Starts give 2.
		RayTower.WavesReady++;//activa todas las waves
		WaveLabel.GetComponent<ActivateTween>().CallFunction=true;
		CantWaves=Waves.Count;
		// Waves must not be empty here.
		CantCreeps=Waves[0].transform.childCount;
		TimeCreeps=DelayCreeps;
		WaveLabel.GetComponent<UILabel>().text="Wave:1/"+CantWaves;
		
	}
	void Update () 
	{
		if(RayTower.Vidas>0)
		{	
			if(NumberWave!=CantWaves)//cuando se acabe la lista de waves deja de crear enemigos
			{
				
				//cuando se acabe la lista creeps de la wave pasa a la siguiente wave
			if(Waves[0].transform.childCount<1)
			{
				NextWave();
			}
		//cuando todas las waves estan declaradas procede a crearse la primera wave	
		if(RayTower.WavesReady%CantScripts==0)
		{
				if(callOneShot==0)
				{
					WaveLabel.GetComponent<ActivateTween>().CallFunction=true;
					callOneShot=1;
				}
				TimeWave+=Time.deltaTime;
				TimeCreeps+=Time.deltaTime;
	
			}	
			if(TimeWave>=DelayWave && TimeCreeps>=DelayCreeps && NumberWave<CantWaves && NumberCreep<CantCreeps)
			{
				//busca el proximo enemigo desactivado para activarlo
				for(int a=0;a<Waves[0].transform.childCount;a ++)
				{
			
					// Creeps are preplaced children, and spawning activates the first inactive
					// one.
					if(!Waves[0].transform.GetChild(a).gameObject.activeInHierarchy)
					{
						
						aux=Waves[0].transform.GetChild(a).gameObject;
						break;
					}
				}
				aux.SetActive(true);
				
				aux.GetComponent<MovMesh>().Target=Target;
				NumberCreep++;
				TimeCreeps=0;

			}

			}
		
		//cuando el nivel no es el "Premium"
		else if(!string.Equals(Application.loadedLevelName,"Premium"))
		{
			
			// callOneShot: 0 means the label is due, 1 means it was shown, 2 means this script has
			// counted its finish. So each script adds one to FinishWaves.
			if(callOneShot==1)
				{
					RayTower.FinishWaves++;
					callOneShot=2;
				}
			if(RayTower.FinishWaves==CantScripts)
			{
				// Pushing the count past CantScripts makes this run only once.
				RayTower.FinishWaves++;
				/*********Guardar nivel alcanzado***********/
					if(PlayerPrefs.HasKey(Application.loadedLevelName)==false)
					{
				PlayerPrefs.SetInt(Application.loadedLevelName,1);
				PlayerPrefs.SetString("JuegoGanado",Application.loadedLevelName);							
				Application.LoadLevel("Menu");
					}
					else
					{
						PlayerPrefs.SetString("JuegoGanado"," ");							
				Application.LoadLevel("Menu");
					}					
				/********************************/
			}
		}
		else//cuando gana en modo Premium
			{
				// In Premium the level objects are swapped instead of loading the menu. This
				// repeats every frame.
				NivelActivar.SetActive(true);
				NivelDesactivar.SetActive(false);
		
			}
		}
	}

	/*************************************/
	public void ReactivarWave()
		{ 	
			// Restarts the walk of the creeps of the current wave that are active.
			for(int a = 0; a < Waves[0].transform.childCount; a++)//busca todos los enemigos
			{
				if(Waves[0].transform.GetChild(a).gameObject.activeInHierarchy)//selecciona los enemigos que estan activos
				{
					
					Waves[0].transform.GetChild(a).gameObject.GetComponent<MovMesh>().Start();//activa la caminada de los enemigos
				}
			}
	}
	
	//cambiar la wave actual por la siguiente
	public void NextWave()
	{
		EnemyDestroy=0;
		TimeWave=0;
		NumberCreep=0;
		// The current wave is destroyed and removed, so the next one becomes Waves[0].
		Object.Destroy(Waves[0]);//destruye la actual
		Waves.Remove(Waves[0]);//la elimina de la lista
		NumberWave++;
		if(Waves.Count>0)
		{
		RayTower.WavesReady++;
		CantCreeps=Waves[0].transform.childCount;
		WaveLabel.GetComponent<ActivateTween>().from=1;
		if(WaveLabel)
		{
		WaveLabel.GetComponent<UILabel>().text="Wave:"+(NumberWave+1)+"/"+CantWaves;
		}
		callOneShot=0;
		}
		
		else
		{

			// With no waves left, NumberWave equals CantWaves, so Update stops spawning.
			CantCreeps=1;
		}
	}
	/*************************************/
}
