/*
 * Checkpoint four counts only when WhatPoint is 3, and then moves it to 4 and sets Point4. Like
 * the earlier checkpoints, it turns its trigger off and removes itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Point4Js : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.name == "Collider_Front_WRX" && PlayerCar_SUBARU.WhatPoint == 3)
		{
			PlayerCar_SUBARU.WhatPoint = 4;
			PlayerCar_SUBARU.Point4 = 1;
			// transform.collider reaches this GameObject's collider, as collider does in the other
			// checkpoints.
			transform.collider.enabled = false;
			Destroy(this);
		}
	}
	
	public virtual void OnTriggerStay(Collider other)
	{
		if(other.name == "Collider_Front_WRX" && PlayerCar_SUBARU.WhatPoint == 3)
		{
			PlayerCar_SUBARU.WhatPoint = 4;
			PlayerCar_SUBARU.Point4 = 1;
			transform.collider.enabled = false;
			Destroy(this);
		}
	}
}
