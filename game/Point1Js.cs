/*
 * When an object named "Collider_Front_WRX" enters the trigger, this disables its collider and
 * removes this component.
 */
using System;
using UnityEngine;

[Serializable]
public class Point1Js : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.name == "Collider_Front_WRX")
		{
			collider.enabled = false;
			Destroy(this);
		}
	}
}
