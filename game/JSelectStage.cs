/*
 * Draws a stage selection screen with Unity's immediate-mode GUI. The screen has a top bar with a
 * country badge, a fuel gauge, a credit count and shop buttons, then a four-column grid of stage
 * buttons for the selected country, then a back button. Start reads FileFuel and zeroes
 * JSelectCountry.GuiHowFastMoveLR before the first OnGUI pass. On each GUI event, OnGUI reads
 * static state on JSelectMenu and PlayerCar_SUBARU to decide which stages are shown, which are
 * locked and what the gauge shows. Picking an unlocked stage stores its number in
 * JSelectMenu.PistaSelect and then loads build index 1; the shop buttons load the "morefuel" scene
 * and the back button loads build index 8.
 */
using UnityEngine;

/// <summary>
/// Must sit on a GameObject with an AudioSource, because Start and every click handler call
/// GetComponent&lt;AudioSource&gt;() and use the result directly.
/// </summary>
public class JSelectStage : MonoBehaviour
{
/// <summary>
/// Stage01 to Stage12 fill the twelve grid slots in order, row by row; country 2 reuses Stage01 to
/// Stage06 for its stages 13 to 18.
/// </summary>
public Texture Stage01Texture;
public Texture Stage02Texture;
public Texture Stage03Texture;
public Texture Stage04Texture;
public Texture Stage05Texture;
public Texture Stage06Texture;
public Texture Stage07Texture;
public Texture Stage08Texture;
public Texture Stage09Texture;
public Texture Stage10Texture;
public Texture Stage11Texture;
public Texture Stage12Texture;
public Texture ComingTexture;
/// <summary>
/// Drawn as a second button over the stage image of any slot that is shown but not yet unlocked.
/// </summary>
public Texture StageLockTexture;
/// <summary>
/// OnGUI draws only Country01Texture and Country02Texture, for WhatCountrySelect 1 and 2.
/// </summary>
public Texture Country01Texture;
public Texture Country02Texture;
public Texture Country03Texture;
public Texture Country04Texture;
public Texture Country05Texture;
public Texture Country06Texture;
public Texture Country07Texture;
public Texture Country08Texture;
public Texture ButtonBackTexture;
public Texture LabelOffroadTexture;

//////
//GUISKIN
public GUISkin GuiSkinLabel;
/// <summary>
/// Chosen by screen width in OnGUI: under 500 pixels GuiSkin1, under 1200 GuiSkin2, under 1800
/// GuiSkin3, otherwise GuiSkin4.
/// </summary>
public GUISkin GuiSkin1;
public GUISkin GuiSkin2;
public GUISkin GuiSkin3;
public GUISkin GuiSkin4;
/// <summary>
/// These use the same width thresholds as the plain skins, but are applied only while the three
/// top-bar shop buttons are drawn.
/// </summary>
public GUISkin GuiSkin1Diafano;
public GUISkin GuiSkin2Diafano;
public GUISkin GuiSkin3Diafano;
public GUISkin GuiSkin4Diafano;

/// <summary>
/// Fuel gauge images: one for each value from 0 to 10, Fuel10Plus for 11 to 19, then one for each
/// ten up to Fuel100 for 100 and above.
/// </summary>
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
/// Both fields are reset in Start each time this scene loads: GuiMoveLR to 50 and
/// GuiMoveLRmioneteSiga to 0.
/// </summary>
public float GuiMoveLR;
public float GuiMoveLRmioneteSiga;



/// <summary>
/// Unity calls this for each GUI event, possibly several times per frame, so every check and draw
/// here repeats on each call. Later GUI calls draw over earlier ones. That is how the lock image
/// covers a locked stage and how the white credit text covers its black copy.
/// </summary>
void OnGUI ()
{
//LEFT
GUI.depth = 2;
GUI.skin = GuiSkinLabel;
// Two empty labels in the label skin form the strips. The top strip is 10% of the screen height;
// the bottom strip starts at 7/8 of the height and is one eighth tall. The back button is drawn
// inside the bottom strip later.
GUI.Label( new Rect(Screen.width*1*0, Screen.height*0.1f*0 , Screen.width*1, Screen.height*0.1f), "");
GUI.Label( new Rect(Screen.width*1*0, Screen.height*0.125f*7 , Screen.width*1, Screen.height*0.125f), "");

// Example: a 1280-pixel-wide screen fails the first two tests and gets GuiSkin3.
if (Screen.width < 500) {GUI.skin = GuiSkin1;}
else if (Screen.width < 1200) {GUI.skin = GuiSkin2;}
else if (Screen.width < 1800) {GUI.skin = GuiSkin3;}
else {GUI.skin = GuiSkin4;} 


////// TEST
if(JSelectMenu.WhatCountrySelect == 0)
{
// This block is reached only while WhatCountrySelect is 0. Setting it to 2 here makes the block
// run once, since later GUI events no longer see 0.
Debug.Log("CAUTION test mode");
JSelectMenu.WhatCountrySelect = 2;

// A PosesPistesExo of 36 passes every stage's count check below, since the highest stage tested is
// 18.
JSelectMenu.LiteOrFull = 0;
JSelectMenu.PosesPistesExo = 36;
// Each store goes through CreateFile, ReadFile and SaveFile in that order, all within this same
// GUI call, before any check below reads PlayerCar_SUBARU data.
FILES.CreateFile();
FILES.ReadFile ();
FILES.SaveFile ();

FILES_DATA.CreateFile();
FILES_DATA.ReadFile();
FILES_DATA.SaveFile();

// With this at 1, the OR in every stage check passes, so all shown stages are playable whatever
// OkNoPinakas holds.
JSelectMenu.AllLevelUnLockAndMoneyButton = 1;
} 



//////
//LABEL PAIS

if(JSelectMenu.WhatCountrySelect == 1){GUI.Label (new Rect(Screen.width*0.1f*0.7f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Country01Texture);}
// Only countries 1 and 2 get a badge; any other value draws none here.
if(JSelectMenu.WhatCountrySelect == 2){GUI.Label (new Rect(Screen.width*0.1f*0.7f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Country02Texture);}

// The fuel gauge sits at 45% across. The tests are disjoint, so for a whole-number PosoFuel
// exactly one image is drawn. Example: 47 fails every exact test and every range except 40 to 49,
// so Fuel40Texture is drawn; 0 or any negative value draws Fuel00Texture.
if(JSelectMenu.PosoFuel <= 0){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel00Texture);}
if(JSelectMenu.PosoFuel == 1){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel01Texture);}
if(JSelectMenu.PosoFuel == 2){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel02Texture);}
if(JSelectMenu.PosoFuel == 3){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel03Texture);}
if(JSelectMenu.PosoFuel == 4){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel04Texture);}
if(JSelectMenu.PosoFuel == 5){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel05Texture);}
if(JSelectMenu.PosoFuel == 6){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel06Texture);}
if(JSelectMenu.PosoFuel == 7){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel07Texture);}
if(JSelectMenu.PosoFuel == 8){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel08Texture);}
if(JSelectMenu.PosoFuel == 9){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel09Texture);}
if(JSelectMenu.PosoFuel == 10){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel10Texture);}
// Values from 11 to 19 share one image, while 1 to 10 each have their own.
if(JSelectMenu.PosoFuel > 10 && JSelectMenu.PosoFuel < 20){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel10PlusTexture);}
if(JSelectMenu.PosoFuel >= 20 && JSelectMenu.PosoFuel < 30){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel20Texture);}
if(JSelectMenu.PosoFuel >= 30 && JSelectMenu.PosoFuel < 40){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel30Texture);}
if(JSelectMenu.PosoFuel >= 40 && JSelectMenu.PosoFuel < 50){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel40Texture);}
if(JSelectMenu.PosoFuel >= 50 && JSelectMenu.PosoFuel < 60){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel50Texture);}
if(JSelectMenu.PosoFuel >= 60 && JSelectMenu.PosoFuel < 70){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel60Texture);}
if(JSelectMenu.PosoFuel >= 70 && JSelectMenu.PosoFuel < 80){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel70Texture);}
if(JSelectMenu.PosoFuel >= 80 && JSelectMenu.PosoFuel < 90){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel80Texture);}
if(JSelectMenu.PosoFuel >= 90 && JSelectMenu.PosoFuel < 100){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel90Texture);}
if(JSelectMenu.PosoFuel >= 100){GUI.Label (new Rect(Screen.width*0.1f*4.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), Fuel100Texture);}

GUI.color = Color.black;
GUI.Label (new Rect(Screen.width*0.1f*6.5f +1, Screen.height*0.1f*0 +1, Screen.width*0.1f*2, Screen.height*0.1f), "Cr: "+PlayerCar_SUBARU.FilesDataDim[1]);
GUI.color = Color.white;
GUI.Label (new Rect(Screen.width*0.1f*6.5f, Screen.height*0.1f*0, Screen.width*0.1f*2, Screen.height*0.1f), "Cr: "+PlayerCar_SUBARU.FilesDataDim[1]);



// The shop buttons switch to the Diafano skins, picked by the same width thresholds as above.
if (Screen.width < 500) {GUI.skin = GuiSkin1Diafano;} 
else if (Screen.width < 1200) {GUI.skin = GuiSkin2Diafano;} 
else if (Screen.width < 1800) {GUI.skin = GuiSkin3Diafano;} 
else {GUI.skin = GuiSkin4Diafano;}
// All three shop buttons do the same thing: play the click, set pitch to 1 and load the "morefuel"
// scene by name.
if(GUI.Button(new Rect(Screen.width*0.1f*3.5f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), ButtonFuelMoreTexture))
{
GetComponent<AudioSource>().Play ();
GetComponent<AudioSource>().pitch = 1;
 Application.LoadLevel ("morefuel");
}

// This button sits at 59% across, just left of the credit text at 65%.
if(GUI.Button(new Rect(Screen.width*0.1f*5.9f, Screen.height*0.1f*0, Screen.width*0.1f, Screen.height*0.1f), ButtonMoneyMoreTexture))
{
GetComponent<AudioSource>().Play ();
GetComponent<AudioSource>().pitch = 1;
 Application.LoadLevel ("morefuel");
}


// An empty button 14% of the screen wide and tall, starting at 44% across. It covers the fuel
// gauge drawn at 45% to 55%, and since it is drawn after the gauge it lies over it, so tapping the
// gauge also opens the shop.
if(GUI.Button(new Rect(Screen.width*0.1f*4.4f, Screen.height*0.1f*0, Screen.width*(0.1f*1.4f), Screen.height*(0.1f*1.4f)), ""))
{
GetComponent<AudioSource>().Play ();
GetComponent<AudioSource>().pitch = 1;
Application.LoadLevel ("morefuel");
}

GUI.color = Color.black;
GUI.color = Color.yellow;
GUI.color = Color.white;

////



if(JSelectMenu.WhatCountrySelect == 1)
{


// Grid slot layout: x = Screen.width/4 * (1 + k) for k from -1 to 2, and y = Screen.height/4 * (1
// + r) for r of -0.5, 0.5 or 1.5. Each slot is a quarter of the screen in both directions. On
// 1920x1080, Screen.width/4 and Screen.height/4 are 480 and 270 by integer division, giving
// columns at 0, 480, 960 and 1440 and rows at 135, 405 and 675. Stage 1 of country 1 has no unlock
// test and is always playable.
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage01Texture))
{
// A click is ignored while JSelectCountry.GuiHowFastMoveLR is beyond 2.5 in either direction. For
// example, 3.0 or -2.6 ignores the click, while 0, as set in Start, accepts it.
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
// PistaSelect is set before LoadLevel so the static value is already in place when the scene at
// build index 1 starts; static fields keep their values across scene loads.
JSelectMenu.PistaSelect = 1;
Application.LoadLevel (1);
}}

// Stage n is drawn only when n <= PosesPistesExo. It is playable when OkNoPinakas[n - 2] equals
// "ok" or AllLevelUnLockAndMoneyButton is 1, so stage 2 reads index 0. object.Equals returns false
// for a null element instead of throwing.
if(2 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[0], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage02Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 2;
Application.LoadLevel (1);
}}

}else{
// Locked slot: the stage image is drawn as a button with an empty handler, then StageLockTexture
// is drawn over it at the same rect. Only the lock button plays a sound, and neither button loads
// a scene.
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage02Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

// Third slot of the top row; unlocked by OkNoPinakas[1].
if(3 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[1], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage03Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 3;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage03Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(4 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[2], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage04Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 4;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage04Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

// Stage 5 starts the second row, back in the leftmost column, with y shifted by half of
// Screen.height/4.
if(5 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[3], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage05Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 5;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage05Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(6 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[4], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage06Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 6;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage06Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(7 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[5], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage07Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 7;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage07Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(8 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[6], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage08Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 8;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage08Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

// Stage 9 starts the third and last row, with y at one and a half quarters of the height below the
// first quarter.
if(9 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[7], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), Stage09Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 9;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), Stage09Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(10 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[8], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), Stage10Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 10;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), Stage10Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(11 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[9], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), Stage11Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 11;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), Stage11Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

// The last stage of country 1 reads OkNoPinakas[10]. The country 2 checks read up to index 16, so
// the array needs at least 17 elements once those checks are reached, or the reads throw.
if(12 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[10], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), Stage12Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 12;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), Stage12Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*1.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}



}
//


if(JSelectMenu.WhatCountrySelect == 2)
{
// Country 2 stages are numbered 13 to 18 but fill the first six slots with the Stage01 to Stage06
// images. Unlike stage 1 of country 1, the first slot here also needs PosesPistesExo of at least
// 13 and OkNoPinakas[11], keeping the n - 2 index rule.
if(13 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[11], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage01Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
// The number stored for this slot is 13, not 1, even though it sits in the first slot.
JSelectMenu.PistaSelect = 13;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage01Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(14 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[12], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage02Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 14;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage02Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(15 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[13], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage03Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 15;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage03Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*1), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(16 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[14], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage04Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 16;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), Stage04Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*2), Screen.height/4 + (Screen.height/4*-0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(17 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[15], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage05Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 17;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage05Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*-1), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}

if(18 <= JSelectMenu.PosesPistesExo){if(object.Equals(PlayerCar_SUBARU.OkNoPinakas[16], "ok") || JSelectMenu.AllLevelUnLockAndMoneyButton == 1){

if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage06Texture))
{
if(JSelectCountry.GuiHowFastMoveLR < -2.5f || JSelectCountry.GuiHowFastMoveLR > 2.5f){}
else{
GetComponent<AudioSource>().Play ();
JSelectMenu.PistaSelect = 18;
Application.LoadLevel (1);
}}

}else{
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), Stage06Texture))
{}
if(GUI.Button(new Rect(Screen.width/4 + (Screen.width/4*0), Screen.height/4 + (Screen.height/4*0.50f), Screen.width/4, Screen.height/4), StageLockTexture))
{
GetComponent<AudioSource>().Play ();
}
}}
}



//RIGHT


if (Screen.width < 500) {GUI.skin = GuiSkin1;}
else if (Screen.width < 1200) {GUI.skin = GuiSkin2;}
else if (Screen.width < 1800) {GUI.skin = GuiSkin3;}
else {GUI.skin = GuiSkin4;} 

// The skin is switched back from Diafano before this button is drawn. The back button fills the
// left fifth of the bottom strip and loads build index 8.
if(GUI.Button(new Rect(Screen.width*0.2f*0, Screen.height*0.125f*7, Screen.width*0.2f, Screen.height*0.125f), ButtonBackTexture))
{
GetComponent<AudioSource>().Play ();
 Application.LoadLevel (8);
}
}


/// <summary>
/// Runs once when the scene starts, before the first OnGUI call.
/// </summary>
void Start()
{
// The fuel store is read before the first gauge is drawn.
FileFuel.ReadFile();


GuiMoveLRmioneteSiga = 0;
// Zero lies inside the plus or minus 2.5 band that every stage click tests, so stage buttons
// respond from the first GUI event.
JSelectCountry.GuiHowFastMoveLR = 0;
GuiMoveLR = 50;

// Stops the AudioSource on entry; the click handlers start it again with Play.
GetComponent<AudioSource>().Stop ();
}

void Update()
{

}
}
