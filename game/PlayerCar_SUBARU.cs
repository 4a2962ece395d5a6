/*
 * Controls the player's car in a race along the x axis, and draws its on-screen display and menus.
 * Awake creates the car's audio sources. Start then reads the saved upgrade values from
 * FilesDataDim, builds the engine torque and wheel setup from them and resets the static race
 * state. Each frame, Update runs a fixed chain of steps: read input, time the lap, handle nitro,
 * pick a gear, sample wheel ground forces, then set throttle, brakes, sound and damage, and
 * finally steering. OnGUI advances the start countdown, moves the camera distance and draws the
 * HUD, pause menu and results screen. Driving stays locked until Go321Int drops to 0 or below, and
 * CheckIfPoint's switch of PauseMenu to 2 ends Update's work and shows the results.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCar_SUBARU : MonoBehaviour 
{
	/// <summary>
	/// Skin for the full-width strip drawn first in OnGUI across the top 7% of the screen.
	/// </summary>
	public GUISkin GuiSkinTimeBara;
	public GUISkin GuiSkinMparaRun;
	public GUISkin GuiSkinLabel;
	/// <summary>
	/// GuiSkin1 to GuiSkin4 are chosen by screen width: below 500, below 1200, below 1800, and
	/// anything wider. OnGUI re-selects them after each block that switches to another skin set.
	/// </summary>
	public GUISkin GuiSkin1;
	public GUISkin GuiSkin2;
	public GUISkin GuiSkin3;
	public GUISkin GuiSkin4;
	/// <summary>
	/// The Diafano set of skins is used only for the pause and play buttons and the pause label,
	/// with the same width thresholds as GuiSkin1 to GuiSkin4.
	/// </summary>
	public GUISkin GuiSkin1Diafano;
	public GUISkin GuiSkin2Diafano;
	public GUISkin GuiSkin3Diafano;
	public GUISkin GuiSkin4Diafano;
	/// <summary>
	/// The Time set of skins draws the lap-time text and its one-pixel black shadow at the top of
	/// the screen.
	/// </summary>
	public GUISkin GuiSkin1Time;
	public GUISkin GuiSkin2Time;
	public GUISkin GuiSkin3Time;
	public GUISkin GuiSkin4Time;
	/// <summary>
	/// Awake scales this by 0.4 once, and every AudioSource volume is derived from the scaled
	/// value. With the default 1.0, the engine loop starts at 0.4, and CheckGkazi sets the general
	/// source to half of that each frame.
	/// </summary>
	public float CarVolume = 1.0f;
	public AudioClip DCar;
	public AudioClip CarRelanti;
	public AudioClip RodesHitSound;
	public AudioClip XomaXoropidaSound;
	public AudioClip DWinSound;
	public AudioClip DGo321Sound;
	public AudioClip DGoGoSound;
	public AudioClip DSkasimataSound;
	public AudioClip DSkidAsfaltosSound;
	public AudioClip DSkidXomaSound;
	/// <summary>
	/// None of these sources is assigned in the inspector. Awake adds each one to this GameObject,
	/// so any code that touches them before Awake runs finds them null.
	/// </summary>
	private AudioSource CarAudio;
	private AudioSource CarRelantiAudio;
	private AudioSource RodesHitAudio;
	private AudioSource XomaXoropidaAudio;
	private AudioSource GenikoAudio;
	private AudioSource WinAudio;
	private AudioSource Go321Audio;
	private AudioSource GoGoAudio;
	private AudioSource SkasimataAudio;
	private AudioSource SkidAsfaltosAudio;
	private AudioSource SkidXomaAudio;
	/// <summary>
	/// Engine loop pitch once the countdown is over, clamped to the range 0.35 to 0.75 in
	/// CheckGkazi.
	/// </summary>
	public float CarEngine;

	
	/// <summary>
	/// Tyre objects. When the wheels break they get a Rigidbody and a CapsuleCollider and are
	/// pushed away with a single force.
	/// </summary>
	public GameObject LastixoFR;
	public GameObject LastixoFL;
	public GameObject LastixoRR;
	public GameObject LastixoRL;
	/// <summary>
	/// Wheel holders whose children are detached when the wheels break, so the visual parts stop
	/// following the car.
	/// </summary>
	public GameObject RodaFRall;
	public GameObject
	 RodaFLall;
	public GameObject RodaRRall;
	public GameObject RodaRLall;
	
	/// <summary>
	/// The progress bar runs from ArxikoPositionX, the car's x in Start, to TermatismosPositionX,
	/// the x of the finish object found by name in Start.
	/// </summary>
	public float TermatismosPositionX;
	public float ArxikoPositionX;
	public GameObject TermatismosGameObject;
	public GameObject SkoniXomaPrefab;
	public GameObject SkoniAsfaltosPrefab;
	public GameObject SkoniGetPosition;
	/// <summary>
	/// Surface flag set by trigger names: 1 for colliders named "xoma..." and 2 for colliders named
	/// "asfaltos...". Start sets it to 2, and it decides which skid sound may play.
	/// </summary>
	public static int XomaAsfaltos;	
	/// <summary>
	/// Shared material whose "_Intensity" value CheckGkazi sets every frame: 1.2 while braking
	/// forward, 0.01 otherwise.
	/// </summary>
	public Material brakeLights;
	
	/// <summary>
	/// Per-frame copies of each wheel collider's rpm. A wheel whose collider is null counts as 0 in
	/// the averages.
	/// </summary>
	public float FrontLeftWheelrpm;
	public float FrontRightWheelrpm;
	public float RealLeftWheelrpm;
	public float RealRightWheelrpm;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public Transform CenterOfMass;
	public WheelCollider RealLeftWheel;
	public WheelCollider RealRightWheel;
	/// <summary>
	/// SkidMetritis is only read in this class. It gates the skid sounds: above 2 or 6 to consider
	/// them, above 1 or 5 to start them, and below 1 or 5 to stop them.
	/// </summary>
	public static float SkidOn;
	public static float SkidMetritis;
	
	/// <summary>
	/// WhatPoint becomes 1 when the countdown reaches GO. It becomes 99 when a finished lap fails
	/// to beat the third record or the wheels break, and 99 hides the Next button on the results
	/// screen.
	/// </summary>
	public static int WhatPoint;
	/// <summary>
	/// Checkpoint flags. Point1 is set to 1 at GO, and CheckIfPoint treats the race as finished
	/// once Point2, Point3 and Point4 are all 1 as well. The results screen parks them at 9999, and
	/// its buttons reset them to 0.
	/// </summary>
	public static int Point1;
	public static int Point2;
	public static int Point3;
	public static int Point4;
	
	/// <summary>
	/// Saved game values. Index 1 holds the money, and each car has four upgrade slots at car*4+14
	/// to car*4+17 (engine, suspension, wheels, brake). Car 3, for example, uses 26 to 29.
	/// </summary>
	public static float[] FilesDataDim = new float[100];
	/// <summary>
	/// Best, second and third times per track, indexed by PistaSelect-1. CheckIfPoint reads two
	/// digits each at offsets 0, 3 and 6, so each entry needs at least 8 characters, as in
	/// "01:10.50".
	/// </summary>
	public static UnityScript.Lang.Array Recors1 = new UnityScript.Lang.Array();
	public static UnityScript.Lang.Array Recors2 = new UnityScript.Lang.Array();
	public static UnityScript.Lang.Array Recors3 = new UnityScript.Lang.Array();
	
	public static UnityScript.Lang.Array Recors3Ckeck = new UnityScript.Lang.Array();
	/// <summary>
	/// Per-track marker, indexed by PistaSelect-1. It is set to "ok" when a finished lap beats that
	/// track's third record.
	/// </summary>
	public static UnityScript.Lang.Array OkNoPinakas = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Written at the end of CheckGkazi and on the results screen. Code that reads it earlier in a
	/// frame, such as the camera zoom in OnGUI, gets the previous frame's value.
	/// </summary>
	public static float RigidbodyVelocityMagnitude;
	public float MaxMagnitube;
	public static int PataoXoma;
	/// <summary>
	/// Offset added to CameraDistanceSave. Holding UP pushes it out to about 8, holding DOWN pulls
	/// it in to about -0.6, and releasing either eases it back toward 0.
	/// </summary>
	public float CameraApomakrinete;
	/// <summary>
	/// Step size for the camera offset: speed/680, refreshed only while speed is under 10, so above
	/// that it keeps its last value.
	/// </summary>
	public float PosoEpitaxinsi;
	
	public GameObject CarObject;
	public WheelHit hit;
	/// <summary>
	/// Gear ratios indexed by CurrentGear. There must be at least one entry, because EngineRPM and
	/// throttle index it every frame.
	/// </summary>
	public float[] GearRatio;
	public int CurrentGear;
	public float MparaRun;
	/// <summary>
	/// Engine sound value computed only during the countdown, from the revving amount GKAZI.
	/// </summary>
	public static float strofometro;
	public float PosoRotateStrofometro;
	/// <summary>
	/// Average absolute wheel rpm divided by 7.1. An average of 142 rpm gives 20, for example.
	/// </summary>
	public static float Speed = 0.5f;
	
	public float GkaziSound;
	public GUIText SpeedText;
	/// <summary>
	/// Start replaces this with 20 + engine upgrade*0.3, which is 23 for upgrade 10. Drive torque
	/// is given only while Speed is below it.
	/// </summary>
	public float MaxSpeed = 120;
	
	public float GetGkazi = 0.5f;	
	/// <summary>
	/// Start sets this from the car and its engine upgrade. CheckGkazi then recomputes it every
	/// frame from SaveEngineTorque, lowering it for higher gears.
	/// </summary>
	public float EngineTorque = 600f;
	public float SaveEngineTorque;
	public float Prosorina_EngineTorque;
	public float PosoUpgradeEngine;
	/// <summary>
	/// ShiftGears thresholds: at or above MaxEngineRPM it shifts to a lower-ratio gear, and at or
	/// below MinEngineRPM it shifts to a higher-ratio gear.
	/// </summary>
	public float MaxEngineRPM = 3100.0f;
	public float MinEngineRPM = 1000.0f;
	/// <summary>
	/// Set to 1500 in every CheckGkazi call. Motor torque reaches the wheels only while EngineRPM
	/// is below it.
	/// </summary>
	public float MaxStrofes;	
	public static float EngineRPM;
	public float NaAfksaneteSound;
	public float ProsthetoSound;
	/// <summary>
	/// Motor torque given to every wheel that is present and under its rpm limit. It is negative
	/// when reversing or braking.
	/// </summary>
	public float throttle;
	
	public float GetPliktroGkazi;
	
	public float JxInput;
	public float JyInput;
	public float JxInputUP = 0.1f;
	public float JyInputUP = 0.1f;
	public float GetTouchGkazi;
	public float PosoGrigoraNaEpanerxete;
	
	public Vector3 PosoRotateZ;
	public float PosoRotate;
	public float FrontLeftWheelforwardFrictionstiffnessSAVE;
	public float FrontLeftWheelsidewaysFrictionstiffnessSAVE;
	public float FrontRightWheelforwardFrictionstiffnessSAVE;
	public float FrontRightWheelsidewaysFrictionstiffnessSAVE;
	public float RealLeftWheelforwardFrictionstiffnessSAVE;
	public float RealLeftWheelsidewaysFrictionstiffnessSAVE;
	public float RealRightWheelforwardFrictionstiffnessSAVE;
	public float RealRightWheelsidewaysFrictionstiffnessSAVE;
	
	
	/// <summary>
	/// A value of 1 or 2 breaks the wheels in CheckGkazi, just as an overload does. It is reset to
	/// 0 once they break.
	/// </summary>
	public static int DestroyWhellFrontOrRear;
	/// <summary>
	/// Wheel damage state: 0 means intact, and 1 is set on the frame the wheels break. The next
	/// CheckGkazi turns 1 into 888, which also ends the race as a loss.
	/// </summary>
	public static int DestroyAllWhells;
	
	/// <summary>
	/// Ground contact force per wheel, read by CheckRodesGround. It is 0 while that wheel is off
	/// the ground, and keeps its old value if the collider is null.
	/// </summary>
	public float FLhit;
	public float FRhit;
	public float RLhit;
	public float RRhit;

	/// <summary>
	/// Steering value computed by CheckTurn and published as a static. Nothing in this class reads
	/// it.
	/// </summary>
	public static float TimoniStribi;
	/// <summary>
	/// Steering input in the range -1 to 1, moved 0.2 per frame by CheckTurn.
	/// </summary>
	public float TURN = 0;
	public float HowTurn;
	public float FastTurn;	
	/// <summary>
	/// Steering flags, 0 or 1. CheckPliktra fills them from the on-screen arrows or the keyboard.
	/// </summary>
	public static float LEFT;
	public static float RIGHT;
	public float GetTURN;
	public float PosoGlistraei;
	
	/// <summary>
	/// NitroOn is 1 during a burst. NitroBottonGUI records a press of the on-screen button, and
	/// NitroTime is the remaining burst time, starting at 2.
	/// </summary>
	public static int NitroOn;
	public int NitroBottonGUI;
	public float NitroTime;
	public static int NitroPosaExo;
	public float NitroSound;
	
	/// <summary>
	/// GKAZI is the throttle amount, from about -1 to 1. UP and DOWN are the 0/1 accelerate and
	/// brake flags written by CheckPliktra.
	/// </summary>
	public float GKAZI;
	public float UP;
	public float DOWN;
	
	/// <summary>
	/// Friction curve parameters. Start overwrites all of them before applying them to the four
	/// wheels.
	/// </summary>
	public float VextremumSlip = 1.0f;
	public float VextremumValue = 50.0f;
	public float VasymptoteSlip = 2.0f;
	public float VasymptoteValue = 25.0f;
	public float Vstiffness = 1.0f;
	/// <summary>
	/// Start sets these to 12000 and 2500. CheckGkazi writes them into every wheel each frame,
	/// replacing the Vstiffness-based stiffness that Start applied.
	/// </summary>
	public float MprostaStiffness = 1.0f;
	public float PlagiaStiffness = 1.0f;
	
	/// <summary>
	/// Multipliers on Vstiffness for the forward (1.4) and sideways (1.2) stiffness set in Start.
	/// </summary>
	public float GlistreiMprosta;
	public float GlistreiPlai;
	public float Prosorina_GlistreiMprosta;
	public float Prosorina_GlistreiPlai;
	
	public GUIText LapTimeText;
	public GUIText LapTimeTextShadow;
	/// <summary>
	/// Time.time at GO. The lap time is Time.time minus this value until Point4 is reached.
	/// </summary>
	public static float startTime;
	public float LapTime;
	public int iMinutes;
	public int iSeconds;
	public int iHundredths;
	
	/// <summary>
	/// Screen state: 0 is driving, 1 is paused (time slowed to 0.01), and 2 is the finished race.
	/// At 2, Update stops running the car logic and OnGUI shows the results.
	/// </summary>
	public int PauseMenu;
	public Texture HitRealWheelTexture;
	public Texture HitFrontWheelTexture;
	public Texture HitUpTexture;
	public Texture HitDownTexture;
	public Texture RestartTexture;
	public Texture LeaveTexture;
	public Texture NextTexture;
	public Texture PauseLabelTexture;
	public Texture ReturnTexture;
	public int PauseResumeHighLiteOrFull;
	
	public GUIText YouWinText;
	/// <summary>
	/// Counts down by 0.15 per OnGUI call on the results screen until it reaches 2.2. Start resets
	/// it to 10.
	/// </summary>
	public float YouWinLost = 18.0f;
	public Texture YouWinTexture;
	public Texture YouLoseTexture;
	public Texture YouWin1osTexture;
	public Texture YouWin2osTexture;
	public Texture YouWin3osTexture;
	public Texture YouWin1stTexture;
	public Texture YouWin2ndTexture;
	public Texture YouWin3rdTexture;
	public Texture PauseTexture;
	public Texture PlayTexture;
	
	/// <summary>
	/// Half of CarVolume. CheckGkazi assigns it to the general audio source every frame.
	/// </summary>
	public float RodesVolume;
	/// <summary>
	/// Highest ground force this frame on the front and the rear axle, truncated to int.
	/// </summary>
	public int MaxHitRodaFront;
	public int MaxHitRodaReal;
	/// <summary>
	/// Force limit above which the wheels break. It is 750 + suspension*65 for cars 1 to 3 and 900
	/// + suspension*85 for cars 4 to 10, so 1400 or 1750 at upgrade 10.
	/// </summary>
	public float MaxHitGround;
	public Texture SuspensionTisEkatoTexture;
	public float SuspensionTisEkatoPrint;
	public int SuspensionTisEkatoInt;
	
	/// <summary>
	/// Axle load as a whole-number percent of MaxHitGround. The Save copies hold the peak, which
	/// falls at 22 points per second and sets the colour of the damage icons.
	/// </summary>
	public float SuspensionTisEkatoFloatFront;
	public float SuspensionTisEkatoFloatReal;
	public float SuspensionTisEkatoFloatFrontSave;
	public float SuspensionTisEkatoFloatRealSave;
	/// <summary>
	/// Set to 1 once the wheels have come off. It stops the peak decay and stops a second detach,
	/// and pausing resets it to 0.
	/// </summary>
	public static int SuspensionBreak;
	/// <summary>
	/// Finishing place, 1 to 3, when a lap beats the third record; 0 otherwise. It picks the award
	/// and the result images.
	/// </summary>
	public static int YouWinPosition;
	/// <summary>
	/// PosaLeftaExo is the money before the award, and PosaLeftaWin is the award that PosaMoneyWin
	/// computes and adds.
	/// </summary>
	public float PosaLeftaExo;
	public float PosaLeftaWin;
	/// <summary>
	/// Base camera distance, 43 from Start, to which OnGUI adds the zoom offset.
	/// </summary>
	public float CameraDistanceSave;
	public static float VelocityCameras;
	public static float VelocityX;
	public static float VelocityZ;
	public static float VelocityY;
	/// <summary>
	/// Fraction of the track covered along x, from 0 at the start to 1 at the finish. It sets the
	/// width of the green progress bar.
	/// </summary>
	public float PosoTis100Dianisa;
	public float SynolikiApostasi;
	public float ApostasiPoyDianisa;
	
	public string time1 = "";
	public string time2 = "";
	public string time3 = "";
	public float time1Float;
	public float time2Float;
	public float time3Float;
	
	public Texture CameraTexture;
	
	public float t;
	/// <summary>
	/// Countdown timer for each step: it starts at 5 and falls at 1.9 per second to 2.2, so each
	/// beep is about 1.47 s apart.
	/// </summary>
	public float Go321Float = 5;
	/// <summary>
	/// Countdown state: 4 plays the first beep, then 3, 2 and 1, and 0 is GO. It keeps falling to
	/// -2 and then stays there. Driving is locked while it is above 0.
	/// </summary>
	public static int Go321Int = 4;
	public float GoGoKathisterisi = 5;
	public Texture Go3Texture;
	public Texture Go2Texture;
	public Texture Go1Texture;
	public Texture GoGoTexture;
	
	/// <summary>
	/// Upgrade levels read from FilesDataDim in Start. A missing or non-positive value becomes 10.
	/// </summary>
	public float PosoUpgradeWheels;
	public float PosoUpgradeSuspension;
	public float PosoUpgradeBrake;
	
	public Texture StrofometroDiktis;
	public Texture StrofometroKantran;
	public float NaPetaeiKolo;
	/// <summary>
	/// After-hit sound timer. It falls by 2 per second, and the sound starts only while it still
	/// equals exactly 1, before the first decrement.
	/// </summary>
	public static float FlogaOn;
	
	public float updateInterval = 0.5f;
    private float accum;
    private int frames;
    private float timeleft;
    private float rotAngle;
    private Vector2 pivotPoint;
	/// <summary>
	/// Number of objects tagged "XomaClone", counted on every OnGUI call. The skid sounds need more
	/// than 1 (xoma) or more than 6 (asfaltos).
	/// </summary>
	public static int PosaFindXomaClone;
	public GameObject[] FindXomaClone;
	
    /// <summary>
    /// Respawn pose, taken from the last trigger whose name starts with "LastPoint".
    /// </summary>
    public Vector3 SaveLastPointPosition;
    public Quaternion SaveLastPointRotation;
  	/// <summary>
  	/// Freeze timer set to 1 on respawn. While it is positive, EngineRPM is zeroed, and OnGUI
  	/// removes the freeze once it falls below 0.5.
  	/// </summary>
  	public static float FreezeMetritis;
	public float p1;
	public float p2;

	/// <summary>
	/// Advances the start countdown by one frame; OnGUI calls it on Repaint events. Its state tests
	/// are separate ifs, not else-ifs, so a step that changes Go321Int also runs the next state's
	/// test in the same call. Each step resets Go321Float to 5 so the next wait starts fresh.
	/// </summary>
	public virtual void Go321Function()
	{
		float Go321FloatSpeed=1.9f;
		
		// The first call drops straight to 3 and plays the first beep with no wait.
		if(Go321Int==4)
		{
			Go321Int--;
			Go321Audio.Play();
		}
		if(Go321Int==3)
		{
			if(Go321Float>2.2f)
			{
				Go321Float-=(Time.deltaTime*Go321FloatSpeed);
			}
			else
			{
				Go321Int--;
				Go321Float=5;
				Go321Audio.Play();
			}
		}
		if(Go321Int==2)
		{
			if(Go321Float>2.2f)
			{
				Go321Float-=(Time.deltaTime*Go321FloatSpeed);
			}
			else
			{
				Go321Int--;
				Go321Float=5;
				Go321Audio.Play();
			}
		}
		if(Go321Int==1)
		{
			if(Go321Float>2.2f)
			{
				Go321Float-=(Time.deltaTime*Go321FloatSpeed);
			}
			else
			{
				Go321Int--;
				Go321Float=5;
				GoGoAudio.Play();
				// GO: Point1=1 makes CheckIfPoint start updating LapTime from startTime, and
				// Go321Int reaching 0 unlocks the throttle and steering limits in CheckGkazi.
				Point1=1;
				WhatPoint=1;
				startTime=Time.time;
			}
		}
		// States 0 and -1 only keep counting, after the GO sound, and leave Go321Int at -2, where
		// no branch matches any more.
		if(Go321Int==0)
		{
			if(Go321Float>2.2f)
			{
				Go321Float-=(Time.deltaTime*Go321FloatSpeed);
			}
			else
			{
				Go321Int--;
			}
		}
		if(Go321Int==-1)
		{
			if(GoGoKathisterisi>2.2f)
			{
				GoGoKathisterisi-=(Time.deltaTime*Go321FloatSpeed);
			}
			else
			{
				Go321Int--;
				GoGoKathisterisi=5;
			}
		}
	}

	/// <summary>
	/// Runs for every GUI event. It draws the HUD and also drives state: the countdown, the
	/// unfreeze, the camera distance, publishing the velocity, and the pause and results menus.
	/// Time-based steps are limited to Repaint events so they advance once per frame.
	/// </summary>
	public virtual void OnGUI ()
	{
		GUI.skin = GuiSkinTimeBara;
		GUI.Label (new Rect (Screen.width*1*0,Screen.height*0.07f*0, Screen.width*1, (Screen.height*0.07f)), "");

		// t mirrors Time.timeScale: 1 while driving, 0.01 while paused.
		t = Time.timeScale;
		
		// Counts the tagged objects on every GUI event, not just once per frame; CheckGkazi reads
		// the count for the skid sounds.
		FindXomaClone = GameObject.FindGameObjectsWithTag("XomaClone");
		PosaFindXomaClone = FindXomaClone.Length;			
		if(Screen.width<500)
		{
			GUI.skin = GuiSkin1;
		}
		else if(Screen.width<1200)
		{
			GUI.skin = GuiSkin2;
		}
		else if(Screen.width<1800)
		{
			GUI.skin = GuiSkin3;
		}
		else
		{
			GUI.skin = GuiSkin4;
		}

		// Front damage icon colour by peak percent: under 50 is yellow-green, 50 to 70 yellow, 70
		// to 85 orange, and 85 or more red. The front, rear, up and down textures share one
		// rectangle and are layered.
		if(SuspensionTisEkatoFloatFrontSave<30)
		{
			GUI.color = new Color(0.5f,1,0,1);
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitFrontWheelTexture);
		}
		else
		if(SuspensionTisEkatoFloatFrontSave>=30 && SuspensionTisEkatoFloatFrontSave<50)
		{
			GUI.color = new Color(0.5f,1,0,1);
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitFrontWheelTexture);
		}
		else
		if(SuspensionTisEkatoFloatFrontSave>=50 && SuspensionTisEkatoFloatFrontSave<70)
		{
			GUI.color = Color.yellow;
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitFrontWheelTexture);
		}		
		else
		if(SuspensionTisEkatoFloatFrontSave>=70 && SuspensionTisEkatoFloatFrontSave<85)
		{
			GUI.color = new Color(1,0.5f,0,1);
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitFrontWheelTexture);
		}		
		else
		if(SuspensionTisEkatoFloatFrontSave>=85)
		{
			GUI.color = Color.red;
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitFrontWheelTexture);
		}
		
		// The same colour bands for the rear axle peak, drawn over the front icon in the same
		// rectangle.
		if(SuspensionTisEkatoFloatRealSave<30)
		{
			GUI.color = new Color(0.5f,1,0,1);
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitRealWheelTexture);
		}
		else
		if(SuspensionTisEkatoFloatRealSave>=30 && SuspensionTisEkatoFloatRealSave<50)
		{
			GUI.color = new Color(0.5f,1,0,1);
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitRealWheelTexture);
		}
		else
		if(SuspensionTisEkatoFloatRealSave>=50 && SuspensionTisEkatoFloatRealSave<70)
		{
			GUI.color = Color.yellow;
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitRealWheelTexture);
		}		
		else
		if(SuspensionTisEkatoFloatRealSave>=70 && SuspensionTisEkatoFloatRealSave<85)
		{
			GUI.color = new Color(1,0.5f,0,1);
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitRealWheelTexture);
		}		
		else
		if(SuspensionTisEkatoFloatRealSave>=85)
		{
			GUI.color = Color.red;
			GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitRealWheelTexture);
		}
		
		GUI.color = new Color(0.5f,1,0,1);
		GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitUpTexture);
		GUI.color = new Color(0.5f,1,0,1);
		GUI.Label(new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 7, Screen.width* 0.2f, (Screen.height* 0.125f)),HitDownTexture);
		
		GUI.color = Color.white;
		// The countdown steps once a frame, on the Repaint event, however many events OnGUI runs for.
		if (Event.current.type == EventType.Repaint)
			Go321Function();
		
		// Worked example: start x 0, finish x 1000 and car at x 250 give 0.25, so the green bar is
		// 0.6*Screen.width*0.25 wide. The finish must lie at a different x from the start.
		SynolikiApostasi=TermatismosPositionX-ArxikoPositionX;
		ApostasiPoyDianisa=transform.position.x-ArxikoPositionX;
		PosoTis100Dianisa=ApostasiPoyDianisa/SynolikiApostasi;


		GUI.skin = GuiSkinMparaRun;
		GUI.backgroundColor = Color.grey;
		GUI.Label (new Rect (Screen.width*0.1f*2,Screen.height*0.01f*1, Screen.width*0.1f*6, (Screen.height*0.012f)), "");

		GUI.backgroundColor = new Color (0.0f,1.0f,0.0f, 1);
		// Below 0.002 the bar shows a thin sliver, and above 0.99 it is drawn full width.
		if(PosoTis100Dianisa<0.002f)
		{
			GUI.Label (new Rect (Screen.width*0.1f*2,Screen.height*0.01f*1, Screen.width*0.1f*6*0.002f, (Screen.height*0.012f)), "");
		}
		if(PosoTis100Dianisa>0.002f && PosoTis100Dianisa<=0.99f)
		{
			GUI.Label (new Rect (Screen.width*0.1f*2,Screen.height*0.01f*1, Screen.width*0.1f*6*PosoTis100Dianisa, (Screen.height*0.012f)), "");
		}
		if(PosoTis100Dianisa>0.99f)
		{
			GUI.Label (new Rect (Screen.width*0.1f*2,Screen.height*0.01f*1, Screen.width*0.1f*6, (Screen.height*0.012f)), "");
		}
		GUI.backgroundColor = Color.white;
		
		
		if(Screen.width<500)
		{
			GUI.skin = GuiSkin1;
		}
		else if(Screen.width<1200)
		{
			GUI.skin = GuiSkin2;
		}
		else if(Screen.width<1800)
		{
			GUI.skin = GuiSkin3;
		}
		else
		{
			GUI.skin = GuiSkin4;
		}
		// This undoes the freeze set by the respawn trigger. It runs in OnGUI, so the countdown
		// steps on the Repaint event alone, once a frame, rather than with physics.
		if (FreezeMetritis>0)
		{
			if(FreezeMetritis<0.5f)
			{
				rigidbody.constraints = RigidbodyConstraints.None;
			}
		}
		if (FreezeMetritis>0 && Event.current.type == EventType.Repaint)
		{
			FreezeMetritis -= (Time.deltaTime*1.4f);
		}
		// Shows the Nitro button when the unlock flag is set or no track is selected. Its press is
		// stored and later read by NitroCheck during Update.
		if(JSelectMenu.AllLevelUnLockAndMoneyButton==1 || JSelectMenu.PistaSelect==0)
		{
			JSelectMenu.LiteOrFull=0;
			if(GUI.Button(new Rect(Screen.width/1.2f, Screen.height/3, Screen.width/10,Screen.height/10),"Nitro")) 
				NitroBottonGUI=1; 
		}
		if(JSelectMenu.LiteOrFull==0)
			PauseResumeHighLiteOrFull=Screen.height/9;
		if(JSelectMenu.LiteOrFull==1)
			PauseResumeHighLiteOrFull=5;
		GUI.color=Color.white;

		// The follow distance grows slowly (0.6/s) while speed is more than 2 over it, and shrinks
		// twice as fast when speed drops below it, stepped once a frame on the Repaint event.
		if (rigidbody.velocity.magnitude>VelocityCameras+2 && Event.current.type == EventType.Repaint)
			VelocityCameras+=(Time.deltaTime*0.6f);
			
		if (rigidbody.velocity.magnitude<VelocityCameras && Event.current.type == EventType.Repaint)
			VelocityCameras-=(Time.deltaTime*1.2f);
			

		
		JSelectMenu.CameraDistance=CameraDistanceSave+VelocityCameras;
		VelocityX=rigidbody.velocity.x;
		VelocityZ=rigidbody.velocity.z;
		VelocityY=rigidbody.velocity.y;
			
		// At speed 6.8, the step is 0.01, so holding UP moves the camera out by 0.01/2.6 per OnGUI
		// call. The speed of the zoom therefore depends on how many GUI events run per frame.
		if(RigidbodyVelocityMagnitude<10)
				PosoEpitaxinsi		=	RigidbodyVelocityMagnitude/680;
		if(UP==1)
		{
			if(CameraApomakrinete<8)
				CameraApomakrinete+=(PosoEpitaxinsi/2.6f);
		}
		if(UP==0)
		{
			if(CameraApomakrinete>0)
				CameraApomakrinete-=(PosoEpitaxinsi/3);
		}
		if(DOWN==1)
		{
			if(CameraApomakrinete>-0.6f)

				CameraApomakrinete-=(PosoEpitaxinsi/3);
		}
		if(DOWN==0)
		{
			if(CameraApomakrinete<0)
				CameraApomakrinete+=(PosoEpitaxinsi/3);
		}		
		
		// This second write replaces the one above in the same call, so the camera distance ends
		// up as the base plus the input-driven offset.
		JSelectMenu.CameraDistance=CameraDistanceSave+CameraApomakrinete;
			


		// The pause button sits at the top right. Pressing it stops the engine, idle and skid
		// loops, and the PauseMenu==1 block below then slows time.
		if(PauseMenu==0)
		{
			if(Screen.width<500)
			{
				GUI.skin = GuiSkin1Diafano;
			}
			else if(Screen.width<1200)
			{
				GUI.skin = GuiSkin2Diafano;
			}
			else if(Screen.width<1800)
			{
				GUI.skin = GuiSkin3Diafano;
			}
			else
			{
				GUI.skin = GuiSkin4Diafano;
			}
			if(GUI.Button(new Rect(Screen.width*0.1f*9,Screen.height*0.07f*0, Screen.width*0.1f,Screen.height*0.07f), PauseTexture))
			{
				PauseMenu=1;
				CarAudio.Stop();
				CarRelantiAudio.Stop();
				SkidAsfaltosAudio.Stop();
				SkidXomaAudio.Stop();
				SkasimataAudio.Stop();
				GenikoAudio.PlayOneShot(RodesHitSound, 0);
			}
		}
		if(Screen.width<500)
		{
			GUI.skin = GuiSkin1Time;
		}
		else if(Screen.width<1200)
		{
			GUI.skin = GuiSkin2Time;
		}
		else if(Screen.width<1800)
		{
			GUI.skin = GuiSkin3Time;
		}
		else
		{
			GUI.skin = GuiSkin4Time;
		}
		
		GUI.color=Color.black;
		GUI.Label (new Rect (Screen.width*1*0+1,Screen.height*0.07f*0+1,Screen.width*1,Screen.height*0.07f), " "+LapTimeText.text);
		GUI.color=Color.white;
		GUI.Label (new Rect (Screen.width*1*0,Screen.height*0.07f*0,Screen.width*1,Screen.height*0.07f), " "+LapTimeText.text);


		if(Screen.width<500)
		{
			GUI.skin = GuiSkin1;
		}
		else if(Screen.width<1200)
		{
			GUI.skin = GuiSkin2;
		}
		else if(Screen.width<1800)
		{
			GUI.skin = GuiSkin3;
		}
		else
		{
			GUI.skin = GuiSkin4;
		}
		
		if(PauseMenu==1)
		{
			// Time is slowed to 0.01 rather than 0, and SuspensionBreak is cleared on every call
			// while paused.
			Time.timeScale=0.01f;
			SuspensionBreak=0;
			GUI.Box (new Rect (Screen.width* 0.2f* 1,Screen.height* 0.125f* 2, Screen.width* 0.2f* 3, (Screen.height* 0.125f* 5)), "  \n  \n ");

			GUI.Box (new Rect (Screen.width* 0.2f* 1,Screen.height* 0.125f* 2, Screen.width* 0.2f* 3, (Screen.height* 0.125f* 1)), "  \n  \n ");
			
			if(Screen.width<500)
			{
				GUI.skin = GuiSkin1Diafano;
			}
			else if(Screen.width<1200)
			{
				GUI.skin = GuiSkin2Diafano;
			}
			else if(Screen.width<1800)
			{
				GUI.skin = GuiSkin3Diafano;
			}
			else
			{
				GUI.skin = GuiSkin4Diafano;
			}
			GUI.color = Color.white;
			GUI.Label (new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 2, Screen.width* 0.2f, (Screen.height* 0.125f)),PauseLabelTexture);
			
			
			// The play button takes the pause button's place at the top right; it restores normal
			// time and restarts the engine loops.
			if(GUI.Button(new Rect(Screen.width*0.1f*9,Screen.height*0.07f*0, Screen.width*0.1f,Screen.height*0.07f), 
			PlayTexture))
			{
				PauseMenu=0;
				Time.timeScale = 1;
				CarAudio.Play();
				CarRelantiAudio.Play();
			}
			if(Screen.width<500)
			{
				GUI.skin = GuiSkin1;
			}
			else if(Screen.width<1200)
			{
				GUI.skin = GuiSkin2;
			}
			else if(Screen.width<1800)
			{
				GUI.skin = GuiSkin3;
			}
			else
			{
				GUI.skin = GuiSkin4;
			}
			// Restart reloads scene index 1, and Leave loads scene index 0. Both restore normal
			// time first, because timeScale would otherwise stay at 0.01 after the load.
			if(GUI.Button(new Rect(Screen.width* 0.2f* 1,Screen.height* 0.125f* 6, Screen.width* 0.2f, (Screen.height*0.125f)),RestartTexture))
			{
				PauseMenu=0;
				Time.timeScale = 1;
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(Screen.width* 0.2f* 3,Screen.height* 0.125f* 6, Screen.width* 0.2f, (Screen.height*0.125f)),LeaveTexture))
			{
				PauseMenu=0;
				Time.timeScale = 1;
				Application.LoadLevel(0);
			}			
		}
#region PauseMenu
		// Results state. Update no longer runs the driving methods, so this block holds brakes and
		// 42000 friction stiffness on every wheel to bring the car to rest, and fades the engine
		// loop.
		if(PauseMenu==2)
		{
			if(FrontLeftWheel!=null)
				FrontLeftWheel.brakeTorque = 100;
			if(FrontRightWheel!=null)
				FrontRightWheel.brakeTorque = 100;
			if(RealLeftWheel!=null)
				RealLeftWheel.brakeTorque = 50;	
			if(RealRightWheel!=null)
				RealRightWheel.brakeTorque = 50;
			if(FrontLeftWheel!=null)
			{
				WheelFrictionCurve curve = FrontLeftWheel.forwardFriction;
				curve.stiffness = 42000;
				FrontLeftWheel.forwardFriction = curve;
				
				WheelFrictionCurve curveU = FrontLeftWheel.sidewaysFriction;
				curveU.stiffness = 42000;
				FrontLeftWheel.sidewaysFriction = curveU;		
			}
			if(FrontRightWheel!=null)
			{
				WheelFrictionCurve curve = FrontRightWheel.forwardFriction;
				curve.stiffness = 42000;
				FrontRightWheel.forwardFriction = curve;
				
				WheelFrictionCurve curveU = FrontRightWheel.sidewaysFriction;
				curveU.stiffness = 42000;
				FrontRightWheel.sidewaysFriction = curveU;
			}
			if(RealLeftWheel!=null)
			{
				WheelFrictionCurve curve = RealLeftWheel.forwardFriction;
				curve.stiffness = 42000;
				RealLeftWheel.forwardFriction = curve;
				
				WheelFrictionCurve curveU = RealLeftWheel.sidewaysFriction;
				curveU.stiffness = 42000;
				RealLeftWheel.sidewaysFriction = curveU;		
			}
			if(RealRightWheel!=null)
			{
				WheelFrictionCurve curve = RealRightWheel.forwardFriction;
				curve.stiffness = 42000;
				RealRightWheel.forwardFriction = curve;
				
				WheelFrictionCurve curveU = RealRightWheel.sidewaysFriction;
				curveU.stiffness = 42000;
				RealRightWheel.sidewaysFriction = curveU;
			}
			if(FrontLeftWheel!=null)
				FrontLeftWheelrpm = FrontLeftWheel.rpm;
			else FrontLeftWheelrpm = 0;
			if(FrontRightWheel!=null)
				FrontRightWheelrpm = FrontRightWheel.rpm;
			else FrontRightWheelrpm = 0;
			if(RealLeftWheel!=null)
				RealLeftWheelrpm = RealLeftWheel.rpm;
			else RealLeftWheelrpm = 0;
			if(RealRightWheel!=null)				
				RealRightWheelrpm = RealRightWheel.rpm;
			else RealRightWheelrpm = 0;
			
			// Average wheel rpm times the current gear ratio, used only for the engine pitch
			// below.
			EngineRPM = ((FrontLeftWheelrpm + FrontRightWheelrpm + RealLeftWheelrpm + RealRightWheelrpm) / 4) * GearRatio[CurrentGear];
			
			// Lowers the volume by 0.005 per GUI call until it reaches 0.2.
			if (CarAudio.volume>0.2f)
				CarAudio.volume -= 0.005f;
			CarAudio.pitch = Mathf.Abs(EngineRPM/MaxEngineRPM)*0.5f + 0.4f;				
			RigidbodyVelocityMagnitude=rigidbody.velocity.magnitude;





			if(Screen.width<500)
			{
				GUI.skin = GuiSkin1;
			}
			else if(Screen.width<1200)
			{
				GUI.skin = GuiSkin2;
			}
			else if(Screen.width<1800)
			{
				GUI.skin = GuiSkin3;
			}
			else
			{
				GUI.skin = GuiSkin4;
			}
			// Setting all points to 9999 here makes the Point4==9999 test below hold on every
			// call, so the result boxes and texts are always drawn.
			Point1=9999;
			Point2=9999;
			Point3=9999;
			Point4=9999;

			if (Speed<=1 || rigidbody.velocity.magnitude<1 || Point4==9999)
			{
				GUI.Box (new Rect (Screen.width* 0.2f* 1,Screen.height* 0.125f* 2, Screen.width* 0.2f* 3, (Screen.height* 0.125f* 5)), "  \n  \n ");
				GUI.Box (new Rect (Screen.width* 0.2f* 1,Screen.height* 0.125f* 2, Screen.width* 0.2f* 3, (Screen.height* 0.125f* 1)), "  \n  \n ");
			}
			if (Speed<=1 || rigidbody.velocity.magnitude<1 || Point4==9999)
			{
				
			// Restart and Leave appear only once Speed is at most 1 or the body moves slower than
			// 1. They clear the points and brakes before loading the scene.
			if(Speed<=1 || rigidbody.velocity.magnitude<1)
				if(GUI.Button(new Rect(Screen.width* 0.2f* 1,Screen.height* 0.125f* 6, Screen.width* 0.2f, (Screen.height*0.125f)),RestartTexture))
				{
					Point1=0;
					Point2=0;
					Point3=0;
					Point4=0;
					if(FrontLeftWheel!=null)
						FrontLeftWheel.brakeTorque = 0;
					if(FrontRightWheel!=null)
						FrontRightWheel.brakeTorque = 0;
					if(RealLeftWheel!=null)
						RealLeftWheel.brakeTorque = 0;	
					if(RealRightWheel!=null)
						RealRightWheel.brakeTorque = 0;
					PauseMenu=0;
					Time.timeScale = 1;
					Application.LoadLevel(1);
				}
			if(Speed<=1 || rigidbody.velocity.magnitude<1)
				if(GUI.Button(new Rect(Screen.width* 0.2f* 3,Screen.height* 0.125f* 6, Screen.width* 0.2f, (Screen.height*0.125f)),LeaveTexture))
				{
					Point1=0;
					Point2=0;
					Point3=0;
					Point4=0;
					if(FrontLeftWheel!=null)
						FrontLeftWheel.brakeTorque = 0;
					if(FrontRightWheel!=null)
						FrontRightWheel.brakeTorque = 0;
					if(RealLeftWheel!=null)
						RealLeftWheel.brakeTorque = 0;	
					if(RealRightWheel!=null)
						RealRightWheel.brakeTorque = 0;
					PauseMenu=0;
					Time.timeScale = 1;
					Application.LoadLevel(0);
				}
				
				GUI.color = Color.white;
				// Places 1 to 3 show the win text and the award in green over a black shadow
				// offset by one pixel; any other value shows the retry text.
				if (YouWinPosition==1 || YouWinPosition==2 || YouWinPosition==3)
				{
					GUI.Label (new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 2, Screen.width* 0.2f, (Screen.height* 0.125f)),"YOU WON !");
					GUI.color = Color.black;
					GUI.Label (new Rect (Screen.width* 0.2f* 2+1,Screen.height* 0.125f* 3+1, Screen.width* 0.2f, (Screen.height* 0.125f))," Cr "+PosaLeftaWin);
					GUI.color = Color.green;
					GUI.Label (new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 3, Screen.width* 0.2f, (Screen.height* 0.125f))," Cr "+PosaLeftaWin);
				}
				else
					{
						GUI.Label (new Rect (Screen.width* 0.2f* 2,Screen.height* 0.125f* 2, Screen.width* 0.2f, (Screen.height* 0.125f)),"Try Again !!!");
					}
				GUI.color = Color.white;

				if(Screen.width<500)
				{
					GUI.skin = GuiSkin1;
				}
				else if(Screen.width<1200)
				{
					GUI.skin = GuiSkin2;
				}
				else if(Screen.width<1800)
				{
					GUI.skin = GuiSkin3;
				}
				else
				{
					GUI.skin = GuiSkin4;
				}

				

				
				// Draws the two place images side by side for the finishing place.
				if (YouWinPosition==1)
				{
					GUI.Label (new Rect (Screen.width* 0.2f* 1,Screen.height* 0.125f* 4, Screen.width* 0.2f*1.5f, (Screen.height* 0.125f*2)),YouWin1osTexture);
					GUI.Label (new Rect (Screen.width* 0.2f* 2.5f,Screen.height* 0.125f* 4, Screen.width* 0.2f*1.5f, (Screen.height* 0.125f*2)),YouWin1stTexture);
				}
				if (YouWinPosition==2)
				{
					GUI.Label (new Rect (Screen.width* 0.2f* 1,Screen.height* 0.125f* 4, Screen.width* 0.2f*1.5f, (Screen.height* 0.125f*2)),YouWin2osTexture);
					GUI.Label (new Rect (Screen.width* 0.2f* 2.5f,Screen.height* 0.125f* 4, Screen.width* 0.2f*1.5f, (Screen.height* 0.125f*2)),YouWin2ndTexture);				
				}
				if (YouWinPosition==3)
				{
					GUI.Label (new Rect (Screen.width* 0.2f* 1,Screen.height* 0.125f* 4, Screen.width* 0.2f*1.5f, (Screen.height* 0.125f*2)),YouWin3osTexture);
					GUI.Label (new Rect (Screen.width* 0.2f* 2.5f,Screen.height* 0.125f* 4, Screen.width* 0.2f*1.5f, (Screen.height* 0.125f*2)),YouWin3rdTexture);
				}
			}
			
			
			
			// The Next button exists only for a lap that did not end with WhatPoint at 99. It
			// raises PistaSelect by one and reloads scene 1 with the next track.
			if(WhatPoint!=99)
			{
				if(YouWinLost>2.2f)
			{
				YouWinLost-=0.15f;
			}

			if(Speed<=1 || rigidbody.velocity.magnitude<1)
			{
			if(Screen.width<500)
			{
				GUI.skin = GuiSkin1;
			}
			else if(Screen.width<1200)
			{
				GUI.skin = GuiSkin2;
			}
			else if(Screen.width<1800)
			{
				GUI.skin = GuiSkin3;
			}
			else
			{
				GUI.skin = GuiSkin4;
			}

				if(GUI.Button(new Rect(Screen.width* 0.2f* 2,Screen.height* 0.125f* 6, Screen.width* 0.2f, (Screen.height*0.125f)),NextTexture))
				{
					Point1=0;
					Point2=0;
					Point3=0;
					Point4=0;
					if(FrontLeftWheel!=null)
						FrontLeftWheel.brakeTorque = 0;
					if(FrontRightWheel!=null)
						FrontRightWheel.brakeTorque = 0;
					if(RealLeftWheel!=null)
						RealLeftWheel.brakeTorque = 0;	
					if(RealRightWheel!=null)
						RealRightWheel.brakeTorque = 0;
					PauseMenu=0;
					Time.timeScale = 1;
					JSelectMenu.PistaSelect+=1;
					Application.LoadLevel(1);
				}	
			}
			}
			else
			{
				if(YouWinLost>2.2f)
				{
					YouWinLost-=0.15f;
				}
			}
		}
#endregion
	}

	/// <summary>
	/// Credits the award for the current track and place, then saves. The award is a base plus a
	/// step times (4 - place). On track 5, place 1 gives 700+150*3 = 1150 and place 3 gives 850. A
	/// track outside 1 to 24 leaves PosaLeftaWin at its previous value.
	/// </summary>
	public virtual void PosaMoneyWin()
	{
		PosaLeftaExo=FilesDataDim[1];
		Debug.Log("<color=red>PosaLeftaWin :</color>min ksexaso PosaLeftaWin ");
		if (JSelectMenu.PistaSelect==1)
		{
		PosaLeftaWin=500+100*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==2)
		{
		PosaLeftaWin=500+100*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==3)
		{
		PosaLeftaWin=500+100*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==4)
		{
		PosaLeftaWin=600+100*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==5)
		{
		PosaLeftaWin=700+150*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==6)
		{
		PosaLeftaWin=800+150*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==7)
		{
		PosaLeftaWin=1500+150*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==8)
		{
		PosaLeftaWin=1500+150*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==9)
		{
		PosaLeftaWin=1600+150*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==10)
		{
		PosaLeftaWin=1600+150*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==11)
		{
		PosaLeftaWin=1650+250*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==12)
		{
		PosaLeftaWin=1650+250*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==13)
		{
		PosaLeftaWin=1800+300*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==14)
		{
		PosaLeftaWin=1800+300*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==15)
		{
		PosaLeftaWin=2000+350*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==16)
		{
		PosaLeftaWin=2000+350*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==17)
		{
		PosaLeftaWin=2500+400*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==18)
		{
		PosaLeftaWin=2500+400*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==19)
		{
		PosaLeftaWin=2700+450*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==20)
		{
		PosaLeftaWin=2700+450*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==21)
		{
		PosaLeftaWin=3000+500*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==22)
		{
		PosaLeftaWin=3000+500*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==23)
		{
		PosaLeftaWin=3200+550*(4-YouWinPosition);
		}
		if (JSelectMenu.PistaSelect==24)
		{
		PosaLeftaWin=3200+550*(4-YouWinPosition);
		}
		
		// New money is the award plus the money read from index 1 before this call;
		// FILES_DATA.SaveFile then writes it.
		FilesDataDim[1]=PosaLeftaWin+PosaLeftaExo;
		FILES_DATA.SaveFile();
	}
	

	
	/// <summary>
	/// Builds the car's sound sources on its own GameObject. Each AddComponent call adds a separate
	/// AudioSource, so Awake should run once per object. Volumes are set relative to CarVolume
	/// after it is scaled here.
	/// </summary>
	public virtual void Awake ()
	{
		// Scales the inspector volume once; all the source volumes below and in CheckGkazi use
		// this scaled value.
		CarVolume=CarVolume*0.4f;
		CarAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		CarAudio.loop = true;
		CarAudio.playOnAwake = true;
		CarAudio.clip = DCar;
		CarAudio.volume = CarVolume;
	
		CarRelantiAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		CarRelantiAudio.loop = true;
		CarRelantiAudio.playOnAwake = true;
		CarRelantiAudio.clip = CarRelanti;
		CarRelantiAudio.volume = CarVolume;		
				
		RodesHitAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		RodesHitAudio.loop = false;	
		RodesHitAudio.playOnAwake = true;
		RodesHitAudio.clip = RodesHitSound;
		RodesHitAudio.volume = CarVolume;	
				
		XomaXoropidaAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		XomaXoropidaAudio.loop = false;	
		XomaXoropidaAudio.playOnAwake = true;
		XomaXoropidaAudio.clip = XomaXoropidaSound;
		XomaXoropidaAudio.volume = CarVolume;		
				
		GenikoAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		GenikoAudio.loop = false;	
		GenikoAudio.playOnAwake = false;
		// CheckGkazi replaces this volume with RodesVolume on every frame.
		GenikoAudio.volume = CarVolume*80;	
		GenikoAudio.Play();

		WinAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		WinAudio.loop = false;	
		WinAudio.playOnAwake = true;
		WinAudio.clip = DWinSound;
		WinAudio.volume = CarVolume*2;
		
		Go321Audio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		Go321Audio.loop = false;
		Go321Audio.playOnAwake = true;
		Go321Audio.clip = DGo321Sound;
		Go321Audio.volume = CarVolume * 0.8f;
		Go321Audio.pitch = 1.0f;
		
		GoGoAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		GoGoAudio.loop = false;
		GoGoAudio.playOnAwake = true;
		GoGoAudio.clip = DGoGoSound;
		GoGoAudio.volume = CarVolume * 1;
		GoGoAudio.pitch = 1.0f;
		
		SkasimataAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		SkasimataAudio.loop = false;
		SkasimataAudio.playOnAwake = true;
		SkasimataAudio.clip = DSkasimataSound;
		SkasimataAudio.volume = CarVolume*0.9f;
		
		SkidAsfaltosAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		SkidAsfaltosAudio.loop = true;
		SkidAsfaltosAudio.playOnAwake = true;
		SkidAsfaltosAudio.clip = DSkidAsfaltosSound;
		SkidAsfaltosAudio.volume = CarVolume*0.8f;
		
		SkidXomaAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		SkidXomaAudio.loop = true;
		SkidXomaAudio.playOnAwake = true;
		SkidXomaAudio.clip = DSkidXomaSound;
		SkidXomaAudio.volume = CarVolume*0.65f;
	}
	
	/// <summary>
	/// Prepares the car for a new race. Static fields keep their values across scene loads, so
	/// Start resets the race state: countdown, points, nitro and damage. It also derives torque,
	/// top speed and wheel setup from the saved upgrades.
	/// </summary>
	public virtual void Start () 
	{
	 // Track 0 means no track was chosen, so track 13 is used, on the saved game: the records
	 // and data files are made if missing and the data is read.
	 if (JSelectMenu.PistaSelect==0)
		{JSelectMenu.PistaSelect=13;
		Debug.Log("JSelectMenu.PistaSelect "+JSelectMenu.PistaSelect);
		FILES.CreateFile();
		FILES_DATA.CreateFile();
		FILES_DATA.ReadFile();
		}
		timeleft = updateInterval;
		// Finds the finish object by its exact name. The scene must contain it, or the next line
		// fails.
		TermatismosGameObject=GameObject.Find("Point4 3b telos");
		TermatismosPositionX=TermatismosGameObject.transform.position.x;
		ArxikoPositionX=transform.position.x;
		if(JSelectMenu.PioJeepExo==0)
			JSelectMenu.PioJeepExo=3;
		// Brake, suspension and engine upgrades are read from this car's block in the save data.
		// Engine is replaced only when exactly 0; brake and suspension are replaced at 0 or below.
		PosoUpgradeBrake=FilesDataDim[(JSelectMenu.PioJeepExo*4)+17];
		if(PosoUpgradeBrake<=0)
			PosoUpgradeBrake=10;
		PosoUpgradeSuspension=FilesDataDim[(JSelectMenu.PioJeepExo*4)+15];
		if(PosoUpgradeSuspension<=0)
			PosoUpgradeSuspension=10;
		PosoUpgradeEngine=FilesDataDim[(JSelectMenu.PioJeepExo*4)+14];
		if(PosoUpgradeEngine==0)
			PosoUpgradeEngine=10;
		
		// Torque is 110 plus the engine upgrade times 25 for cars 1 to 3, or times 20 for cars 4
		// to 12. Car 3 at upgrade 10 gets 360 and car 5 gets 310; any other car keeps the
		// inspector value.
		int Dawro=110;
		if (JSelectMenu.PioJeepExo==1)
			EngineTorque=Dawro+PosoUpgradeEngine*25;
		if (JSelectMenu.PioJeepExo==2)
			EngineTorque=Dawro+PosoUpgradeEngine*25;
		if (JSelectMenu.PioJeepExo==3)
			EngineTorque=Dawro+PosoUpgradeEngine*25;
		if (JSelectMenu.PioJeepExo==4)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		if (JSelectMenu.PioJeepExo==5)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		if (JSelectMenu.PioJeepExo==6)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		if (JSelectMenu.PioJeepExo==7)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		if (JSelectMenu.PioJeepExo==8)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		if (JSelectMenu.PioJeepExo==9)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		if (JSelectMenu.PioJeepExo==10)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		if (JSelectMenu.PioJeepExo==11)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		if (JSelectMenu.PioJeepExo==12)
			EngineTorque=Dawro+PosoUpgradeEngine*20;
		
		FreezeMetritis=0;
		
		// SaveEngineTorque is the base from which CheckGkazi derives the torque for each gear.
		// Prosorina_EngineTorque is the reverse torque, updated each frame after use.
		Prosorina_EngineTorque=EngineTorque;
		SaveEngineTorque=EngineTorque;
		VelocityX=0;
		VelocityZ=0;
		
		JSelectMenu.OffOnSkoniRodes=1;
		
		FlogaOn=0;
		NaPetaeiKolo=1.2f;
		
		PataoXoma=0;
		XomaAsfaltos=2;
		
		NitroBottonGUI=0;	
		NitroOn=0;	
		NitroTime=2;
		NitroPosaExo=0;
		
		SuspensionTisEkatoPrint=0;
		SuspensionBreak=0;
		
		YouWinPosition=0;
		
		NaAfksaneteSound=0;
		ProsthetoSound=0;
		GkaziSound=0;


		// Restarts the countdown at its first state, so each level load begins with the beeps and
		// locked wheels.
		Go321Int=4;
		Go321Float=5f;
		YouWinLost=10.0f;
		
		PauseMenu=0;
		
		DestroyWhellFrontOrRear=0;
		// Loads the per-track record times that CheckIfPoint compares a finished lap against.
		FILES.ReadFile();
		
		CameraDistanceSave=43;
		JSelectMenu.CameraHeight=50;
		if(JSelectMenu.WhatCameraSelect<=0)
			JSelectMenu.WhatCameraSelect=1;
		VelocityCameras=0;
		
		DestroyAllWhells=0;
		FLhit=0;
		FRhit=0;
		RLhit=0;
		RRhit=0;		
		WhatPoint=0;
		Point1=0;
		Point2=0;
		Point3=0;
		Point4=0;
		
		// Cars 1 to 3 get wheel radius 0.71, suspension travel 0.48, spring 8 and damper 0.2. Cars
		// 4 and 5 get 0.88, 0.6, 7 and 0.6, and other cars keep the inspector values.
		if (JSelectMenu.PioJeepExo==1 || JSelectMenu.PioJeepExo==2 || JSelectMenu.PioJeepExo==3)
		{
		
		float Perita=0.71f;
		
		float Kontino=0.48f;

		FrontLeftWheel.radius = Perita;
		FrontRightWheel.radius = Perita;
		RealLeftWheel.radius = Perita;
		RealRightWheel.radius = Perita;

		FrontLeftWheel.suspensionDistance = Kontino;
		FrontRightWheel.suspensionDistance = Kontino;
		RealLeftWheel.suspensionDistance = Kontino + 0;
		RealRightWheel.suspensionDistance = Kontino + 0;

		int ThesiAntoihs=8;
		
		// WheelCollider returns its spring and friction settings as struct copies, so each change
		// is read, edited and assigned back. Editing the copy alone would have no effect.
		JointSpring frontleftspring = FrontLeftWheel.suspensionSpring;

		frontleftspring.spring = ThesiAntoihs;
		FrontLeftWheel.suspensionSpring = frontleftspring;
		
		
		JointSpring frontrightspring = FrontRightWheel.suspensionSpring;

		frontrightspring.spring = ThesiAntoihs;
		FrontRightWheel.suspensionSpring = frontrightspring;
		
		JointSpring leftSSpring = RealLeftWheel.suspensionSpring;
		leftSSpring.spring = ThesiAntoihs;
		RealLeftWheel.suspensionSpring = leftSSpring;
		
		JointSpring rightSSpring = RealRightWheel.suspensionSpring;
		rightSSpring.spring = ThesiAntoihs;
		RealRightWheel.suspensionSpring = rightSSpring;
		

		
		// The spring is read again after the spring write so that the new spring value is kept
		// when the damper is set.
		JointSpring frontleftspringDamper = FrontLeftWheel.suspensionSpring;

		frontleftspringDamper.damper = 0.2f;
		FrontLeftWheel.suspensionSpring = frontleftspringDamper;
		
		JointSpring frontrightspringDamper = FrontRightWheel.suspensionSpring;

		frontrightspringDamper.damper = 0.2f;
		FrontRightWheel.suspensionSpring = frontrightspringDamper;
		
		JointSpring RealLeftWheelspringDamper = RealLeftWheel.suspensionSpring;
		RealLeftWheelspringDamper.damper = 0.2f;
		RealLeftWheel.suspensionSpring = RealLeftWheelspringDamper;
		
		JointSpring rightSSpringDamper = RealRightWheel.suspensionSpring;
		rightSSpringDamper.damper = 0.2f;
		RealRightWheel.suspensionSpring = rightSSpringDamper;	
		}

		if (JSelectMenu.PioJeepExo==4 || JSelectMenu.PioJeepExo==5)
		{
		FrontLeftWheel.radius = 0.88f;
		FrontRightWheel.radius = 0.88f;
		RealLeftWheel.radius = 0.88f;
		RealRightWheel.radius = 0.88f;
		float Kontino=0.6f;
		FrontLeftWheel.suspensionDistance = Kontino;
		FrontRightWheel.suspensionDistance = Kontino;
		RealLeftWheel.suspensionDistance = Kontino + 0;
		RealRightWheel.suspensionDistance = Kontino + 0;

		int ThesiAntoihs=7;

		JointSpring frontleftspring = FrontLeftWheel.suspensionSpring;

		frontleftspring.spring = ThesiAntoihs;
		FrontLeftWheel.suspensionSpring = frontleftspring;
		
		JointSpring frontrightspring = FrontRightWheel.suspensionSpring;

		frontrightspring.spring = ThesiAntoihs;
		FrontRightWheel.suspensionSpring = frontrightspring;
		
		JointSpring leftSSpring = RealLeftWheel.suspensionSpring;

		leftSSpring.spring = ThesiAntoihs;
		RealLeftWheel.suspensionSpring = leftSSpring;
		
		JointSpring rightSSpring = RealRightWheel.suspensionSpring;

		rightSSpring.spring = ThesiAntoihs;
		RealRightWheel.suspensionSpring = rightSSpring;
		


		JointSpring frontleftspringDamper = FrontLeftWheel.suspensionSpring;
		frontleftspringDamper.damper = 0.6f;
		FrontLeftWheel.suspensionSpring = frontleftspringDamper;
		
		JointSpring frontrightspringDamper = FrontRightWheel.suspensionSpring;
		frontrightspringDamper.damper = 0.6f;
		FrontRightWheel.suspensionSpring = frontrightspringDamper;
		
		JointSpring RealLeftWheelspringDamper = RealLeftWheel.suspensionSpring;
		RealLeftWheelspringDamper.damper = 0.6f;
		RealLeftWheel.suspensionSpring = RealLeftWheelspringDamper;
		
		JointSpring rightSSpringDamper = RealRightWheel.suspensionSpring;
		rightSSpringDamper.damper = 0.6f;
		RealRightWheel.suspensionSpring = rightSSpringDamper;		
		}
		
		// Top speed in Speed units and the velocity cap of 20 units per second; throttle is cut
		// above either one.
		MaxSpeed=20+PosoUpgradeEngine*0.3f;
		MaxMagnitube=20;
		// Light body with no drag. Breaking the wheels later raises the mass to 168 and adds drag.
		rigidbody.mass = 7.0f;
		rigidbody.drag= 0.0f;
		rigidbody.angularDrag= 0.0f;
		
		{
		// The target position is 0 on all four springs.
		float DefTarget=0;
		JointSpring frontleftspring = FrontLeftWheel.suspensionSpring;
		frontleftspring.targetPosition = DefTarget;
		FrontLeftWheel.suspensionSpring = frontleftspring;
				
		JointSpring frontrightspring = FrontRightWheel.suspensionSpring;
		frontrightspring.targetPosition = DefTarget;
		FrontRightWheel.suspensionSpring = frontrightspring;
		
		JointSpring leftSSpring = RealLeftWheel.suspensionSpring;
		leftSSpring.targetPosition = DefTarget;
		RealLeftWheel.suspensionSpring = leftSSpring;
		
		JointSpring rightSSpring = RealRightWheel.suspensionSpring;
		rightSSpring.targetPosition = DefTarget;
		RealRightWheel.suspensionSpring = rightSSpring;
		}

		rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
		
		MprostaStiffness=12000;
		PlagiaStiffness=2500;
		
		float WheelMass=1.0f;
		
		FrontLeftWheel.mass = WheelMass;
		FrontRightWheel.mass = WheelMass;
		RealLeftWheel.mass = WheelMass;
		RealRightWheel.mass = WheelMass;	
		
		// Friction curve for all four wheels. Forward stiffness is 9000*1.4 = 12600 and sideways
		// stiffness is 9000*1.2 = 10800; CheckGkazi replaces both with 12000 and 2500 from its
		// first run.
		VextremumSlip=1.000f;
		VextremumValue=0.01f;
		VasymptoteSlip=0.9f;
		VasymptoteValue=0.04f;
		Vstiffness=9000;
		// Wheel upgrade from slot car*4+16, defaulting to 10 when not positive.
		PosoUpgradeWheels=FilesDataDim[(JSelectMenu.PioJeepExo*4)+16];
		if(PosoUpgradeWheels<=0)
			PosoUpgradeWheels=10;
		
		GlistreiMprosta=1.4f;
		GlistreiPlai=1.2f;
		WheelFrictionCurve forwardFLc = FrontLeftWheel.forwardFriction;
		forwardFLc.extremumSlip = VextremumSlip;
		FrontLeftWheel.forwardFriction = forwardFLc;
		
		WheelFrictionCurve forwardFLc2 = FrontLeftWheel.forwardFriction;
		forwardFLc2.extremumValue = VextremumValue;
		FrontLeftWheel.forwardFriction = forwardFLc2;
		
		WheelFrictionCurve forwardFLc3 = FrontLeftWheel.forwardFriction;
		forwardFLc3.asymptoteSlip = VasymptoteSlip;
		FrontLeftWheel.forwardFriction = forwardFLc3;
		
		WheelFrictionCurve forwardFLc4 = FrontLeftWheel.forwardFriction;
		forwardFLc4.asymptoteValue = VasymptoteValue;
		FrontLeftWheel.forwardFriction = forwardFLc4;
		
		WheelFrictionCurve forwardFLc5 = FrontLeftWheel.forwardFriction;
		forwardFLc5.stiffness = Vstiffness*GlistreiMprosta;
		FrontLeftWheel.forwardFriction = forwardFLc5;
		FrontLeftWheelforwardFrictionstiffnessSAVE=FrontLeftWheel.forwardFriction.stiffness;
		

		WheelFrictionCurve sidewaysFL = FrontLeftWheel.sidewaysFriction;
		sidewaysFL.extremumSlip = VextremumSlip;
		FrontLeftWheel.sidewaysFriction = sidewaysFL;
		
		WheelFrictionCurve sidewaysFL6 = FrontLeftWheel.sidewaysFriction;
		sidewaysFL6.extremumValue = VextremumValue;
		FrontLeftWheel.sidewaysFriction = sidewaysFL6;
		
		WheelFrictionCurve sidewaysFL7 = FrontLeftWheel.sidewaysFriction;
		sidewaysFL7.asymptoteSlip = VasymptoteSlip;
		FrontLeftWheel.sidewaysFriction = sidewaysFL7;
		
		WheelFrictionCurve sidewaysFL8 = FrontLeftWheel.sidewaysFriction;
		sidewaysFL8.asymptoteValue = VasymptoteValue;
		FrontLeftWheel.sidewaysFriction = sidewaysFL8;
		
		WheelFrictionCurve sidewaysFL9 = FrontLeftWheel.sidewaysFriction;
		sidewaysFL9.stiffness = Vstiffness*GlistreiPlai;
		FrontLeftWheel.sidewaysFriction = sidewaysFL9;
		FrontLeftWheelsidewaysFrictionstiffnessSAVE=FrontLeftWheel.sidewaysFriction.stiffness;


		WheelFrictionCurve forwardFR1 = FrontRightWheel.forwardFriction;
		forwardFR1.extremumSlip = VextremumSlip;
		FrontRightWheel.forwardFriction = forwardFR1;
		
		WheelFrictionCurve forwardFR2 = FrontRightWheel.forwardFriction;
		forwardFR2.extremumValue = VextremumValue;
		FrontRightWheel.forwardFriction = forwardFR2;
		
		WheelFrictionCurve forwardFR3 = FrontRightWheel.forwardFriction;
		forwardFR3.asymptoteSlip = VasymptoteSlip;
		FrontRightWheel.forwardFriction = forwardFR3;
		
		WheelFrictionCurve forwardFR4 = FrontRightWheel.forwardFriction;
		forwardFR4.asymptoteValue = VasymptoteValue;
		FrontRightWheel.forwardFriction = forwardFR4;
		
		WheelFrictionCurve forwardFR5 = FrontRightWheel.forwardFriction;
		forwardFR5.stiffness = Vstiffness*GlistreiMprosta;
		FrontRightWheel.forwardFriction = forwardFR5;
		FrontRightWheelforwardFrictionstiffnessSAVE=FrontRightWheel.forwardFriction.stiffness;
		

		WheelFrictionCurve sidewaysFR1 = FrontRightWheel.sidewaysFriction;
		sidewaysFR1.extremumSlip = VextremumSlip;
		FrontRightWheel.sidewaysFriction = sidewaysFR1;
		
		WheelFrictionCurve sidewaysFR2 = FrontRightWheel.sidewaysFriction;
		sidewaysFR2.extremumValue = VextremumValue;
		FrontRightWheel.sidewaysFriction = sidewaysFR2;
		
		WheelFrictionCurve sidewaysFR3 = FrontRightWheel.sidewaysFriction;
		sidewaysFR3.asymptoteSlip = VasymptoteSlip;
		FrontRightWheel.sidewaysFriction = sidewaysFR3;
		
		WheelFrictionCurve sidewaysFR4 = FrontRightWheel.sidewaysFriction;
		sidewaysFR4.asymptoteValue = VasymptoteValue;
		FrontRightWheel.sidewaysFriction = sidewaysFR4;
		
		WheelFrictionCurve sidewaysFR5 = FrontRightWheel.sidewaysFriction;
		sidewaysFR5.stiffness = Vstiffness*GlistreiPlai;
		FrontRightWheel.sidewaysFriction = sidewaysFR5;
		FrontRightWheelsidewaysFrictionstiffnessSAVE=FrontRightWheel.sidewaysFriction.stiffness;
		

		WheelFrictionCurve forwardRLc2 = RealLeftWheel.forwardFriction;
		forwardRLc2.extremumSlip = VextremumSlip;
		RealLeftWheel.forwardFriction = forwardRLc2;
		
		WheelFrictionCurve forwardRLc = RealLeftWheel.forwardFriction;
		forwardRLc.extremumValue = VextremumValue;
		RealLeftWheel.forwardFriction = forwardRLc;
		
		WheelFrictionCurve forwardRLc3 = RealLeftWheel.forwardFriction;
		forwardRLc3.asymptoteSlip = VasymptoteSlip;
		RealLeftWheel.forwardFriction = forwardRLc3;
		
		WheelFrictionCurve forwardRLc4 = RealLeftWheel.forwardFriction;
		forwardRLc4.asymptoteValue = VasymptoteValue;
		RealLeftWheel.forwardFriction = forwardRLc4;
		
		WheelFrictionCurve forwardRLc5 = RealLeftWheel.forwardFriction;
		forwardRLc5.stiffness = Vstiffness*GlistreiMprosta;
		RealLeftWheel.forwardFriction = forwardRLc5;
		RealLeftWheelforwardFrictionstiffnessSAVE=RealLeftWheel.forwardFriction.stiffness;
		
		
		WheelFrictionCurve sidewaysRL1 = RealLeftWheel.sidewaysFriction;
		sidewaysRL1.extremumSlip = VextremumSlip;
		RealLeftWheel.sidewaysFriction = sidewaysRL1;

		WheelFrictionCurve sidewaysRL2 = RealLeftWheel.sidewaysFriction;
		sidewaysRL2.extremumValue = VextremumValue;
		RealLeftWheel.sidewaysFriction = sidewaysRL2;
		
		WheelFrictionCurve sidewaysRL3 = RealLeftWheel.sidewaysFriction;
		sidewaysRL3.asymptoteSlip = VasymptoteSlip;
		RealLeftWheel.sidewaysFriction = sidewaysRL3;
		
		WheelFrictionCurve sidewaysRL4 = RealLeftWheel.sidewaysFriction;
		sidewaysRL4.asymptoteValue = VasymptoteValue;
		RealLeftWheel.sidewaysFriction = sidewaysRL4;
		
		WheelFrictionCurve sidewaysRL5 = RealLeftWheel.sidewaysFriction;
		sidewaysRL5.stiffness = Vstiffness*GlistreiPlai;
		RealLeftWheel.sidewaysFriction = sidewaysRL5;
		RealLeftWheelsidewaysFrictionstiffnessSAVE=RealLeftWheel.sidewaysFriction.stiffness;

		WheelFrictionCurve forwardRR1 = RealRightWheel.forwardFriction;
		forwardRR1.extremumSlip = VextremumSlip;
		RealRightWheel.forwardFriction = forwardRR1;
		
		WheelFrictionCurve forwardRR2 = RealRightWheel.forwardFriction;
		forwardRR2.extremumValue = VextremumValue;
		RealRightWheel.forwardFriction = forwardRR2;
		
		WheelFrictionCurve forwardRR3 = RealRightWheel.forwardFriction;
		forwardRR3.asymptoteSlip = VasymptoteSlip;
		RealRightWheel.forwardFriction = forwardRR3;
		
		WheelFrictionCurve forwardRR4 = RealRightWheel.forwardFriction;
		forwardRR4.asymptoteValue = VasymptoteValue;
		RealRightWheel.forwardFriction = forwardRR4;
		
		WheelFrictionCurve forwardRR5 = RealRightWheel.forwardFriction;
		forwardRR5.stiffness = Vstiffness*GlistreiMprosta;
		RealRightWheel.forwardFriction = forwardRR5;
		RealRightWheelforwardFrictionstiffnessSAVE=RealRightWheel.forwardFriction.stiffness;


		WheelFrictionCurve sidewaysRR1 = RealRightWheel.sidewaysFriction;
		sidewaysRR1.extremumSlip = VextremumSlip;
		RealRightWheel.sidewaysFriction = sidewaysRR1;

		WheelFrictionCurve sidewaysRR2 = RealRightWheel.sidewaysFriction;
		sidewaysRR2.extremumValue = VextremumValue;
		RealRightWheel.sidewaysFriction = sidewaysRR2;
		
		WheelFrictionCurve sidewaysRR3 = RealRightWheel.sidewaysFriction;
		sidewaysRR3.asymptoteSlip = VasymptoteSlip;
		RealRightWheel.sidewaysFriction = sidewaysRR3;
		
		WheelFrictionCurve sidewaysRR4 = RealRightWheel.sidewaysFriction;
		sidewaysRR4.asymptoteValue = VasymptoteValue;
		RealRightWheel.sidewaysFriction = sidewaysRR4;
		
		WheelFrictionCurve sidewaysRR5 = RealRightWheel.sidewaysFriction;
		sidewaysRR5.stiffness = Vstiffness*GlistreiPlai;
		RealRightWheel.sidewaysFriction = sidewaysRR5;
		RealRightWheelsidewaysFrictionstiffnessSAVE=RealRightWheel.sidewaysFriction.stiffness;
	}
	
	/// <summary>
	/// Update calls this every frame. It moves the centre of mass to local height 0.2 and keeps its
	/// x and z.
	/// </summary>
	public virtual void SetupCenterOfMass () 
	{
		Vector3 com = rigidbody.centerOfMass;
		com.y = 0.2f;
		rigidbody.centerOfMass = com;
	}
	
	/// <summary>
	/// Splits LapTime into parts. 75.437 s gives 1 minute, 15 seconds and 43 hundredths, shown as
	/// "01:15.43". CheckIfPoint reuses these parts to compare the lap with the records.
	/// </summary>
	public virtual void DisplayTime ()
	{
		iMinutes = (int) (LapTime / 60);
		iSeconds = (int) (LapTime % 60);
		iHundredths = (int) ((LapTime * 100) % 100);
		LapTimeText.text = string.Format("{0:00}:{1:00}.{2:00}", iMinutes, iSeconds, iHundredths);
		SpeedText.text=" ";
	}

	/// <summary>
	/// Updates LapTime after GO and handles the finish once all checkpoints are set. It ranks the
	/// lap against the track's three record times, saves the records, pays any award, brakes the
	/// car and switches to the results state. Update stops calling it after PauseMenu becomes 2, so
	/// the finish is handled once.
	/// </summary>
	public virtual void CheckIfPoint()
	{
		if (Point1==1)
		{
			// Lap time keeps updating until Point4 is reached, so it freezes at the finish.
			if (Point4!=1)
				LapTime = Time.time - startTime;
			if (Point2==1 && Point3==1 && Point4==1)
			{
				FILES.ReadFile();
				SkidAsfaltosAudio.Stop();
				SkidXomaAudio.Stop();
				SkasimataAudio.Stop();
				GenikoAudio.PlayOneShot(RodesHitSound, 0);
				GenikoAudio.Stop();
				RodesHitAudio.Stop();

				string LapTimeTextKratisi="";
				string LapTimeTextMikrotero="";
				string myBuilder_mikrotero1="";
				string myBuilder_mikrotero2="";
				string myBuilder_mikrotero3="";
				int LapTimeTextKratisiIntTelikos=0;
				int LapTimeTextMikroteroIntTelikos=0;
				int LapTimeTextDevteroIntTelikos=0;		
				int LapTimeTextTritosIntTelikos=0;		
				
				        // Builds the lap as a number of the form minutes, two-digit seconds,
				        // two-digit hundredths. For example, 1:05.07 becomes "10507" and int.Parse
				        // gives 10507.
				        string myBuilder;
           			 	myBuilder = iMinutes.ToString();
       				 	if (iSeconds<10)
		   				{
		    				myBuilder = myBuilder + "0" + iSeconds.ToString();
		   				}
           				else
               			myBuilder = myBuilder + "" + iSeconds.ToString();
		   
		   				if (iHundredths<10)
		   				{
		    				myBuilder = myBuilder + "0" + iHundredths.ToString();
		   				}
           				else
		       				myBuilder = myBuilder + "" + iHundredths.ToString();
		   
       				 	LapTimeTextKratisi = myBuilder; 
		
				LapTimeTextKratisiIntTelikos=int.Parse(LapTimeTextKratisi);
				// Each record string "mm?ss?hh" is turned into the same kind of number, so
				// "01:10.50" becomes 11050. PistaSelect must be at least 1 to index the records.
				myBuilder_mikrotero1=(string)Recors1[JSelectMenu.PistaSelect-1];
				myBuilder_mikrotero2=myBuilder_mikrotero1.Substring(0,2);
				myBuilder_mikrotero3=myBuilder_mikrotero1.Substring(3,2);
				LapTimeTextMikrotero=myBuilder_mikrotero1.Substring(6,2);
				myBuilder_mikrotero1=myBuilder_mikrotero2+myBuilder_mikrotero3+LapTimeTextMikrotero;
				LapTimeTextMikroteroIntTelikos=int.Parse(myBuilder_mikrotero1);
				myBuilder_mikrotero1=(string)Recors2[JSelectMenu.PistaSelect-1];
				myBuilder_mikrotero2=myBuilder_mikrotero1.Substring(0,2);
				myBuilder_mikrotero3=myBuilder_mikrotero1.Substring(3,2);
				LapTimeTextMikrotero=myBuilder_mikrotero1.Substring(6,2);
				myBuilder_mikrotero1=myBuilder_mikrotero2+myBuilder_mikrotero3+LapTimeTextMikrotero;
				LapTimeTextDevteroIntTelikos=int.Parse(myBuilder_mikrotero1);
				myBuilder_mikrotero1=(string)Recors3[JSelectMenu.PistaSelect-1];
				myBuilder_mikrotero2=myBuilder_mikrotero1.Substring(0,2);
				myBuilder_mikrotero3=myBuilder_mikrotero1.Substring(3,2);
				LapTimeTextMikrotero=myBuilder_mikrotero1.Substring(6,2);
				myBuilder_mikrotero1=myBuilder_mikrotero2+myBuilder_mikrotero3+LapTimeTextMikrotero;
				LapTimeTextTritosIntTelikos=int.Parse(myBuilder_mikrotero1);
		
		if (WhatPoint!=99)
		{
			
			// A new best moves the old best to second place, and the third record is left as it
			// is. The else below pairs with the inner test, so a best that is still not under the
			// third record sets WhatPoint to 99; FILES.SaveFile runs either way.
			if(LapTimeTextKratisiIntTelikos<LapTimeTextMikroteroIntTelikos)
			{
					Recors2[JSelectMenu.PistaSelect-1]=Recors1[JSelectMenu.PistaSelect-1];
					Recors1[JSelectMenu.PistaSelect-1]=LapTimeText.text;
					if (LapTimeTextKratisiIntTelikos<LapTimeTextTritosIntTelikos)
					{
						OkNoPinakas[JSelectMenu.PistaSelect-1]="ok";
						WinAudio.Play();

							// Place margins are in the combined number, so 400 means 4 seconds
							// within the same minute. With a third record of 11050, a lap of 10507
							// is under 10650 and takes place 1.
							if (LapTimeTextKratisiIntTelikos<(LapTimeTextTritosIntTelikos-400))
								YouWinPosition=1;
							else
							if (LapTimeTextKratisiIntTelikos<(LapTimeTextTritosIntTelikos-200))
								YouWinPosition=2;
							else
							if (LapTimeTextKratisiIntTelikos<LapTimeTextTritosIntTelikos)
								YouWinPosition=3;
						PosaMoneyWin();		
					}
					else
					WhatPoint=99;
					FILES.SaveFile();
			}
			else
			if(LapTimeTextKratisiIntTelikos<LapTimeTextDevteroIntTelikos)
			{
				Recors2[JSelectMenu.PistaSelect-1]=LapTimeText.text;
					if (LapTimeTextKratisiIntTelikos<LapTimeTextTritosIntTelikos)
					{
						OkNoPinakas[JSelectMenu.PistaSelect-1]="ok";
						WinAudio.Play();
						
							if (LapTimeTextKratisiIntTelikos<(LapTimeTextTritosIntTelikos-400))
								YouWinPosition=1;
							else
							if (LapTimeTextKratisiIntTelikos<(LapTimeTextTritosIntTelikos-200))
								YouWinPosition=2;
							else
							if (LapTimeTextKratisiIntTelikos<LapTimeTextTritosIntTelikos)
								YouWinPosition=3;
						PosaMoneyWin();		
					}
					else
					WhatPoint=99;
				FILES.SaveFile();
			}
			else
			if(LapTimeTextKratisiIntTelikos<LapTimeTextTritosIntTelikos)
			{
				OkNoPinakas[JSelectMenu.PistaSelect-1]="ok";
				WinAudio.Play();
						if (LapTimeTextKratisiIntTelikos<(LapTimeTextTritosIntTelikos-400))
							YouWinPosition=1;
						else
						if (LapTimeTextKratisiIntTelikos<(LapTimeTextTritosIntTelikos-200))
							YouWinPosition=2;
						else
						if (LapTimeTextKratisiIntTelikos<LapTimeTextTritosIntTelikos)
							YouWinPosition=3;
				PosaMoneyWin();		
				FILES.SaveFile();
			}
			else
			WhatPoint=99;
		}
			// Runs on every finish, won or lost, including the forced finish after the wheels
			// break. Heavy brakes and PauseMenu=2 hand the car to the results screen.
			if(FrontLeftWheel!=null)
				FrontLeftWheel.brakeTorque = 1500;
			if(FrontRightWheel!=null)
				FrontRightWheel.brakeTorque = 1500;
			if(RealLeftWheel!=null)
				RealLeftWheel.brakeTorque = 500;	
			if(RealRightWheel!=null)
				RealRightWheel.brakeTorque = 500;	
			PauseMenu=2;
			}
		}
	}
	
	/// <summary>
	/// A press of the on-screen nitro button starts one burst; otherwise, while no burst is on,
	/// NitroOn follows ArrowNitro.PressNITRO. A burst lasts 2/5.8, about 0.34 s, and pushes the
	/// body upward by 50 each frame it runs.
	/// </summary>
	public virtual void NitroCheck()
	{
		if (NitroBottonGUI==1)
		{
		 	NitroOn=1;
			NitroBottonGUI=0;
		}
		else
		if (NitroOn<=0)
		NitroOn=(int)ArrowNitro.PressNITRO;
		if (NitroOn==1)
		{
		NitroTime-=(Time.deltaTime*5.8f);
		if (NitroTime<=0)
		{
			NitroTime=2;
			NitroOn=0;
		}
		else
		if (PauseMenu==2)
		{
			NitroTime=2;
			NitroOn=0;
		}		
		rigidbody.AddForce(new Vector3(0,50,0));
		}
	}
	
	/// <summary>
	/// Reacts to triggers by their name prefix. Surface triggers set XomaAsfaltos, "LastPoint"
	/// triggers store a respawn pose, and "cReturnLastPoint" sends the car back to that pose.
	/// </summary>
	public virtual void OnTriggerStay (Collider other)
	{
		if (other.name.StartsWith("xoma"))
		XomaAsfaltos=1;
		if (other.name.StartsWith("asfaltos"))
		XomaAsfaltos=2;
		if(other.name.StartsWith("LastPoint"))
		{
			SaveLastPointPosition=other.transform.position;
			SaveLastPointRotation=other.transform.rotation;

		}
		// Respawn: moves the car to the stored pose, brakes all wheels at 1000 and freezes the
		// body. FreezeMetritis=1 starts the timer that OnGUI counts down to release the freeze.
		if(other.name.StartsWith("cReturnLastPoint"))
		{
			transform.position=SaveLastPointPosition;
			transform.rotation=SaveLastPointRotation;
			
			throttle=0;
			if(FrontLeftWheel!=null)
				FrontLeftWheel.brakeTorque = 1000;
			if(FrontRightWheel!=null)
				FrontRightWheel.brakeTorque = 1000;
			if(RealLeftWheel!=null)
				RealLeftWheel.brakeTorque = 1000;	
			if(RealRightWheel!=null)
				RealRightWheel.brakeTorque = 1000;	
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			FreezeMetritis=1;
		}
	}

	/// <summary>
	/// The main drive step each frame. It sets the brake lights, tracks wheel load and breaks the
	/// wheels when overloaded, derives torque, engine rpm and speed, and plays the countdown
	/// revving or the driving engine sound. It then turns UP and DOWN into GKAZI, and GKAZI into
	/// motor and brake torque on each wheel, and finally plays the skid sounds.
	/// </summary>
	public virtual void CheckGkazi()
	{
		if(DOWN==1 && FrontLeftWheel.rpm>=0)
		{
			if(FrontLeftWheel!=null)
				brakeLights.SetFloat ("_Intensity", 1.2f);
		}
		else
		{
			brakeLights.SetFloat ("_Intensity", 0.01f);
		}
		
		if(FlogaOn>0)
		{
			if (RodesHitAudio.isPlaying==false && FlogaOn==1)
				SkasimataAudio.Play();
			FlogaOn-=(Time.deltaTime*2);
		}
		Prosorina_GlistreiMprosta=GlistreiMprosta;
		Prosorina_GlistreiPlai=GlistreiPlai;
		
		RodesVolume=CarVolume/2;
		
		
		// With suspension upgrade 10, the limit is 1400 for cars 1 to 3 and 1750 for cars 4 to 10.
		// Other cars keep the previous value.
		if (JSelectMenu.PioJeepExo>=1 && JSelectMenu.PioJeepExo<=3)
			MaxHitGround=750+PosoUpgradeSuspension*65;
		if (JSelectMenu.PioJeepExo>=4 && JSelectMenu.PioJeepExo<=10)
		MaxHitGround=900+PosoUpgradeSuspension*85;
		GenikoAudio.volume=RodesVolume;
		
		
		MaxHitRodaFront=0;
		MaxHitRodaReal=0;
		// Runs on the frame after the wheels break. It turns 1 into 888 so this happens once, sets
		// high hit forces and marks all points reached, which makes CheckIfPoint end the race as a
		// loss with WhatPoint 99.
		if (DestroyAllWhells==1)
		{
			DestroyAllWhells=888;
			FLhit=29000;
			FRhit=29000;
			RLhit=29000;
			RRhit=29000;
			WhatPoint=99;
			Point1=1;
			Point2=1;
			Point3=1;
			Point4=1;					
			Debug.Log("Brake Rodes");
		}
		
		if (FLhit>MaxHitRodaFront)
			MaxHitRodaFront=(int)FLhit;
		if (FRhit>MaxHitRodaFront)
			MaxHitRodaFront=(int)FRhit;
		if (RLhit>MaxHitRodaReal)
			MaxHitRodaReal=(int)RLhit;
		if (RRhit>MaxHitRodaReal)
			MaxHitRodaReal=(int)RRhit;
		
		
	// Load as a percent of the limit. A front force of 700 against a limit of 1400 gives 50, which
	// shows the front icon in yellow.
	SuspensionTisEkatoFloatFront=Mathf.CeilToInt((MaxHitRodaFront/MaxHitGround)*100);
	SuspensionTisEkatoFloatReal=Mathf.CeilToInt((MaxHitRodaReal/MaxHitGround)*100);		
		// Peak hold: the saved value jumps up at once and falls at 22 points per second, so 85
		// takes about 2.5 s to reach 30, unless the wheels have already come off.
		if (SuspensionTisEkatoFloatFront>SuspensionTisEkatoFloatFrontSave)
			SuspensionTisEkatoFloatFrontSave=SuspensionTisEkatoFloatFront;
		
		if (SuspensionTisEkatoFloatFrontSave>SuspensionTisEkatoFloatFront && SuspensionBreak==0)
			SuspensionTisEkatoFloatFrontSave-=(Time.deltaTime*22);
		
		p1=SuspensionTisEkatoFloatFrontSave;
		
		if (SuspensionTisEkatoFloatReal>SuspensionTisEkatoFloatRealSave)
			SuspensionTisEkatoFloatRealSave=SuspensionTisEkatoFloatReal;
		
		if (SuspensionTisEkatoFloatRealSave>SuspensionTisEkatoFloatReal && SuspensionBreak==0)
			SuspensionTisEkatoFloatRealSave-=(Time.deltaTime*22);
		
		if (SuspensionTisEkatoFloatFront>90)
			Debug.Log("SuspensionTisEkatoFloatFront -> "+SuspensionTisEkatoFloatFront);
		if (SuspensionTisEkatoFloatReal>90)
			Debug.Log("SuspensionTisEkatoFloatReal -> "+SuspensionTisEkatoFloatReal);
		
		// The nested tests play the hit sound only when some wheel force is above 180 and the
		// wheels are intact; a sound already playing is restarted.
		if(FLhit>80 || FRhit>80 || RLhit>80 || RRhit>80 || FrontLeftWheel.rpm>145 || FrontRightWheel.rpm>145 || RealLeftWheel.rpm>145 || RealRightWheel.rpm>145 )
			if (DestroyAllWhells==0)
		if(FLhit>180 || FRhit>180 || RLhit>180 || RRhit>180)
		{
			RodesHitAudio.volume=CarVolume*1.1f;
			if (RodesHitAudio.isPlaying==true)
			{
				RodesHitAudio.Stop();
				RodesHitAudio.Play();
			}
			if (RodesHitAudio.isPlaying==false)
				RodesHitAudio.Play();
		}
			// These stiffness writes are outside the tests above and run on every frame for each
			// wheel that is present.
			if (FrontLeftWheel!=null)
			{
			WheelFrictionCurve FLc14 = FrontLeftWheel.forwardFriction;
			FLc14.stiffness = MprostaStiffness;
			FrontLeftWheel.forwardFriction = FLc14;
			WheelFrictionCurve FLc14s = FrontLeftWheel.sidewaysFriction;
			FLc14s.stiffness = PlagiaStiffness;
			FrontLeftWheel.sidewaysFriction = FLc14s;
			}
			if (FrontRightWheel!=null)
			{
			WheelFrictionCurve forwardFR = FrontRightWheel.forwardFriction;
			forwardFR.stiffness = MprostaStiffness;
			FrontRightWheel.forwardFriction = forwardFR; 
			WheelFrictionCurve sidewaysFR = FrontRightWheel.sidewaysFriction;
			sidewaysFR.stiffness = PlagiaStiffness;
			FrontRightWheel.sidewaysFriction = sidewaysFR;
			}
			if (RealLeftWheel!=null)
			{
			WheelFrictionCurve forwardRLc5 = RealLeftWheel.forwardFriction;
			forwardRLc5.stiffness = MprostaStiffness;
			RealLeftWheel.forwardFriction = forwardRLc5;
			WheelFrictionCurve sidewaysRL5 = RealLeftWheel.sidewaysFriction;
			sidewaysRL5.stiffness = PlagiaStiffness;
			RealLeftWheel.sidewaysFriction = sidewaysRL5;
			}
			if (RealRightWheel!=null)
			{
			WheelFrictionCurve forwardRR6 = RealRightWheel.forwardFriction;
			forwardRR6.stiffness = MprostaStiffness;
			RealRightWheel.forwardFriction = forwardRR6;
			WheelFrictionCurve sidewaysRR6 = RealRightWheel.sidewaysFriction;
			sidewaysRR6.stiffness = PlagiaStiffness;
			RealRightWheel.sidewaysFriction = sidewaysRR6;
			}		
		// Breaks all wheels, on both axles, once any wheel force passes MaxHitGround or the
		// front/rear flag is set. This happens only after GO and only once.
		if(FLhit>MaxHitGround || FRhit>MaxHitGround || RLhit>MaxHitGround || RRhit>MaxHitGround || DestroyWhellFrontOrRear==1 || DestroyWhellFrontOrRear==2)
			if (DestroyAllWhells==0)
				if (Go321Int<=0)
			{
			DestroyAllWhells=1;
			rigidbody.mass=56*3;
			rigidbody.drag=1.0f+0.01f;
			rigidbody.angularDrag=5.001f;

			if (SuspensionBreak==0)
			{
				LastixoFL.AddComponent(typeof(Rigidbody));
				LastixoFL.AddComponent("CapsuleCollider");
				LastixoFR.AddComponent(typeof(Rigidbody));
				LastixoFR.AddComponent("CapsuleCollider");
				
				// Each tyre gets a single push scaled by the frame time in a different direction,
				// then the colliders shrink to radius 0.25 so the car sits on its hubs.
				LastixoFL.rigidbody.AddForce(Vector3.up * (145000 * Time.deltaTime));
				LastixoFR.rigidbody.AddForce(Vector3.left * (145000 * Time.deltaTime));
				SuspensionBreak=1;
				RodaFLall.transform.DetachChildren();
				RodaFRall.transform.DetachChildren();
				FrontLeftWheel.radius=0.25f;
				FrontRightWheel.radius=0.25f;
				DestroyWhellFrontOrRear=0;
				LastixoRL.AddComponent(typeof(Rigidbody));
				LastixoRL.AddComponent("CapsuleCollider");
				LastixoRR.AddComponent(typeof(Rigidbody));
				LastixoRR.AddComponent("CapsuleCollider");
				
				LastixoRL.rigidbody.AddForce(Vector3.down * (145000 * Time.deltaTime));
				LastixoRR.rigidbody.AddForce(Vector3.up * (145000 * Time.deltaTime));
				SuspensionBreak=1;
				RodaRLall.transform.DetachChildren();
				RodaRRall.transform.DetachChildren();
				RealLeftWheel.radius=0.25f;
				RealRightWheel.radius=0.25f;
				DestroyWhellFrontOrRear=0;
			}
			}		

		// Torque falls with gear: 20*gear + 1 is subtracted. A base of 360 in gear 2 gives 319.
		EngineTorque=SaveEngineTorque-(20*(CurrentGear)+1);
		
		if (FrontLeftWheel!=null)
				FrontLeftWheelrpm = FrontLeftWheel.rpm;
		else FrontLeftWheelrpm = 0;
		if (FrontRightWheel!=null)
				FrontRightWheelrpm = FrontRightWheel.rpm;	
		else FrontRightWheelrpm = 0;
		if (RealLeftWheel!=null)
				RealLeftWheelrpm = RealLeftWheel.rpm;
		else RealLeftWheelrpm = 0;
		if (RealRightWheel!=null)
				RealRightWheelrpm = RealRightWheel.rpm;
		else RealRightWheelrpm = 0;
		
		// Engine rpm is the average wheel rpm times the gear ratio. Speed is the average divided
		// by 7.1, so a top speed of 23 is reached at an average of about 163 rpm.
		EngineRPM = ((FrontLeftWheelrpm + FrontRightWheelrpm + RealLeftWheelrpm + RealRightWheelrpm) / 4) * GearRatio[CurrentGear];
		Speed=Mathf.Abs((FrontLeftWheelrpm + FrontRightWheelrpm + RealLeftWheelrpm + RealRightWheelrpm) / 4 / 7.1f);

// During the countdown the wheels are held and UP only revs the engine. GKAZI climbs by 0.02 to
// 0.6, and at 0.6 the engine pitch is 0.55 while the idle loop is turned down.
if (Go321Int>0)
{
	if (UP == 1 && GKAZI<0.6f)
	{
			GKAZI += 0.02f;
	}
	else
	{
		if (GKAZI>0)
			GKAZI -= 0.01f;
	}
	if (GKAZI>0.6f)
			GKAZI -= 0.1f;
	
	if (CarAudio.isPlaying==false)
		CarAudio.Play();
	strofometro=Mathf.Abs(GKAZI*0.4f)+0.01f;
	CarAudio.pitch =strofometro+0.3f;	
	CarAudio.volume = CarVolume * (GKAZI*1.2f+0.3f);
	if (CarRelantiAudio.isPlaying==false)
		CarRelantiAudio.Play();
	CarRelantiAudio.volume = CarVolume * (-GKAZI*1.8f+0.8f);
	CarRelantiAudio.pitch=0.3f;
	}
		else
		{
		CarAudio.volume=CarVolume;
		if (CarRelantiAudio.isPlaying==true)
		{	CarRelantiAudio.Stop ();
		}
		
		// Driving pitch from the accelerate sound level, engine rpm and body speed. GkaziSound
		// 0.8, near-zero rpm and speed 10 give 0.16+0.35+0.15 = 0.66.
		CarEngine=(GkaziSound*0.2f)+(Mathf.Abs(EngineRPM/MaxEngineRPM)*0.02f)+0.35f+(RigidbodyVelocityMagnitude*0.015f);
		if (CarEngine>0.75f) CarEngine=0.75f;
		if (CarEngine<0.35f) CarEngine=0.35f;
		CarAudio.pitch = CarEngine;	
		
		if(CarAudio.isPlaying==false )
			CarAudio.Play ();
		if (FreezeMetritis>0)
			EngineRPM=0;
		}
		
		
		// When any wheel collider is null, the body is held in z and in rotation about y, and
		// torque is halved.
		if(FrontLeftWheel!=null && FrontRightWheel!=null && RealLeftWheel!=null && RealRightWheel!=null)
		{
		}
		else
		{
			rigidbody.constraints=RigidbodyConstraints.FreezePositionZ|RigidbodyConstraints.FreezeRotationY;
			EngineTorque=EngineTorque/2;
		}
		
				// After the finish, once almost stopped, GkaziSound eases back toward 0.
				if(Point4==1 && Speed<=2)
				{
		if (rigidbody.velocity.magnitude<1 && GkaziSound>0)
				GkaziSound-=0.02f;
		if (rigidbody.velocity.magnitude<1 && GkaziSound<0)
				GkaziSound+=0.02f;
				}

		    // GkaziSound rises by 0.015 to 0.8 while accelerating forward and falls by 0.01 to
		    // -0.6 while reversing. It is driving-phase input only, because each step requires
		    // Go321Int <= 0.
		    if(UP==1)
              {
				if (GkaziSound<0.8f)
					if (Go321Int<=0)
						if (EngineRPM>0)
							if(FrontLeftWheel!=null && FrontRightWheel!=null && RealLeftWheel!=null && RealRightWheel!=null)
				GkaziSound+=0.015f;
              }
		      if(UP==0)
              {
				if (GkaziSound>0)
					if (Go321Int<=0)
				GkaziSound-=0.02f;
              }
		      if(DOWN==1)
              {
				if (GkaziSound>-0.6f)
					if (Go321Int<=0)
						if (EngineRPM<0)
							if(FrontLeftWheel!=null && FrontRightWheel!=null && RealLeftWheel!=null && RealRightWheel!=null)
				GkaziSound-=0.01f;
              }
		      if(DOWN==0)
              {
				if (GkaziSound<0)
					if (Go321Int<=0)
						if (EngineRPM<0)
				GkaziSound+=0.02f;
              }
		
		// Throttle ramp after GO. UP adds 0.05 up to 1, releasing it removes 0.05 and then 0.01 in
		// the same frame, DOWN takes 0.2 per frame toward -1, and releasing DOWN adds 0.2 back.
		// GetGkazi copies GKAZI only when it changes.
		if (UP==1 && Go321Int<=0)
		{
			if (GKAZI<1)
			{
				GKAZI += 0.05f;
				GetGkazi=GKAZI;
			}
		}
		if (UP==0 && Go321Int<=0)
		{
			if (GKAZI>0.1f)
			{

				GKAZI -= 0.05f;
				GetGkazi=GKAZI;
			}
			if (GKAZI>0.01f)
			{
				GKAZI -= 0.01f;
				GetGkazi=GKAZI;
			}
		}
		if (DOWN==1 && Go321Int<=0)
		{
			if (GKAZI>-1)
			{

				GKAZI -= 0.2f;
				GetGkazi=GKAZI;
			}
		}
		if (DOWN==0 && Go321Int<=0)
		{
			if (GKAZI<0)
			{
				GKAZI += 0.2f;
				GetGkazi=GKAZI;
			}
		}

		if (DestroyAllWhells!=0)
		{
			GKAZI=0;
			GetGkazi=0;
		}
		

			
		// Forward drive inside the speed and velocity caps. Throttle is torque/4 times the ratio
		// times GetGkazi, so 360 torque, a ratio of 2 and full throttle give 180, and all brakes
		// are released.
		if (Speed<MaxSpeed && GetGkazi>0 && RigidbodyVelocityMagnitude<MaxMagnitube)
		{
		throttle= ((EngineTorque / 4) * GearRatio[CurrentGear]) * GetGkazi;
		if(FrontLeftWheel!=null)
				FrontLeftWheel.brakeTorque = 0;
		if(FrontRightWheel!=null)
				FrontRightWheel.brakeTorque = 0;		
		if(RealLeftWheel!=null)
				RealLeftWheel.brakeTorque = 0;	
		if(RealRightWheel!=null)
				RealRightWheel.brakeTorque = 0;	
		}
		else
		if(GetGkazi<0)
		{
		if (FrontLeftWheelrpm>0)
			{
			if(FrontLeftWheel!=null)
				FrontLeftWheel.brakeTorque = 550+PosoUpgradeBrake*50;
			if(FrontRightWheel!=null)
				FrontRightWheel.brakeTorque = 550+PosoUpgradeBrake*50;
			if(RealLeftWheel!=null)
				RealLeftWheel.brakeTorque = 570+PosoUpgradeBrake*50;
			if(RealRightWheel!=null)
				RealRightWheel.brakeTorque = 570+PosoUpgradeBrake*50;
			}
			else
			if (FrontLeftWheelrpm<=0)
			{
				if(FrontLeftWheel!=null)
					FrontLeftWheel.brakeTorque = 0;
				if(FrontRightWheel!=null)
					FrontRightWheel.brakeTorque = 0;
				if(RealLeftWheel!=null)
					RealLeftWheel.brakeTorque = 0;
				if(RealRightWheel!=null)
					RealRightWheel.brakeTorque = 0;
			}
			// Reverse torque is cut at -250 rpm. Otherwise it is torque/ratio*(GetGkazi*2.5), for
			// example 360/2*(-2.5) = -450, which the clamp below turns into -65.
			if (FrontLeftWheelrpm<=-250)
					throttle=0;
			else
			throttle=Prosorina_EngineTorque / GearRatio[CurrentGear] * (GetGkazi*2.5f);
		}
		
		else
		{
			throttle=0;
			if(FrontLeftWheel!=null)
				FrontLeftWheel.brakeTorque = 0;
			if(FrontRightWheel!=null)
				FrontRightWheel.brakeTorque = 0;
			if(RealLeftWheel!=null)
				RealLeftWheel.brakeTorque = 0;	
			if(RealRightWheel!=null)
				RealRightWheel.brakeTorque = 0;	
		}
		
		// Light throttle above 50 rpm applies a 90 brake on each wheel as engine braking.
		if(GetGkazi>=0)
			if(GetGkazi<=0.2f)
				if(FrontLeftWheelrpm>0)
					if (FrontLeftWheelrpm>50)
			{
				if(FrontLeftWheel!=null)
					FrontLeftWheel.brakeTorque = 90;
				if(FrontRightWheel!=null)
					FrontRightWheel.brakeTorque = 90;
				if(RealLeftWheel!=null)
					RealLeftWheel.brakeTorque = 90;
				if(RealRightWheel!=null)
					RealRightWheel.brakeTorque = 90;
			}
			
				MaxStrofes=1500;
		
 		// All motor torque is given only while EngineRPM is under 1500; at or above it, every
 		// wheel's motor torque is zeroed.
 		if (EngineRPM<MaxStrofes)
 		{	
			// Any throttle below -85 is set to -65, which caps the reverse push.
			if (throttle<-85)
				throttle=-65;
		
			if (DestroyAllWhells==1 || DestroyAllWhells==888)
				throttle=0;
			
			// Each wheel spinning at 545 rpm or more gets no torque and a brake of 10 instead.
			if (RigidbodyVelocityMagnitude<MaxMagnitube)
			{
			if(FrontLeftWheel!=null)
			
			if (FrontLeftWheel.rpm<545)
			{
				FrontLeftWheel.motorTorque = throttle;
			}
			else
			{
				FrontLeftWheel.motorTorque = 0.0f;
				FrontLeftWheel.brakeTorque=10;
			}
			
			if(FrontRightWheel!=null)
			if (FrontRightWheel.rpm<545)
			{
				FrontRightWheel.motorTorque = throttle;
			}
			else
			{
				FrontRightWheel.motorTorque = 0.0f;
				FrontRightWheel.brakeTorque=10;
			}
			
			if(RealLeftWheel!=null)
			if (RealLeftWheel.rpm<545)
			{
				RealLeftWheel.motorTorque = throttle;
			}
			else
			{
				RealLeftWheel.motorTorque = 0.0f;
				RealLeftWheel.brakeTorque=10;
			}
			if(RealRightWheel!=null)
			if (RealRightWheel.rpm<545)
			{
				RealRightWheel.motorTorque = throttle;
			}
			else
			{
				RealRightWheel.motorTorque = 0.0f;
				RealRightWheel.brakeTorque=10;
			}
			
			}
			
			// Before GO, all wheels are held with a brake of 2550, which overrides the brake
			// values set above.
			if (Go321Int>0)
			{
			if(FrontLeftWheel!=null)
				FrontLeftWheel.brakeTorque = 2550;
			if(FrontRightWheel!=null)
				FrontRightWheel.brakeTorque = 2550;		
			if(RealLeftWheel!=null)
				RealLeftWheel.brakeTorque = 2550;	
			if(RealRightWheel!=null)
				RealRightWheel.brakeTorque = 2550;			
			}
			// Updated after the throttle is computed, so the reverse formula uses the previous
			// frame's torque.
			Prosorina_EngineTorque=EngineTorque;
			// Without positive throttle, any wheel turning faster than -100 rpm receives the brake
			// or reverse throttle; a wheel already at -100 or below keeps the torque it had.
			if (FrontLeftWheel!=null)
			if (FrontLeftWheel.rpm>-100)
			if (GetGkazi<=0)
				FrontLeftWheel.motorTorque = throttle;
			if (FrontRightWheel!=null)
			if (FrontRightWheel.rpm>-100)
			if (GetGkazi<=0)
				FrontRightWheel.motorTorque = throttle;
			if (RealLeftWheel!=null)
			if (RealLeftWheel.rpm>-100)
			if (GetGkazi<=0)
				RealLeftWheel.motorTorque = throttle;
			if (RealRightWheel!=null)
			if (RealRightWheel.rpm>-100)
			if (GetGkazi<=0)
				RealRightWheel.motorTorque = throttle;
		}
		else
		{
				if(FrontLeftWheel!=null)
					FrontLeftWheel.motorTorque = 0;
				if(FrontRightWheel!=null)
					FrontRightWheel.motorTorque = 0;
				if(RealLeftWheel!=null)
					RealLeftWheel.motorTorque = 0;
				if(RealRightWheel!=null)
					RealRightWheel.motorTorque = 0;
		}

		// The dirt skid sound needs movement or skidding on an "xoma" surface and more than one
		// tagged clone. It starts while braking with some wheel on the ground, and stops when
		// skidding falls under 1 or every wheel is off the ground.
		if ((rigidbody.velocity.magnitude>2 || SkidMetritis>2) && XomaAsfaltos==1)
		{
			if (PosaFindXomaClone>1)
			{
				SkidXomaAudio.volume=CarVolume*0.8f;
				if (SkidXomaAudio.isPlaying==false && SkidMetritis>1 && DOWN==1 && (FRhit>10 || FLhit>10 || RRhit>10 || RLhit>10))
					SkidXomaAudio.Play();
				else
				if ((SkidXomaAudio.isPlaying==true && SkidMetritis<1) || (FRhit==0 && FLhit==0 && RRhit==0 && RLhit==0))
					SkidXomaAudio.Stop();
			}
		}
		else
		{
			if (SkidXomaAudio.isPlaying==true)
				SkidXomaAudio.Stop();
		}
		
		// The asphalt skid sound needs SkidMetritis above 6 on asfaltos and more than six tagged
		// clones. It is stopped as soon as either condition fails.
		if (SkidMetritis>6 && XomaAsfaltos==2)
		{
			if (PosaFindXomaClone>6)
			{
				SkidAsfaltosAudio.volume=CarVolume*0.8f;
				if (SkidAsfaltosAudio.isPlaying==false && SkidMetritis>5)
					SkidAsfaltosAudio.Play();
				else
				if (SkidAsfaltosAudio.isPlaying==true && SkidMetritis<5)
					SkidAsfaltosAudio.Stop();
			}
		}
		else
		{
			if (SkidAsfaltosAudio.isPlaying==true)
				SkidAsfaltosAudio.Stop();
		}
		
		// Stores the speed for CheckTurn later this frame and for next frame's readers.
		RigidbodyVelocityMagnitude=rigidbody.velocity.magnitude;
	}

	/// <summary>
	/// Reads each wheel's current ground contact force into its hit field, or 0 when that wheel is
	/// not touching anything. The single shared hit struct is overwritten by each call.
	/// </summary>
	public virtual void CheckRodesGround()
	{
		if(FrontLeftWheel!=null)
		{
			if (FrontLeftWheel.GetGroundHit(out hit))
				FLhit=hit.force;
			else
				FLhit=0;
		}
		
		if(FrontRightWheel!=null)
		{
			if (FrontRightWheel.GetGroundHit(out hit))
				FRhit=hit.force;
			else
				FRhit=0;
		}
		
		if(RealLeftWheel!=null)
		{
			if (RealLeftWheel.GetGroundHit(out hit))
				RLhit=hit.force;
			else
				RLhit=0;
		}
		
		if(RealRightWheel!=null)
		{
			if (RealRightWheel.GetGroundHit(out hit))
				RRhit=hit.force;
			else
				RRhit=0;
		}
	}

	/// <summary>
	/// Applies tilt torque about the body's local z axis, then reads input. The torque therefore
	/// uses the steering flags from the previous call. Left tilts with 4000 in the air and 2000 on
	/// the ground; right tilts with 1000 in the air and 2000 on the ground.
	/// </summary>
	public virtual void CheckPliktra()
	{
		if (LEFT==1)
			if(RRhit==0 && RLhit==0 && FRhit==0 && FLhit==0)
		{
			rigidbody.AddRelativeTorque (new Vector3(0, 0, Time.deltaTime*4000));
		}
		
		if (LEFT==1)
			if (RRhit!=0 || RLhit!=0 || FRhit!=0 || FLhit!=0)
		{
			rigidbody.AddRelativeTorque (new Vector3(0, 0, Time.deltaTime*2000));
		}
		
		if (RIGHT==1)
			if(RRhit==0 && RLhit==0 && FRhit==0 && FLhit==0)
		{
			rigidbody.AddRelativeTorque (new Vector3(0, 0, -Time.deltaTime*1000));
		}
		
		if (RIGHT==1)
		if (RRhit!=0 || RLhit!=0 || FRhit!=0 || FLhit!=0)
		{
			rigidbody.AddRelativeTorque (new Vector3(0, 0, -Time.deltaTime*2000));
		}
		
		// The on-screen arrows take priority whenever any of them is pressed. Otherwise the arrow
		// keys or Z, C, D and X set the four flags.
		if (ArrowLEFT.PressLEFT!=0 || ArrowRIGHT.PressRIGHT!=0 || ArrowUP.PressUP!=0 || ArrowDOWN.PressDOWN!=0)
		{
			LEFT=ArrowLEFT.PressLEFT;
			RIGHT=ArrowRIGHT.PressRIGHT;
			UP=ArrowUP.PressUP;
			DOWN=ArrowDOWN.PressDOWN;
		}
		else
		{
			if (Input.GetKey("left") || Input.GetKey(KeyCode.Z))
				LEFT=1;
			else
				LEFT=0;
			if (Input.GetKey("right") || Input.GetKey(KeyCode.C))
				RIGHT=1;
			else
				RIGHT=0;
			if (Input.GetKey("up") || Input.GetKey(KeyCode.D))
				UP=1;
			else
				UP=0;
			if (Input.GetKey("down") || Input.GetKey(KeyCode.X))
				DOWN=1;
			else
				DOWN=0;
		}
	}
	
	/// <summary>
	/// Moves TURN 0.2 per frame toward the held side, only while all four wheel colliders exist,
	/// and back toward 0 when released. It snaps to 0 inside ±0.22.
	/// </summary>
	public virtual void CheckTurn()
	{
			FastTurn = 2.85f;
		if (FastTurn<0.45f)
			FastTurn=0.45f;
		
		if(LEFT==1 && TURN>-1)
			if(FrontLeftWheel!=null && FrontRightWheel!=null && RealLeftWheel!=null && RealRightWheel!=null)
			{
				TURN-=0.2f;
			}
		if(LEFT==0 && TURN<0)
			{
				TURN+=0.2f;
			}
		
		if(RIGHT==1 && TURN<1)
			if(FrontLeftWheel!=null && FrontRightWheel!=null && RealLeftWheel!=null && RealRightWheel!=null)
			{
				TURN+=0.2f;
			}
		if(RIGHT==0 && TURN>0)
			{
				TURN-=0.2f;
			}			
		
		if (RIGHT==0 && LEFT==0)
			if (TURN>-0.22f && TURN<0.22f)
			{
				TURN=0;
			}

		// Steering shrinks with speed down to a floor of 3.4. At speed 20, HowTurn is 5.56, and
		// full right lock at 60 fps gives 5.56*3.4*40/60, about 12.6.
		HowTurn = 10- RigidbodyVelocityMagnitude / 4.5f;
		if (HowTurn<3.4f)
			HowTurn = 3.4f;
		TimoniStribi = HowTurn *TURN*3.4f*Time.deltaTime *40;
	}

	/// <summary>
	/// All driving work runs in Update, so forces, torques and brakes are set once per rendered
	/// frame.
	/// </summary>
	public virtual void FixedUpdate ()
	{
	}

	/// <summary>
	/// Picks a gear from the previous frame's EngineRPM, because Update runs this before
	/// CheckGkazi. At or below 600 it drops to gear 0, and the low-rpm search below can then move
	/// it again in the same call. If the front-left collider is null, the searches leave the gear
	/// unchanged.
	/// </summary>
	public virtual void ShiftGears()
	{
		if (EngineRPM<=600)
		{	
			CurrentGear=0;
		}
		if (EngineRPM>=MaxEngineRPM)
		{
			int AppropriateGear = CurrentGear;
 
			// Takes the first ratio, from index 0 upward, that keeps front-left rpm times the
			// ratio under MaxEngineRPM.
			for(int i = 0; i < GearRatio.Length; i++ )
				if(FrontLeftWheel!=null)	
					if(FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
					{
					
						AppropriateGear = i;
						break;
					}
 
			CurrentGear = AppropriateGear;
		}
				
					
		if(EngineRPM<=MinEngineRPM)
		{
			int AppropriateGear = CurrentGear;
 
			// Takes the last ratio, searching from the top index down, whose front-left rpm times
			// the ratio is above MinEngineRPM.
			for(int j = GearRatio.Length-1; j >= 0; j-- )
				if(FrontLeftWheel!=null)
					if(FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM)
					{
						AppropriateGear = j;
						break;
					}
 
			CurrentGear = AppropriateGear;
		}
	}
 
	/// <summary>
	/// Runs the car logic only until the race ends. The order matters: input comes before drive and
	/// steering, and ground forces are read before CheckGkazi. CheckIfPoint can set PauseMenu to 2,
	/// but the rest of the chain still finishes this frame.
	/// </summary>
	public virtual void Update ()
	{
		if(PauseMenu!=2)
		{
		DisplayTime();
		CheckPliktra();
		SetupCenterOfMass ();
		CheckIfPoint();
		NitroCheck();
		ShiftGears();
		CheckRodesGround();
		CheckGkazi();
		CheckTurn();
		}
	} 

	public virtual void Main() {}
}
