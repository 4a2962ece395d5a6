using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The scenes and prefabs of the game, built as the Unity scenes held them: objects, the real
/// scripts and their inspector fields. Only the host's part; no game logic.
/// </summary>
public static class Scenes
{
	/// <summary>Record 3 (target time, seconds) of rows 1..18 of FILES.cs's default table.</summary>
	static readonly float[] Targets = { 25.01f, 25.02f, 26.03f, 28.04f, 28.05f, 28.06f, 28.07f, 29.08f, 30.09f,
		40.10f, 38.11f, 40.12f, 58.13f, 56.14f, 44.15f, 59.16f, 74.17f, 69.18f };

	public static void Register()
	{
		Host.Scene(0, "0000Menu", Garage);
		Host.Scene(1, null, RacePrep);
		Host.Scene(2, null, () => Menu<JSelectComingSoon>());
		Host.Scene(8, null, () => Menu<JSelectCountry>());
		Host.Scene(9, null, () => Menu<JSelectStage>());
		Host.Scene("morefuel", () => { Menu<JSelectMoreFuel>().gameObject.AddComponent<PosesHoursForGetFuels>(); Art(); });
		Host.Scene("setup", () => Menu<JSelectSetup>());
		Host.Scene("0100Info", () => Menu<JSelectInfoBack>());
		for (int n = 1; n <= 18; n++)
		{
			int track = n;
			Host.Scene(n <= 12 ? $"03t1_{n:00}" : $"03t2_{n - 12:00}", () => Track(track));
		}
		// Full version: PistaSelect 1 and 2 load build indices 10 and 11 (J0001Go).
		Host.Scene(10, null, () => Track(1));
		Host.Scene(11, null, () => Track(2));

		for (int n = 1; n <= 5; n++) Host.Prefab($"Car0{n}StartMenuCarPrefab", MenuCar);
		Host.Prefab("SkidMarkPrefab", go => { });
		// The ad service's plain stand-in: a blank tagged object. It shows nothing and pays nothing.
		Host.Prefab("AdMobBannerInterstitialPrefab", go => go.tag = "AdMobBannerInterstitialPrefab");
	}

	// ---------- helpers ----------

	static GameObject Obj(string name, Vector3 pos, Transform parent = null)
	{
		var go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent;
			go.transform.localPosition = pos;
			go.transform.localRotation = Quaternion.identity;
		}
		else go.transform.position = pos;
		return go;
	}

	static BoxCollider Box(GameObject go, Vector3 size, bool trigger)
	{
		var b = go.AddComponent<BoxCollider>();
		b.size = size;
		b.isTrigger = trigger;
		return b;
	}

	static GUIText Text(string name) => Obj(name, new Vector3(0.5f, 0.5f, 0)).AddComponent<GUIText>();

	/// <summary>A menu screen: one object with the AudioSource its script plays and the script.</summary>
	static T Menu<T>() where T : MonoBehaviour
	{
		var go = Obj(typeof(T).Name, Vector3.zero);
		go.AddComponent<AudioSource>();
		var s = go.AddComponent<T>();
		Obj("Main Camera", new Vector3(0, 1, -10)).AddComponent<Camera>();
		Art();
		return s;
	}

	/// <summary>
	/// Missing art: every unset Texture, Texture2D, GUISkin, Font, AudioClip or Material field
	/// (public or [SerializeField]) of the scene's scripts gets a blank one named after the field.
	/// </summary>
	static void Art()
	{
		foreach (var go in Host.LiveObjects()) Art(go);
	}

	static void Art(GameObject go)
	{
		foreach (var mb in go.GetComponents<MonoBehaviour>())
			for (var t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var ft = f.FieldType;
					bool art = ft == typeof(Texture) || ft == typeof(Texture2D) || ft == typeof(GUISkin) || ft == typeof(Font)
						|| ft == typeof(AudioClip) || ft == typeof(Material);
					if (!art || f.IsDefined(typeof(NonSerializedAttribute)) || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
					if ((f.GetValue(mb) as Object) != null) continue;
					f.SetValue(mb, Blank(ft, f.Name));
				}
		for (int i = 0; i < go.transform.childCount; i++) Art(go.transform.GetChild(i).gameObject);
	}

	/// <summary>A blank asset of that type (a Texture2D for Texture) with that name.</summary>
	static Object Blank(Type type, string name)
	{
		var blank = (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type, true);
		blank.name = name;
		return blank;
	}

	/// <summary>Four wheels at the car's corners, forward along +X, touching y = 0 when the car is at y = 1.2.</summary>
	static WheelCollider[] Wheels(GameObject car)
	{
		string[] names = { "FL", "FR", "RL", "RR" };
		var wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			var w = Obj("Wheel" + names[i], new Vector3(i < 2 ? 1.4f : -1.4f, 0, i % 2 == 0 ? 0.8f : -0.8f), car.transform);
			w.transform.localRotation = Quaternion.Euler(0, 90, 0);
			wheels[i] = w.AddComponent<WheelCollider>();
			wheels[i].radius = 0.7f;
			wheels[i].suspensionDistance = 0.5f;
		}
		return wheels;
	}

	static void Ground(float from, float to)
	{
		var g = Obj("Ground", new Vector3((from + to) / 2, -0.5f, 0));
		Box(g, new Vector3(to - from, 1, 200), false);
	}

	// ---------- prefabs ----------

	static void MenuCar(GameObject car)
	{
		car.AddComponent<Rigidbody>();
		var w = Wheels(car);
		var m = car.AddComponent<StartMenuCar>();
		m.FrontLeftWheel = w[0]; m.FrontRightWheel = w[1]; m.RealLeftWheel = w[2]; m.RealRightWheel = w[3];
		var s10 = car.AddComponent<Start_Menu_Subaru10>();
		s10.FrontLeftWheel = w[0]; s10.RealLeftWheel = w[2];
		var s11 = car.AddComponent<Start_Menu_Subaru11>();
		s11.FrontLeftWheel = w[0]; s11.RealLeftWheel = w[2];
		Art(car);
	}

	// ---------- scenes ----------

	/// <summary>The garage: menu, lift, door, the spawn point of the menu car and the orbit camera.</summary>
	static void Garage()
	{
		Ground(-100, 100);
		// The menu car spawns at this object's pose, wheels on the ground.
		var menu = Obj("JSelectMenu", new Vector3(0, 1.2f, 0));
		menu.AddComponent<AudioSource>();
		var m = menu.AddComponent<JSelectMenu>();
		m.RabaGameObject = Obj("Raba", new Vector3(0, -0.1f, 0));
		m.DoorMprostaGameObject = Obj("DoorMprosta", new Vector3(6, 2.5f, 0));
		m.DoorMprostaLGameObject = Obj("DoorMprostaL", new Vector3(6, 2.5f, 2));
		m.DoorMprostaRGameObject = Obj("DoorMprostaR", new Vector3(6, 2.5f, -2));
		menu.AddComponent<PrivacyPolice>();
		menu.AddComponent<PosesHoursForGetFuels>();
		// SmoothFollowCamera orbits target1 (Camera3); the car is spawned at the menu object.
		var cam = Obj("Main Camera", new Vector3(0, 51.2f, -42));
		cam.AddComponent<Camera>();
		var f = cam.AddComponent<SmoothFollowCamera>();
		f.target1 = f.target2 = f.target3 = menu.transform;
		cam.transform.LookAt(menu.transform);
		Art();
	}

	/// <summary>Race prep: J0001Go with its GUIText fields.</summary>
	static void RacePrep()
	{
		var go = Menu<J0001Go>();
		go.RecorText1 = Text("RecorText1");
		go.RecorText2 = Text("RecorText2");
		go.RecorText3 = Text("RecorText3");
		go.LoadingText = Text("LoadingText");
		go.TestText = Text("TestText");
	}

	/// <summary>
	/// One plain straight track along +X. The finish sits at 8 m per second of the track's
	/// target time: a full-throttle lap (the car tops out near 11 m/s with stock parts) beats the
	/// target by about a quarter, a slow one does not.
	/// </summary>
	static void Track(int track)
	{
		float L = 8 * Targets[track - 1];
		Ground(-100, L + 200);

		// The car, at the start line.
		var car = Obj("Car_SUBARU", new Vector3(0, 1.2f, 0));
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		var w = Wheels(car);
		var p = car.AddComponent<PlayerCar_SUBARU>();
		p.FrontLeftWheel = w[0]; p.FrontRightWheel = w[1]; p.RealLeftWheel = w[2]; p.RealRightWheel = w[3];
		GameObject Roda(string n, int i) => Obj("Roda" + n + "all", w[i].transform.localPosition, car.transform);
		GameObject Lastixo(GameObject roda, string n) => Obj("Lastixo" + n, Vector3.zero, roda.transform);
		p.RodaFLall = Roda("FL", 0); p.RodaFRall = Roda("FR", 1); p.RodaRLall = Roda("RL", 2); p.RodaRRall = Roda("RR", 3);
		p.LastixoFL = Lastixo(p.RodaFLall, "FL"); p.LastixoFR = Lastixo(p.RodaFRall, "FR");
		p.LastixoRL = Lastixo(p.RodaRLall, "RL"); p.LastixoRR = Lastixo(p.RodaRRall, "RR");
		p.GearRatio = new[] { 4.3f, 2.6f, 1.9f, 1.5f, 1.2f };
		p.GetGkazi = 0;
		p.LapTimeText = Text("LapTimeText");
		p.SpeedText = Text("SpeedText");
		p.CenterOfMass = Obj("CenterOfMass", new Vector3(0, -0.3f, 0), car.transform).transform;
		p.CarObject = car;
		Box(Obj("Collider_Front_WRX", new Vector3(2.1f, 0, 0), car.transform), new Vector3(0.4f, 0.6f, 1.6f), false);
		Obj("Shadow", new Vector3(0, 16, 0), car.transform).AddComponent<Shadow>();
		var skidMark = Obj("SkidMark", Vector3.zero);
		skidMark.SetActive(false);
		string[] wn = { "FL", "FR", "RL", "RR" };
		for (int i = 0; i < 4; i++)
		{
			var s = Obj("SkidMarks" + wn[i], w[i].transform.localPosition, car.transform).AddComponent<SkidMarks>();
			s.CorrespondingCollider = w[i];
			s.skidMarkPrefab = skidMark;
		}
		var dust = Obj("SkoniPoli", new Vector3(-2, -0.9f, 0), car.transform);
		dust.tag = "XomaClone";
		dust.AddComponent<ParticleEmitter>();
		dust.AddComponent<SkoniLigoPoli>();

		// Checkpoints and the finish: tall triggers across the track.
		var size = new Vector3(2, 6, 40);
		Box(Obj("Point1", new Vector3(L / 4, 2, 0)), size, true).gameObject.AddComponent<Point1Js>();
		Box(Obj("Point2", new Vector3(L / 2, 2, 0)), size, true).gameObject.AddComponent<Point2Js>();
		Box(Obj("Point3", new Vector3(L * 3 / 4, 2, 0)), size, true).gameObject.AddComponent<Point3Js>();
		Box(Obj("Point4 3b telos", new Vector3(L, 2, 0)), size, true).gameObject.AddComponent<Point4Js>();
		// Respawn pair, off the driving line: only a car moved there hits them.
		Box(Obj("LastPoint", new Vector3(10, 1.2f, 30)), new Vector3(4, 4, 4), true);
		Box(Obj("cReturnLastPoint", new Vector3(40, 1.2f, 30)), new Vector3(4, 4, 4), true);
		// Ground types: asphalt on the first half, dirt on the second.
		Box(Obj("asfaltos", new Vector3(L / 4, 1.25f, 0)), new Vector3(L / 2, 2.5f, 20), true);
		Box(Obj("xoma", new Vector3(L * 3 / 4, 1.25f, 0)), new Vector3(L / 2, 2.5f, 20), true);
		// A barrier beside the track that turns down once touched.
		var raba = Obj("RabaTurn", new Vector3(30, 1, -12));
		raba.transform.localRotation = Quaternion.Euler(0, 0, 90);
		Box(raba, new Vector3(1, 2, 4), true);
		var rt = raba.AddComponent<RabaTurn>();
		rt.StartZ = 90; rt.EndZ = 0;

		// Cameras.
		var main = Obj("Main Camera", new Vector3(-22, 9, 0));
		main.AddComponent<Camera>();
		main.AddComponent<SFollowCamera>().target = car.transform;
		var point = Obj("CamerasPoint", new Vector3(9, 4.2f, 0));
		point.AddComponent<SForCamerasPoint>().Jeep = car;
		var look = Obj("LookCamera", new Vector3(0, 10, -20));
		look.AddComponent<Camera>();
		look.AddComponent<SmoothLookAt>().target = point.transform;
		var follow = Obj("FollowCamera", new Vector3(-10, 6.2f, 0));
		follow.AddComponent<Camera>();
		follow.AddComponent<SmoothFollow>().target = car.transform;
		var carCam = Obj("CarCamera", new Vector3(0, 50, 15));
		carCam.AddComponent<Camera>();
		carCam.AddComponent<CarCamera>().target = car.transform;

		// Touch controls. All five share the field name ArrowTexture, so each art gets its script's name.
		var touch = Obj("TouchControls", Vector3.zero);
		touch.AddComponent<ArrowLEFT>().ArrowTexture = (Texture)Blank(typeof(Texture), "ArrowLEFT");
		touch.AddComponent<ArrowRIGHT>().ArrowTexture = (Texture)Blank(typeof(Texture), "ArrowRIGHT");
		touch.AddComponent<ArrowUP>().ArrowTexture = (Texture)Blank(typeof(Texture), "ArrowUP");
		touch.AddComponent<ArrowDOWN>().ArrowTexture = (Texture)Blank(typeof(Texture), "ArrowDOWN");
		touch.AddComponent<ArrowNitro>().ArrowTexture = (Texture)Blank(typeof(Texture), "ArrowNitro");
		Art();
	}
}
