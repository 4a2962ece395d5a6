/*
 * Runs the setup screen. OnGUI draws the header, eases a sliding offset and walks a reset through
 * three steps: a first press arms it, a second starts a countdown from 10, and Cancel returns to
 * the start. When the count reaches zero, it writes "reset" to PlayerPrefs, resets the fuel, main
 * and data files, and loads scene 0. Start sets Counter to 10 and ResetFiles to 0 before this
 * runs.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class JSelectSetup : MonoBehaviour
{
	public Texture MenuTexture;

	public Texture MenuTexturePrint;

	public Texture MenuTextureDown;

	public Texture ButtonBackTexture;

	public GUISkin GuiSkinLabel;

	public GUISkin GuiSkin1;

	public GUISkin GuiSkin2;

	public GUISkin GuiSkin3;

	public GUISkin GuiSkin4;

	public Texture icon1;

	public Texture icon2;

	public Texture icon3;

	public Font myFont1;

	public Font myFontNormal;

	public float GuiMoveLR;

	public float GuiMoveLRmioneteSiga;

	public float apomakrinonte;

	/// <summary>
	/// Reset state: 0 is idle, 1 is armed with the red warning, and 2 is counting down.
	/// </summary>
	public int ResetFiles;

	public float Counter;

	public float CounterInt;

	public string savedString;

	public virtual void OnGUI()
	{
		GUI.skin = GuiSkinLabel;
		GUI.Label(new Rect(Screen.width * 1 * 0, Screen.height * 0.1f * 0f, Screen.width * 1, Screen.height * 0.1f), string.Empty);
		GUI.Label(new Rect(Screen.width * 1 * 0, Screen.height * 0.125f * 7f, Screen.width * 1, Screen.height * 0.125f), string.Empty);
		if (Screen.width < 500)
		{
			GUI.skin = GuiSkin1;
		}
		else if (Screen.width < 1200)
		{
			GUI.skin = GuiSkin2;
		}
		else if (Screen.width < 1800)
		{
			GUI.skin = GuiSkin3;
		}
		else
		{
			GUI.skin = GuiSkin4;
		}
		GUI.Label(new Rect(Screen.width * 0.1f * 0f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), "Setup");
		GUI.Label(new Rect(Screen.width * 0.1f * 5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f * 2f, Screen.height * 0.1f), "DRAROVO");
		GUI.Label(new Rect(Screen.width * 0.1f * 7f, Screen.height * 0.1f * 0f, Screen.width * 0.1f * 2f, Screen.height * 0.1f), "GAMES");
		// Speed follows JSelectCountry.GuiHowFastMoveLR while that is nonzero. Otherwise it is
		// divided by 1.1 on each OnGUI call, which can run several times a frame, so 11 becomes
		// 10, then about 9.09, moving toward zero.
		if (0 != JSelectCountry.GuiHowFastMoveLR)
		{
			GuiMoveLRmioneteSiga = JSelectCountry.GuiHowFastMoveLR;
		}
		else if (!(GuiMoveLRmioneteSiga <= 0f))
		{
			GuiMoveLRmioneteSiga /= 1.1f;
		}
		else if (!(0f <= GuiMoveLRmioneteSiga))
		{
			GuiMoveLRmioneteSiga /= 1.1f;
		}
		// The offset moves right only while below Screen.width - 200 and left only while above
		// -50; at width 1000 it stops growing once it reaches 800.
		if (!(GuiMoveLRmioneteSiga <= 0f) && !(GuiMoveLR >= Screen.width - 200))
		{
			GuiMoveLR += GuiMoveLRmioneteSiga;
		}
		if (!(0f <= GuiMoveLRmioneteSiga) && !(GuiMoveLR <= -50f))
		{
			GuiMoveLR += GuiMoveLRmioneteSiga;
		}
		if (ResetFiles == 0)
		{
			GUI.contentColor = Color.white;
			if (GUI.Button(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 1.5f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), "Reset game"))
			{
				ResetFiles = 1;
			}
		}
		if (ResetFiles == 1)
		{
			GUI.contentColor = Color.red;
			if (GUI.Button(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 1.5f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), "WARNING\nreset game ?"))
			{
				ResetFiles = 2;
			}
		}
		if (ResetFiles == 2)
		{
			// At 1.2 per second the countdown from 10 takes about 8.3 seconds. It steps on the
			// Repaint event alone, once a frame, however many events OnGUI runs for.
			if (Event.current.type == EventType.Repaint) Counter -= Time.deltaTime * 1.2f;
			CounterInt = Mathf.CeilToInt(Counter);
			// Clamped so the shown number never goes below 0 and the check below sees exactly 0.
			if (!(0f < Counter))
			{
				Counter = 0f;
			}
			GUI.contentColor = Color.white;
			GUI.Label(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 1.5f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), RuntimeServices.op_Addition(string.Empty, CounterInt));
			GUI.contentColor = Color.green;
			if (GUI.Button(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 4f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), "Cancel ..."))
			{
				// Cancel restores the full count, so a later reset starts again from 10.
				Counter = 10f;
				ResetFiles = 0;
			}
			// When the count is used up, the saved flag is written, all three files are reset and
			// scene 0 loads.
			if (!(0f < Counter))
			{
				savedString = "reset";
				PlayerPrefs.SetString(PrivacyPolice.NameOfPrefab, savedString);
				Debug.Log("saved Privacy Police RESET ...");
				FileFuel.CreateFile();
				FileFuel.ResetFile();
				FILES.ResetFile();
				FILES_DATA.ResetFile();
				Application.LoadLevel(0);
			}
		}
		GUI.contentColor = Color.white;
		if (GUI.Button(new Rect(Screen.width * 0.2f * 0f, Screen.height * 0.125f * 7f, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBackTexture))
		{
			audio.Play();
			audio.pitch = 1f;
			Application.LoadLevel(0);
		}
	}

	public virtual void Start()
	{
		ResetFiles = 0;
		Counter = 10f;
		apomakrinonte = 14f;
		audio.Stop();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
