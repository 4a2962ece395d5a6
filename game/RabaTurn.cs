/*
 * Once anything stays in its trigger, this turns the object about local z by one degree per frame
 * from StartZ down to EndZ. StartZ itself is lowered and StartRabaTurn is never cleared, so the
 * turn happens once.
 */
using System;
using UnityEngine;

[Serializable]
public class RabaTurn : MonoBehaviour
{
	public float StartZ;
	public float EndZ;
	public float z;
	public float y;
	public float StartRabaTurn;

	public virtual void Start()
	{
		StartRabaTurn = 0;
		z = StartZ;
		y = 0;
	}

	public virtual void Update()
	{
		if(StartRabaTurn == 1)
		{
			if(StartZ>EndZ)
			{
				StartZ-=1;
				z = StartZ;
				transform.localRotation = Quaternion.Euler(0, 0, z);
			}
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		StartRabaTurn = 1;
	}
}
