/*
 * Runs a car-selection garage screen with Unity's immediate-mode GUI. Start calls the file
 * routines, reads the selected car index from the shared FilesDataDim array and spawns that car's
 * prefab at this object's transform. Each OnGUI call draws the credit, horsepower and fuel
 * readouts and the buttons, and turns clicks into changes of small int state fields (RabaGoUp,
 * DoorGoUp, BuyNewCar and the four Upgrade flags) that decide what the next call draws. Update
 * keeps the engine sound looping and calls UPGRADE, which moves the lift and door objects from
 * those flags. Once the door is fully up, UPGRADE sets CarGo to 2, and the next OnGUI call saves
 * and loads the race scene. Purchases debit FilesDataDim[1], write prices or upgrade levels back
 * into the array and call FILES_DATA.SaveFile.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Static fields marked NonSerialized are shared by every instance and with other scripts, and are
/// not stored with the scene. Unity serializes the public instance fields, so they can be assigned
/// in the Inspector.
/// </summary>
[System.Serializable]
public class JSelectMenu : MonoBehaviour
{
    /// <summary>
    /// Static counter that Start lowers by one each time this menu scene starts.
    /// </summary>
    [System.NonSerialized]
    public static int AdMobBannerInterstitialMetritis;
    /// <summary>
    /// Button face textures, each passed to a GUI.Button call in OnGUI.
    /// </summary>
    public Texture ButtonStartTexture;
    public Texture ButtonUpgradeTexture;
    public Texture ButtonFullVersionTexture;
    public Texture ButtonBuyTexture;
    public Texture ButtonBuyNewTruckTexture;
    public Texture ButtonInfoTexture;
    public Texture ButtonSetupTexture;
    public Texture ButtonCancelTexture;
    public Texture ButtonDoneTexture;
    public Texture ButtonFuelTexture;
    public Texture ButtonNextTexture;
    public Texture ButtonPreviewTexture;
    public Texture LabelUpgradeTexture;
    public Texture LabelOffroadTexture;
    /// <summary>
    /// Object raised and lowered by UPGRADE: each frame its world y is set to RabasYpsosSave plus
    /// RabaY.
    /// </summary>
    public GameObject RabaGameObject;
    /// <summary>
    /// Object raised by UPGRADE when the Start button is pressed: its world y is DoorYpsosSave plus
    /// DoorY.
    /// </summary>
    public GameObject DoorMprostaGameObject;
    public GameObject DoorMprostaLGameObject;
    public GameObject DoorMprostaRGameObject;
    /// <summary>
    /// Current lift offset above the saved base height. UPGRADE keeps it between about 0 and 1.8,
    /// and OnGUI shows the upgrade panel only while it is above 1.7.
    /// </summary>
    public float RabaY = 0;
    /// <summary>
    /// Lift base height, captured in Start before UPGRADE first moves the object, so the offset is
    /// always applied to the same base.
    /// </summary>
    public float RabasYpsosSave;
    /// <summary>
    /// Lift state: 0 idle, 1 rising (set by the Upgrade button), 333 while lowering (set by Done).
    /// Any value other than 0 hides the main bottom-row and top-bar buttons. UPGRADE sets it back
    /// to 0 when the lift reaches the bottom.
    /// </summary>
    public int RabaGoUp = 0;
    /// <summary>
    /// Set to 1 by Done to lower the lift. UPGRADE clears it, together with RabaGoUp, once RabaY is
    /// back to 0 or below.
    /// </summary>
    public int RabaGoDown = 0;
    /// <summary>
    /// Door offset above DoorYpsosSave. It grows only while DoorGoUp is 1, and passing 5.6 starts
    /// the scene change.
    /// </summary>
    public float DoorY = 0;
    public float DoorYpsosSave;
    /// <summary>
    /// Set to 1 by the Start button. Nothing here sets it back, so the screen stays locked until
    /// the scene loads and Start clears it.
    /// </summary>
    public int DoorGoUp = 0;
    /// <summary>
    /// Small sawtooth added to the engine pitch in Update: it climbs at 0.2 per second and drops to
    /// 0 once it passes 0.02.
    /// </summary>
    public float relanti;
    /// <summary>
    /// Price per upgrade level. A slot at level n costs n times this value, so with 750 a slot at
    /// level 3 costs 2250 for the next level.
    /// </summary>
    public int PosoNaKostizounTaUpgrade = 750;
    [System.NonSerialized]
    public static float EngineRPM;
    [System.NonSerialized]
    public static float AllmotorTorque;
    [System.NonSerialized]
    public static int CarGo;
    [System.NonSerialized]
    public static float OffOnSkoniRodes;
    public Texture MenuEngineTexture;
    public Texture MenuSuspensionTexture;
    public Texture MenuWheelTexture;
    public Texture MenuBrakeTexture;
    /// <summary>
    /// Scratch texture slot. Each level-to-texture chain assigns it and the next GUI.Label draws
    /// it. A level of 0 or outside 1 to 10 assigns nothing, so the previous texture is drawn again.
    /// </summary>
    public Texture UpgradePrintTexture;
    public Texture ButtonMoneyMoreTexture;
    public Texture ButtonFuelMoreTexture;
    /// <summary>
    /// Fuel gauge images. OnGUI picks one from PosoFuel: single textures for 0 and each whole
    /// number 1 to 10, then one per band of ten up to 100.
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
    /// <summary>
    /// Level images for upgrade levels 1 to 10, chosen by rounded level values.
    /// </summary>
    public Texture Upgrade1_10Texture;
    public Texture Upgrade2_10Texture;
    public Texture Upgrade3_10Texture;
    public Texture Upgrade4_10Texture;
    public Texture Upgrade5_10Texture;
    public Texture Upgrade6_10Texture;
    public Texture Upgrade7_10Texture;
    public Texture Upgrade8_10Texture;
    public Texture Upgrade9_10Texture;
    public Texture Upgrade10_10Texture;
    /// <summary>
    /// Number of selectable cars. Update sets it to 5 every frame. Next and Previous wrap around
    /// it, and it is shown as the second number in the "index / count" button.
    /// </summary>
    public float PosaCarExo;
    /// <summary>
    /// Float copy of FilesDataDim[2], refreshed each OnGUI call. The four upgrade levels of car c
    /// sit at indices c*4+14 to c*4+17, so car 2 uses 22 to 25.
    /// </summary>
    public float PioCarExo;
    /// <summary>
    /// Engine level of the selected car, used for the horsepower readout.
    /// </summary>
    public float PosoUpdateExo = 0;
    /// <summary>
    /// Raw stored levels of the four upgrade slots (engine, suspension, wheels, brake) of the
    /// selected car, reloaded every OnGUI call.
    /// </summary>
    public float PosoUpdateExo1 = 0;
    public float PosoUpdateExo2 = 0;
    public float PosoUpdateExo3 = 0;
    public float PosoUpdateExo4 = 0;
    /// <summary>
    /// Rounded mean of the four slot levels. The ABS1 to ABS4 fields hold each slot's level
    /// rounded, and a purchase raises the matching one by one before storing it back.
    /// </summary>
    public float PosoUpdateExoABS = 0;
    public float PosoUpdateExoABS1 = 0;
    public float PosoUpdateExoABS2 = 0;
    public float PosoUpdateExoABS3 = 0;
    public float PosoUpdateExoABS4 = 0;
    /// <summary>
    /// Dialog flags, one per upgrade slot: 0 none, 1 purchase confirmation open, 333
    /// not-enough-cash warning open. While any flag is 1 or 333, the four price buttons, the level
    /// images and Done are hidden.
    /// </summary>
    public int UpgradeEngine;
    public int UpgradeSuspension;
    public int UpgradeWheels;
    public int UpgradeBrake;
    /// <summary>
    /// Holds FilesDataDim[2] as a float, and FilesDataDim[value + 5] is read as the selected car's
    /// price. The blocks near the top of OnGUI read it before it is refreshed, so they see the
    /// previous call's value, which is 0 (index 5) on the very first call.
    /// </summary>
    public float PrintPosoKostizeiC;
    /// <summary>
    /// 1 while the buy-car dialog is open. It hides the main buttons, and Buy or Cancel sets it
    /// back to 0.
    /// </summary>
    public int BuyNewCar;
    /// <summary>
    /// Skins for the labels, for the top-bar buttons and for the four screen-width bands. OnGUI
    /// picks GuiSkin1 to GuiSkin4, or the Diafano variants, by width: below 500, below 1200, below
    /// 1800, otherwise.
    /// </summary>
    public GUISkin GuiSkinLabel;
    public GUISkin GuiSkinDiafanoMenuButton;
    public GUISkin GuiSkin1;
    public GUISkin GuiSkin2;
    public GUISkin GuiSkin3;
    public GUISkin GuiSkin4;
    public GUISkin GuiSkin1Diafano;
    public GUISkin GuiSkin2Diafano;
    public GUISkin GuiSkin3Diafano;
    public GUISkin GuiSkin4Diafano;
    public GUISkin GuiSkinTestEmpy;
    [System.NonSerialized]
    public static int LiteOrFull = 888;
    [System.NonSerialized]
    public static int IosOrAndroid = 888;
    [System.NonSerialized]
    public static int PosesPistesExo;
    [System.NonSerialized]
    public static int PioJeepExo;
    [System.NonSerialized]
    public static int PioJeepExoSave;
    [System.NonSerialized]
    public static float PosoFuel;
    [System.NonSerialized]
    public static float PistaSelect;
    [System.NonSerialized]
    public static int MENU;
    [System.NonSerialized]
    public static int WhatCountrySelect;
    [System.NonSerialized]
    public static float CameraDistance;
    [System.NonSerialized]
    public static float CameraHeight;
    [System.NonSerialized]
    public static int WhatCameraSelect = 1;
    public Font myFont1;
    [System.NonSerialized]
    public static int AllLevelUnLockAndMoneyButton;
    /// <summary>
    /// Car instance currently shown. It is destroyed and replaced with a prefab loaded from
    /// Resources whenever the selection changes.
    /// </summary>
    public GameObject CarForLoad;
    public AudioClip RodesHitSound;
    public AudioClip RabaSound;
    public AudioClip MoneySound;
    public AudioClip CarEngineSound;
    /// <summary>
    /// Audio sources that Awake creates on this GameObject, one per clip.
    /// </summary>
    AudioSource RodesHitAudio;
    AudioSource RabaAudio;
    AudioSource MoneyAudio;
    AudioSource CarEngineAudio;
    /// <summary>
    /// StartMenuCar component on the same GameObject, looked up once in Awake.
    /// </summary>
    StartMenuCar car;
    /// <summary>
    /// Base volume. Awake halves it, so the default 1 becomes 0.5 before each source scales it.
    /// </summary>
    public float CarVolume = 1.0f;
    [System.NonSerialized]
    public static int PoioCarsHit;
    /// <summary>
    /// One-shot flag: the configuration messages in Update are logged only while it is 0.
    /// </summary>
    public int PrintMinimata;

    /// <summary>
    /// Adds four AudioSources and sets their clips and volumes as fractions of the halved
    /// CarVolume. With the default 1 (0.5 after halving), hit and lift play at 0.3, money at 0.4
    /// and the engine at 0.25. Only the engine source loops.
    /// </summary>
    public virtual void Awake()
    {
        car = (StartMenuCar)transform.GetComponent(typeof(StartMenuCar));
        // The constructor sets CarVolume to 1, but Unity then loads the serialized value, so this
        // halves whatever the Inspector holds.
        CarVolume *= 0.5f;
        RodesHitAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        RodesHitAudio.loop = false;
        RodesHitAudio.playOnAwake = false;
        RodesHitAudio.clip = RodesHitSound;
        RodesHitAudio.volume = CarVolume * 0.6f;
        RabaAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        RabaAudio.loop = false;
        RabaAudio.playOnAwake = false;
        RabaAudio.clip = RabaSound;
        RabaAudio.volume = CarVolume * 0.6f;
        MoneyAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        MoneyAudio.loop = false;
        MoneyAudio.playOnAwake = false;
        MoneyAudio.clip = MoneySound;
        MoneyAudio.volume = CarVolume * 0.8f;
        // Looping engine sound. Update restarts it whenever it is not playing and sets its pitch
        // every frame.
        CarEngineAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        CarEngineAudio.loop = true;
        CarEngineAudio.playOnAwake = true;
        CarEngineAudio.clip = CarEngineSound;
        CarEngineAudio.volume = CarVolume * 0.5f;
    }

    /// <summary>
    /// Unity calls OnGUI several times per frame (layout, repaint, input), so the whole screen is
    /// rebuilt from the state fields on every call. A click only changes a field, and its effect is
    /// drawn from the next call. The skin is chosen again before each group because some groups
    /// switch to the label or Diafano skins. Bottom-row buttons use fifths of the width at seven
    /// eighths of the height (slots 0 to 4), and top-bar items use tenths.
    /// </summary>
    public virtual void OnGUI()
    {
        // With a higher depth, this GUI is drawn behind GUI from scripts with a lower depth.
        GUI.depth = 2;
        GUI.skin = GuiSkinLabel;
        // Empty labels that draw the label style's background as a top band (10% of height) and a
        // bottom band (the last eighth).
        GUI.Label(new Rect(Screen.width * 1 * 0, Screen.height * 0.1f * 0, Screen.width * 1, Screen.height * 0.1f), "");
        GUI.Label(new Rect(Screen.width * 1 * 0, Screen.height * 0.125f * 7, Screen.width * 1, Screen.height * 0.125f), "");
        // Width bands: below 500 uses GuiSkin1, below 1200 GuiSkin2, below 1800 GuiSkin3,
        // otherwise GuiSkin4. A 1024-wide screen gets GuiSkin2.
        if (Screen.width < 500)
        {
            GUI.skin = GuiSkin1;
        }
        else
        {
            if (Screen.width < 1200)
            {
                GUI.skin = GuiSkin2;
            }
            else
            {
                if (Screen.width < 1800)
                {
                    GUI.skin = GuiSkin3;
                }
                else
                {
                    GUI.skin = GuiSkin4;
                }
            }
        }
        // The label is drawn twice, one pixel apart horizontally, in white both times.
        if (AllLevelUnLockAndMoneyButton == 1)
        {
            GUI.skin = GuiSkinDiafanoMenuButton;
            GUI.Label(new Rect(Screen.width * 0.1f * 0 + 1, Screen.height * 0.1f * 1 + 1, Screen.width * 0.1f, Screen.height * 0.1f), "TEST MODE");
            GUI.color = Color.white;
            GUI.Label(new Rect(Screen.width * 0.1f * 0, Screen.height * 0.1f * 1 + 1, Screen.width * 0.1f, Screen.height * 0.1f), "TEST MODE");
            GUI.color = Color.white;
        }
        if (LiteOrFull == 0)
        {
            GUI.color = Color.black;
            GUI.color = Color.yellow;
            GUI.color = Color.white;
        }
        if (LiteOrFull == 0)
        {
            GUI.color = Color.white;
            // Update sets IosOrAndroid to 2 every frame, so with the shown code this test is false
            // after the first Update.
            if (RabaGoUp == 0 && BuyNewCar == 0 && DoorGoUp == 0 && IosOrAndroid == 1)
            {
                if (Screen.width < 500)
                {
                    GUI.skin = GuiSkin1;
                }
                else
                {
                    if (Screen.width < 1200)
                    {
                        GUI.skin = GuiSkin2;
                    }
                    else
                    {
                        if (Screen.width < 1800)
                        {
                            GUI.skin = GuiSkin3;
                        }
                        else
                        {
                            GUI.skin = GuiSkin4;
                        }
                    }
                }
            }
        }
        // A stored price of 0 for the selected car means it can be driven, so the Start button is
        // offered. Any other price offers Buy New Truck in its place.
        if (RabaGoUp == 0)
        {
            if (PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC + 5)] == 0)
            {
                if (DoorGoUp == 0)
                {
                    if (Screen.width < 500)
                    {
                        GUI.skin = GuiSkin1;
                    }
                    else
                    {
                        if (Screen.width < 1200)
                        {
                            GUI.skin = GuiSkin2;
                        }
                        else
                        {
                            if (Screen.width < 1800)
                            {
                                GUI.skin = GuiSkin3;
                            }
                            else
                            {
                                GUI.skin = GuiSkin4;
                            }
                        }
                    }
                    GUI.color = Color.white;
                    // Start sits in slot 4. It sets CarGo to 1 and DoorGoUp to 1, and UPGRADE then
                    // raises the door. Because DoorGoUp is now nonzero, this and the other main
                    // buttons disappear from the next call on.
                    if (GUI.Button(new Rect(Screen.width * 0.2f * 4, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonStartTexture))
                    {
                        CarGo = 1;
                        DoorGoUp = 1;
                    }
                }
                // Only checked when the selected car's price is 0. CarGo is set to 0 first, so the
                // save and scene load run once even though OnGUI runs several times per frame.
                if (CarGo == 2)
                {
                    CarGo = 0;
                    audio.Play();
                    audio.pitch = 1;
                    // Save routines run before LoadLevel so the current data is written before
                    // this scene is unloaded.
                    FILES.CreateFile();
                    FILES.ReadFile();
                    FILES_DATA.SaveFile();
                    Application.LoadLevel(8);
                }
            }
            else
            {
                if (Screen.width < 500)
                {
                    GUI.skin = GuiSkin1;
                }
                else
                {
                    if (Screen.width < 1200)
                    {
                        GUI.skin = GuiSkin2;
                    }
                    else
                    {
                        if (Screen.width < 1800)
                        {
                            GUI.skin = GuiSkin3;
                        }
                        else
                        {
                            GUI.skin = GuiSkin4;
                        }
                    }
                }
                GUI.color = Color.white;
                // The Buy New Truck button in slot 0 opens the purchase dialog. It shares slot 0
                // with the Upgrade button, and the price test above keeps only one of them
                // visible.
                if (BuyNewCar == 0)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.2f * 0, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBuyNewTruckTexture))
                    {
                        BuyNewCar = 1;
                    }
                }
                GUI.color = Color.white;
            }
        }
        if (BuyNewCar == 1)
        {
            // Price of the selected car and current credit balance, both read from the shared
            // array.
            float Kostizei = PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC + 5)];
            float Original = PlayerCar_SUBARU.FilesDataDim[1];
            // The purchase is allowed when the balance minus the price is zero or more. With 5000
            // credits and a price of 3000, Buy leaves 2000. With 2000 credits and a price of 3000,
            // the warning is shown and there is no Buy button.
            if (!(Original - Kostizei < 0))
            {
                GUI.Box(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 3), " \n \n\n ");
                GUI.color = Color.black;
                // Text shadow: a black copy one pixel right and down is drawn first, then the
                // coloured copy on top. The same pattern is used for the other headings.
                GUI.Label(new Rect(Screen.width * 0.2f * 1 + 1, Screen.height * 0.125f * 4 + 1, Screen.width * 0.2f * 3, Screen.height * 0.125f * 2), "BUY NEW CAR:");
                GUI.color = Color.yellow;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 2), "BUY NEW CAR:");
                GUI.color = Color.white;
                if (GUI.Button(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBuyTexture))
                {
                    MoneyAudio.Play();
                    // Debits the balance and sets the car's price to 0. From the next call on, the
                    // car counts as drivable and shows the Start and Upgrade buttons.
                    PlayerCar_SUBARU.FilesDataDim[1] = Original - Kostizei;
                    PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC + 5)] = 0;
                    FILES_DATA.SaveFile();
                    BuyNewCar = 0;
                }
            }
            else
            {
                GUI.color = Color.white;
                GUI.Box(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 3), "\n\n\n ");
                GUI.color = Color.black;
                GUI.Label(new Rect(Screen.width * 0.2f * 1 + 1, Screen.height * 0.125f * 4 + 1, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "WARNING:");
                GUI.color = Color.red;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "WARNING:");
                GUI.color = Color.black;
                GUI.Label(new Rect(Screen.width * 0.2f * 1 + 1, Screen.height * 0.125f * 5 + 1, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "Not enough CASH !");
                GUI.color = Color.yellow;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 5, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "Not enough CASH !");
                GUI.color = Color.white;
            }
            // Cancel in slot 3 is shown in both the affordable and warning cases and only closes
            // the dialog.
            if (GUI.Button(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonCancelTexture))
            {
                BuyNewCar = 0;
            }
        }
        // RepeatButton returns true on every GUI call while held, so holding it adds 500 again and
        // again and saves each time.
        if (AllLevelUnLockAndMoneyButton == 1 && GUI.RepeatButton(new Rect(Screen.width / 90, Screen.height / 3.08f, Screen.width / 7.1f, Screen.height / 13.8f), "Cr 500"))
        {
            MoneyAudio.Play();
            PlayerCar_SUBARU.FilesDataDim[1] += 500;
            FILES_DATA.SaveFile();
        }
        // The Diafano skins are used for the top readouts and top-bar buttons.
        GUI.skin = GuiSkinDiafanoMenuButton;
        if (Screen.width < 500)
        {
            GUI.skin = GuiSkin1Diafano;
        }
        else
        {
            if (Screen.width < 1200)
            {
                GUI.skin = GuiSkin2Diafano;
            }
            else
            {
                if (Screen.width < 1800)
                {
                    GUI.skin = GuiSkin3Diafano;
                }
                else
                {
                    GUI.skin = GuiSkin4Diafano;
                }
            }
        }
        GUI.color = Color.black;
        // The credit balance is drawn from FilesDataDim[1] with the one-pixel black shadow.
        GUI.Label(new Rect(Screen.width * 0.1f * 6.5f + 1, Screen.height * 0.1f * 0 + 1, Screen.width * 0.1f * 2, Screen.height * 0.1f), ("Cr: " + PlayerCar_SUBARU.FilesDataDim[1]));
        GUI.color = Color.white;
        GUI.Label(new Rect(Screen.width * 0.1f * 6.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f * 2, Screen.height * 0.1f), ("Cr: " + PlayerCar_SUBARU.FilesDataDim[1]));
        // The selected car and its engine level are reloaded every call, so a change made by a
        // purchase or by Next or Previous shows immediately.
        PioCarExo = PlayerCar_SUBARU.FilesDataDim[2];
        PosoUpdateExo = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 14)];
        GUI.color = Color.white;
        GUI.color = Color.black;
        // Horsepower readout is 275 plus 25 per engine level: level 0 shows 275HP and level 10
        // shows 525HP.
        GUI.Label(new Rect(Screen.width * 0.1f * 2 + 1, Screen.height * 0.1f * 0 + 1, Screen.width * 0.1f * 1.5f, Screen.height * 0.1f), (275 + PosoUpdateExo * 25) + "HP");
        GUI.color = Color.white;
        GUI.Label(new Rect(Screen.width * 0.1f * 2, Screen.height * 0.1f * 0, Screen.width * 0.1f * 1.5f, Screen.height * 0.1f), (275 + PosoUpdateExo * 25) + "HP");
        GUI.color = Color.white;
        PosoUpdateExo1 = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 14)];
        PosoUpdateExo2 = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 15)];
        PosoUpdateExo3 = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 16)];
        PosoUpdateExo4 = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 17)];
        // Mean of the four slot levels, rounded by Mathf.Round, which rounds halves to even.
        // Levels 3, 4, 4, 5 give 4. Levels 2, 2, 3, 3 give 2.5, which rounds to 2.
        PosoUpdateExoABS = Mathf.Round((PosoUpdateExo1 + PosoUpdateExo2 + PosoUpdateExo3 + PosoUpdateExo4) / 4);
        // Maps the rounded mean 1 to 10 onto the matching level texture. A mean of 0 leaves the
        // previous texture in place.
        if (PosoUpdateExoABS == 1)
        {
            UpgradePrintTexture = Upgrade1_10Texture;
        }
        if (PosoUpdateExoABS == 2)
        {
            UpgradePrintTexture = Upgrade2_10Texture;
        }
        if (PosoUpdateExoABS == 3)
        {
            UpgradePrintTexture = Upgrade3_10Texture;
        }
        if (PosoUpdateExoABS == 4)
        {
            UpgradePrintTexture = Upgrade4_10Texture;
        }
        if (PosoUpdateExoABS == 5)
        {
            UpgradePrintTexture = Upgrade5_10Texture;
        }
        if (PosoUpdateExoABS == 6)
        {
            UpgradePrintTexture = Upgrade6_10Texture;
        }
        if (PosoUpdateExoABS == 7)
        {
            UpgradePrintTexture = Upgrade7_10Texture;
        }
        if (PosoUpdateExoABS == 8)
        {
            UpgradePrintTexture = Upgrade8_10Texture;
        }
        if (PosoUpdateExoABS == 9)
        {
            UpgradePrintTexture = Upgrade9_10Texture;
        }
        if (PosoUpdateExoABS == 10)
        {
            UpgradePrintTexture = Upgrade10_10Texture;
        }
        // PrintPosoKostizeiC is refreshed here, so the price label and Upgrade test below use the
        // current car. The blocks earlier in OnGUI see this value on the next call.
        PrintPosoKostizeiC = PlayerCar_SUBARU.FilesDataDim[2];
        GUI.color = Color.green;
        // The price label is drawn only for cars whose stored price is not 0.
        if (PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC + 5)] != 0)
        {
            GUI.color = Color.black;
            GUI.Label(new Rect(Screen.width / 2.25f + 1, Screen.height / 3.45f + 1, Screen.width / 4f, Screen.height / 13.8f), ("Cr " + PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC + 5)]));
            GUI.color = Color.green;
            GUI.Label(new Rect(Screen.width / 2.25f, Screen.height / 3.45f, Screen.width / 4f, Screen.height / 13.8f), ("Cr " + PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC + 5)]));
        }
        GUI.color = Color.white;
        if (Screen.width < 500)
        {
            GUI.skin = GuiSkin1;
        }
        else
        {
            if (Screen.width < 1200)
            {
                GUI.skin = GuiSkin2;
            }
            else
            {
                if (Screen.width < 1800)
                {
                    GUI.skin = GuiSkin3;
                }
                else
                {
                    GUI.skin = GuiSkin4;
                }
            }
        }
        // Upgrade is offered only for a drivable car while nothing else is open. It plays the lift
        // sound and sets RabaGoUp to 1, and UPGRADE then raises the lift.
        if (RabaGoUp == 0 && PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC + 5)] == 0 && DoorGoUp == 0)
        {
            if (GUI.Button(new Rect(Screen.width * 0.2f * 0, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonUpgradeTexture))
            {
                RabaAudio.Play();
                RabaGoUp = 1;
            }
        }
        if (RabaGoUp == 0 && DoorGoUp == 0)
        {
            // Shows the selected index against the car count, for example "3 / 5". The click
            // handler is empty.
            if (GUI.Button(new Rect(Screen.width * 0.2f * 2, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), PlayerCar_SUBARU.FilesDataDim[2] + " / " + PosaCarExo))
            {
            }
        }
        // The panel appears once the lift offset passes 1.7. UPGRADE stops raising it near 1.8,
        // and while the lift is lowered the panel stays until the offset drops to 1.7.
        if (!(RabaY <= 1.7f))
        {
            // The eight-part test means no dialog is open: no flag is 1 (confirm) or 333
            // (warning). The same test guards every panel element and price button below.
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                GUI.Box(new Rect(Screen.width * 0.2f * 0, Screen.height * 0.125f * 4, Screen.width * 1, Screen.height * 0.125f * 3), " UPGRADE \n \n\n ");
                GUI.Label(new Rect(Screen.width * 0.2f * 0, Screen.height * 0.125f * 4.5f, Screen.width * 0.2f, Screen.height * 0.125f), MenuEngineTexture);
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4.5f, Screen.width * 0.2f, Screen.height * 0.125f), MenuSuspensionTexture);
                GUI.Label(new Rect(Screen.width * 0.2f * 2, Screen.height * 0.125f * 4.5f, Screen.width * 0.2f, Screen.height * 0.125f), MenuWheelTexture);
                GUI.Label(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 4.5f, Screen.width * 0.2f, Screen.height * 0.125f), MenuBrakeTexture);
            }
            // Balance taken once here and used for every affordability check and debit in this
            // call.
            float Plousenou = PlayerCar_SUBARU.FilesDataDim[1];
            // The engine slot level is rounded, mapped to its texture and drawn under column 0.
            // The other three slots repeat this for columns 1 to 3.
            PosoUpdateExoABS1 = Mathf.Round(PosoUpdateExo1);
            if (PosoUpdateExoABS1 == 1)
            {
                UpgradePrintTexture = Upgrade1_10Texture;
            }
            if (PosoUpdateExoABS1 == 2)
            {
                UpgradePrintTexture = Upgrade2_10Texture;
            }
            if (PosoUpdateExoABS1 == 3)
            {
                UpgradePrintTexture = Upgrade3_10Texture;
            }
            if (PosoUpdateExoABS1 == 4)
            {
                UpgradePrintTexture = Upgrade4_10Texture;
            }
            if (PosoUpdateExoABS1 == 5)
            {
                UpgradePrintTexture = Upgrade5_10Texture;
            }
            if (PosoUpdateExoABS1 == 6)
            {
                UpgradePrintTexture = Upgrade6_10Texture;
            }
            if (PosoUpdateExoABS1 == 7)
            {
                UpgradePrintTexture = Upgrade7_10Texture;
            }
            if (PosoUpdateExoABS1 == 8)
            {
                UpgradePrintTexture = Upgrade8_10Texture;
            }
            if (PosoUpdateExoABS1 == 9)
            {
                UpgradePrintTexture = Upgrade9_10Texture;
            }
            if (PosoUpdateExoABS1 == 10)
            {
                UpgradePrintTexture = Upgrade10_10Texture;
            }
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                // The level image sits in the panel's row at six eighths of the height, under the
                // slot's icon.
                GUI.Label(new Rect(Screen.width * 0.2f * 0, Screen.height * 0.125f * 6, Screen.width * 0.2f, Screen.height * 0.06f), UpgradePrintTexture);
            }
            // Suspension slot level, drawn under column 1.
            PosoUpdateExoABS2 = Mathf.Round(PosoUpdateExo2);
            if (PosoUpdateExoABS2 == 1)
            {
                UpgradePrintTexture = Upgrade1_10Texture;
            }
            if (PosoUpdateExoABS2 == 2)
            {
                UpgradePrintTexture = Upgrade2_10Texture;
            }
            if (PosoUpdateExoABS2 == 3)
            {
                UpgradePrintTexture = Upgrade3_10Texture;
            }
            if (PosoUpdateExoABS2 == 4)
            {
                UpgradePrintTexture = Upgrade4_10Texture;
            }
            if (PosoUpdateExoABS2 == 5)
            {
                UpgradePrintTexture = Upgrade5_10Texture;
            }
            if (PosoUpdateExoABS2 == 6)
            {
                UpgradePrintTexture = Upgrade6_10Texture;
            }
            if (PosoUpdateExoABS2 == 7)
            {
                UpgradePrintTexture = Upgrade7_10Texture;
            }
            if (PosoUpdateExoABS2 == 8)
            {
                UpgradePrintTexture = Upgrade8_10Texture;
            }
            if (PosoUpdateExoABS2 == 9)
            {
                UpgradePrintTexture = Upgrade9_10Texture;
            }
            if (PosoUpdateExoABS2 == 10)
            {
                UpgradePrintTexture = Upgrade10_10Texture;
            }
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 6, Screen.width * 0.2f, Screen.height * 0.06f), UpgradePrintTexture);
            }
            // Wheels slot level, drawn under column 2.
            PosoUpdateExoABS3 = Mathf.Round(PosoUpdateExo3);
            if (PosoUpdateExoABS3 == 1)
            {
                UpgradePrintTexture = Upgrade1_10Texture;
            }
            if (PosoUpdateExoABS3 == 2)
            {
                UpgradePrintTexture = Upgrade2_10Texture;
            }
            if (PosoUpdateExoABS3 == 3)
            {
                UpgradePrintTexture = Upgrade3_10Texture;
            }
            if (PosoUpdateExoABS3 == 4)
            {
                UpgradePrintTexture = Upgrade4_10Texture;
            }
            if (PosoUpdateExoABS3 == 5)
            {
                UpgradePrintTexture = Upgrade5_10Texture;
            }
            if (PosoUpdateExoABS3 == 6)
            {
                UpgradePrintTexture = Upgrade6_10Texture;
            }
            if (PosoUpdateExoABS3 == 7)
            {
                UpgradePrintTexture = Upgrade7_10Texture;
            }
            if (PosoUpdateExoABS3 == 8)
            {
                UpgradePrintTexture = Upgrade8_10Texture;
            }
            if (PosoUpdateExoABS3 == 9)
            {
                UpgradePrintTexture = Upgrade9_10Texture;
            }
            if (PosoUpdateExoABS3 == 10)
            {
                UpgradePrintTexture = Upgrade10_10Texture;
            }
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                GUI.Label(new Rect(Screen.width * 0.2f * 2, Screen.height * 0.125f * 6, Screen.width * 0.2f, Screen.height * 0.06f), UpgradePrintTexture);
            }
            // Brake slot level, drawn under column 3.
            PosoUpdateExoABS4 = Mathf.Round(PosoUpdateExo4);
            if (PosoUpdateExoABS4 == 1)
            {
                UpgradePrintTexture = Upgrade1_10Texture;
            }
            if (PosoUpdateExoABS4 == 2)
            {
                UpgradePrintTexture = Upgrade2_10Texture;
            }
            if (PosoUpdateExoABS4 == 3)
            {
                UpgradePrintTexture = Upgrade3_10Texture;
            }
            if (PosoUpdateExoABS4 == 4)
            {
                UpgradePrintTexture = Upgrade4_10Texture;
            }
            if (PosoUpdateExoABS4 == 5)
            {
                UpgradePrintTexture = Upgrade5_10Texture;
            }
            if (PosoUpdateExoABS4 == 6)
            {
                UpgradePrintTexture = Upgrade6_10Texture;
            }
            if (PosoUpdateExoABS4 == 7)
            {
                UpgradePrintTexture = Upgrade7_10Texture;
            }
            if (PosoUpdateExoABS4 == 8)
            {
                UpgradePrintTexture = Upgrade8_10Texture;
            }
            if (PosoUpdateExoABS4 == 9)
            {
                UpgradePrintTexture = Upgrade9_10Texture;
            }
            if (PosoUpdateExoABS4 == 10)
            {
                UpgradePrintTexture = Upgrade10_10Texture;
            }
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                GUI.Label(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 6, Screen.width * 0.2f, Screen.height * 0.06f), UpgradePrintTexture);
            }
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                // The price button is hidden once the slot reaches level 10. The price is level
                // times PosoNaKostizounTaUpgrade, so level 0 shows Cr 0 and level 4 shows Cr 3000.
                if (!(PosoUpdateExoABS1 >= 10))
                {
                    if (Screen.width < 500)
                    {
                        GUI.skin = GuiSkin1;
                    }
                    else
                    {
                        if (Screen.width < 1200)
                        {
                            GUI.skin = GuiSkin2;
                        }
                        else
                        {
                            if (Screen.width < 1800)
                            {
                                GUI.skin = GuiSkin3;
                            }
                            else
                            {
                                GUI.skin = GuiSkin4;
                            }
                        }
                    }
                    GUI.contentColor = Color.white;
                    // A click opens the confirmation (flag 1) when the snapshot balance covers the
                    // price, otherwise the cash warning (flag 333).
                    if (GUI.Button(new Rect(Screen.width * 0.2f * 0, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), "Cr " + PosoUpdateExoABS1 * PosoNaKostizounTaUpgrade))
                    {
                        if (!(PosoUpdateExoABS1 >= 10))
                        {
                            if (Plousenou >= PosoUpdateExoABS1 * PosoNaKostizounTaUpgrade)
                            {
                                UpgradeEngine = 1;
                            }
                            else
                            {
                                UpgradeEngine = 333;
                            }
                        }
                    }
                }
            }
            // Skin re-chosen because the price button block above may have been skipped.
            if (Screen.width < 500)
            {
                GUI.skin = GuiSkin1;
            }
            else
            {
                if (Screen.width < 1200)
                {
                    GUI.skin = GuiSkin2;
                }
                else
                {
                    if (Screen.width < 1800)
                    {
                        GUI.skin = GuiSkin3;
                    }
                    else
                    {
                        GUI.skin = GuiSkin4;
                    }
                }
            }
            // Engine confirmation dialog. Buy debits the price, raises the level by one, stores it
            // at the car's first upgrade index, closes the dialog and saves. With 4000 credits at
            // level 2, the price is 1500, leaving 2500 and storing level 3.
            if (UpgradeEngine == 1)
            {
                GUI.Box(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 3), "    \n \n\n ");
                GUI.color = Color.black;
                GUI.Label(new Rect(Screen.width * 0.2f * 1 + 1, Screen.height * 0.125f * 4 + 1, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "UPGRADE ENGINE:");
                GUI.color = Color.yellow;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "UPGRADE ENGINE:");
                GUI.color = Color.white;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 5, Screen.width * 0.2f * 3, Screen.height * 0.125f * 2), MenuEngineTexture);
                if (GUI.Button(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBuyTexture))
                {
                    MoneyAudio.Play();
                    // Uses the balance snapshot from earlier in this call, not a fresh read of the
                    // array.
                    PlayerCar_SUBARU.FilesDataDim[1] = Plousenou - PosoUpdateExoABS1 * PosoNaKostizounTaUpgrade;
                    PosoUpdateExoABS1 += 1;
                    PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 14)] = PosoUpdateExoABS1;
                    UpgradeEngine = 0;
                    FILES_DATA.SaveFile();
                }
                // Cancel clears all four flags, not just this one.
                if (GUI.Button(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonCancelTexture))
                {
                    UpgradeEngine = 0;
                    UpgradeSuspension = 0;
                    UpgradeWheels = 0;
                    UpgradeBrake = 0;
                }
            }
            // Suspension price button in column 1, with the same level-10 cap and affordability
            // rule as the engine.
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                if (!(PosoUpdateExoABS2 >= 10))
                {
                    if (Screen.width < 500)
                    {
                        GUI.skin = GuiSkin1;
                    }
                    else
                    {
                        if (Screen.width < 1200)
                        {
                            GUI.skin = GuiSkin2;
                        }
                        else
                        {
                            if (Screen.width < 1800)
                            {
                                GUI.skin = GuiSkin3;
                            }
                            else
                            {
                                GUI.skin = GuiSkin4;
                            }
                        }
                    }
                    GUI.contentColor = Color.white;
                    if (GUI.Button(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), "Cr " + PosoUpdateExoABS2 * PosoNaKostizounTaUpgrade))
                    {
                        if (!(PosoUpdateExoABS2 >= 10))
                        {
                            if (Plousenou >= PosoUpdateExoABS2 * PosoNaKostizounTaUpgrade)
                            {
                                UpgradeSuspension = 1;
                            }
                            else
                            {
                                UpgradeSuspension = 333;
                            }
                        }
                    }
                }
            }
            if (Screen.width < 500)
            {
                GUI.skin = GuiSkin1;
            }
            else
            {
                if (Screen.width < 1200)
                {
                    GUI.skin = GuiSkin2;
                }
                else
                {
                    if (Screen.width < 1800)
                    {
                        GUI.skin = GuiSkin3;
                    }
                    else
                    {
                        GUI.skin = GuiSkin4;
                    }
                }
            }
            // Suspension confirmation: Buy stores the raised level at the car's second upgrade
            // index (car*4+15).
            if (UpgradeSuspension == 1)
            {
                GUI.Box(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 3), " \n \n\n ");
                GUI.color = Color.black;
                GUI.Label(new Rect(Screen.width * 0.2f * 1 + 1, Screen.height * 0.125f * 4 + 1, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "UPGRADE SUSPENSION:");
                GUI.color = Color.yellow;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "UPGRADE SUSPENSION:");
                GUI.color = Color.white;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 5, Screen.width * 0.2f * 3, Screen.height * 0.125f * 2), MenuSuspensionTexture);
                if (GUI.Button(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBuyTexture))
                {
                    MoneyAudio.Play();
                    PlayerCar_SUBARU.FilesDataDim[1] = Plousenou - PosoUpdateExoABS2 * PosoNaKostizounTaUpgrade;
                    PosoUpdateExoABS2 += 1;
                    PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 15)] = PosoUpdateExoABS2;
                    UpgradeSuspension = 0;
                    FILES_DATA.SaveFile();
                }
                if (GUI.Button(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonCancelTexture))
                {
                    UpgradeEngine = 0;
                    UpgradeSuspension = 0;
                    UpgradeWheels = 0;
                    UpgradeBrake = 0;
                }
            }
            // Wheels price button in column 2, same rules.
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                if (!(PosoUpdateExoABS3 >= 10))
                {
                    if (Screen.width < 500)
                    {
                        GUI.skin = GuiSkin1;
                    }
                    else
                    {
                        if (Screen.width < 1200)
                        {
                            GUI.skin = GuiSkin2;
                        }
                        else
                        {
                            if (Screen.width < 1800)
                            {
                                GUI.skin = GuiSkin3;
                            }
                            else
                            {
                                GUI.skin = GuiSkin4;
                            }
                        }
                    }
                    GUI.contentColor = Color.white;
                    if (GUI.Button(new Rect(Screen.width * 0.2f * 2, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), "Cr " + PosoUpdateExoABS3 * PosoNaKostizounTaUpgrade))
                    {
                        if (!(PosoUpdateExoABS3 >= 10))
                        {
                            if (Plousenou >= PosoUpdateExoABS3 * PosoNaKostizounTaUpgrade)
                            {
                                UpgradeWheels = 1;
                            }
                            else
                            {
                                UpgradeWheels = 333;
                            }
                        }
                    }
                }
            }
            if (Screen.width < 500)
            {
                GUI.skin = GuiSkin1;
            }
            else
            {
                if (Screen.width < 1200)
                {
                    GUI.skin = GuiSkin2;
                }
                else
                {
                    if (Screen.width < 1800)
                    {
                        GUI.skin = GuiSkin3;
                    }
                    else
                    {
                        GUI.skin = GuiSkin4;
                    }
                }
            }
            // Wheels confirmation: Buy stores the raised level at car*4+16.
            if (UpgradeWheels == 1)
            {
                GUI.Box(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 3), "     \n \n\n ");
                GUI.color = Color.black;
                GUI.Label(new Rect(Screen.width * 0.2f * 1 + 1, Screen.height * 0.125f * 4 + 1, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "UPGRADE WHEELS:");
                GUI.color = Color.yellow;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "UPGRADE WHEELS:");
                GUI.color = Color.white;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 5, Screen.width * 0.2f * 3, Screen.height * 0.125f * 2), MenuWheelTexture);
                if (GUI.Button(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBuyTexture))
                {
                    MoneyAudio.Play();
                    PlayerCar_SUBARU.FilesDataDim[1] = Plousenou - PosoUpdateExoABS3 * PosoNaKostizounTaUpgrade;
                    PosoUpdateExoABS3 += 1;
                    PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 16)] = PosoUpdateExoABS3;
                    UpgradeWheels = 0;
                    FILES_DATA.SaveFile();
                }
                if (GUI.Button(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonCancelTexture))
                {
                    UpgradeEngine = 0;
                    UpgradeSuspension = 0;
                    UpgradeWheels = 0;
                    UpgradeBrake = 0;
                }
            }
            // Brake price button in column 3, same rules.
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                if (!(PosoUpdateExoABS4 >= 10))
                {
                    if (Screen.width < 500)
                    {
                        GUI.skin = GuiSkin1;
                    }
                    else
                    {
                        if (Screen.width < 1200)
                        {
                            GUI.skin = GuiSkin2;
                        }
                        else
                        {
                            if (Screen.width < 1800)
                            {
                                GUI.skin = GuiSkin3;
                            }
                            else
                            {
                                GUI.skin = GuiSkin4;
                            }
                        }
                    }
                    GUI.contentColor = Color.white;
                    if (GUI.Button(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), "Cr " + PosoUpdateExoABS4 * PosoNaKostizounTaUpgrade))
                    {
                        if (!(PosoUpdateExoABS4 >= 10))
                        {
                            if (Plousenou >= PosoUpdateExoABS4 * PosoNaKostizounTaUpgrade)
                            {
                                UpgradeBrake = 1;
                            }
                            else
                            {
                                UpgradeBrake = 333;
                            }
                        }
                    }
                }
            }
            if (Screen.width < 500)
            {
                GUI.skin = GuiSkin1;
            }
            else
            {
                if (Screen.width < 1200)
                {
                    GUI.skin = GuiSkin2;
                }
                else
                {
                    if (Screen.width < 1800)
                    {
                        GUI.skin = GuiSkin3;
                    }
                    else
                    {
                        GUI.skin = GuiSkin4;
                    }
                }
            }
            // Confirmation for the fourth slot. Buy stores the raised level at car*4+17.
            if (UpgradeBrake == 1)
            {
                GUI.Box(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 3), "     \n \n\n ");
                GUI.color = Color.black;
                GUI.Label(new Rect(Screen.width * 0.2f * 1 + 1, Screen.height * 0.125f * 4 + 1, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "UPGRADE FLIP:");
                GUI.color = Color.yellow;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 1), "UPGRADE FLIP:");
                GUI.color = Color.white;
                GUI.Label(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 5, Screen.width * 0.2f * 3, Screen.height * 0.125f * 2), MenuBrakeTexture);
                if (GUI.Button(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonBuyTexture))
                {
                    MoneyAudio.Play();
                    PlayerCar_SUBARU.FilesDataDim[1] = Plousenou - PosoUpdateExoABS4 * PosoNaKostizounTaUpgrade;
                    PosoUpdateExoABS4 += 1;
                    PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo * 4 + 17)] = PosoUpdateExoABS4;
                    UpgradeBrake = 0;
                    FILES_DATA.SaveFile();
                }
                if (GUI.Button(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonCancelTexture))
                {
                    UpgradeEngine = 0;
                    UpgradeSuspension = 0;
                    UpgradeWheels = 0;
                    UpgradeBrake = 0;
                }
            }
            GUI.contentColor = Color.white;
            // One warning box serves all four slots. It offers only Cancel, which clears every
            // flag.
            if (UpgradeEngine == 333 || UpgradeSuspension == 333 || UpgradeWheels == 333 || UpgradeBrake == 333)
            {
                GUI.Box(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 4, Screen.width * 0.2f * 3, Screen.height * 0.125f * 3), "WARNING:                      \nNot enough CASH !\n\n ");
                if (GUI.Button(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonCancelTexture))
                {
                    UpgradeEngine = 0;
                    UpgradeSuspension = 0;
                    UpgradeWheels = 0;
                    UpgradeBrake = 0;
                }
            }
            // Done in slot 4 sets RabaGoUp to 333 and RabaGoDown to 1, so UPGRADE lowers the lift
            // instead of raising it. RabaGoUp stays nonzero until the lift reaches the bottom,
            // which keeps the main buttons hidden during the descent.
            if (UpgradeEngine != 1 && UpgradeSuspension != 1 && UpgradeWheels != 1 && UpgradeBrake != 1 && UpgradeEngine != 333 && UpgradeSuspension != 333 && UpgradeWheels != 333 && UpgradeBrake != 333)
            {
                if (GUI.Button(new Rect(Screen.width * 0.2f * 4, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonDoneTexture))
                {
                    RabaGoUp = 333;
                    RabaGoDown = 1;
                    FILES_DATA.SaveFile();
                    RabaAudio.Play();
                }
            }
        }
        if (Screen.width < 500)
        {
            GUI.skin = GuiSkin1;
        }
        else
        {
            if (Screen.width < 1200)
            {
                GUI.skin = GuiSkin2;
            }
            else
            {
                if (Screen.width < 1800)
                {
                    GUI.skin = GuiSkin3;
                }
                else
                {
                    GUI.skin = GuiSkin4;
                }
            }
        }
        // Fuel gauge. 0 or below draws Fuel00, exact whole numbers 1 to 10 draw their own texture,
        // and bands of ten from just above 10 draw the band texture (37.5 draws Fuel30). A
        // fractional value below 10, such as 4.5, matches no branch and draws no gauge.
        if (!(PosoFuel > 0))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel00Texture);
        }
        if (PosoFuel == 1)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel01Texture);
        }
        if (PosoFuel == 2)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel02Texture);
        }
        if (PosoFuel == 3)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel03Texture);
        }
        if (PosoFuel == 4)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel04Texture);
        }
        if (PosoFuel == 5)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel05Texture);
        }
        if (PosoFuel == 6)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel06Texture);
        }
        if (PosoFuel == 7)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel07Texture);
        }
        if (PosoFuel == 8)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel08Texture);
        }
        if (PosoFuel == 9)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel09Texture);
        }
        if (PosoFuel == 10)
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel10Texture);
        }
        // The range starts just above 10 because exactly 10 has its own texture: 10 draws Fuel10
        // and 10.1 draws Fuel10Plus.
        if (!(PosoFuel <= 10 || PosoFuel >= 20))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel10PlusTexture);
        }
        if (!(PosoFuel < 20 || PosoFuel >= 30))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel20Texture);
        }
        if (!(PosoFuel < 30 || PosoFuel >= 40))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel30Texture);
        }
        if (!(PosoFuel < 40 || PosoFuel >= 50))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel40Texture);
        }
        if (!(PosoFuel < 50 || PosoFuel >= 60))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel50Texture);
        }
        if (!(PosoFuel < 60 || PosoFuel >= 70))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel60Texture);
        }
        if (!(PosoFuel < 70 || PosoFuel >= 80))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel70Texture);
        }
        if (!(PosoFuel < 80 || PosoFuel >= 90))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel80Texture);
        }
        if (!(PosoFuel < 90 || PosoFuel >= 100))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel90Texture);
        }
        // 100 and anything above it draw the full gauge.
        if (!(PosoFuel < 100))
        {
            GUI.Label(new Rect(Screen.width * 0.1f * 4.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), Fuel100Texture);
        }
        // The top-bar buttons show only while the lift, buy dialog and door are all idle. Each
        // plays the GameObject's own AudioSource and loads a scene by name.
        if (RabaGoUp == 0 && BuyNewCar == 0 && DoorGoUp == 0)
        {
            if (Screen.width < 500)
            {
                GUI.skin = GuiSkin1Diafano;
            }
            else
            {
                if (Screen.width < 1200)
                {
                    GUI.skin = GuiSkin2Diafano;
                }
                else
                {
                    if (Screen.width < 1800)
                    {
                        GUI.skin = GuiSkin3Diafano;
                    }
                    else
                    {
                        GUI.skin = GuiSkin4Diafano;
                    }
                }
            }
            if (GUI.Button(new Rect(Screen.width * 0.1f * 0, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), ButtonSetupTexture))
            {
                audio.Play();
                audio.pitch = 1;
                Application.LoadLevel("setup");
            }
            if (GUI.Button(new Rect(Screen.width * 0.1f * 9, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), ButtonInfoTexture))
            {
                audio.Play();
                audio.pitch = 1;
                Application.LoadLevel("0100Info");
            }
            // The fuel and money buttons both load the morefuel scene.
            if (GUI.Button(new Rect(Screen.width * 0.1f * 3.5f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), ButtonFuelMoreTexture))
            {
                audio.Play();
                audio.pitch = 1;
                Application.LoadLevel("morefuel");
            }
            if (GUI.Button(new Rect(Screen.width * 0.1f * 5.9f, Screen.height * 0.1f * 0, Screen.width * 0.1f, Screen.height * 0.1f), ButtonMoneyMoreTexture))
            {
                audio.Play();
                audio.pitch = 1;
                Application.LoadLevel("morefuel");
            }
            // Unlabelled button over the fuel gauge area, wider than the other top-bar buttons,
            // that also loads morefuel.
            if (GUI.Button(new Rect(Screen.width * 0.1f * 4.4f, Screen.height * 0.1f * 0, Screen.width * 0.14f, Screen.height * 0.14f), string.Empty))
            {
                audio.Play();
                audio.pitch = 1;
                Application.LoadLevel("morefuel");
            }
        }
        if (Screen.width < 500)
        {
            GUI.skin = GuiSkin1;
        }
        else
        {
            if (Screen.width < 1200)
            {
                GUI.skin = GuiSkin2;
            }
            else
            {
                if (Screen.width < 1800)
                {
                    GUI.skin = GuiSkin3;
                }
                else
                {
                    GUI.skin = GuiSkin4;
                }
            }
        }
        // Next in slot 3 moves to the following car and wraps past PosaCarExo to 1: with 5 cars, 5
        // becomes 1. The new index goes into FilesDataDim[2] but is not saved in this handler.
        if (RabaGoUp == 0 && BuyNewCar == 0 && DoorGoUp == 0)
        {
            if (GUI.Button(new Rect(Screen.width * 0.2f * 3, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonNextTexture))
            {
                PioJeepExo++;
                PioJeepExoSave = PioJeepExo;
                if (!(PioJeepExo <= PosaCarExo))
                {
                    PioJeepExo = 1;
                    PioJeepExoSave = 1;
                }
                PlayerCar_SUBARU.FilesDataDim[2] = PioJeepExo;
                // The old car instance is destroyed before the new prefab is loaded by name from
                // Resources.
                Destroy(CarForLoad);
                if (PioJeepExo == 1)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car01StartMenuCarPrefab"));
                }
                if (PioJeepExo == 2)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car02StartMenuCarPrefab"));
                }
                if (PioJeepExo == 3)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car03StartMenuCarPrefab"));
                }
                if (PioJeepExo == 4)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car04StartMenuCarPrefab"));
                }
                if (PioJeepExo == 5)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car05StartMenuCarPrefab"));
                }
                // The new car takes this object's position and rotation.
                CarForLoad.transform.position = transform.position;
                CarForLoad.transform.rotation = transform.rotation;
                PioJeepExoSave = 0;
            }
        }
        // Previous in slot 1 moves to the prior car and wraps below 1 to PosaCarExo: 1 becomes 5
        // when there are 5 cars.
        if (RabaGoUp == 0 && BuyNewCar == 0 && DoorGoUp == 0)
        {
            if (GUI.Button(new Rect(Screen.width * 0.2f * 1, Screen.height * 0.125f * 7, Screen.width * 0.2f, Screen.height * 0.125f), ButtonPreviewTexture))
            {
                PioJeepExo--;
                PioJeepExoSave = PioJeepExo;
                if (PioJeepExo < 1)
                {
                    PioJeepExo = (int)PosaCarExo;
                    PioJeepExoSave = (int)PosaCarExo;
                }
                PlayerCar_SUBARU.FilesDataDim[2] = PioJeepExo;
                // Same replacement as for Next: destroy, load the prefab for the new index, then
                // place it at this object's transform.
                Destroy(CarForLoad);
                if (PioJeepExo == 1)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car01StartMenuCarPrefab"));
                }
                if (PioJeepExo == 2)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car02StartMenuCarPrefab"));
                }
                if (PioJeepExo == 3)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car03StartMenuCarPrefab"));
                }
                if (PioJeepExo == 4)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car04StartMenuCarPrefab"));
                }
                if (PioJeepExo == 5)
                {
                    CarForLoad = (GameObject)Instantiate(Resources.Load("Car05StartMenuCarPrefab"));
                }
                CarForLoad.transform.position = transform.position;
                CarForLoad.transform.rotation = transform.rotation;
                PioJeepExoSave = 0;
            }
        }
    }

    /// <summary>
    /// Unity calls Start once before the first Update, so the state here is in place before UPGRADE
    /// and OnGUI read it. The save data must be created and read before FilesDataDim[2] is used to
    /// choose which car to spawn.
    /// </summary>
    public virtual void Start()
    {
        AdMobBannerInterstitialMetritis--;
        // Sets the price back to 750 whatever the Inspector holds.
        PosoNaKostizounTaUpgrade = 750;
        OffOnSkoniRodes = 0;
        AllmotorTorque = 15;
        EngineRPM = 0;
        // Clears the open dialogs and lift state so the scene always opens with the main buttons
        // showing.
        UpgradeEngine = 0;
        UpgradeSuspension = 0;
        UpgradeWheels = 0;
        BuyNewCar = 0;
        RabaY = 0;
        RabaGoDown = 0;
        RabaGoUp = 0;
        // Base heights recorded here, before UPGRADE moves the objects. UPGRADE always sets y to
        // base plus offset, so the offsets never build up.
        RabasYpsosSave = RabaGameObject.transform.position.y;
        DoorY = 0;
        DoorGoUp = 0;
        DoorYpsosSave = DoorMprostaGameObject.transform.position.y;
        // Stops the GameObject's own AudioSource, which OnGUI plays for button clicks.
        audio.Stop();
        CameraDistance = 42;
        CameraHeight = 1;
        MENU = 9999;
        PistaSelect = 9999;
        // For each data set, CreateFile runs before ReadFile. FileFuel is only created and read
        // here, not saved.
        FILES.CreateFile();
        FILES.ReadFile();
        FILES.SaveFile();
        FILES_DATA.CreateFile();
        FILES_DATA.ReadFile();
        FILES_DATA.SaveFile();
        FileFuel.CreateFile();
        FileFuel.ReadFile();
        // The stored float index is truncated to int for the selected car.
        PioJeepExo = (int)PlayerCar_SUBARU.FilesDataDim[2];
        PioJeepExoSave = (int)PlayerCar_SUBARU.FilesDataDim[2];
        // Whatever CarForLoad refers to, such as an object assigned in the Inspector, is destroyed
        // before the car for the stored index is spawned.
        Destroy(CarForLoad);
        if (PioJeepExo == 1)
        {
            CarForLoad = (GameObject)Instantiate(Resources.Load("Car01StartMenuCarPrefab"));
        }
        if (PioJeepExo == 2)
        {
            CarForLoad = (GameObject)Instantiate(Resources.Load("Car02StartMenuCarPrefab"));
        }
        if (PioJeepExo == 3)
        {
            CarForLoad = (GameObject)Instantiate(Resources.Load("Car03StartMenuCarPrefab"));
        }
        if (PioJeepExo == 4)
        {
            CarForLoad = (GameObject)Instantiate(Resources.Load("Car04StartMenuCarPrefab"));
        }
        if (PioJeepExo == 5)
        {
            CarForLoad = (GameObject)Instantiate(Resources.Load("Car05StartMenuCarPrefab"));
        }
        // The spawned car takes this object's position and rotation, as in the Next and Previous
        // handlers.
        CarForLoad.transform.position = transform.position;
        CarForLoad.transform.rotation = transform.rotation;
    }

    /// <summary>
    /// Called from Update every frame. The lift rises 1.2 units per second while RabaGoUp is 1 and
    /// the offset is below 1.8, which takes about 1.5 seconds. It lowers 0.9 units per second while
    /// RabaGoDown is 1, which takes about 2 seconds from 1.8. The last step may overshoot either
    /// limit by one frame's movement.
    /// </summary>
    public virtual void UPGRADE()
    {
        if (!(RabaY >= 1.8f))
        {
            if (RabaGoUp == 1)
            {
                RabaY += Time.deltaTime * 1.2f;
            }
        }
        // During the descent RabaGoUp is 333, not 1, so the rising branch above cannot fight the
        // descent.
        if (!(RabaY <= 0))
        {
            if (RabaGoDown == 1)
            {
                RabaY -= Time.deltaTime * 0.9f;
            }
        }
        // Once the offset is 0 or below after a descent, both flags go back to 0, which brings
        // back the main buttons and the Upgrade button.
        if (!(RabaY > 0))
        {
            if (RabaGoDown == 1)
            {
                RabaGoUp = 0;
                RabaGoDown = 0;
            }
        }
        // The object's y is set absolutely from the saved base, so a slightly negative RabaY puts
        // the lift just below its start.
        float NewRabaY = RabasYpsosSave + RabaY;
        Vector3 pos = RabaGameObject.transform.position;
        pos.y = NewRabaY;
        RabaGameObject.transform.position = pos;
        // The door rises 1.2 units per second while DoorGoUp is 1, reaching 5.6 after about 4.7
        // seconds.
        if (!(DoorY >= 5.6f))
        {
            if (DoorGoUp == 1)
            {
                DoorY += Time.deltaTime * 1.2f;
            }
        }
        // Past 5.6 this sets CarGo to 2 on every frame. OnGUI sets it back to 0 when it saves and
        // loads the race scene.
        if (!(DoorY <= 5.6f))
        {
            if (DoorGoUp == 1)
            {
                CarGo = 2;
            }
        }
        // Door y is set absolutely from the base captured in Start.
        float NewDoorY = DoorYpsosSave + DoorY;
        Vector3 pos2 = DoorMprostaGameObject.transform.position;
        pos2.y = NewDoorY;
        DoorMprostaGameObject.transform.position = pos2;
    }

    /// <summary>
    /// Restarts the looping engine sound if it has stopped, then sets its pitch.
    /// </summary>
    public virtual void Update()
    {
        if (!CarEngineAudio.isPlaying)
        {
            CarEngineAudio.Play();
        }
        // relanti rises at 0.2 per second and is set back to 0 once above 0.02, repeating about
        // every tenth of a second.
        if (!(relanti > 0.02f))
        {
            relanti += Time.deltaTime * 0.2f;
        }
        else
        {
            relanti = 0;
        }
        // Pitch is abs(EngineRPM / 400) * 0.7 + 0.5 + relanti. RPM 0 gives about 0.50 to 0.52, and
        // RPM 400 gives about 1.20 to 1.22.
        CarEngineAudio.pitch = Mathf.Abs(EngineRPM / 400) * 0.7f + 0.5f + relanti;
        // These shared settings are assigned every frame, so any value written to them elsewhere
        // is replaced here before the next frame.
        AllLevelUnLockAndMoneyButton = 0;
        IosOrAndroid = 2;
        PosaCarExo = 5;
        LiteOrFull = 0;
        PosesPistesExo = 18;
        // Logs the platform and version settings once, then sets the flag so later frames skip the
        // logging.
        if (PrintMinimata == 0)
        {
            if (IosOrAndroid == 1)
            {
                Debug.Log("<color=red> iOS :</color> 1= Ios ");
            }
            else
            {
                Debug.Log("<color=red>Android :</color> 2= Android");
            }
            if (LiteOrFull == 0)
            {
                Debug.Log("<color=red> Lite Ver. :</color> 0= Lite free ");
            }
            else
            {
                Debug.Log("<color=red> Full Ver. :</color> 1= Full free ");
            }
            PrintMinimata = 1;
        }
        // UPGRADE runs after the settings are assigned, so the lift and door move with this
        // frame's deltaTime.
        UPGRADE();
        // The hit sound plays only if it is not already playing and the lift is at rest (RabaY 0
        // or below). The counter is cleared either way, so hits counted while the lift is raised
        // make no sound.
        if (PoioCarsHit > 0)
        {
            if (!RodesHitAudio.isPlaying && !(RabaY > 0))
            {
                RodesHitAudio.Play();
            }
            PoioCarsHit = 0;
        }
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Unity runs the constructor before it loads serialized values, so any Inspector values for
    /// these two fields replace the ones set here.
    /// </summary>
    public JSelectMenu()
    {
        PosoNaKostizounTaUpgrade = 750;
        CarVolume = 1f;
    }
}
