using System;
using UnityEngine;

/// <summary>
/// On-screen steer-right arrow button of the track scene: PressRIGHT is 1 while it is held and 0 otherwise.
/// PlayerCar_SUBARU.CheckPliktra reads it.
/// </summary>
[Serializable]
public class ArrowRIGHT : MonoBehaviour
{
	[NonSerialized]
	public static float PressRIGHT;
	public Texture ArrowTexture;

	public virtual void OnGUI()
	{
		// Column 1, row 7 of the screen grid, clear of the pause button and the damage icons.
		if (GUI.RepeatButton(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ArrowTexture))
			PressRIGHT = 1;
		else
			PressRIGHT = 0;
	}
}
