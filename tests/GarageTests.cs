/*
 * Drives the garage scene through the host's clicks, taps and frames, then checks what JSelectMenu
 * draws, what it writes to data01.txt and PlayerPrefs.txt, and how its menu car, lift and door
 * move. The helpers look the live objects up again on each call, because the menu car is replaced
 * on every Next or Preview. Game data is read and set directly through
 * PlayerCar_SUBARU.FilesDataDim, whose indices match the lines of data01.txt. Index 1 holds the
 * credits, and each car's four part levels start at 14 + 4 × car. Every test but the first
 * approves the privacy overlay through Garage before it starts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 0, the garage (JSelectMenu with its menu car, lift, door and privacy overlay).</summary>
public class GarageTests : GameTest
{
	static float[] Data => PlayerCar_SUBARU.FilesDataDim;
	static GameObject Find(string name) => Host.LiveObjects().Single(g => g.name == name);
	static JSelectMenu Menu => Find("JSelectMenu").GetComponent<JSelectMenu>();
	/// <summary>
	/// Matches by suffix because the clone's name starts with the car's number, as in
	/// Car02StartMenuCarPrefab(Clone). Single throws if the old car is still alive or if none has
	/// spawned.
	/// </summary>
	static GameObject Car => Host.LiveObjects().Single(g => g.name.EndsWith("StartMenuCarPrefab(Clone)"));
	static bool Says(string text) => Host.Drawn.Any(c => c.Text != null && c.Text.Contains(text));
	/// <summary>
	/// a.clip relies on Unity's own null test for the clip, so sources without a clip are skipped
	/// before their name is read.
	/// </summary>
	static AudioSource Sound(GameObject go, string clip) => go.GetComponents<AudioSource>().Single(a => a.clip && a.clip.name == clip);

	/// <summary>The garage with the privacy overlay approved.</summary>
	static void Garage()
	{
		Start(0);
		Click("Approve");
	}

	/// <summary>Clicks a garage button, then plays one more frame: the garage draws the car's buttons from the last frame's car.</summary>
	static void Press(string name)
	{
		Click(name);
		Run("frames 1");
	}

	/// <summary>Clicks the nth button (left to right) of those drawn with this text.</summary>
	static void PressNth(string text, int nth)
	{
		// Several part buttons share one price text, so Click by name cannot pick between them.
		// ElementAt throws if fewer than nth + 1 of them are drawn, and the tap is formatted with
		// Invariant so the coordinates keep a decimal point in every culture.
		var r = Host.Drawn.Where(c => c.Kind == "Button" && c.Text == text).OrderBy(c => c.Rect.x).ElementAt(nth).Rect;
		Run(System.FormattableString.Invariant($"tap {r.center.x} {r.center.y}"));
		Run("frames 1");
	}

	[Fact]
	public void PrivacyOverlayBlocksTheGarageUntilApprovedAndStaysAwayNextRun()
	{
		Start(0);
		Assert.True(Shown("Approve"));
		// The overlay swallows this click, so the selection stays at car 1.
		Click("ButtonNextTexture");
		Assert.Equal(1, JSelectMenu.PioJeepExo);
		Click("Approve");
		Assert.False(Shown("Approve"));
		Assert.Contains("PrivacyPolice=ok", SaveFile("PlayerPrefs.txt"));

		// A second run in the same save folder, with the statics left as they are, so only
		// PlayerPrefs.txt can keep the overlay away.
		Host.Reset();
		Scenes.Register();
		Start(0);
		Assert.False(Shown("Approve"));
		Click("ButtonNextTexture");
		Assert.Equal(2, JSelectMenu.PioJeepExo);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void NextAndPreviewWrapAroundTheFiveCarsSpawningEachAtTheSpawnPointWithItsPriceOrStart()
	{
		Garage();
		Assert.Equal("Car01StartMenuCarPrefab(Clone)", Car.name);
		// Moving JSelectMenu moves the point where the next car spawns.
		var spawn = Menu.transform.position = new Vector3(3, 1.2f, -2);
		Press("ButtonNextTexture");
		Assert.Equal("Car02StartMenuCarPrefab(Clone)", Car.name);
		Assert.True((Car.transform.position - spawn).magnitude < 0.1f, "not at the spawn point");
		Assert.True(Shown("2 / 5"));
		Assert.True(Shown("Cr 5000"));
		Assert.True(Shown("ButtonBuyNewTruckTexture"));
		Assert.False(Shown("ButtonStartTexture"));
		Assert.False(Shown("ButtonUpgradeTexture"));

		// Preview from car 2 goes back to car 1, which is owned and so shows Start and no price.
		// The second Preview wraps around to car 5.
		Press("ButtonPreviewTexture");
		Assert.True(Shown("ButtonStartTexture"));
		Assert.False(Says("Cr 5000"));
		Press("ButtonPreviewTexture");
		Assert.Equal("Car05StartMenuCarPrefab(Clone)", Car.name);
		Assert.True(Shown("Cr 40000"));
		Press("ButtonNextTexture");
		Assert.Equal("Car01StartMenuCarPrefab(Clone)", Car.name);
		Assert.Equal(1, JSelectMenu.PioJeepExo);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void BuyingACarNeedsItsPriceInCreditsAndIsSavedAtOnce()
	{
		Garage();
		Press("ButtonNextTexture");
		Press("ButtonBuyNewTruckTexture");
		Assert.True(Shown("Not enough CASH !"));
		Assert.False(Shown("ButtonBuyTexture"));
		Press("ButtonCancelTexture");
		Assert.False(Shown("WARNING:"));
		Assert.True(Shown("ButtonNextTexture"));

		// Data[7] is car 2's lock: after the purchase it is 0, and 5000 credits is exactly the
		// price, so the balance ends at 0.
		Data[1] = 5000;
		Press("ButtonBuyNewTruckTexture");
		Assert.True(Shown("BUY NEW CAR:"));
		Press("ButtonBuyTexture");
		Assert.Equal(new[] { 0f, 0f }, new[] { Data[1], Data[7] });
		var saved = SaveFile("data01.txt");
		Assert.Equal(new[] { "0", "0" }, new[] { saved[1], saved[7] });
		Assert.False(Shown("BUY NEW CAR:"));
		Assert.True(Shown("ButtonStartTexture"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void UpgradeRaisesTheLiftBuysAPartLevelAndDoneLowersIt()
	{
		Garage();
		var raba = Find("Raba").transform;
		float rest = raba.position.y;
		Press("ButtonUpgradeTexture");
		Assert.False(Shown("ButtonStartTexture"));
		Run("frames 80");
		Assert.InRange(raba.position.y - rest, 1.7f, 1.9f);
		// With all four parts at level 1, each costs 1 × 750.
		Assert.Equal(4, Host.Drawn.Count(c => c.Kind == "Button" && c.Text == "Cr 750"));

		PressNth("Cr 750", 0);
		Assert.True(Shown("UPGRADE ENGINE:"));
		Press("ButtonBuyTexture");
		// Credits go from 1000 to 250, and the engine level at index 18 (car 1: 1 × 4 + 14 + 0)
		// goes from 1 to 2. The next engine level then costs 1500, which 250 credits cannot pay
		// for.
		Assert.Equal(new[] { 250f, 2f }, new[] { Data[1], Data[18] });
		var saved = SaveFile("data01.txt");
		Assert.Equal(new[] { "250", "2" }, new[] { saved[1], saved[18] });

		Press("Cr 1500");
		Assert.True(Says("Not enough CASH !"));
		Assert.False(Shown("ButtonBuyTexture"));
		Press("ButtonCancelTexture");
		Press("ButtonDoneTexture");
		Run("frames 110");
		Assert.InRange(raba.position.y - rest, -0.05f, 0.001f);
		Assert.True(Shown("ButtonStartTexture"));
		Assert.Equal(250f, Data[1]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void StartRaisesTheDoorThenSavesTheChosenCarAndLoadsCountrySelect()
	{
		Garage();
		Data[7] = 0;
		Press("ButtonNextTexture");
		Assert.Equal("1", SaveFile("data01.txt")[2]);
		var door = Find("DoorMprosta").transform;
		float rest = door.position.y;
		Press("ButtonStartTexture");
		Assert.Equal(1, JSelectMenu.CarGo);
		Assert.False(Shown("ButtonNextTexture"));
		// After 200 frames the door is up but the level has not changed. The next 40 frames load
		// build index 8.
		Run("frames 200");
		Assert.InRange(door.position.y - rest, 4.5f, 5.6f);
		Assert.Equal(0, Host.LoadedLevel);
		Run("frames 40");
		Assert.Equal(8, Host.LoadedLevel);
		Assert.Equal("2", SaveFile("data01.txt")[2]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MenuCarTakesItsModelsWheelsDrivesOnStartAndAHardHitPlaysTheSound()
	{
		Garage();
		// Clears car 4's lock (index 5 + car), so three Next presses land on a car that can start.
		Data[9] = 0;
		var wheels = Car.GetComponentsInChildren<WheelCollider>();
		Assert.All(wheels, w => Assert.Equal((0.71f, 0.48f, 8f, 0.1f), (w.radius, w.suspensionDistance, w.suspensionSpring.spring, w.suspensionSpring.damper)));
		for (int i = 0; i < 3; i++) Press("ButtonNextTexture");
		Run("frames 20");
		wheels = Car.GetComponentsInChildren<WheelCollider>();
		Assert.All(wheels, w => Assert.Equal((0.88f, 0.6f, 7f, 0.2f), (w.radius, w.suspensionDistance, w.suspensionSpring.spring, w.suspensionSpring.damper)));

		var hit = Sound(Find("JSelectMenu"), "RodesHitSound");
		float x = Car.transform.position.x;
		Run("frames 30");
		// Before Start, the car stays where it is.
		Assert.Equal(x, Car.transform.position.x, 2);
		Press("ButtonStartTexture");
		Run("frames 30");
		Assert.True(Car.transform.position.x > x + 0.5f, "the car did not drive off");
		Assert.False(hit.isPlaying);
		Car.rigidbody.velocity = new Vector3(0, -2, 0);
		Run("frames 2");
		Assert.True(hit.isPlaying);
		Assert.Empty(Host.Errors);
	}

	// ---------- rules ----------

	[Theory]
	[InlineData(1, 4, "UPGRADE SUSPENSION:")]
	[InlineData(2, 9, "UPGRADE WHEELS:")]
	[InlineData(3, 6, "UPGRADE FLIP:")]
	public void APartCostsItsLevelTimes750AndExactlyThatIsEnough(int part, int level, string title)
	{
		Garage();
		// Unlocks car 3, the car that two Next presses reach.
		Data[8] = 0;
		Press("ButtonNextTexture");
		Press("ButtonNextTexture");
		// Part 0 is the engine, so for part 2 the slot is 3 × 4 + 14 + 2 = 28.
		int slot = 3 * 4 + 14 + part;
		Data[slot] = level;
		Data[1] = level * 750;
		Press("ButtonUpgradeTexture");
		Run("frames 80");
		Press("Cr " + level * 750);
		Assert.True(Shown(title));
		Press("ButtonBuyTexture");
		Assert.Equal(new[] { 0f, level + 1 }, new[] { Data[1], Data[slot] });
		Assert.Equal((level + 1).ToString(), SaveFile("data01.txt")[slot]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void APartAtLevelTenHasNoPriceAndCancelLeavesAnUpgradeUnbought()
	{
		Garage();
		Data[18] = 10;
		Press("ButtonUpgradeTexture");
		Run("frames 80");
		// An engine at level 10 loses its price button, so only the three other parts show Cr 750,
		// and there is no Cr 7500.
		Assert.Equal(3, Host.Drawn.Count(c => c.Kind == "Button" && c.Text == "Cr 750"));
		Assert.False(Shown("Cr 7500"));
		PressNth("Cr 750", 0);
		Assert.True(Shown("UPGRADE SUSPENSION:"));
		Press("ButtonCancelTexture");
		Assert.False(Shown("UPGRADE SUSPENSION:"));
		// Index 19 is car 1's suspension, still at level 1, and the credits are still 1000.
		Assert.Equal(new[] { 1000f, 1f }, new[] { Data[1], Data[19] });
		Assert.Equal("1000", SaveFile("data01.txt")[1]);
	}

	[Fact]
	public void AHardHitPlaysNoSoundWhileTheLiftIsUp()
	{
		Garage();
		var hit = Sound(Find("JSelectMenu"), "RodesHitSound");
		Press("ButtonUpgradeTexture");
		Run("frames 10");
		Car.rigidbody.velocity = new Vector3(0, -2, 0);
		Run("frames 2");
		Assert.False(hit.isPlaying);
		// While the lift is up, the hit is not recorded at all.
		Assert.Equal(0, JSelectMenu.PoioCarsHit);
	}

	[Theory]
	[InlineData(10, 30, 10)]
	[InlineData(11, 30, 11)]
	[InlineData(10, 2, 1)]
	public void ModelsTenAndElevenReportOnlyHitsOver6000(int model, float speed, int reported)
	{
		Garage();
		Run("frames 5");
		JSelectMenu.PioJeepExo = model;
		Car.rigidbody.velocity = new Vector3(0, -speed, 0);
		Host.Frame();
		// A fall at 30 records the model number itself. A fall at 2 records 1.
		Assert.Equal(reported, JSelectMenu.PoioCarsHit);
	}

	[Theory]
	[InlineData(4, false)]
	[InlineData(10, true)]
	[InlineData(11, true)]
	public void TheMenuCarsTorqueIsCutAbove30RpmSaveForModelsTenAndEleven(int model, bool pushed)
	{
		Garage();
		Press("ButtonStartTexture");
		JSelectMenu.PioJeepExo = model;
		Run("frames 100");
		// For model 4, the menu car stays below 4 after 100 frames of driving. Models 10 and 11
		// keep their torque and go faster.
		Assert.Equal(pushed, Car.rigidbody.velocity.magnitude > 4);
	}
}
