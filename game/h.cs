/*
 * A component whose Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class h : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
