/*
 * Shows the pre-race screen for the selected track: a fuel gauge, a credits counter, best times,
 * the target time with three prize times, and a race button or a no-fuel button. Start reads the
 * fuel and data files, counts down a static counter that decides when to create an ad prefab, and
 * counts down a stored value in PlayerCar_SUBARU.FilesDataDim[0] that sets Rate. OnGUI uses Rate,
 * go and the JSelectMenu statics to choose between a rate prompt, the race panel and a
 * cup-finished panel. Pressing race sets go to 1. Update then raises go, spends one unit of fuel
 * once go passes 40, and sets go to 45, which makes OnGUI load the track's scene. All cross-scene
 * state is kept in static fields of JSelectMenu, PlayerCar_SUBARU and this class, and is written
 * back through FILES_DATA.SaveFile and FileFuel.SaveFile.
 */
using System;
using Boo.Lang.Runtime;

/// <summary>
/// Besides the editor-assigned textures and skins, the class holds the state that Start, OnGUI and
/// Update share: Rate decides which panel OnGUI draws, and go drives the race-start animation and
/// the scene load.
/// </summary>
[Serializable]
public class J0001Go : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture ButtonBackTexture;

	public UnityEngine.Texture ButtonRateTexture;

	public UnityEngine.Texture ButtonNoThanksTexture;

	public UnityEngine.Texture ButtonLaterTexture;

	public UnityEngine.Texture ButtonRaceTexture;

	public UnityEngine.Texture ButtonCancelTexture;

	public UnityEngine.Texture ClockTexture;

	public UnityEngine.Texture BestTexture;

	public UnityEngine.Texture YouWin1osTexture;

	public UnityEngine.Texture YouWin2osTexture;

	public UnityEngine.Texture YouWin3osTexture;

	public UnityEngine.Texture YouWinTIERTexture;

	public UnityEngine.Texture MenuTexture;

	public UnityEngine.Texture MenuTexturePrint;

	public UnityEngine.Texture MenuTextureDown;

	public UnityEngine.Texture LabelOffroadTexture;

	/// <summary>
	/// Used only for the two empty labels that form the top and bottom bands of the screen.
	/// </summary>
	public UnityEngine.GUISkin GuiSkinLabel;

	/// <summary>
	/// GuiSkin1 to GuiSkin4 and their Diafano variants are chosen by screen width: under 500, under
	/// 1200, under 1800, and anything wider. The Diafano set is active while the gauge, panels and
	/// time labels are drawn. The plain set is switched in before the rate, later, race, cancel and
	/// back buttons.
	/// </summary>
	public UnityEngine.GUISkin GuiSkin1;

	public UnityEngine.GUISkin GuiSkin2;

	public UnityEngine.GUISkin GuiSkin3;

	public UnityEngine.GUISkin GuiSkin4;

	public UnityEngine.GUISkin GuiSkin1Diafano;

	public UnityEngine.GUISkin GuiSkin2Diafano;

	public UnityEngine.GUISkin GuiSkin3Diafano;

	public UnityEngine.GUISkin GuiSkin4Diafano;

	/// <summary>
	/// Takes the race button's slot when PosoFuel is zero or less; pressing it opens the "morefuel"
	/// scene instead of starting a race.
	/// </summary>
	public UnityEngine.Texture ButtonNoFuelTexture;

	/// <summary>
	/// Drawn at a growing size while go rises, as the loading animation.
	/// </summary>
	public UnityEngine.Texture FuelMionEnaTexture;

	/// <summary>
	/// Fuel00Texture to Fuel10Texture each match one fuel count from 0 to 10, with Fuel00Texture
	/// also covering negative values. Above 10 there is one texture per band of ten, and
	/// Fuel100Texture covers 100 and up.
	/// </summary>
	public UnityEngine.Texture Fuel00Texture;

	public UnityEngine.Texture Fuel01Texture;

	public UnityEngine.Texture Fuel02Texture;

	public UnityEngine.Texture Fuel03Texture;

	public UnityEngine.Texture Fuel04Texture;

	public UnityEngine.Texture Fuel05Texture;

	public UnityEngine.Texture Fuel06Texture;

	public UnityEngine.Texture Fuel07Texture;

	public UnityEngine.Texture Fuel08Texture;

	public UnityEngine.Texture Fuel09Texture;

	public UnityEngine.Texture Fuel10Texture;

	public UnityEngine.Texture Fuel10PlusTexture;

	public UnityEngine.Texture Fuel20Texture;

	public UnityEngine.Texture Fuel30Texture;

	public UnityEngine.Texture Fuel40Texture;

	public UnityEngine.Texture Fuel50Texture;

	public UnityEngine.Texture Fuel60Texture;

	public UnityEngine.Texture Fuel70Texture;

	public UnityEngine.Texture Fuel80Texture;

	public UnityEngine.Texture Fuel90Texture;

	public UnityEngine.Texture Fuel100Texture;

	public UnityEngine.Texture ButtonMoneyMoreTexture;

	public UnityEngine.Texture ButtonFuelMoreTexture;

	/// <summary>
	/// Copy of the stored countdown minus one, taken in Start. When it is zero or less, OnGUI shows
	/// the rate prompt. Either prompt button sets it to 888, which hides the prompt and lets the
	/// race panel draw on later frames.
	/// </summary>
	public int Rate;

	/// <summary>
	/// Starts at 1 in Start, then takes the lower bound of whichever band go is in (5, 15 or 45).
	/// Between bands it keeps its last value.
	/// </summary>
	public int TisEkatoPrint;

	public UnityEngine.GUIText RecorText1;

	public UnityEngine.GUIText RecorText2;

	public UnityEngine.GUIText RecorText3;

	/// <summary>
	/// Race-start progress: 0 while idle, 1 once race is pressed, raised by Update up to 41, then
	/// set to 45 after fuel is spent. At 45 OnGUI loads the track scene.
	/// </summary>
	public float go;

	public UnityEngine.GUIText LoadingText;

	public UnityEngine.GUIText TestText;

	/// <summary>
	/// p1 and p2 are rewritten on every OnGUI call: p1 to 0 and p2 to the current Time.time.
	/// </summary>
	public float p1;

	public float p2;

	public UnityEngine.GameObject LoadAdMob;

	/// <summary>
	/// Static, so it keeps its value across scene loads within one run of the app. It starts at 0,
	/// so the first visit brings it to -1, loads the ad prefab and resets it to 5. The next visits
	/// bring it to 4, 3, 2, 1 and then 0, and the ad prefab is loaded again on visits 1, 6, 11 and
	/// so on.
	/// </summary>
	public static float MetritisGiaLoadAdMobStoJ0001Go;

	public virtual void Start()
	{
		FileFuel.ReadFile();
		MetritisGiaLoadAdMobStoJ0001Go -= 1f;
		UnityEngine.Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("MetritisGiaLoadAdMobStoJ0001Go=", MetritisGiaLoadAdMobStoJ0001Go));
		// The upper bound of 7 also reloads the prefab and resets the counter if it ever holds a
		// value above the range this code sets.
		if (MetritisGiaLoadAdMobStoJ0001Go <= 0 || MetritisGiaLoadAdMobStoJ0001Go >= 7)
		{
			UnityEngine.Debug.Log("LoadAdMob -> Loading . . .");
			LoadAdMob = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("AdMobBannerInterstitialPrefab")));
			MetritisGiaLoadAdMobStoJ0001Go = 5;
		}
		// WhatCountrySelect equal to 0 is treated as test mode. It fixes track 1, country 1, Lite
		// mode 0 and 22 tracks, runs create, read and save on both data files, and sets the unlock
		// flag. Because WhatCountrySelect becomes 1, this block runs once until something sets it
		// back to 0.
		if (JSelectMenu.WhatCountrySelect == 0)
		{
			UnityEngine.Debug.Log("<color=red>TEST MODE:</color>CAUTION test mode");
			Rate = 10;
			JSelectMenu.PistaSelect = 1;
			JSelectMenu.WhatCountrySelect = 1;
			JSelectMenu.LiteOrFull = 0;
			JSelectMenu.PosesPistesExo = 22;
			FILES.CreateFile();
			FILES.ReadFile();
			FILES.SaveFile();
			FILES_DATA.CreateFile();
			FILES_DATA.ReadFile();
			FILES_DATA.SaveFile();
			JSelectMenu.AllLevelUnLockAndMoneyButton = 1;
		}
		go = 0;
		TisEkatoPrint = 1;
		// The AudioSource on this object is the click sound played by the buttons. It is stopped
		// here so nothing plays when the screen opens.
		this.audio.Stop();
		FILES.ReadFile();
		FILES_DATA.ReadFile();
		// Counts down to the rate prompt. Stored 16 gives Rate 15, which is saved as 15. After
		// sixteen visits the stored value is 1, Rate becomes 0 and the stored value resets to 16.
		// Rate stays 0 for this visit, so the prompt shows. A stored 120, written by the rate
		// button, gives 120 visits before the prompt returns.
		Rate = (int)PlayerCar_SUBARU.FilesDataDim[0];
		Rate--;
		if (Rate <= 0) PlayerCar_SUBARU.FilesDataDim[0] = 16; else PlayerCar_SUBARU.FilesDataDim[0] = Rate;
		FILES_DATA.SaveFile();
	}

	public virtual void OnGUI()
	{
		// Sets this script's draw order against other OnGUI scripts; a lower GUI.depth is drawn on
		// top.
		UnityEngine.GUI.depth = 2;
		UnityEngine.GUI.skin = GuiSkinLabel;
		// Two empty labels drawn with the label skin act as bars: one across the top tenth of the
		// screen, the other across the bottom eighth, starting at 7/8 of the height.
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 1 * 0, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 1, UnityEngine.Screen.height * 0.1f), string.Empty);
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 1 * 0, UnityEngine.Screen.height * 0.125f * 7, UnityEngine.Screen.width * 1, UnityEngine.Screen.height * 0.125f), string.Empty);
		if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1Diafano; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2Diafano; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3Diafano; else UnityEngine.GUI.skin = GuiSkin4Diafano;
		p1 = 0;
		p2 = UnityEngine.Time.time;
		// At most one of these conditions matches a whole-number fuel value, and every texture is
		// drawn in the same cell at 45% of the width across the top row. Example: 37 falls in the
		// 30–39 band and shows Fuel30Texture.
		if (JSelectMenu.PosoFuel <= 0) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel00Texture);
		if (JSelectMenu.PosoFuel == 1) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel01Texture);
		if (JSelectMenu.PosoFuel == 2) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel02Texture);
		if (JSelectMenu.PosoFuel == 3) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel03Texture);
		if (JSelectMenu.PosoFuel == 4) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel04Texture);
		if (JSelectMenu.PosoFuel == 5) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel05Texture);
		if (JSelectMenu.PosoFuel == 6) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel06Texture);
		if (JSelectMenu.PosoFuel == 7) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel07Texture);
		if (JSelectMenu.PosoFuel == 8) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel08Texture);
		if (JSelectMenu.PosoFuel == 9) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel09Texture);
		if (JSelectMenu.PosoFuel == 10) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel10Texture);
		if (JSelectMenu.PosoFuel > 10 && JSelectMenu.PosoFuel < 20) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel10PlusTexture);
		if (JSelectMenu.PosoFuel >= 20 && JSelectMenu.PosoFuel < 30) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel20Texture);
		if (JSelectMenu.PosoFuel >= 30 && JSelectMenu.PosoFuel < 40) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel30Texture);
		if (JSelectMenu.PosoFuel >= 40 && JSelectMenu.PosoFuel < 50) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel40Texture);
		if (JSelectMenu.PosoFuel >= 50 && JSelectMenu.PosoFuel < 60) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel50Texture);
		if (JSelectMenu.PosoFuel >= 60 && JSelectMenu.PosoFuel < 70) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel60Texture);
		if (JSelectMenu.PosoFuel >= 70 && JSelectMenu.PosoFuel < 80) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel70Texture);
		if (JSelectMenu.PosoFuel >= 80 && JSelectMenu.PosoFuel < 90) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel80Texture);
		if (JSelectMenu.PosoFuel >= 90 && JSelectMenu.PosoFuel < 100) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel90Texture);
		if (JSelectMenu.PosoFuel >= 100) UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), Fuel100Texture);
		// The credits text, FilesDataDim[1], is drawn first in black one pixel down and right,
		// then in white on top, which gives a drop shadow. The same trick is used for the prompt
		// text below.
		UnityEngine.GUI.color = UnityEngine.Color.black;
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 6.5f + 1, UnityEngine.Screen.height * 0.1f * 0 + 1, UnityEngine.Screen.width * 0.1f * 2, UnityEngine.Screen.height * 0.1f), Boo.Lang.Runtime.RuntimeServices.op_Addition("Cr: ", PlayerCar_SUBARU.FilesDataDim[1]));
		UnityEngine.GUI.color = UnityEngine.Color.white;
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 6.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f * 2, UnityEngine.Screen.height * 0.1f), Boo.Lang.Runtime.RuntimeServices.op_Addition("Cr: ", PlayerCar_SUBARU.FilesDataDim[1]));
		// Three buttons open the "morefuel" scene: the fuel-more button at 35% of the width, the
		// money-more button at 59%, and a content-less button over the gauge at 44%, so tapping
		// the gauge also opens it. The click sound is started before the scene load.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 3.5f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), ButtonFuelMoreTexture))
		{
			this.audio.Play();
			this.audio.pitch = 1;
			UnityEngine.Application.LoadLevel("morefuel");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 5.9f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.1f, UnityEngine.Screen.height * 0.1f), ButtonMoneyMoreTexture))
		{
			this.audio.Play();
			this.audio.pitch = 1;
			UnityEngine.Application.LoadLevel("morefuel");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 4.4f, UnityEngine.Screen.height * 0.1f * 0, UnityEngine.Screen.width * 0.14f, UnityEngine.Screen.height * 0.14f), string.Empty))
		{
			this.audio.Play();
			this.audio.pitch = 1;
			UnityEngine.Application.LoadLevel("morefuel");
		}
		if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3; else UnityEngine.GUI.skin = GuiSkin4;
		// Rate prompt, drawn instead of both other panels while Rate is zero or less: a box over
		// the middle three fifths of the width, and three lines of text each drawn as a black
		// shadow under yellow or green.
		if (Rate <= 0)
		{
			if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1Diafano; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2Diafano; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3Diafano; else UnityEngine.GUI.skin = GuiSkin4Diafano;
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 1, UnityEngine.Screen.height * 0.125f * 2, UnityEngine.Screen.width * 0.2f * 3, UnityEngine.Screen.height * 0.125f * 5), string.Empty);
			UnityEngine.GUI.color = UnityEngine.Color.black;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2 + 1, UnityEngine.Screen.height * 0.1f * 3 + 1, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "Thank you for your support ! ! !");
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2 + 1, UnityEngine.Screen.height * 0.1f * 4 + 1, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "Fully Developed by Alex Sample");
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2 + 1, UnityEngine.Screen.height * 0.1f * 5 + 1, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "If you like this Game please");
			UnityEngine.GUI.color = UnityEngine.Color.yellow;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2, UnityEngine.Screen.height * 0.1f * 3, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "Thank you for your support ! ! !");
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2, UnityEngine.Screen.height * 0.1f * 4, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "Fully Developed by Alex Sample");
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2, UnityEngine.Screen.height * 0.1f * 5, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "If you like this Game please ");
			UnityEngine.GUI.color = UnityEngine.Color.black;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2 + 1, UnityEngine.Screen.height * 0.1f * 6 + 1, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "Rate it for more updates !");
			UnityEngine.GUI.color = UnityEngine.Color.green;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2, UnityEngine.Screen.height * 0.1f * 6, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "Rate it for more updates !");
			UnityEngine.GUI.color = UnityEngine.Color.white;
			if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3; else UnityEngine.GUI.skin = GuiSkin4;
			// Rate button: adds 20000 credits, sets the stored countdown to 120 and saves, then
			// sets Rate to 888 so the prompt stops drawing. It opens a store page chosen by
			// IosOrAndroid, 1 or 2; any other value opens nothing.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 1, UnityEngine.Screen.height * 0.125f * 7, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.125f), new UnityEngine.GUIContent(ButtonRateTexture)))
			{
				PlayerCar_SUBARU.FilesDataDim[1] += 20000;
				FILES_DATA.SaveFile();
				PlayerCar_SUBARU.FilesDataDim[0] = 120;
				FILES_DATA.SaveFile();
				Rate = 888;
				if (JSelectMenu.IosOrAndroid == 1)
				{
					if (JSelectMenu.LiteOrFull == 0) UnityEngine.Application.OpenURL("https://itunes.apple.com/us/app/sample-racer/id000000000?ls=1&mt=8");
					if (JSelectMenu.LiteOrFull == 1) UnityEngine.Application.OpenURL("https://itunes.apple.com/us/app/sample-racer/id000000000?ls=1&mt=8");
				}
				if (JSelectMenu.IosOrAndroid == 2) UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.sampleracer");
			}
			// Later button: resets the stored countdown to 16 so the prompt returns after another
			// sixteen visits, saves, and hides the prompt for this visit.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 3, UnityEngine.Screen.height * 0.125f * 7, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.125f), new UnityEngine.GUIContent(ButtonLaterTexture)))
			{
				PlayerCar_SUBARU.FilesDataDim[0] = 16;
				FILES_DATA.SaveFile();
				Rate = 888;
			}
		}
		if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1Diafano; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2Diafano; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3Diafano; else UnityEngine.GUI.skin = GuiSkin4Diafano;
		// The race panel needs the prompt closed and the selected track number within
		// PosesPistesExo. A higher track number with the prompt closed shows the cup-finished
		// panel in the else branch instead.
		if (Rate > 0 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo)
		{
			TestText.text = FILES.SaveTestText;
			LoadingText.text = string.Empty;
			LoadingText.material.color = UnityEngine.Color.white;
			// The record arrays are indexed from 0 while track numbers start at 1, hence
			// PistaSelect - 1. Each value is coerced to a string, and a value beginning with "99"
			// means no time has been set, so dashes are shown. Substring(0, 2) throws if the
			// string is shorter than two characters.
			object record1 = PlayerCar_SUBARU.Recors1[(int)(JSelectMenu.PistaSelect - 1)];
			if (!(record1 is string)) record1 = Boo.Lang.Runtime.RuntimeServices.Coerce(record1, typeof(string));
			string recordText = (string) record1;
			string recordStart = recordText.Substring(0, 2);
			RecorText1.material.color = UnityEngine.Color.white;
			if (recordStart == "99") UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f * 4, UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f), "Best time 1:  --:--.--");
			else
			{
				// When the stored element is a string, the "00" format is ignored, because strings
				// take no format specifier, and the text prints as stored.
				string bestTime1 = string.Format("Best time 1:  {0:00}", PlayerCar_SUBARU.Recors1[(int)(JSelectMenu.PistaSelect - 1)]);
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f * 4, UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f), bestTime1);
			}
			object record2 = PlayerCar_SUBARU.Recors2[(int)(JSelectMenu.PistaSelect - 1)];
			if (!(record2 is string)) record2 = Boo.Lang.Runtime.RuntimeServices.Coerce(record2, typeof(string));
			recordText = (string) record2;
			recordStart = recordText.Substring(0, 2);
			RecorText2.material.color = UnityEngine.Color.white;
			if (recordStart == "99") UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f * 5, UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f), "Best time 2:  --:--.--");
			else
			{
				string bestTime2 = string.Format("Best time 2:  {0:00}", PlayerCar_SUBARU.Recors2[(int)(JSelectMenu.PistaSelect - 1)]);
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f * 5, UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f), bestTime2);
			}
			// The target time from Recors3 is shown next to the clock texture above the other
			// rows, with a leading space to separate it from the icon.
			string beatTimeText = string.Format("Beat Time ->  {0:00} to UNLOCK next Stage", PlayerCar_SUBARU.Recors3[(int)(JSelectMenu.PistaSelect - 1)]);
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 1.5f, UnityEngine.Screen.height * 0.125f * 1 * 1.5f, UnityEngine.Screen.width * 0.2f * 3, UnityEngine.Screen.height * 0.155f), new UnityEngine.GUIContent(Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", beatTimeText), ClockTexture));
			object target = PlayerCar_SUBARU.Recors3[(int)(JSelectMenu.PistaSelect - 1)];
			if (!(target is string)) target = Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(string));
			string targetTime = (string) target;
			// The target must be laid out as two minute digits, a separator, two second digits, a
			// separator and two hundredths digits. Substring(6, 2) needs at least eight
			// characters, and int.Parse throws if positions 3–4 are not digits.
			string minutes = targetTime.Substring(0, 2);
			string seconds = targetTime.Substring(3, 2);
			string hundredths = targetTime.Substring(6, 2);
			// The three prize times are the target time minus 0, 2 and 4 seconds. Only the seconds
			// change: minutes never carry. Example: "01:35.20" gives third place "01:35.20", second
			// "01:33.20" and first "01:31.20".
			int prizeSeconds = int.Parse(seconds);
			prizeSeconds -= 0;
			string prizeTime = minutes;
			// Seconds under 10 get a leading zero; for example, 7 becomes ":07". A negative result
			// can only occur when the 4-second result is also negative, and in that case the rows
			// are hidden below, so such text is not shown.
			if (prizeSeconds < 10) prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, ":0"), prizeSeconds.ToString());
			else prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, ":"), prizeSeconds.ToString());
			prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, "."), hundredths);
			string thirdPlaceTime = prizeTime;
			prizeSeconds = int.Parse(seconds);
			prizeSeconds -= 2;
			prizeTime = minutes;
			if (prizeSeconds < 10) prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, ":0"), prizeSeconds.ToString());
			else prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, ":"), prizeSeconds.ToString());
			prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, "."), hundredths);
			string secondPlaceTime = prizeTime;
			prizeSeconds = int.Parse(seconds);
			prizeSeconds -= 4;
			prizeTime = minutes;
			if (prizeSeconds < 10) prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, ":0"), prizeSeconds.ToString());
			else prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, ":"), prizeSeconds.ToString());
			prizeTime = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(prizeTime, "."), hundredths);
			string firstPlaceTime = prizeTime;
			// This tests prizeSeconds after the 4-second subtraction. The prize rows are hidden when
			// the target has fewer than 4 seconds in its seconds part, for example "01:03.20".
			if (prizeSeconds >= 0)
			{
				// The three prize rows are drawn in the left quarter of the screen, on eighth-rows
				// 3, 4 and 5, each beside its trophy texture.
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 0, UnityEngine.Screen.height * 0.125f * 3, UnityEngine.Screen.width * 0.25f, UnityEngine.Screen.height * 0.125f), new UnityEngine.GUIContent(Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", firstPlaceTime), YouWin1osTexture));
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 0, UnityEngine.Screen.height * 0.125f * 4, UnityEngine.Screen.width * 0.25f, UnityEngine.Screen.height * 0.125f), new UnityEngine.GUIContent(Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", secondPlaceTime), YouWin2osTexture));
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 0, UnityEngine.Screen.height * 0.125f * 5, UnityEngine.Screen.width * 0.25f, UnityEngine.Screen.height * 0.125f), new UnityEngine.GUIContent(Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", thirdPlaceTime), YouWin3osTexture));
			}
			if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3; else UnityEngine.GUI.skin = GuiSkin4;
			// Drawn only while go is 0, so the button disappears after one press and the race
			// cannot be started twice. Fuel is not spent here; Update spends it once go passes 40.
			if (go == 0 && JSelectMenu.PosoFuel > 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 4, UnityEngine.Screen.height * 0.125f * 7, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.125f), ButtonRaceTexture))
			{
				go = 1;
				this.audio.Play();
			}
			// Occupies the same slot as the race button, on the opposite fuel condition, so only
			// one of the two is shown.
			if (go == 0 && JSelectMenu.PosoFuel <= 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 4, UnityEngine.Screen.height * 0.125f * 7, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.125f), ButtonNoFuelTexture))
			{
				this.audio.Play();
				UnityEngine.Application.LoadLevel("morefuel");
			}
			// Loading animation: the icon sits at half the screen width and moves down and grows
			// as go rises. Example: go = 40 puts its top at 0.4 × height × 40/68 ≈ 0.235 × height,
			// with a size of 20% of width by 20% of height.
			if (go > 0)
			{
				if (go >= 5 && go <= 10) TisEkatoPrint = 5;
				if (go >= 15 && go <= 25) TisEkatoPrint = 15;
				if (go >= 45 && go <= 55) TisEkatoPrint = 45;
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 5, UnityEngine.Screen.height * 0.1f * 4 * (go / 68), UnityEngine.Screen.width * 0.01f * (go / 2), UnityEngine.Screen.height * 0.01f * (go / 2)), FuelMionEnaTexture);
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 2, UnityEngine.Screen.height * 0.125f * 7, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.125f), "Loading   ...");
			}
			// go reaches 45 only after Update has spent the fuel, so the scene is loaded only once
			// fuel has been deducted. In mode 0, tracks 1–12 load "03t1_01" to "03t1_12", and
			// tracks 13–18 load "03t2_01" to "03t2_06".
			if (go >= 45)
			{
				if (JSelectMenu.LiteOrFull == 0)
				{
					if (JSelectMenu.PistaSelect == 1) UnityEngine.Application.LoadLevel("03t1_01");
					if (JSelectMenu.PistaSelect == 2) UnityEngine.Application.LoadLevel("03t1_02");
					if (JSelectMenu.PistaSelect == 3) UnityEngine.Application.LoadLevel("03t1_03");
					if (JSelectMenu.PistaSelect == 4) UnityEngine.Application.LoadLevel("03t1_04");
					if (JSelectMenu.PistaSelect == 5) UnityEngine.Application.LoadLevel("03t1_05");
					if (JSelectMenu.PistaSelect == 6) UnityEngine.Application.LoadLevel("03t1_06");
					if (JSelectMenu.PistaSelect == 7) UnityEngine.Application.LoadLevel("03t1_07");
					if (JSelectMenu.PistaSelect == 8) UnityEngine.Application.LoadLevel("03t1_08");
					if (JSelectMenu.PistaSelect == 9) UnityEngine.Application.LoadLevel("03t1_09");
					if (JSelectMenu.PistaSelect == 10) UnityEngine.Application.LoadLevel("03t1_10");
					if (JSelectMenu.PistaSelect == 11) UnityEngine.Application.LoadLevel("03t1_11");
					if (JSelectMenu.PistaSelect == 12) UnityEngine.Application.LoadLevel("03t1_12");
					if (JSelectMenu.PistaSelect == 13) UnityEngine.Application.LoadLevel("03t2_01");
					if (JSelectMenu.PistaSelect == 14) UnityEngine.Application.LoadLevel("03t2_02");
					if (JSelectMenu.PistaSelect == 15) UnityEngine.Application.LoadLevel("03t2_03");
					if (JSelectMenu.PistaSelect == 16) UnityEngine.Application.LoadLevel("03t2_04");
					if (JSelectMenu.PistaSelect == 17) UnityEngine.Application.LoadLevel("03t2_05");
					if (JSelectMenu.PistaSelect == 18) UnityEngine.Application.LoadLevel("03t2_06");
					if (JSelectMenu.PistaSelect > JSelectMenu.PosesPistesExo) UnityEngine.Application.LoadLevel("0000Menu");
				}
				// In mode 1, only tracks 1 and 2 have scenes, loaded by build index 10 and 11.
				if (JSelectMenu.LiteOrFull == 1)
				{
					if (JSelectMenu.PistaSelect == 1 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) UnityEngine.Application.LoadLevel(10);
					if (JSelectMenu.PistaSelect == 2 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) UnityEngine.Application.LoadLevel(11);
					if (JSelectMenu.PistaSelect > JSelectMenu.PosesPistesExo) UnityEngine.Application.LoadLevel(2);
				}
			}
			if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3; else UnityEngine.GUI.skin = GuiSkin4;
			// Cancel is offered only before race is pressed, and returns to the scene at build
			// index 8.
			if (go == 0 && UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 0, UnityEngine.Screen.height * 0.125f * 7, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.125f), ButtonCancelTexture))
			{
				this.audio.Play();
				UnityEngine.Application.LoadLevel(8);
			}
		}
		else if (Rate > 0)
		{
			// Cup-finished panel: a centred box with two lines of text and the tier trophy
			// texture. The back button loads build index 0.
			if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1Diafano; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2Diafano; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3Diafano; else UnityEngine.GUI.skin = GuiSkin4Diafano;
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 1, UnityEngine.Screen.height * 0.125f * 1, UnityEngine.Screen.width * 0.2f * 3, UnityEngine.Screen.height * 0.125f * 6), string.Empty);
			UnityEngine.GUI.color = UnityEngine.Color.black;
			UnityEngine.GUI.color = UnityEngine.Color.yellow;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2, UnityEngine.Screen.height * 0.1f * 2, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "Well done  !");
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f * 2, UnityEngine.Screen.height * 0.1f * 3, UnityEngine.Screen.width * 0.1f * 6, UnityEngine.Screen.height * 0.1f), "You finished all the tracks in this CUP.");
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.25f * 1.5f, UnityEngine.Screen.height * 0.25f * 2, UnityEngine.Screen.width * 0.25f, UnityEngine.Screen.height * 0.25f), YouWinTIERTexture);
			UnityEngine.GUI.color = UnityEngine.Color.black;
			UnityEngine.GUI.color = UnityEngine.Color.green;
			UnityEngine.GUI.color = UnityEngine.Color.white;
			if (UnityEngine.Screen.width < 500) UnityEngine.GUI.skin = GuiSkin1; else if (UnityEngine.Screen.width < 1200) UnityEngine.GUI.skin = GuiSkin2; else if (UnityEngine.Screen.width < 1800) UnityEngine.GUI.skin = GuiSkin3; else UnityEngine.GUI.skin = GuiSkin4;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f * 0, UnityEngine.Screen.height * 0.125f * 7, UnityEngine.Screen.width * 0.2f, UnityEngine.Screen.height * 0.125f), ButtonBackTexture)) UnityEngine.Application.LoadLevel(0);
		}
	}

	public virtual void Update()
	{
		// go rises by 40 per second, so it goes from 1 to just past 40 in about a second. It stops
		// at 41 at most, so a slow frame cannot carry it past the step below.
		if (go > 0 && go <= 40) go = UnityEngine.Mathf.Min(go + UnityEngine.Time.deltaTime * 40, 41);
		// The previous step caps go at 41, so this window is entered in the same Update call in
		// which go crosses 40. Setting go to 45 moves it out of both windows, so one unit of fuel
		// is spent per race. The fuel file is read just before the change so the deduction applies
		// to the latest saved amount; for example, 3 becomes 2, which is then saved.
		if (go > 40 && go < 44)
		{
			FileFuel.ReadFile();
			JSelectMenu.PosoFuel -= 1;
			UnityEngine.Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("J001Go Poses Benzines exo akoma ", JSelectMenu.PosoFuel));
			FileFuel.SaveFile();
			go = 45;
		}
	}
}
