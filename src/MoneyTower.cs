/*
 * Holds the buy and sell prices of a tower prefab, which the upgrade scripts read.
 */
using UnityEngine;

public class MoneyTower : MonoBehaviour 
{
	public float PriceBuy;
	public float PriceSell;
}
