using UnityEngine;
using UnityEngine.UI;
//control de la vida del enemigo
public class HpTransform : MonoBehaviour {
	
  public float Reward ;//oro que da al matar al enemigo
  public float HpTotal; //vida total del enemigo
  public Transform NuevoHp;//vida del enemigo tipo GameObject con LineRender
  public GameObject CanvasHp;//vida del enemigo tipo UI
  private Vector3 aux;
  [HideInInspector]
  public float Daño;
  [HideInInspector]
  public float HpActual;//vida actual del enemigo;
  
  void Start () 
  {
	  HpActual=HpTotal;
	  aux=Vector3.zero;
  }
  /// <summary>
  /// Subtracts Daño from the current life, redraws both bars and handles death.
  /// </summary>
  public void Damage()//cuando el enemigo recibe daño
  {
	
	//construye la nueva barra de vida tipo lien render depende de la vida que le quede al enemigo
	HpActual-=Daño;
		//actualiza la barra de vida tipo UI
		if(CanvasHp!=null) 
		{
	  	CanvasHp.GetComponent<Scrollbar>().size=HpActual/HpTotal;
		}
		if(NuevoHp!=null)
		{
			
		  aux.x=NuevoHp.GetComponent<LinerRender2>().Longitud;
		  // For example, a full length of 2 with 30 of 100 life left gives a bar of 0.6.
		  aux.x=aux.x * HpActual / HpTotal;//longitud completa de la barra de vida * la vida actual del enemigo /la vida total del enemigo
		  NuevoHp.GetComponent<LinerRender2>().PosB.transform.localPosition=aux;//construye la barra de vida completa
		}
	 
	  // The value is cut toward zero, so 0.5 life left counts as dead.
	  HpActual=(int)HpActual;
	//si la vida del enemigo es menor que 0 este muere y da una recompensa
	if(HpActual <= 0) 
	{
		//destruye el enemigo aumenta los enemigos muertos y otorga la recompensa
		if(NuevoHp!=null)
		{
		Object.Destroy(NuevoHp.gameObject);
		}
		// Every death counts the kill and pays the reward. The grandparent must hold WaveActive.
		transform.parent.transform.parent.GetComponent<WaveActive>().EnemyDestroy++;
		 RayTower.TotalGold+=Reward;
		// ControlTower drops enemies by this name.
		gameObject.name="dead";//cambiae el nombre para que el ControlTower lo destruya de la lista de enemigos
		
		//desactiva la colision animacion y comportameinto del mesh
		GetComponent<Collider>().enabled=false;
	GetComponent<NavMeshAgent>().enabled=false;
			
	if(GetComponent<Animator>())
		{
			 //si el enemigo es un personaje animado
			GetComponent<Animator>().SetBool("Death",true);
		}
		else if(GetComponent<Animation>())
		{
			//si el enemigo es un personaje animado legacy
			GetComponent<Animation>().Play("death");
		}
		// The enemy is removed 3 seconds later, which gives the death animation time to play.
		Object.Destroy(gameObject,3);
		
		
	 }
  }
}
