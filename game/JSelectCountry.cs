/*
 * Draws a selection menu each frame. Its top bar holds a fuel gauge chosen from
 * JSelectMenu.PosoFuel, a credit count from PlayerCar_SUBARU.FilesDataDim[1] and three buttons
 * that open the "morefuel" scene. Below it, the selection buttons' layout depends on
 * JSelectMenu.LiteOrFull. A choice is passed on by storing its number in
 * JSelectMenu.WhatCountrySelect before loading scene index 9. Start reads saved data through
 * FileFuel and FILES_DATA, resets the sliding offsets and stops the audio. Skins switch between
 * four width bands several times per pass, so each control uses the skin set most recently.
 */
using System;
using UnityEngine;

[Serializable]
public class JSelectCountry : MonoBehaviour
{
   public Texture Country01Texture;

   public Texture Country02Texture;

   public Texture Country03Texture;

   public Texture Country04Texture;

   public Texture Country05Texture;

   public Texture Country06Texture;

   public Texture Country07Texture;

   public Texture Country08Texture;

   public Texture ButtonBackTexture;
   
   public Texture ButtonFullVersionTexture;

   public Texture LabelOffroadTexture;

   public GUISkin GuiSkinLabel;

   public GUISkin GuiSkin1;

   public GUISkin GuiSkin2;

   public GUISkin GuiSkin3;

   public GUISkin GuiSkin4;

   public GUISkin GuiSkin1Diafano;

   public GUISkin GuiSkin2Diafano;

   public GUISkin GuiSkin3Diafano;

   public GUISkin GuiSkin4Diafano;

   public Texture Fuel00Texture;
   public Texture Fuel01Texture;
   public Texture Fuel02Texture;
   public Texture Fuel03Texture;
   public Texture Fuel04Texture;
   public Texture Fuel05Texture;
   public Texture Fuel06Texture;
   public Texture Fuel07Texture;
   public Texture Fuel08Texture;
   public Texture Fuel09Texture;
   public Texture Fuel10Texture;
   public Texture Fuel10PlusTexture;
   public Texture Fuel20Texture;
   public Texture Fuel30Texture;
   public Texture Fuel40Texture;
   public Texture Fuel50Texture;
   public Texture Fuel60Texture;
   public Texture Fuel70Texture;
   public Texture Fuel80Texture;
   public Texture Fuel90Texture;
   public Texture Fuel100Texture;

   public Texture ButtonMoneyMoreTexture;

   public Texture ButtonFuelMoreTexture;
	
   /// <summary>
   /// Static, so other scripts can read it; the tier buttons act only while it is 0, and Start
   /// resets it to 0.
   /// </summary>
   [NonSerialized]
   static  public float GuiHowFastMoveLR;

   /// <summary>
   /// Horizontal pixel offset added to every tier button's x position; Start sets it to 50.
   /// </summary>
   public float GuiMoveLR;

   public float GuiMoveLRmioneteSiga;
	
   virtual public void OnGUI()
    {
        // Depth 2 puts these controls behind GUI from scripts using a lower depth value.
        GUI.depth = 2;

        GUI.skin = GuiSkinLabel;


        // Two empty labels draw the label skin's background as a top strip (top tenth of the
        // screen) and a bottom strip (from 7/8 of the height down). Drawing them first keeps them
        // under everything else.
        GUI.Label(new Rect(Screen.width*1*0 , Screen.height*0.1f*0, Screen.width*1,Screen.height*0.100f), string.Empty);
        GUI.Label(new Rect(Screen.width*1*0 , Screen.height*0.125f*7, Screen.width*1,Screen.height*0.125f), string.Empty);




        // Width bands are below 500, below 1200, below 1800, and 1800 or more; a 1280-pixel-wide
        // screen gets the third skin.
        if(Screen.width < 500)
        GUI.skin = GuiSkin1;
            else if(Screen.width < 1200)
        GUI.skin = GuiSkin2;
            else if(Screen.width < 1800)
        GUI.skin = GuiSkin3;
        else
        GUI.skin = GuiSkin4;



       
		  // For whole-number fuel values, one gauge texture is drawn in the same top-bar slot at
		  // 45% across: one for 0 or less, one each for 1 to 10, then one per band of ten (11-19,
		  // 20-29 up to 90-99), and one for 100 or more.
		  if(JSelectMenu.PosoFuel <= 0)
		  GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel00Texture);

		   if(JSelectMenu.PosoFuel == 1)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel01Texture);
		  
		   if(JSelectMenu.PosoFuel == 2)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel02Texture);
		
		  if(JSelectMenu.PosoFuel == 3)
		  GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel03Texture);
		
		
		  if(JSelectMenu.PosoFuel == 4)
		  GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel04Texture);
		   
		  if(JSelectMenu.PosoFuel == 5)
		  GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel05Texture);
		 
		   if(JSelectMenu.PosoFuel == 6)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel06Texture);
		   
		  if(JSelectMenu.PosoFuel == 7)
		  GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel07Texture);
		   
		   if(JSelectMenu.PosoFuel == 8)
		    GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel08Texture);
		   
		   if(JSelectMenu.PosoFuel == 9)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel09Texture);
		   
		
		    if(JSelectMenu.PosoFuel == 10)
		    GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel10Texture);
		   
		   if(JSelectMenu.PosoFuel > 10 && JSelectMenu.PosoFuel < 20)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel10PlusTexture);
		
		 
		  if(JSelectMenu.PosoFuel >= 20 && JSelectMenu.PosoFuel < 30)
		  GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel20Texture);
		  
		   if(JSelectMenu.PosoFuel >= 30 && JSelectMenu.PosoFuel < 40)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel30Texture);
		   
		   if(JSelectMenu.PosoFuel >= 40 && JSelectMenu.PosoFuel < 50)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel40Texture);
		   
		  if(JSelectMenu.PosoFuel >= 50 && JSelectMenu.PosoFuel < 60)
		  GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel50Texture);
		   
		   if(JSelectMenu.PosoFuel >= 60 && JSelectMenu.PosoFuel < 70)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel60Texture);
		   
		   if(JSelectMenu.PosoFuel >= 70 && JSelectMenu.PosoFuel < 80)
		    GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel70Texture);
		   
		   if(JSelectMenu.PosoFuel >= 80 && JSelectMenu.PosoFuel < 90)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel80Texture);
		   
		    if(JSelectMenu.PosoFuel >= 90 && JSelectMenu.PosoFuel < 100)
		    GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel90Texture);
		   
		   if(JSelectMenu.PosoFuel >= 100)
		   GUI.Label(new Rect(Screen.width*0.1f*4.5f , Screen.height*0.1f*0, Screen.width*0.1f,Screen.height*0.1f), Fuel100Texture);
		   

		   // The credit text is drawn in black one pixel right and down, then in white at the
		   // exact spot, giving a drop shadow.
		   GUI.color = Color.black;
		   GUI.Label(new Rect(Screen.width*0.1f*6.5f +1, Screen.height*0.1f*0 +1, Screen.width*0.1f*2,Screen.height*0.1f), "Cr: " + PlayerCar_SUBARU.FilesDataDim[1]);
		   GUI.color = Color.white;
		   GUI.Label(new Rect(Screen.width*0.1f*6.5f, Screen.height*0.1f*0, Screen.width*0.1f*2,Screen.height*0.1f), "Cr: " + PlayerCar_SUBARU.FilesDataDim[1]);

        // Switches to the second set of width-band skins for the three purchase buttons.
        if(Screen.width < 500)
        GUI.skin = GuiSkin1Diafano;
            else if(Screen.width < 1200)
        GUI.skin = GuiSkin2Diafano;
            else if(Screen.width < 1800)
        GUI.skin = GuiSkin3Diafano;
        else
        GUI.skin = GuiSkin4Diafano;



             //BUTTON BUY FUEL
            if (GUI.Button(new Rect(Screen.width*0.1f*3.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), ButtonFuelMoreTexture))
            {
                audio.Play();
                audio.pitch = 1;
             Application.LoadLevel("morefuel");
            }

            //BUTTON BUY MONEY
            if (GUI.Button(new Rect(Screen.width*0.1f*5.9f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), ButtonMoneyMoreTexture))
            {
                audio.Play();
                audio.pitch = 1;
             Application.LoadLevel("morefuel");
            }

            
            //BUTTON BUY FUEL
            if (GUI.Button(new Rect(Screen.width*0.1f*4.4f, Screen.height*0.1f*0, Screen.width*0.14f, Screen.height*0.14f), string.Empty))
            {
                // This text-free button covers roughly the gauge drawn above, so tapping the gauge
                // also opens "morefuel", as the fuel and money buttons do.
                audio.Play();
                audio.pitch = 1;
                Application.LoadLevel("morefuel");
            }





	// LiteOrFull 0 shows two textured buttons, 1 shows four text buttons, and any other value
	// shows no selection buttons.
	if(JSelectMenu.LiteOrFull == 0)
	{

	   GUI.color = Color.black;
	    GUI.color = Color.yellow;
	    

	    GUI.color = Color.white;
	    // Position traced: x = w/4 - w/4 = 0 and y = h/4 - h/8 = h/8, so the first button is at
	    // the left edge, a quarter of the screen wide and tall. The second starts at x = w/4.
	    if (GUI.Button(new Rect(Screen.width / 4 + Screen.width /4 * -1, Screen.height / 4 + Screen.height /4 * -0.5f, Screen.width / 4, Screen.height / 4), Country01Texture))
	    {
	      audio.Play();
	      JSelectMenu.WhatCountrySelect = 1;
	      Application.LoadLevel(9);
	    }

	     
	    if (GUI.Button(new Rect(Screen.width / 4 + Screen.width /4 * 0, Screen.height / 4 + Screen.height /4 * -0.5f, Screen.width / 4, Screen.height / 4), Country02Texture))
	    {
	        audio.Play();
	      JSelectMenu.WhatCountrySelect = 2;
	      Application.LoadLevel(9);
	    }


	}



	if(JSelectMenu.LiteOrFull == 1)
	{
		// Columns start at w/7.9, w/2.45 and w/1.45 plus GuiMoveLR. With w = 1000 and the offset
		// of 50 from Start, x is about 177, 458 and 740. GUI.Button sits left of &&, so each
		// button is always drawn; only its action waits on GuiHowFastMoveLR being 0.
		if (GUI.Button(new Rect(Screen.width / 7.9f + GuiMoveLR, Screen.height / 4, Screen.width / 4.5f, Screen.height / 6), "TIER 1") && JSelectCountry.GuiHowFastMoveLR == 0)
	    {
	      audio.Play();
	      JSelectMenu.WhatCountrySelect = 1;
	      Application.LoadLevel(9);
	    }
	    
	    
	    if (GUI.Button(new Rect(Screen.width / 2.45f + GuiMoveLR, Screen.height / 4, Screen.width / 4.5f, Screen.height / 6), "TIER 2") && JSelectCountry.GuiHowFastMoveLR == 0)
	    {
	        audio.Play();
	      JSelectMenu.WhatCountrySelect = 2;
	      Application.LoadLevel(9);
	    }

	    if (GUI.Button(new Rect(Screen.width / 1.45f + GuiMoveLR, Screen.height / 4, Screen.width / 4.5f, Screen.height / 6), "TIER 3") && JSelectCountry.GuiHowFastMoveLR == 0)
	    {
	        audio.Play();
	      JSelectMenu.WhatCountrySelect = 3;
	      Application.LoadLevel(9);
	    }

	    // Tier 4 shares the first column but starts at half the screen height, one row below the
	    // others.
	    if (GUI.Button(new Rect(Screen.width / 7.9f + GuiMoveLR, Screen.height / 2, Screen.width / 4.5f, Screen.height / 6), "TIER 4") && JSelectCountry.GuiHowFastMoveLR == 0)
	    {
	        audio.Play();
	      JSelectMenu.WhatCountrySelect = 4;
	      Application.LoadLevel(9);
	    }


	}




            // The first skin set comes back so the back button is styled like the gauge and credit
            // text.
            if(Screen.width < 500)
            GUI.skin = GuiSkin1;
            else if(Screen.width < 1200)
            GUI.skin = GuiSkin2;
            else if(Screen.width < 1800)
            GUI.skin = GuiSkin3;
            else
            GUI.skin = GuiSkin4;

           

            // The back button fills the left fifth of the bottom strip and returns to scene index
            // 0.
            if (GUI.Button(new Rect(Screen.width*0.2f*0 , Screen.height*0.125f*7, Screen.width*0.2f,Screen.height*0.125f), ButtonBackTexture))
            {
                audio.Play();
                Application.LoadLevel(0);
            }






       
    }

/// <summary>
/// Both files are read here, before the first OnGUI pass draws the gauge and credit values.
/// </summary>
virtual public void Start()
{
	FileFuel.ReadFile();

	FILES_DATA.ReadFile();
	GuiMoveLRmioneteSiga = 0;
	JSelectCountry.GuiHowFastMoveLR = 0; 
	GuiMoveLR = 50;
	// Stops this object's audio source on scene start; each button restarts it with Play.
	audio.Stop();
}


	virtual public void Update() {}
	virtual public void Main() {}
}
