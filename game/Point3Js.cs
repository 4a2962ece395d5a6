/*
 * Checkpoint three counts only when WhatPoint is 2, and then moves it to 3 and sets Point3. The
 * Stay handler lets it fire later, once that order holds, if the car is still inside.
 */
using System;
using UnityEngine;

[Serializable]
public class Point3Js : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.name == "Collider_Front_WRX" && PlayerCar_SUBARU.WhatPoint == 2)
		{
			PlayerCar_SUBARU.WhatPoint = 3;
			PlayerCar_SUBARU.Point3 = 1;
			collider.enabled = false;
			Destroy(this);
		}
	}
	
	public virtual void OnTriggerStay(Collider other)
	{
		if(other.name == "Collider_Front_WRX" && PlayerCar_SUBARU.WhatPoint == 2)
		{
			PlayerCar_SUBARU.WhatPoint = 3;
			PlayerCar_SUBARU.Point3 = 1;
			collider.enabled = false;
			Destroy(this);
		}
	}
}
