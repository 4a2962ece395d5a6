/*
 * Shows two text buttons that store 1 or 2 in JSelectMenu.WhatCountrySelect and load scene index
 * 9, plus a back button to scene index 0.
 */
using System;
using UnityEngine;

[Serializable]
public class JSelectCountry1 : MonoBehaviour
{
   public Font myFont1;

   public Font myFontNormal;

   virtual public void OnGUI()
    {
        // The font is set on the active skin itself, so it stays changed until reassigned, as
        // happens before the back button.
        GUI.skin.font = myFont1;
        if (GUI.Button(new Rect(Screen.width / 2, Screen.height / 2 - 50, 100,50), "GREECE"))
        {
            JSelectMenu.WhatCountrySelect = 1;
            Application.LoadLevel(9);
        }

        GUI.skin.font = myFont1;
        if (GUI.Button(new Rect(Screen.width / 2, Screen.height / 2 + 50, 100,50), "ITALY"))
        {
            JSelectMenu.WhatCountrySelect = 2;
            Application.LoadLevel(9);
        }






        GUI.skin.font = myFontNormal;
        if (GUI.Button(new Rect(5, Screen.height / 1.06f, Screen.width / 10, Screen.height / 20), "Back"))
            Application.LoadLevel(0);
    }

	virtual public void Update() {}
	virtual public void Main() {}
}
