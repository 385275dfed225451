using UnityEngine;
//cambia el estado de la torre a torre con haste a  torre con daño
public class StateTower : MonoBehaviour
{
	public ControlTower state;//Script que controla el estado de la torre
	public GameObject HasteMode;
	public GameObject DamageMode;
	private int TowersHaste;
	private int TowersDamage;
	
	private float DellayHaste;
	private float DamagedIncremented;
	
	void Start () 
	{
		//declarando delay cuando la torre tiene el estado de delay
		DellayHaste=state.DelayBullet/2;
		// For example, a damage of 10 becomes 13.
		DamagedIncremented=(state.Bullet.GetComponent<Bullet>().Daño*1.3f);//aumenta el daño en 30%
		print(state.Bullet.GetComponent<Bullet>().Daño);
	}
	// Aumena la cantidad de torres con estado haste que rodean a la torre, disminuyen el delay.
	public void Haste()
	{
		TowersHaste++;
		// Any number of haste towers gives the same halved delay. The count only decides when to
		// revert.
		state.DelayBullet=DellayHaste;
		if(HasteMode)
		{
		HasteMode.SetActive(true);
		}
	}
	//disminuye la cantidad de torres con estado haste que rodean a la torre, aumenta el delay.
	public void HasteOff()
	{
		TowersHaste--;
		if(TowersHaste<=0)
		{
		// When the count reaches zero the current delay is doubled, e.g. 1 back to 2.
		state.DelayBullet=state.DelayBullet*2;
			if(HasteMode)
			{
		HasteMode.SetActive(false);
			}
	}
	}
	//aumenta la cantidad de torres con estado daño que rodean a la torre, aumenta el daño.
	public void IncreaseDamage()
	{
		TowersDamage++;
		if(DamageMode)
		{
		DamageMode.SetActive(true);
		}
		state.Bullet.GetComponent<Bullet>().Daño=DamagedIncremented;
		
	}
	//disminuye la cantidad de torres con estado daño que rodean a la torre, restablece el daño.
	public void DecreseDamage()
	{
		TowersDamage--;
		if(TowersDamage<=0)
		{
			// Dividing by 1.3 restores the base, e.g. 13 back to 10.
			state.Bullet.GetComponent<Bullet>().Daño=DamagedIncremented/1.3f;
			if(DamageMode)
			{
		DamageMode.SetActive(false);
			}
	}
	}
	
}
