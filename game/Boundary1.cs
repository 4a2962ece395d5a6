/*
 * Serializable pair of 2D corners, min and max, both zero until set.
 */
using System;
using UnityEngine;

[Serializable]
public class Boundary1
{
	public Vector2 min;

	public Vector2 max;

	public Boundary1()
	{
		min = Vector2.zero;
		max = Vector2.zero;
	}
}
