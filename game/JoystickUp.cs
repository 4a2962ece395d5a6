using System;
using UnityEngine;

/// <summary>
/// On-screen throttle stick of the track scene: JyUP is how far the first touch sits above (+) or
/// below (-) the centre, -1..1, and 0 with no touch. PlayerCar_Script reads it.
/// </summary>
[Serializable]
public class JoystickUp : MonoBehaviour
{
	[NonSerialized]
	public static float JyUP;
	// Centre and reach in screen pixels, origin bottom-left like the touches. A Radius of 0 puts
	// the stick in the bottom-right corner of the screen.
	public float CentreX;
	public float CentreY;
	public float Radius;

	public virtual void Update()
	{
		if (Radius <= 0)
		{
			CentreX = Screen.width * 0.2f * 4.5f;
			CentreY = Screen.height * 0.125f * 2;
			Radius = Screen.height * 0.125f * 2;
		}
		if (Input.touchCount > 0)
			JyUP = Mathf.Clamp((Input.touches[0].position.y - CentreY) / Radius, -1, 1);
		else
			JyUP = 0;
	}
}
