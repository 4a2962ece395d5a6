using System;
using UnityEngine;

/// <summary>
/// On-screen steer-left arrow button of the track scene: PressLEFT is 1 while it is held and 0 otherwise.
/// PlayerCar_SUBARU.CheckPliktra reads it.
/// </summary>
[Serializable]
public class ArrowLEFT : MonoBehaviour
{
	[NonSerialized]
	public static float PressLEFT;
	public Texture ArrowTexture;

	public virtual void OnGUI()
	{
		// Column 0, row 7 of the screen grid, clear of the pause button and the damage icons.
		if (GUI.RepeatButton(new Rect(Screen.width * 0.2f * 0, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ArrowTexture))
			PressLEFT = 1;
		else
			PressLEFT = 0;
	}
}
