using System;
using UnityEngine;

/// <summary>
/// On-screen steering stick of the track scene: JxInput is how far the first touch sits right (+)
/// or left (-) of the centre, -1..1, and 0 with no touch. PlayerCar_Script reads it.
/// </summary>
[Serializable]
public class JoystickLR : MonoBehaviour
{
	[NonSerialized]
	public static float JxInput;
	// Centre and reach in screen pixels, origin bottom-left like the touches. A Radius of 0 puts
	// the stick in the bottom-left corner of the screen.
	public float CentreX;
	public float CentreY;
	public float Radius;

	public virtual void Update()
	{
		if (Radius <= 0)
		{
			CentreX = Screen.width * 0.2f;
			CentreY = Screen.height * 0.125f;
			Radius = Screen.width * 0.2f;
		}
		if (Input.touchCount > 0)
			JxInput = Mathf.Clamp((Input.touches[0].position.x - CentreX) / Radius, -1, 1);
		else
			JxInput = 0;
	}
}
