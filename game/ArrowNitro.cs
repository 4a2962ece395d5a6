using System;
using UnityEngine;

/// <summary>
/// On-screen nitro button of the track scene: PressNITRO is 1 while it is held and 0 otherwise.
/// PlayerCar_SUBARU.NitroCheck reads it.
/// </summary>
[Serializable]
public class ArrowNitro : MonoBehaviour
{
	[NonSerialized]
	public static float PressNITRO;
	public Texture ArrowTexture;

	public virtual void OnGUI()
	{
		// Column 4, row 6 of the screen grid, clear of the pause button and the damage icons.
		if (GUI.RepeatButton(new Rect(Screen.width * 0.2f * 4, Screen.height * 0.125f * 6, Screen.width * 0.2f, Screen.height * 0.125f), ArrowTexture))
			PressNITRO = 1;
		else
			PressNITRO = 0;
	}
}
