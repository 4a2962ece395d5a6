/*
 * Runs a fuel top-up screen. OnGUI draws the fuel gauge, credit count and connection icon, and
 * offers reward buttons that add one fuel or 1000 credits, save the change and spawn a fresh
 * prefab from Resources. Start reads the fuel and data files and sets the starting state. Update
 * keeps launching TestWifi coroutines, which set HaveWifi from whether a download returned any
 * bytes. HaveWifi gates the reward buttons. Metritis is a shared cooldown: setting it to 10 after
 * a reward hides both buttons until it counts down below zero in OnGUI.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class JSelectMoreFuel : MonoBehaviour
{
	public Texture MenuTexture;

	public Texture MenuTexturePrint;

	public Texture MenuTextureDown;

	/// <summary>
	/// Timer that Update advances at 3.8 per second; past 9, about 2.4 seconds, it starts an extra
	/// TestWifi and restarts from 0.
	/// </summary>
	public float Counter;

	public string url;

	/// <summary>
	/// Reward cooldown. Start sets it to -888, which hides the countdown and shows the buttons; a
	/// reward sets it to 10, and both buttons stay hidden while it is above 0.
	/// </summary>
	public float Metritis;

	public float MetritisInt;

	/// <summary>
	/// The money button shows only while this is at most 2, and Start sets it to 1, so it allows
	/// two presses per scene load (1 to 2, then 2 to 3).
	/// </summary>
	public float MetritisPosesForesPiraMoney;

	/// <summary>
	/// Connection flag that Start and TestWifi set to 0 or 1; any other value would show no icon
	/// and leave Update's Counter still.
	/// </summary>
	public float HaveWifi;

	/// <summary>
	/// Count of TestWifi results with no bytes since the last success; any success resets it.
	/// </summary>
	public float PoseForesElenksaToWiFi;

	public int PosaFindAdMobBannerInterstitialPrefab;

	public GameObject[] Find;

	public GameObject LoadAdMob;

	public GameObject LoadPlus10Fuel;

	public Texture ButtonNoWifiTexture;

	public Texture ButtonVideoAdMobFuelTexture;

	public Texture ButtonVideoAdMobMoneyTexture;

	public Texture ButtonVideoAdMobHowGetFuelsFuelTexture;

	public Texture ButtonBackTexture;

	public GUISkin GuiSkinLabel;

	public GUISkin GuiSkin1;

	public GUISkin GuiSkin2;

	public GUISkin GuiSkin3;

	public GUISkin GuiSkin4;

	public Texture WifiONTexture;

	public Texture WifiOFFTexture;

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

	public Texture icon1;

	public Texture icon2;

	public Texture icon3;

	public float GuiMoveLR;

	public float GuiMoveLRmioneteSiga;

	public float apomakrinonte;

	public JSelectMoreFuel()
	{
		url = "http://www.google.com";
		MetritisPosesForesPiraMoney = 1f;
	}

	public virtual void OnGUI()
	{
		GUI.depth = 2;
		GUI.skin = GuiSkinLabel;
		// Empty labels in the label skin paint two background bands, the top tenth and the bottom
		// eighth of the screen.
		GUI.Label(new Rect(Screen.width * 1 * 0, Screen.height * 0.1f * 0f, Screen.width * 1, Screen.height * 0.1f), string.Empty);
		GUI.Label(new Rect(Screen.width * 1 * 0, Screen.height * 0.125f * 7f, Screen.width * 1, Screen.height * 0.125f), string.Empty);
		// The skin is picked by screen width: 480 gives GuiSkin1, 800 GuiSkin2, 1500 GuiSkin3 and
		// 1920 GuiSkin4.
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
		if (HaveWifi == 0f)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 9f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), WifiOFFTexture);
		}
		if (HaveWifi == 1f)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 9f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), WifiONTexture);
		}
		// Gauge icon from PosoFuel. Zero or less uses Fuel00Texture, and each whole value from 1
		// to 10 has its own texture. Above 10 there is one texture per band of ten, so 15 shows
		// Fuel10PlusTexture, 25 shows Fuel20Texture, and 100 or more shows Fuel100Texture. The
		// tests don't overlap, so at most one icon draws.
		if (!(0 < JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel00Texture);
		}
		if (JSelectMenu.PosoFuel == 1)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel01Texture);
		}
		if (JSelectMenu.PosoFuel == 2)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel02Texture);
		}
		if (JSelectMenu.PosoFuel == 3)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel03Texture);
		}
		if (JSelectMenu.PosoFuel == 4)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel04Texture);
		}
		if (JSelectMenu.PosoFuel == 5)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel05Texture);
		}
		if (JSelectMenu.PosoFuel == 6)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel06Texture);
		}
		if (JSelectMenu.PosoFuel == 7)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel07Texture);
		}
		if (JSelectMenu.PosoFuel == 8)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel08Texture);
		}
		if (JSelectMenu.PosoFuel == 9)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel09Texture);
		}
		if (JSelectMenu.PosoFuel == 10)
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel10Texture);
		}
		if (!(JSelectMenu.PosoFuel <= 10) && !(20 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel10PlusTexture);
		}
		if (!(JSelectMenu.PosoFuel < 20) && !(30 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel20Texture);
		}
		if (!(JSelectMenu.PosoFuel < 30) && !(40 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel30Texture);
		}
		if (!(JSelectMenu.PosoFuel < 40) && !(50 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel40Texture);
		}
		if (!(JSelectMenu.PosoFuel < 50) && !(60 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel50Texture);
		}
		if (!(JSelectMenu.PosoFuel < 60) && !(70 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel60Texture);
		}
		if (!(JSelectMenu.PosoFuel < 70) && !(80 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel70Texture);
		}
		if (!(JSelectMenu.PosoFuel < 80) && !(90 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel80Texture);
		}
		if (!(JSelectMenu.PosoFuel < 90) && !(100 <= JSelectMenu.PosoFuel))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel90Texture);
		}
		if (!(JSelectMenu.PosoFuel < 100))
		{
			GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f, Screen.height * 0.1f), Fuel100Texture);
		}
		// Each text is drawn twice, black one pixel down and right, then white on top, which gives
		// a drop shadow.
		GUI.color = Color.black;
		GUI.Label(new Rect(Screen.width * 0.1f * 0.5f + 1f, Screen.height * 0.1f * 0f + 1f, Screen.width * 0.1f * 4f, Screen.height * 0.1f), RuntimeServices.op_Addition("Fuel: ", JSelectMenu.PosoFuel));
		GUI.color = Color.white;
		GUI.Label(new Rect(Screen.width * 0.1f * 0.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f * 4f, Screen.height * 0.1f), RuntimeServices.op_Addition("Fuel: ", JSelectMenu.PosoFuel));
		GUI.color = Color.black;
		// Credits are read from slot 1 of FilesDataDim, the value the money reward raises by 1000.
		GUI.Label(new Rect(Screen.width * 0.1f * 5.5f + 1f, Screen.height * 0.1f * 0f + 1f, Screen.width * 0.1f * 4f, Screen.height * 0.1f), RuntimeServices.op_Addition("Cr: ", PlayerCar_SUBARU.FilesDataDim[1]));
		GUI.color = Color.white;
		GUI.Label(new Rect(Screen.width * 0.1f * 5.5f, Screen.height * 0.1f * 0f, Screen.width * 0.1f * 4f, Screen.height * 0.1f), RuntimeServices.op_Addition("Cr: ", PlayerCar_SUBARU.FilesDataDim[1]));
		GUI.Label(new Rect(Screen.width * 0.2f * 0f, Screen.height * 0.125f * 1.5f, Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 4.5f), ButtonVideoAdMobHowGetFuelsFuelTexture);
		// The countdown and a "saving ..." button with no action show while Metritis is 0 or more,
		// that is, from a reward until the cooldown drops below zero.
		if (!(Metritis < 0f))
		{
			// At 0.8 per second, stepped on the Repaint event alone (once a frame), a cooldown of 10
			// lasts about 12.5 seconds; the shown number rounds up, so it reads 10 down to 1.
			if (Event.current.type == EventType.Repaint) Metritis -= Time.deltaTime * 0.8f;
			MetritisInt = Mathf.CeilToInt(Metritis);
			GUI.Label(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 1.5f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), RuntimeServices.op_Addition(string.Empty, MetritisInt));
			if (GUI.Button(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 4f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), "saving ..."))
			{
			}
		}
		if (HaveWifi == 1f)
		{
			// The fuel reward shows only with a connection, fuel of 9 or less and no cooldown, so
			// this button can raise fuel up to 10.
			if (!(9 < JSelectMenu.PosoFuel) && !(0f < Metritis) && GUI.Button(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 1.5f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), ButtonVideoAdMobFuelTexture))
			{
				// The file is read before the increment and saved right after, so the stored value
				// gains exactly one.
				FileFuel.ReadFile();
				JSelectMenu.PosoFuel += 1f;
				Debug.Log(RuntimeServices.op_Addition("J001Go Poses Benzines exo akoma ", JSelectMenu.PosoFuel));
				FileFuel.SaveFile();
				// Of the objects carrying this tag, the last one found is destroyed before a new
				// instance of the prefab is loaded, so each press swaps one instance for a fresh
				// one.
				Find = GameObject.FindGameObjectsWithTag("AdMobBannerInterstitialPrefab");
				if (0 < Find.Length)
				{
					UnityEngine.Object.Destroy(Find[Find.Length - 1]);
				}
				LoadAdMob = UnityEngine.Object.Instantiate(Resources.Load("AdMobBannerInterstitialPrefab")) as GameObject;
				Metritis = 10f;
			}
			// The money reward uses the same connection and cooldown gates, plus the per-visit
			// limit in MetritisPosesForesPiraMoney.
			if (!(0f < Metritis) && !(2f < MetritisPosesForesPiraMoney) && GUI.Button(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 4f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), ButtonVideoAdMobMoneyTexture))
			{
				Find = GameObject.FindGameObjectsWithTag("AdMobBannerInterstitialPrefab");
				if (0 < Find.Length)
				{
					UnityEngine.Object.Destroy(Find[Find.Length - 1]);
				}
				LoadAdMob = UnityEngine.Object.Instantiate(Resources.Load("AdMobBannerInterstitialPrefab")) as GameObject;
				MetritisPosesForesPiraMoney += 1f;
				// The data file is created, read, raised and saved in that order; for example,
				// 2500 stored in slot 1 becomes 3500.
				FILES_DATA.CreateFile();
				FILES_DATA.ReadFile();
				PlayerCar_SUBARU.FilesDataDim[1] += 1000f;
				FILES_DATA.SaveFile();
				Metritis = 10f;
			}
		}
		else if (GUI.Button(new Rect(Screen.width * 0.2f * 1.5f, Screen.height * 0.125f * 1.5f, Screen.width * 0.2f * 2f, Screen.height * 0.125f * 2f), ButtonNoWifiTexture))
		{
		}
		// The back button plays this object's audio and loads scene index 0.
		if (GUI.Button(new Rect(Screen.width * 0.2f * 0f, Screen.height * 0.125f * 7f, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBackTexture))
		{
			audio.Play();
			audio.pitch = 1f;
			Application.LoadLevel(0);
		}
	}

	public virtual void Start()
	{
		// The fuel and data files are read here, before the first OnGUI draws fuel and credits
		// from them.
		FileFuel.CreateFile();
		FileFuel.ReadFile();
		FILES_DATA.ReadFile();
		apomakrinonte = 14f;
		audio.Stop();
		// Starts with no connection; the first TestWifi that gets bytes turns it on.
		HaveWifi = 0f;
		StartCoroutine(TestWifi());
		// -888 keeps the countdown hidden and the reward buttons enabled until the first reward.
		Metritis = -888f;
		Counter = 0f;
		MetritisPosesForesPiraMoney = 1f;
		PoseForesElenksaToWiFi = 0f;
	}

	public virtual void TestWifiOLD()
	{
	}

	/// <summary>
	/// Waits for the download to end, then checks the bytes received. Any bytes set HaveWifi to 1
	/// and clear the miss count at once. HaveWifi drops to 0 only when the miss count passes 25, on
	/// the 26th empty result with no success in between. Several of these coroutines run at once
	/// and share the miss count.
	/// </summary>
	public virtual IEnumerator TestWifi()
	{
		WWW www = new WWW("http://images.earthcam.com/ec_metros/ourcams/fridays.jpg");
		yield return www;
		if (0 < www.bytesDownloaded)
		{
			HaveWifi = 1f;
			PoseForesElenksaToWiFi = 0f;
		}
		if (0 == www.bytesDownloaded)
		{
			PoseForesElenksaToWiFi += 1f;
			if (!(PoseForesElenksaToWiFi <= 25f))
			{
				HaveWifi = 0f;
				PoseForesElenksaToWiFi = 0f;
			}
		}
		// Frees the request once its byte count has been read.
		www.Dispose();
	}

	public virtual void Update()
	{
		// A new TestWifi starts every frame, besides the extra one each time Counter passes 9.
		StartCoroutine(TestWifi());
		Debug.Log(HaveWifi);
		// Both branches do the same thing: Counter rises 3.8 per second and, past 9, starts one
		// more test and restarts from 0.
		if (HaveWifi == 0f)
		{
			Counter += Time.deltaTime * 3.8f;
			if (!(Counter <= 9f))
			{
				StartCoroutine(TestWifi());
				Counter = 0f;
			}
		}
		if (HaveWifi == 1f)
		{
			Counter += Time.deltaTime * 3.8f;
			if (!(Counter <= 9f))
			{
				StartCoroutine(TestWifi());
				Counter = 0f;
			}
		}
	}

	public virtual void Main()
	{
	}
}
