using UnityEngine;
//navmesh del enemigo
public class MovMesh : MonoBehaviour 
{
    public Transform Target;
    public float speed;
	[HideInInspector]
	public float TrueSpeed;
	[HideInInspector]
	public Color TrueColor;
	public GameObject Cuerpo;

	void Awake()
	{

	   // These keep the starting color and speed as baseline values.
	   TrueColor=Cuerpo.renderer.material.color;
		TrueSpeed=speed;
	}
    // Use this for initialization
    public void Start () 
	{
		// Start is public because WaveActive.ReactivarWave calls it again to resend the agent to
		// Target.
		GetComponent<NavMeshAgent>().SetDestination(Target.position);//manda al enemigo a nav mesh target 
		GetComponent<NavMeshAgent>().speed=speed;//le da velocidad al enemigo
	}

}
