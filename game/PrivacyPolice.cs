/*
 * Shows a full-screen privacy notice until the player approves it. Start reads the PlayerPrefs
 * value under NameOfPrefab. OnGUI draws a dark overlay, a text panel and an Approve button
 * whenever that value is not "ok". Approve stores "ok", so the notice no longer shows in this run
 * or later ones.
 */
using System;
using UnityEngine;

[Serializable]
public class PrivacyPolice : MonoBehaviour
{
	[NonSerialized]
	public static string NameOfPrefab = "PrivacyPolice";
	public Texture2D ColorAspro;
	public Texture2D ColorTextureEmpty;
	public string savedString;

	public virtual void Start()
	{
		savedString = PlayerPrefs.GetString(NameOfPrefab);
		// This only logs; an empty value still shows the notice because it is not "ok".
		if(savedString == String.Empty)
		{
			Debug.Log("Den brethike to arxeio erro:           E R R O R no FILES");
		}
		else
		{
			Debug.Log("ok is saved for Privacy Police = "+""+savedString);
		}
	}

	public virtual void OnGUI()
	{
		GUI.depth = 0;
		if(savedString != "ok")
		{
			// These backgrounds are set on the shared GUI.skin, so later boxes drawn with that
			// skin keep them.
			GUI.skin.box.hover.background = ColorAspro;
			GUI.skin.box.normal.background = ColorAspro;
			GUI.skin.box.active.background = ColorAspro;
			GUI.skin.box.focused.background = ColorAspro;
			GUI.skin.box.onNormal.background = ColorAspro;
			GUI.skin.box.onHover.background = ColorAspro;
			GUI.skin.box.onActive.background = ColorAspro;
			GUI.skin.box.onFocused.background = ColorAspro;
			GUI.color = new Color(0,0,0,0.75f);
			GUI.Box(new Rect(Screen.width*0.2f*0,Screen.height*0.125f*0,Screen.width*1,Screen.height*1),"");
			GUI.color = new Color(1,1,1,0.98f);
			// The panel is laid out in fifths of width and eighths of height: it starts at 10% and
			// 12.5% and spans 80% by 68.75%.
			GUI.Box(new Rect(Screen.width*0.2f*0.5f,Screen.height*0.125f*1,Screen.width*0.2f*4,Screen.height*0.125f*5.5f),"");
			GUI.contentColor = Color.black;
			GUI.skin.box.hover.background = ColorTextureEmpty;
			GUI.skin.box.normal.background = ColorTextureEmpty;
			GUI.skin.box.active.background = ColorTextureEmpty;
			GUI.skin.box.focused.background = ColorTextureEmpty;
			GUI.skin.box.onNormal.background = ColorTextureEmpty;
			GUI.skin.box.onHover.background = ColorTextureEmpty;
			GUI.skin.box.onActive.background = ColorTextureEmpty;
			GUI.skin.box.onFocused.background = ColorTextureEmpty;
			GUI.contentColor = Color.black;
			GUI.Box(new Rect(Screen.width*0.2f*0.5f,Screen.height*0.125f*1,Screen.width*0.2f*4,Screen.height*0.125f*5.5f),"\n Information"+"\n ______________ "+"\n"+"\n Privacy Policy "+"\n "+"\n This Application collects some Personal Data from its Users."+"\n We use device identifiers to personalise content and ads, to provide social"+"\n media features and to analyse our traffic. We also share such identifiers and"+"\n other information from your device with our social media, advertising and"+"\n  analytics partners.");
			GUI.skin.button.normal.background = ColorAspro;
			GUI.skin.button.hover.background = ColorAspro;
			GUI.backgroundColor = new Color(0.2f,0.92f,0.0816f,1);
			if(GUI.Button(new Rect(Screen.width*0.2f*2,Screen.height*0.125f*5.5f,Screen.width*0.2f,Screen.height*0.125f),"Approve"))
			{
				savedString = "ok";
				PlayerPrefs.SetString(NameOfPrefab,savedString);
				Debug.Log("saved Privacy Police ok ...");
			}
			GUI.backgroundColor = Color.clear;
			// This full-screen button is drawn after Approve with a clear background and an empty
			// handler.
			if(GUI.Button(new Rect(Screen.width*0.2f*0,Screen.height*0.125f*0,Screen.width*1,Screen.height*1)," "))
			{
			}
		}
	}
}
