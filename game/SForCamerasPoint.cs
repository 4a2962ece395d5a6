/*
 * Keeps this object 9 units plus an eighth of PlayerCar_SUBARU.VelocityCameras past Jeep on x, and
 * 3 above it on y; z is left unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class SForCamerasPoint : MonoBehaviour
{
	public GameObject Jeep;

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.x = Jeep.transform.position.x+9+PlayerCar_SUBARU.VelocityCameras/8;
		transform.position = position;
		position = transform.position;
		position.y = Jeep.transform.position.y/1+3;
		transform.position = position;
	}
}
