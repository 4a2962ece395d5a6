/*
 * Checkpoint two has no precondition. Entering or staying with "Collider_Front_WRX" sets
 * PlayerCar_SUBARU.WhatPoint to 2 and Point2 to 1, then disables the collider and removes this
 * component so it acts once.
 */
using System;
using UnityEngine;

[Serializable]
public class Point2Js : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.name == "Collider_Front_WRX")
		{
			PlayerCar_SUBARU.WhatPoint = 2;
			PlayerCar_SUBARU.Point2 = 1;
			collider.enabled = false;
			Destroy(this);
		}
	}
	
	public virtual void OnTriggerStay(Collider other)
	{
		if(other.name == "Collider_Front_WRX")
		{
			PlayerCar_SUBARU.WhatPoint = 2;
			PlayerCar_SUBARU.Point2 = 1;
			collider.enabled = false;
			Destroy(this);
		}
	}
}
