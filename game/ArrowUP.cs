using System;
using UnityEngine;

/// <summary>
/// On-screen throttle arrow button of the track scene: PressUP is 1 while it is held and 0 otherwise.
/// PlayerCar_SUBARU.CheckPliktra reads it.
/// </summary>
[Serializable]
public class ArrowUP : MonoBehaviour
{
	[NonSerialized]
	public static float PressUP;
	public Texture ArrowTexture;

	public virtual void OnGUI()
	{
		// Column 4, row 7 of the screen grid, clear of the pause button and the damage icons.
		if (GUI.RepeatButton(new Rect(Screen.width * 0.2f * 4, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ArrowTexture))
			PressUP = 1;
		else
			PressUP = 0;
	}
}
