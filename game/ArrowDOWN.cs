using System;
using UnityEngine;

/// <summary>
/// On-screen brake arrow button of the track scene: PressDOWN is 1 while it is held and 0 otherwise.
/// PlayerCar_SUBARU.CheckPliktra reads it.
/// </summary>
[Serializable]
public class ArrowDOWN : MonoBehaviour
{
	[NonSerialized]
	public static float PressDOWN;
	public Texture ArrowTexture;

	public virtual void OnGUI()
	{
		// Column 3, row 7 of the screen grid, clear of the pause button and the damage icons.
		if (GUI.RepeatButton(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ArrowTexture))
			PressDOWN = 1;
		else
			PressDOWN = 0;
	}
}
