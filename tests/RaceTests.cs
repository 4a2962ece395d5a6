/*
 * Plays stage 1's track in a simulated host and checks the race rules against the car's fields and
 * statics. It covers the countdown, lap clock and checkpoints, the finish menu with its prize and
 * record rows, pause, nitro, hard landings, ground types, the respawn point, the on-screen arrows,
 * cameras, skid marks, dust and the turning barrier. Track runs the garage so the save files
 * exist, can rewrite data01.txt lines and revisit the garage so they are read, sets the menus'
 * choices, then loads the track. Load alone reloads the track, which is how a row written by
 * Records takes effect. The timing, lerp and slerp factors checked here assume 0.02 s of game time
 * a frame.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race in a track scene (stage 1, "03t1_01", a 200 m straight, target 00:25:01).</summary>
public class RaceTests : GameTest
{
	/// <summary>
	/// Set by Load and replaced on every load, because each track scene brings a new car.
	/// </summary>
	PlayerCar_SUBARU car;
	Rigidbody Body => car.rigidbody;

	/// <summary>The garage first (it creates the save files and reads data01.txt), with these data01.txt
	/// lines set and read back by a second visit, then stage 1's track.</summary>
	void Track(params (int line, float value)[] data)
	{
		// Scene 0 is the garage; its first visit creates the save files.
		Start(0);
		if (data.Length > 0)
		{
			var lines = SaveFile("data01.txt");
			// Each pair rewrites one line with the float's text, so 3f is written as "3".
			foreach (var (line, value) in data) lines[line] = value.ToString();
			File.WriteAllLines(Path.Combine(Saves, "data01.txt"), lines);
			// The second garage visit reads the rewritten lines back.
			Start(0);
		}
		JSelectMenu.WhatCountrySelect = 1;   // as the country and stage screens leave it
		JSelectMenu.PistaSelect = 1;
		Load();
	}

	void Load()
	{
		Start("03t1_01");
		car = GameObject.Find("Car_SUBARU").GetComponent<PlayerCar_SUBARU>();
	}

	/// <summary>Row 1 of recors01.txt: "record1 record2 target flag".</summary>
	void Records(string row) => File.WriteAllLines(Path.Combine(Saves, "recors01.txt"), SaveFile("recors01.txt").Skip(1).Prepend(row));

	// 3-2-1-go: three steps of 1.47 s.
	static void Countdown() => Host.Frames(230);
	/// <summary>
	/// Holds the throttle key for 1000 frames, 20 s of game time, which covers a full lap of this
	/// straight in these tests.
	/// </summary>
	static void Lap() => Run("key up 1000");
	// A lap time "00:SS.hh" as the packed number the game compares (SShh).
	static int Packed(string time) => int.Parse(time.Substring(3, 2) + time.Substring(6, 2));
	/// <summary>
	/// Clock(2150) gives "00:21:50", the record-row form, and Packed("00:21.50") gives 2150; Packed
	/// reads characters 3–4 and 6–7, so either separator works.
	/// </summary>
	static string Clock(int packed) => $"00:{packed / 100:00}:{packed % 100:00}";

	[Fact]
	public void CountdownLapClockCheckpointsAndAWinningFinish()
	{
		Track();
		Host.Keys.Add("up");
		Host.Axes["Vertical"] = 1;
		var steps = new List<int>();
		var points = new List<int>();
		// 1250 frames is 25 s, enough for the countdown plus a full lap.
		for (int i = 0; i < 1250; i++)
		{
			if (PlayerCar_SUBARU.Go321Int > 0)
			{
				// Held on the line, the clock not running, full throttle or not.
				Assert.InRange(car.transform.position.x, -0.01f, 0.01f);
				Assert.Equal("00:00.00", car.LapTimeText.text);
			}
			// The sentinel 9 is outside the countdown's values, so the first value is recorded,
			// and each later one only when it changes.
			if (steps.LastOrDefault(9) != PlayerCar_SUBARU.Go321Int) steps.Add(PlayerCar_SUBARU.Go321Int);
			// Against the default 0 the first checkpoint, 1, is recorded, and repeats are skipped.
			if (points.LastOrDefault() != PlayerCar_SUBARU.WhatPoint) points.Add(PlayerCar_SUBARU.WhatPoint);
			Host.Frame();
		}
		// The countdown runs 3, 2, 1, 0 and goes on to -1 and -2 after the start.
		Assert.Equal(new[] { 3, 2, 1, 0, -1, -2 }, steps);
		Assert.Equal(new[] { 1, 2, 3, 4 }, points);

		string lap = car.LapTimeText.text;
		Assert.InRange(car.LapTime, 15f, 25.01f);
		// The clock shows whole seconds and truncated hundredths, so a LapTime of 21.537 reads
		// "00:21.53".
		Assert.Equal(string.Format("00:{0:00}.{1:00}", (int)car.LapTime, (int)(car.LapTime * 100) % 100), lap);
		Assert.True(Shown(lap));
		Assert.True(Shown("YOU WON !"));
		Assert.True(Shown("YouWin1stTexture"));
		Assert.True(Shown("Cr 800"));
		// Record 1 is the lap, the stage is done ("ok" opens stage 2), and 500 + 3 x 100 is paid.
		Assert.Equal(lap + " 99:99:99 00:25:01 ok", SaveFile("recors01.txt")[0]);
		// The 1000 credits the save starts with plus the 800 prize.
		Assert.Equal("1800", SaveFile("data01.txt")[1]);
		Assert.True(Shown("RestartTexture") && Shown("LeaveTexture"));
		// Next advances to track 2 and loads race preparation, scene 1.
		Click("NextTexture");
		Assert.Equal(2, JSelectMenu.PistaSelect);
		Assert.Equal(1, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ATrackStartedDirectlyRacesAsTrack13OnTheSavedGame()
	{
		Start(0);   // a garage run saves the game
		var saved = SaveFile("data01.txt");
		// With the statics back at their start values and no track chosen, the race is run and
		// paid as track 13.
		LaunchStatics();   // a new run starts the track with no track chosen
		Load();
		Countdown();
		Lap();
		// 2700 is stage 13's first-place prize in the prize table test below.
		Assert.Equal(13, JSelectMenu.PistaSelect);
		Assert.True(Shown("YOU WON !"));
		var data = SaveFile("data01.txt");
		Assert.Equal(saved.Skip(2), data.Skip(2));   // the car, its prices and upgrades
		Assert.Equal(int.Parse(saved[1]) + 2700, int.Parse(data[1]));   // the prize, once
		Assert.Equal(120, SaveFile("recors01.txt").Length);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void PauseSlowsTimeToOnePercentPlayResumesRestartAndLeaveLoadTheirScenes()
	{
		Track();
		Countdown();
		Click("PauseTexture");
		// Pause sets the time scale to 0.01, so 50 frames advance the lap clock about 0.01 s; Play
		// restores 1 and the same 50 frames add about 1 s.
		Assert.Equal(0.01f, UnityEngine.Time.timeScale);
		float clock = car.LapTime;
		Host.Frames(50);
		Assert.InRange(car.LapTime - clock, 0.005f, 0.015f);
		Click("PlayTexture");
		Assert.Equal(1, UnityEngine.Time.timeScale);
		clock = car.LapTime;
		Host.Frames(50);
		Assert.InRange(car.LapTime - clock, 0.95f, 1.05f);

		Click("PauseTexture");
		// Restart and Leave from the pause menu both leave the time scale at 1, loading scene 1
		// and scene 0.
		Click("RestartTexture");
		Assert.Equal(1, Host.LoadedLevel);
		Assert.Equal(1, UnityEngine.Time.timeScale);
		// Restart left the track, so it is reloaded to reach the pause menu again.
		Load();
		Click("PauseTexture");
		Click("LeaveTexture");
		Assert.Equal(0, Host.LoadedLevel);
		Assert.Equal(1, UnityEngine.Time.timeScale);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void NitroPushesUpForAThirdOfASecondAndAHardLandingBreaksTheWheelsAndLoses()
	{
		Track();
		Countdown();
		// Lifting the car 10 up puts it in the air, where nitro's push can be measured against
		// gravity.
		car.transform.position += Vector3.up * 10;
		Run("hold ArrowNitro 1");
		int on = 0;
		// Each frame NitroOn pushes counts 1, so the sum times 0.02 s is how long nitro pushed.
		for (int i = 0; i < 30; i++, Host.Frame()) on += PlayerCar_SUBARU.NitroOn;
		Assert.InRange(on * 0.02f, 0.3f, 0.4f);
		// 50 up on the 7 kg car for 0.34 s: it fell at about 2.7 m/s2 instead of 9.8.
		Assert.InRange(Body.velocity.y, -9.81f * 0.4f, -9.81f * 0.2f);

		// 200 more frames (4 s) bring the car down hard enough to break the wheels.
		Host.Frames(200);
		// 888 marks broken wheels: the front left wheel is detached, the rear right one has its
		// own rigidbody, the collider radius is 0.25, and WhatPoint 99 ends the race as a loss
		// with records and credits unchanged.
		Assert.Equal(888, PlayerCar_SUBARU.DestroyAllWhells);
		Assert.Contains("Brake Rodes", Log);
		Assert.Null(car.LastixoFL.transform.parent);
		Assert.NotNull(car.LastixoRR.GetComponent<Rigidbody>());
		Assert.Equal(0.25f, car.FrontLeftWheel.radius);
		Assert.Equal(99, PlayerCar_SUBARU.WhatPoint);
		Assert.True(Shown("Try Again !!!"));
		Assert.False(Shown("YOU WON !") || Shown("NextTexture"));
		Assert.True(Shown("RestartTexture") && Shown("LeaveTexture"));
		Assert.Equal("99:99:99 99:99:99 00:25:01 no", SaveFile("recors01.txt")[0]);
		Assert.Equal("1000", SaveFile("data01.txt")[1]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void GroundTypesAndTheRespawnPointFreezeThenFreeTheCar()
	{
		Track();
		Countdown();
		// Zeroed first, so the frame that follows must set the ground type again.
		PlayerCar_SUBARU.XomaAsfaltos = 0;
		Host.Frame();
		Assert.Equal(2, PlayerCar_SUBARU.XomaAsfaltos);   // asphalt on the first half
		// x 160 is past the middle of the 200 m straight.
		car.transform.position = new Vector3(160, 1.2f, 0);
		Host.Frame();
		Assert.Equal(1, PlayerCar_SUBARU.XomaAsfaltos);   // dirt on the second

		var lastPoint = GameObject.Find("LastPoint").transform.position;
		// Touching LastPoint stores it as the respawn position.
		car.transform.position = lastPoint;
		Host.Frame();
		Assert.Equal(lastPoint, car.SaveLastPointPosition);
		// Touching cReturnLastPoint moves the car back to the stored point and freezes its
		// rigidbody.
		car.transform.position = GameObject.Find("cReturnLastPoint").transform.position;
		Host.Frame();
		Assert.Equal(lastPoint, car.transform.position);
		Assert.Equal(RigidbodyConstraints.FreezeAll, Body.constraints);
		// After 10 frames (0.2 s) FreezeMetritis has fallen 0.28 and the car is still held; by 20
		// frames (0.4 s) it has fallen 0.56 and the car is free.
		Host.Frames(10);
		Assert.Equal(lastPoint, car.transform.position);
		Assert.Equal(RigidbodyConstraints.FreezeAll, Body.constraints);
		Host.Frames(10);   // FreezeMetritis falls 1.4 a second and frees it under 0.5
		Assert.Equal(RigidbodyConstraints.None, Body.constraints);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheOnScreenArrowsDriveTheCar()
	{
		Track();
		Countdown();
		// At 0.05 a frame the pedal reaches 1 after 20 of the 30 frames.
		Run("hold ArrowUP 30");
		Assert.Equal(1, car.UP);
		Assert.InRange(car.GetGkazi, 0.99f, 1.01f);   // the pedal, up 0.05 a frame
		float speed = Body.velocity.x;
		Run("hold ArrowDOWN 10");
		Assert.Equal((0f, 1f), (car.UP, car.DOWN));
		Assert.True(car.GetGkazi < 0);
		// Front brake torque is 550 plus 50 per flip level, here level 1; the flip level test
		// checks 3 → 700 and 10 → 1050.
		Assert.Equal(550 + 1 * 50, car.FrontLeftWheel.brakeTorque);
		Assert.True(Body.velocity.x < speed - 1);
		car.transform.position += Vector3.up * 10;   // in the air, LEFT and RIGHT tilt the car
		Run("hold ArrowLEFT 10");
		Assert.Equal((1f, 0f, 0f), (PlayerCar_SUBARU.LEFT, PlayerCar_SUBARU.RIGHT, car.DOWN));
		Assert.True(car.TURN < 0);
		float tilt = Body.angularVelocity.z;
		Assert.True(tilt > 0);   // nose up
		Run("hold ArrowRIGHT 30");
		Assert.Equal((0f, 1f), (PlayerCar_SUBARU.LEFT, PlayerCar_SUBARU.RIGHT));
		Assert.True(car.TURN > 0);
		Assert.True(Body.angularVelocity.z < tilt);   // and back down
		Assert.True(PlayerCar_SUBARU.TimoniStribi > 0);
		Run("hold ArrowDOWN 10");
		Host.Frames(30);   // every arrow let go: the car lets go of its pedals and steering
		Assert.Equal((0f, 0f, 0f, 0f), (PlayerCar_SUBARU.LEFT, PlayerCar_SUBARU.RIGHT, car.UP, car.DOWN));
		Assert.InRange(car.GetGkazi, 0f, 0.02f);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Compares by distance, so positions computed by lerps and slerps can match within a tolerance
	/// of 0.001 by default.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f) =>
		Assert.True((expected - actual).magnitude < tolerance, $"expected {expected}, got {actual}");

	[Fact]
	public void CamerasFollowTheCarAsTheirCodeComputes()
	{
		Track();
		Countdown();
		// 200 frames of throttle give the car speed and a position for the cameras to follow.
		Run("key up 200");
		Transform T(string name) => GameObject.Find(name).transform;
		Transform look = T("LookCamera"), follow = T("FollowCamera"), point = T("CamerasPoint");
		// Read before the frame, because each camera moves one frame's step from its previous
		// pose.
		Quaternion lookBefore = look.rotation;
		float followYaw = follow.eulerAngles.y, followY = follow.position.y;
		Host.Frame();
		Vector3 c = car.transform.position;
		float yaw = car.transform.eulerAngles.y;

		var main = GameObject.Find("Main Camera").GetComponent<SFollowCamera>();
		// The main camera sits 1.3 times CameraDistance away, at an eighth of the car's height
		// plus 4, looking at the car from 11 degrees off its yaw.
		Assert.InRange(main.distance - JSelectMenu.CameraDistance * 1.3f, -0.05f, 0.05f);
		Near(new Vector3(c.x, c.y / 8 + 4, c.z) - Quaternion.Euler(0, yaw + 11, 0) * Vector3.forward * main.distance, main.transform.position);
		Near((c - main.transform.position).normalized, main.transform.forward);
		Assert.Equal("mat1", RenderSettings.skybox.name);
		// The camera point leads the car on x by 9 plus an eighth of VelocityCameras, 3 up,
		// keeping its own z.
		Near(new Vector3(c.x + 9 + PlayerCar_SUBARU.VelocityCameras / 8, c.y + 3, point.position.z), point.position, 0.01f);
		// The look camera turns 0.12 of the way (6 × 0.02) toward the camera point each frame.
		var toPoint = Quaternion.Slerp(lookBefore, Quaternion.LookRotation(point.position - look.position), 0.02f * 6);
		Near(toPoint * Vector3.forward, look.forward);
		// The follow camera turns 0.06 of the way toward the car's yaw and moves 0.04 of the way
		// toward 5 above the car, staying 10 behind.
		float fy = Mathf.LerpAngle(followYaw, yaw, 3 * 0.02f);
		Near(c - Quaternion.Euler(0, fy, 0) * Vector3.forward * 10 + Vector3.up * (Mathf.Lerp(followY, c.y + 5, 2 * 0.02f) - c.y), follow.position);
		// The overhead camera and the shadow follow the car at fixed offsets.
		Near(new Vector3(c.x, 50, c.z + 15), T("CarCamera").position);
		Near(c + Vector3.up * 16, T("Shadow").position);

		// The garage camera turns about the menu car's spawn point, at the menu's distance and height.
		Start(0);
		var orbit = GameObject.Find("Main Camera").transform;
		var spawn = GameObject.Find("JSelectMenu").transform.position;
		for (int i = 0; i < 3; i++)
		{
			float orbitYaw = orbit.eulerAngles.y, orbitY = orbit.position.y;
			Host.Frame();
			// The garage camera turns 0.27 of the way (30 × 0.02 × 0.45) toward yaw 90 each frame,
			// at CameraDistance, and moves 0.04 of the way toward CameraHeight above the spawn
			// point.
			float y = Mathf.LerpAngle(orbitYaw, 90, 30 * 0.02f * 0.45f);
			Vector3 expected = spawn - Quaternion.Euler(0, y, 0) * Vector3.forward * JSelectMenu.CameraDistance;
			expected.y = Mathf.Lerp(orbitY, spawn.y + JSelectMenu.CameraHeight, 2 * 0.02f);
			Near(expected, orbit.position);
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void SkidMarksDustAndTheTurningBarrier()
	{
		Track();
		Countdown();
		var skid = GameObject.Find("SkidMarksFL").transform;
		var wheel = car.FrontLeftWheel;
		// The skid mark follows the wheel on x and z, at the height of the wheel radius.
		Near(new Vector3(wheel.transform.position.x, wheel.radius, wheel.transform.position.z), skid.position);
		int Marks() => Host.LiveObjects().Count(g => g.name == "SkidMarkPrefab(Clone)");
		Assert.Equal(0, Marks());
		// A sideways velocity of 10 makes the wheels slide.
		Body.velocity = new Vector3(Body.velocity.x, 0, 10);   // a sideways slide
		Host.Frames(5);
		Assert.Equal(4, Marks());   // one a wheel, dragged along while the slide lasts
		Assert.Contains(Host.LiveObjects(), g => g.name == "SkidMarkPrefab(Clone)" && (g.transform.position - skid.position).magnitude < 1e-3f);

		// Right after the countdown the dust emitter is emitting at size 0.2 with no z drift.
		var dust = GameObject.Find("SkoniPoli").particleEmitter;
		Assert.True(dust.emit);
		Assert.Equal((0.2f, 0f), (dust.maxSize, dust.worldVelocity.z));
		Run("key up 100");
		// A second emitter given SkoniLigoPoli grows with speed after one frame, for example 0.2 +
		// 16 / 8 = 2.2 at a speed of 16, and drifts at -3 on z.
		var fast = new GameObject("SkoniPoli2").AddComponent<ParticleEmitter>();
		fast.gameObject.AddComponent<SkoniLigoPoli>();
		float speed = PlayerCar_SUBARU.RigidbodyVelocityMagnitude;
		Host.Frame();
		Assert.Equal(0.2f + speed / 8, fast.maxSize, 4);
		Assert.Equal(-3, fast.worldVelocity.z);

		// The barrier stands at 90 degrees; with the car on it, it turns down 0.5 to 2.5 degrees
		// in 2 frames and is flat after 100 more.
		var raba = GameObject.Find("RabaTurn").GetComponent<RabaTurn>();
		Assert.Equal(90, raba.transform.localEulerAngles.z, 3);
		car.transform.position = raba.transform.position;
		Host.Frames(2);
		Assert.InRange(raba.transform.localEulerAngles.z, 87.5f, 89.5f);
		Host.Frames(100);
		Assert.Equal(0, raba.transform.localEulerAngles.z, 3);
		Assert.Empty(Host.Errors);
	}

	// ---------- rules ----------

	// Puts the car's front collider (2.1 ahead of it) in a checkpoint's trigger.
	void To(string point)
	{
		car.transform.position = GameObject.Find(point).transform.position + new Vector3(-2.1f, -0.8f, 0);
		Host.Frame();
	}

	[Fact]
	public void CheckpointsCountOnlyInOrder()
	{
		Track();
		Countdown();
		// Checkpoints 3 and 4 reached before 2 are ignored, so WhatPoint stays 1 and the race is
		// not finished.
		To("Point3");
		To("Point4 3b telos");
		Assert.Equal((1, 0, 0), (PlayerCar_SUBARU.WhatPoint, PlayerCar_SUBARU.Point3, PlayerCar_SUBARU.Point4));
		Assert.Equal(0, car.PauseMenu);
		To("Point2");
		To("Point3");
		Assert.Equal(0, car.PauseMenu);
		To("Point4 3b telos");
		Assert.Equal(4, PlayerCar_SUBARU.WhatPoint);
		// PauseMenu 2 is the finish menu, the same value broken wheels give.
		Assert.Equal(2, car.PauseMenu);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void AFinishBelowTopSpeedStillStopsTheCarAndShowsTheFinishMenu()
	{
		Track();
		Countdown();
		Host.Frames(5);   // about 3 m/s, under the top speed: the throttle is still on at the line
		To("Point2");
		To("Point3");
		To("Point4 3b telos");
		// 150 frames (3 s) must bring the car under 1 m/s with the finish menu shown.
		Host.Frames(150);
		Assert.True(Body.velocity.magnitude < 1, $"still rolling at {Body.velocity.magnitude}, motor {car.RealLeftWheel.motorTorque}, brake {car.RealLeftWheel.brakeTorque}");
		Assert.True(Shown("RestartTexture"));
	}

	[Theory]
	[InlineData("RestartTexture", 1)]
	[InlineData("LeaveTexture", 0)]
	public void TheFinishMenuRestartsOrLeaves(string button, int level)
	{
		Track();
		Countdown();
		Lap();
		// Both finish buttons leave the time scale at 1.
		Click(button);
		Assert.Equal(level, Host.LoadedLevel);
		Assert.Equal(1, UnityEngine.Time.timeScale);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData("00:20:00", "00:22:00", "{lap} 00:20:00")]   // beats record 1: record 1 moves to record 2
	[InlineData("00:15:00", "00:22:00", "00:15:00 {lap}")]   // beats record 2 only
	[InlineData("00:15:00", "00:16:00", "00:15:00 00:16:00")] // beats neither: records kept, still a win
	public void ALapUnderTheTargetRotatesTheRecordsItBeats(string record1, string record2, string expected)
	{
		Track();
		// Written after the garage run and read when Load reloads the track; the target 00:25:01
		// lets the lap win.
		Records($"{record1} {record2} 00:25:01 no");
		Load();
		Countdown();
		Lap();
		// The lap is written in its clock form, the target is kept and the flag becomes ok.
		Assert.Equal(expected.Replace("{lap}", car.LapTimeText.text) + " 00:25:01 ok", SaveFile("recors01.txt")[0]);
		Assert.Equal("1800", SaveFile("data01.txt")[1]);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(450, 1, 800)]
	[InlineData(300, 2, 700)]
	[InlineData(100, 3, 600)]
	[InlineData(-100, 0, 0)]
	public void ThePlaceIsTheMarginUnderTheTarget(int margin, int place, int prize)
	{
		Track();
		Countdown();
		Lap();
		// The first lap measures the lap time, and the second races against a target set margin
		// hundredths above it.
		int lap = Packed(car.LapTimeText.text);   // every lap of this track takes the same time
		// For a lap of 2150 and a margin of 300 the target reads "00:24:50"; 3 s to spare gives
		// second place and 700.
		Records($"99:99:99 99:99:99 {Clock(lap + margin)} no");
		Load();
		Countdown();
		Lap();
		Assert.InRange(Packed(car.LapTimeText.text), lap - 1, lap + 1);
		Assert.Equal(place, PlayerCar_SUBARU.YouWinPosition);
		// The first lap's win left 1800 credits; a lost race adds 0 and keeps the flag no.
		Assert.Equal((1800 + prize).ToString(), SaveFile("data01.txt")[1]);
		Assert.EndsWith(place > 0 ? " ok" : " no", SaveFile("recors01.txt")[0]);
		Assert.Equal(place > 0, Shown("NextTexture"));
		Assert.True(Shown(place > 0 ? "YOU WON !" : "Try Again !!!"));
		// Index 0 is unused, so the place number picks its image directly.
		if (place > 0) Assert.True(Shown("YouWin" + new[] { "", "1st", "2nd", "3rd" }[place] + "Texture"));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(1, 1, 800)]
	[InlineData(4, 3, 700)]
	[InlineData(5, 1, 1150)]
	[InlineData(11, 2, 2150)]
	[InlineData(13, 1, 2700)]
	[InlineData(17, 2, 3300)]
	[InlineData(20, 3, 3150)]
	[InlineData(24, 1, 4850)]
	public void ThePrizeTablePaysBasePlusStepTimesPlace(int stage, int place, int prize)
	{
		Track();
		// Set after Track, so PosaMoneyWin pays for this stage and place without a race, adding to
		// the 1000 start credits.
		JSelectMenu.PistaSelect = stage;
		PlayerCar_SUBARU.YouWinPosition = place;
		car.PosaMoneyWin();
		Assert.Equal(prize, car.PosaLeftaWin);
		Assert.Equal((1000 + prize).ToString(), SaveFile("data01.txt")[1]);
	}

	[Theory]
	[InlineData(3, 700)]
	[InlineData(0, 1050)]   // no level saved: level 10
	public void TheFlipLevelSetsTheBrakes(int level, float front)
	{
		Track((1 * 4 + 17, level));
		Countdown();
		Run("key up 50");
		// Eight frames of the down key apply the brakes; the front torque is 550 + 50 × level, and
		// the rear 20 more.
		Run("key down 8");
		Assert.Equal(front, car.FrontLeftWheel.brakeTorque);
		Assert.Equal(front + 20, car.RealRightWheel.brakeTorque);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(1, true)]    // limit 750 + 1 x 65 = 815
	[InlineData(10, false)]  // limit 750 + 10 x 65 = 1400
	public void TheSuspensionLevelSetsTheHardestLandingTheWheelsTake(int level, bool breaks)
	{
		Track((1 * 4 + 15, level));
		Countdown();
		car.transform.position += Vector3.up * 0.5f;   // lands at about 3.1 m/s: a wheel hit of about 1100
		Host.Frames(60);
		Assert.Equal(750 + level * 65, car.MaxHitGround);
		// The wheels break and the finish menu opens only when the landing exceeds MaxHitGround.
		Assert.Equal(breaks ? 888 : 0, PlayerCar_SUBARU.DestroyAllWhells);
		Assert.Equal(breaks ? 2 : 0, car.PauseMenu);
		Assert.Empty(Host.Errors);
	}

	// Let go of the key (the Vertical axis falls back to 0): the next frames read the pedal as released.
	[Fact]
	public void LettingGoOfTheThrottleKeyLetsGoOfThePedal()
	{
		Track();
		Countdown();
		Run("key up 50");
		Assert.Equal(1, car.UP);
		// Five frames after the release, UP reads 0.
		Host.Frames(5);
		Assert.Equal(0, car.UP);
	}
}
