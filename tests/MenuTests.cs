/*
 * Drives the menu scenes through a simulated host and checks what they draw, which scene they load
 * and what they write to the save files. It covers country select (scene 8), stage select (9),
 * race preparation (1), setup with its reset countdown, the info screens, coming soon (2) and
 * scripts no scene loads. Most tests launch first so the save files exist, rewrite single save
 * lines, set the static JSelectMenu choices the earlier screens would leave, then Start a scene
 * and click its controls. Because a click usually loads another scene, a test starts or places the
 * screen again before each further click.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : LocalTest
{
	/// <summary>
	/// A recors01.txt row ending in "ok"; written as row 0 it marks stage 1 won, which the stage
	/// select test shows is what opens stage 2.
	/// </summary>
	const string Stage2Won = "00:20:00 99:99:99 00:25:02 ok";

	/// <summary>
	/// Counts drawn controls showing the lock image, one per locked stage on the stage select
	/// screen.
	/// </summary>
	static int Locks() => Host.Drawn.Count(c => c.Image == "StageLockTexture");

	/// <summary>
	/// Places a script that no scene loads on an object, with the AudioSource a scene gives it, alone
	/// as in a scene of its own, and plays a frame.
	/// </summary>
	static void Place<T>() where T : MonoBehaviour
	{
		// Clearing every live object leaves the placed script alone, so every drawn control comes
		// from it.
		foreach (var o in Host.LiveObjects()) Object.Destroy(o);
		var go = new GameObject(typeof(T).Name);
		// The AudioSource goes on before T, so it is already on the object when T is added.
		go.AddComponent<AudioSource>();
		go.AddComponent<T>();
		// One frame lets T draw its controls so the test can click them.
		Host.Frame();
	}

	[Fact]
	public void CountrySelect_ShowsFuelAndCredits_ACountryOrTierLoadsItsStages()
	{
		Launch();
		// Fuel 7 and 2500 credits are read back by scene 8 as the Fuel07 image and the "Cr: 2500"
		// label; the tier buttons are absent until LiteOrFull is set below.
		Edit("fuel01.txt", 0, "7");
		Edit("data01.txt", 1, "2500");
		Start(8);
		Assert.True(Shown("Fuel07Texture"));
		Assert.True(Shown("Cr: 2500"));
		Assert.False(Shown("TIER 1"));
		Click("Country02Texture");
		// The chosen country is stored for stage select, which is scene 9.
		Assert.Equal(2, JSelectMenu.WhatCountrySelect);
		Assert.Equal(9, Host.LoadedLevel);

		// LiteOrFull at 1 swaps the country images for tier buttons, and TIER 3 stores country 3
		// the same way.
		JSelectMenu.LiteOrFull = 1;
		Start(8);
		Assert.False(Shown("Country01Texture"));
		Click("TIER 3");
		Assert.Equal(3, JSelectMenu.WhatCountrySelect);
		Assert.Equal(9, Host.LoadedLevel);

		// The fuel button, the credits button, the gauge itself (an unlabelled button), Back.
		foreach (var (click, level) in new[] { ("click ButtonFuelMoreTexture", "morefuel"), ("click ButtonMoneyMoreTexture", "morefuel"), ("tap 400 24", "morefuel"), ("click ButtonBackTexture", "0000Menu") })
		{
			// Restarted on each pass, since the previous click left scene 8.
			Start(8);
			// The gauge has no label, so it is reached by tapping its screen point.
			Run(click);
			Assert.Equal(level, Host.LoadedLevelName);
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void CountrySelect1_PlacedOnAnObject_PicksACountryOrGoesBack()
	{
		// Each pick or Back loads another scene, so the script is placed afresh before every
		// click; ITALY gives country 2 and GREECE country 1.
		Place<JSelectCountry1>();
		Click("ITALY");
		Assert.Equal(2, JSelectMenu.WhatCountrySelect);
		Assert.Equal(9, Host.LoadedLevel);
		Place<JSelectCountry1>();
		Click("GREECE");
		Assert.Equal(1, JSelectMenu.WhatCountrySelect);
		Place<JSelectCountry1>();
		Click("Back");
		Assert.Equal(0, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void StageSelect_StageOneAndWonStagesSuccessorsOpen_OthersLocked()
	{
		Launch();
		// The first launch creates the save files, the edit marks stage 1 won, and the second
		// launch reads the edited file back.
		Edit("recors01.txt", 0, Stage2Won);
		Launch();
		JSelectMenu.WhatCountrySelect = 1;
		Start(9);
		Assert.Equal(10, Locks()); // stages 3..12
		// A locked stage ignores the click, so the loaded level stays 9.
		Click("Stage03Texture");
		Assert.Equal(9, Host.LoadedLevel);
		Click("Stage02Texture");
		// Stage 2 is open because stage 1 is won; its click stores track 2 and loads race
		// preparation, scene 1.
		Assert.Equal(2, JSelectMenu.PistaSelect);
		Assert.Equal(1, Host.LoadedLevel);

		Start(9);
		Click("Stage01Texture");
		Assert.Equal(1, JSelectMenu.PistaSelect);
		Start(9);
		Click("ButtonBackTexture");
		Assert.Equal(8, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void StageSelect_SecondCountryOpensOnceStageTwelveIsWon()
	{
		Launch();
		JSelectMenu.WhatCountrySelect = 2;
		Start(9);
		Assert.Equal(6, Locks()); // stages 13..18, even the first
		// On a fresh save even country 2's first stage is locked, so its click loads nothing.
		Click("Stage01Texture");
		Assert.Equal(9, Host.LoadedLevel);

		// Rows count from 0, so row 11 is stage 12; marking it won opens country 2's first stage,
		// which is track 13.
		Edit("recors01.txt", 11, "00:39:00 99:99:99 00:40:12 ok");
		Launch();
		Start(9);
		Assert.Equal(5, Locks());
		Click("Stage01Texture");
		Assert.Equal(13, JSelectMenu.PistaSelect);
		Assert.Equal(1, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	/// <summary>The garage's launch, then the choices that country and stage select make.</summary>
	void Prep(int track)
	{
		Launch();
		JSelectMenu.WhatCountrySelect = 1;
		JSelectMenu.PistaSelect = track;
	}

	[Fact]
	public void RacePrep_ShowsTimesAndPrizes_RaceSpendsOneFuelAndLoadsTheTrack()
	{
		Prep(2);
		// Row 1 holds stage 2 as record 1, record 2, the target and the won flag.
		Edit("recors01.txt", 1, "00:21:50 00:23:10 00:25:02 ok");
		Start(1);
		Assert.True(Shown("Best time 1:  00:21:50"));
		Assert.True(Shown("Best time 2:  00:23:10"));
		Assert.True(Shown("Beat Time ->  00:25:02 to UNLOCK next Stage"));
		// These three times sit 4 s, 2 s and 0 s under the stage's target 00:25:02.
		Assert.True(Shown("00:21.02") && Shown("00:23.02") && Shown("00:25.02"));
		// Opening the screen spends no fuel; only starting a race does.
		Assert.Equal("10", SaveFile("fuel01.txt")[0]);

		Click("ButtonRaceTexture");
		// While the track loads Cancel is hidden; after 60 frames the track scene is loaded and
		// fuel has dropped from 10 to 9.
		Assert.True(Shown("Loading   ..."));
		Assert.False(Shown("ButtonCancelTexture"));
		Run("frames 60");
		Assert.Equal("03t1_02", Host.LoadedLevelName);
		Assert.Equal("9", SaveFile("fuel01.txt")[0]);

		// Slow frames (0.216 s) take the loading bar from 35.56 past 44 in one step: fuel is still spent.
		Start(1);
		Click("ButtonRaceTexture");
		Time.timeScale = 10.8f;
		Run("frames 10");
		Assert.Equal("03t1_02", Host.LoadedLevelName);
		Assert.Equal("8", SaveFile("fuel01.txt")[0]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void RacePrep_WithoutFuelTheButtonOpensTheFuelShop_CancelGoesBack()
	{
		Prep(1);
		// With no fuel the race button is replaced by one that opens the fuel shop.
		Edit("fuel01.txt", 0, "0");
		Start(1);
		Assert.False(Shown("ButtonRaceTexture"));
		Click("ButtonNoFuelTexture");
		Assert.Equal("morefuel", Host.LoadedLevelName);
		Start(1);
		// Cancel returns to country select, scene 8, and leaves fuel at 0.
		Click("ButtonCancelTexture");
		Assert.Equal(8, Host.LoadedLevel);
		Assert.Equal("0", SaveFile("fuel01.txt")[0]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void RacePrep_PastTheLastTrack_ShowsTheFinishedCupPanel()
	{
		// Track 19 is one past 18, the last track the stage select tests show, so the screen
		// offers only the finished panel and Back.
		Prep(19);
		Start(1);
		Assert.True(Shown("Well done  !"));
		Assert.False(Shown("ButtonRaceTexture"));
		Click("ButtonBackTexture");
		Assert.Equal(0, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void RatingPrompt_ComesEverySixteenthVisit_LaterRestartsTheCount()
	{
		Prep(1);
		for (int visit = 1; visit <= 15; visit++)
		{
			Start(1);
			Assert.False(Shown("ButtonRateTexture"), "visit " + visit);
		}
		Start(1);
		Assert.True(Shown("Thank you for your support ! ! !"));
		Assert.False(Shown("ButtonRaceTexture"));
		Click("ButtonLaterTexture");
		Assert.False(Shown("ButtonRateTexture"));
		Assert.True(Shown("ButtonRaceTexture"));
		Assert.Equal("16", SaveFile("data01.txt")[0]);
		Assert.Equal("1000", SaveFile("data01.txt")[1]);
		Start(1);
		Assert.False(Shown("ButtonRateTexture"));
		Assert.Equal("15", SaveFile("data01.txt")[0]);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(1, "https://itunes.apple.com/us/app/sample-racer/id000000000?ls=1&mt=8")]
	[InlineData(2, "https://play.google.com/store/apps/details?id=com.example.sampleracer")]
	public void RatingPrompt_RateGives20000CreditsAndOpensTheStore(int platform, string store)
	{
		Prep(1);
		Edit("data01.txt", 0, "1");
		JSelectMenu.IosOrAndroid = platform;
		Start(1);
		Click("ButtonRateTexture");
		Assert.Equal("21000", SaveFile("data01.txt")[1]);
		Assert.Equal("120", SaveFile("data01.txt")[0]);
		Assert.Contains("OpenURL " + store, Log);
		Assert.True(Shown("ButtonRaceTexture"));
		Assert.Empty(Host.Errors);
	}

	/// <summary>A played game: fewer fuel and more credits, a won stage, consent given.</summary>
	void Played()
	{
		Launch();
		Edit("fuel01.txt", 0, "3");
		Edit("data01.txt", 1, "5000");
		Edit("recors01.txt", 0, Stage2Won);
		// PrivacyPolice.NameOfPrefab is the PlayerPrefs key the consent value is kept under.
		PlayerPrefs.SetString(PrivacyPolice.NameOfPrefab, "ok");
	}

	[Fact]
	public void Setup_ResetGameAfterTheWarningAndCountdown_ResetsSavesAndConsent()
	{
		Played();
		Start("setup");
		// The warning must be confirmed before the countdown starts at 10 with a Cancel button.
		Click("Reset game");
		Click("WARNING\nreset game ?");
		Assert.True(Shown("10"));
		Assert.True(Shown("Cancel ..."));
		// At 0.02 s a frame, 400 frames is 8 s; the countdown shows 1 and the scene is unchanged,
		// and 20 more frames finish it.
		Run("frames 400");
		Assert.Equal("setup", Host.LoadedLevelName);
		Assert.True(Shown("1"));
		Run("frames 20");
		Assert.Equal(0, Host.LoadedLevel);
		// The reset sets consent to "reset", so scene 0 asks for it again with Approve; fuel,
		// credits and stage 1's record row go back to their start values.
		Assert.Equal("reset", PlayerPrefs.GetString(PrivacyPolice.NameOfPrefab));
		Assert.True(Shown("Approve"));
		Assert.Equal("10", SaveFile("fuel01.txt")[0]);
		Assert.Equal("1000", SaveFile("data01.txt")[1]);
		Assert.Equal("99:99:99 99:99:99 00:25:01 no", SaveFile("recors01.txt")[0]);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Setup_CancelStopsTheCountdownAndRestoresItsFullLength()
	{
		Played();
		Start("setup");
		Click("Reset game");
		Click("WARNING\nreset game ?");
		LayoutFrames(300);   // a Layout event each frame does not speed up the countdown
		Assert.True(Shown("3"));
		// Cancel stops the countdown and brings back Reset game, and a new countdown starts again
		// from 10.
		Click("Cancel ...");
		Assert.True(Shown("Reset game"));
		Click("Reset game");
		Click("WARNING\nreset game ?");
		Assert.True(Shown("10"));
		// The same 300 frames that took the first countdown to 3 do not finish the new one, so
		// fuel and consent stay as Played set them.
		Run("frames 300");
		Assert.Equal("setup", Host.LoadedLevelName);
		Assert.Equal("3", SaveFile("fuel01.txt")[0]);
		Assert.Equal("ok", PlayerPrefs.GetString(PrivacyPolice.NameOfPrefab));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(1, 3, "icon1", "http://store.example/ios/4x4-imania")]
	[InlineData(2, 2, "icon2", "https://store.example/android/admob-unity")]
	public void Info_StoreLinksForThePlatform_CreditsAndBack(int platform, int links, string icon, string store)
	{
		JSelectMenu.IosOrAndroid = platform;
		Start("0100Info");
		// Counts the buttons whose image starts with "icon": 3 store links for platform 1 and 2
		// for platform 2.
		Assert.Equal(links, Host.Drawn.Count(c => c.Kind == "Button" && c.Image?.StartsWith("icon") == true));
		Assert.Contains(Host.Drawn, c => c.Kind == "Box" && c.Text.Contains("Credits :"));
		Click(icon);
		Assert.Contains("OpenURL " + store, Log);
		// Opening a store link leaves the info scene loaded.
		Assert.Equal("0100Info", Host.LoadedLevelName);
		Click("ButtonBackTexture");
		Assert.Equal(0, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void InfoOld_PlacedOnAnObject_StoreLinkCreditsBack_ResetButtonsOnlyInTestMode()
	{
		JSelectMenu.IosOrAndroid = 1;
		Place<JSelectInfoBackOld>();
		Assert.Contains(Host.Drawn, c => c.Kind == "Box" && c.Text.Contains("Credits :"));
		// With AllLevelUnLockAndMoneyButton unset, neither reset button is drawn.
		Assert.False(Shown("Reset RECOR") || Shown("Reset BUY"));
		Click("4x4 iMania");
		Assert.Contains("OpenURL http://store.example/ios/4x4-imania", Log);
		Click("Back");
		Assert.Equal(0, Host.LoadedLevel);

		Played();
		// At 1 the reset buttons appear; Reset RECOR restores the record row but keeps the 5000
		// credits, Reset BUY restores 1000 credits, and each loads scene 0.
		JSelectMenu.AllLevelUnLockAndMoneyButton = 1;
		Place<JSelectInfoBackOld>();
		Click("Reset RECOR");
		Assert.Equal("99:99:99 99:99:99 00:25:01 no", SaveFile("recors01.txt")[0]);
		Assert.Equal("5000", SaveFile("data01.txt")[1]);
		Assert.Equal(0, Host.LoadedLevel);
		// Set again before the second placement so its reset buttons are drawn too.
		JSelectMenu.AllLevelUnLockAndMoneyButton = 1;
		Place<JSelectInfoBackOld>();
		Click("Reset BUY");
		Assert.Equal("1000", SaveFile("data01.txt")[1]);
		Assert.Equal(0, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ComingSoon_ShowsItsTextsAndGoesBack()
	{
		Start(2);
		Assert.True(Shown("Thank you for your support ! ! !"));
		Assert.True(Shown("Fully Developed by Jane Doe"));
		Assert.True(Shown("Rate it for more updates !"));
		Click("ButtonBackTexture");
		Assert.Equal(0, Host.LoadedLevel);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void G_PlacedOnAnObject_AddsTenToSlotFiveAndSaves()
	{
		Place<g>();
		Assert.Equal("10", SaveFile("data01.txt")[5]);
		Place<g>();
		Assert.Equal("20", SaveFile("data01.txt")[5]);
		Assert.Equal("1000", SaveFile("data01.txt")[1]);
		Assert.Empty(Host.Errors);
	}
}
