/*
 * Sets this object's particle emitter once at start, so all values are fixed at spawn. Emission
 * follows JSelectMenu.OffOnSkoniRodes, and maximum size grows with car speed: a magnitude of 8
 * gives 1.2. The z world velocity is -3 above speed 6 with Speed over 1, and 0 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class SkoniLigoPoli : MonoBehaviour
{
	public virtual void Start()
	{
		if(JSelectMenu.OffOnSkoniRodes == 1)
		{
			particleEmitter.emit = true;
		}
		else
		{
			particleEmitter.emit = false;
		}
		particleEmitter.minSize = 0.01f;
		particleEmitter.maxSize = 0.2f+PlayerCar_SUBARU.RigidbodyVelocityMagnitude/8;
		particleEmitter.minEnergy = 0.01f;
		particleEmitter.maxEnergy = 0.9f;
		Vector3 emitterVelocity = particleEmitter.worldVelocity;
		emitterVelocity.z = 0;
		particleEmitter.worldVelocity = emitterVelocity;
		if(!(PlayerCar_SUBARU.RigidbodyVelocityMagnitude<=6 || PlayerCar_SUBARU.Speed<=1))
		{
			emitterVelocity = particleEmitter.worldVelocity;
			emitterVelocity.z = -3;
			particleEmitter.worldVelocity = emitterVelocity;
		}
	}
}
