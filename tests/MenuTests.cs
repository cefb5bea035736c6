/*
 * Exercises menu, save, ad, sign-in and share behaviour through EngineTest helpers: Make builds
 * components, Frames and Host.Run move time forward, and Host records the loaded level, opened
 * URLs, score reports, shown screens and quit requests. Setup goes through PlayerPrefs, the static
 * GlobalState flags and the stats file under Application.persistentDataPath, then each test reads
 * the result back from Host, those same stores, or the activeSelf of the objects a component
 * exposes. Menu, Global, Ads and PlayGames build the shared pieces each test starts from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommercialBreak;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	/// <summary>
	/// Turns every prompt and the ads page off first, so tests that assert activeSelf can tell that
	/// the menu itself turned one on. The audio button gets an Image so SwitchAudio has a sprite
	/// slot to set.
	/// </summary>
	MenuButtons Menu()
	{
		var menu = Make<MenuButtons>("Menu");
		foreach (var prompt in new[] { menu.continueAdCheck, menu.newGameAdCheck, menu.proAdCheck, menu.AdsPage }) prompt.SetActive(false);
		menu.AudioButton.image = Host.Add<Image>(menu.AudioButton.gameObject);
		return menu;
	}

	/// <summary>
	/// Builds an AdsDisplayController with ads on and the commercial break switch chosen by the
	/// caller, and wires it into a GlobalState made while the level is MainMenu.
	/// </summary>
	GlobalState Global(bool commercialBreakOn = true)
	{
		Host.level = "MainMenu";
		var ads = Make<AdsDisplayController>("AdController");
		ads.adsOn = true;
		ads.commercialBreakOn = commercialBreakOn;
		var global = Make<GlobalState>("GlobalState");
		global._ads = ads;
		return global;
	}

	[Fact]
	public void Job01_NewGame()
	{
		var menu = Menu();
		PlayerPrefs.SetInt("Audio", 1);
		PlayerPrefs.SetInt("First", 20);
		PlayerPrefs.SetFloat("LampOil", 30);
		PlayerPrefs.SetInt("CheckPoint", 2);
		Frames();
		// With ads not suspended, asking for a new game only shows the ad prompt, and two seconds
		// later no level has loaded.
		menu.CheckNewGame();
		Assert.True(menu.newGameAdCheck.activeSelf);
		Host.Run(2);
		Assert.Equal("", Host.level);

		// NewGame resets First to 1, LampOil to 100 and CheckPoint to 0, then loads SceneGiris
		// once 1.4 to 1.52 seconds have passed.
		menu.NewGame();
		Assert.True(Played("scream"));
		Assert.Equal(1, PlayerPrefs.GetInt("First"));
		Assert.Equal(100, PlayerPrefs.GetFloat("LampOil"));
		Assert.Equal(0, PlayerPrefs.GetInt("CheckPoint"));
		Host.Run(1.4f);
		Assert.Equal("", Host.level);
		Host.Run(0.12f);
		Assert.Equal("SceneGiris", Host.level);

		// NewGame and PlayButton are clicked while in SceneGiris: the first leaves the level as it
		// is and the second moves on to Scene2.
		Click(Make<NewGame>());
		Frames();
		Assert.Equal("SceneGiris", Host.level);
		Click(Make<PlayButton>());
		Frames();
		Assert.Equal("Scene2", Host.level);
	}

	[Fact]
	public void NewGameWaitsOnGameTimeAndStaysSilentWithSoundOff()
	{
		var menu = Menu();
		PlayerPrefs.SetInt("Audio", 0);
		Frames();
		menu.NewGame();
		Assert.False(Played("scream"));
		// With timeScale at 0, three seconds load nothing; 1.52 more seconds at scale 1 do, so the
		// wait counts scaled time.
		Time.timeScale = 0;
		Host.Run(3);
		Assert.Equal("", Host.level);
		Time.timeScale = 1;
		Host.Run(1.52f);
		Assert.Equal("SceneGiris", Host.level);
	}

	[Fact]
	public void Job02_Continue()
	{
		var menu = Menu();
		GlobalState.isTempAdsOff = true;
		Frames();
		// Continue stays disabled until First is 20, and the change is seen only after a frame.
		Assert.False(menu.cont.interactable);
		PlayerPrefs.SetInt("First", 20);
		Frames();
		Assert.True(menu.cont.interactable);

		// With the hour without ads active, CheckContinue skips the prompt and loads Scene1
		// straight away.
		menu.CheckContinue();
		Frames();
		Assert.Equal("Scene1", Host.level);

		// A Game_Manager set to scene 2 makes Continue load Scene2, and with ads back on
		// CheckContinue shows the prompt first.
		var manager = Make<Game_Manager>();
		manager.scene = 2;
		Frames();
		menu = Menu();
		GlobalState.isTempAdsOff = false;
		Frames();
		menu.CheckContinue();
		Assert.True(menu.continueAdCheck.activeSelf);
		menu.Continue();
		Frames();
		Assert.Equal("Scene2", Host.level);
	}

	[Fact]
	public void PlayLoadButtonResumesTheCheckpointLevelElseStartsAnew()
	{
		Host.level = "Scene2";
		// Entering a checkpoint in Scene2 makes PlayLoadButton return there from the menu; after
		// Host.Reset there is no stored level, so it starts at SceneGiris.
		Enter(Make<CheckpointScript>());
		Application.LoadLevel("MainMenu");
		Frames();
		Click(Make<PlayLoadButton>());
		Frames();
		Assert.Equal("Scene2", Host.level);

		Host.Reset();
		Click(Make<PlayLoadButton>());
		Frames();
		Assert.Equal("SceneGiris", Host.level);
	}

	[Fact]
	public void Job03_Checkpoints()
	{
		var p = PlayerScript();
		p.CheckPoint2.transform.localPosition = new Vector3(5, 0, 7);
		var point = Make<CheckPoint>();
		point.point = 2;
		Frames();
		p.Oil = 40;
		// Entering checkpoint 2 with 40 oil stores First 20, CheckPoint 2 and LampOil 40.
		Enter(point);
		Assert.Equal(20, PlayerPrefs.GetInt("First"));
		Assert.Equal(2, PlayerPrefs.GetInt("CheckPoint"));
		Assert.Equal(40, PlayerPrefs.GetFloat("LampOil"));

		PlayerPrefs.SetInt("HavePipe1", 1);
		Player next = null;
		// Registers how Scene1 is built, so the Player made on load can be inspected; HavePipe1
		// set to 1 is what makes OpenGardenGate true there.
		Host.levels["Scene1"] = () =>
		{
			next = Host.Add<Player>(Host.Create("Player", "Player"));
			Fill(next);
			next.CheckPoint2.transform.localPosition = new Vector3(5, 0, 7);
		};
		Application.LoadLevel("Scene1");
		// Two frames give the new Player time to move to CheckPoint2 and restore its oil from the
		// saved values.
		Frames(2);
		Assert.Equal(new Vector3(5, 0, 7), next.transform.localPosition);
		Assert.Equal(40, next.Oil);
		Assert.True(next.OpenGardenGate);
	}

	/// <summary>
	/// Rows trace start point and oil: point 0 and point 3 both start at x 10, point 1 starts at x
	/// 20 on CheckPoint1; oil 95 and missing oil become 100, while 89 and 0 are kept.
	/// </summary>
	[Theory]
	[InlineData(0, 95f, 10, 100f)]
	[InlineData(1, 89f, 20, 89f)]
	[InlineData(3, 0f, 10, 0f)]
	[InlineData(0, null, 10, 100f)]
	public void PlayerStartsAtTheStoredPointWithOilBelowNinetyKept(int point, float? oil, float x, float expectedOil)
	{
		PlayerPrefs.SetInt("CheckPoint", point);
		if (oil.HasValue) PlayerPrefs.SetFloat("LampOil", oil.Value);
		var p = PlayerScript();
		p.StartPoint.transform.localPosition = new Vector3(10, 0, 0);
		p.CheckPoint1.transform.localPosition = new Vector3(20, 0, 0);
		Frames();
		Assert.Equal(x, p.transform.localPosition.x);
		Assert.Equal(expectedOil, p.Oil);
		Assert.False(p.OpenGardenGate);
	}

	[Fact]
	public void Job04_SoundOnOff()
	{
		var menu = Menu();
		var listener = Host.Add<AudioListener>(Host.Create("Camera"));
		Host.Add<AudioControl>(listener.gameObject);
		var manager = Make<Manager>();
		PlayerPrefs.SetInt("Audio", 0);
		Frames();
		// Audio 0 in PlayerPrefs is enough for AudioControl to switch the listener off by the
		// first frames.
		Assert.False(listener.enabled);

		// Both SwitchAudio and Manager.Audio flip the same Audio key, swap the button sprite and,
		// after a frame, follow it in the listener.
		menu.SwitchAudio();
		Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
		Assert.Same(menu.AudioOn, menu.AudioButton.image.sprite);
		Assert.Equal(1, menu.GetComponent<AudioSource>().volume);
		Frames();
		Assert.True(listener.enabled);
		menu.SwitchAudio();
		Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
		Assert.Same(menu.AudioOff, menu.AudioButton.image.sprite);
		Assert.Equal(0, menu.GetComponent<AudioSource>().volume);

		// Manager's audio button also needs an Image before Audio can set its sprite.
		manager.audiobutton.image = Host.Add<Image>(manager.audiobutton.gameObject);
		manager.Audio();
		Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
		Assert.Same(manager.soundon, manager.audiobutton.image.sprite);
		Frames();
		Assert.True(listener.enabled);
		manager.Audio();
		Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
		Assert.Same(manager.soundoff, manager.audiobutton.image.sprite);
		Frames();
		Assert.False(listener.enabled);
	}

	[Fact]
	public void Job05_Pause()
	{
		var manager = Make<Manager>();
		var pause = Make<PauseNGUI>();
		var resume = Make<ResumeButton>();
		var leave = Make<PauseButtonCikis>();
		Frames();
		// Manager.Pause toggles: the first call shows the pause menu, hides hud and pads and sets
		// timeScale 0, and the second undoes all of it.
		manager.Pause();
		Assert.True(manager.PauseMenu.activeSelf);
		Assert.False(manager.hud.activeSelf);
		Assert.False(manager.pads.activeSelf);
		Assert.Equal(0, Time.timeScale);
		manager.Pause();
		Assert.False(manager.PauseMenu.activeSelf);
		Assert.True(manager.hud.activeSelf && manager.pads.activeSelf);
		Assert.Equal(1, Time.timeScale);

		Click(pause);
		Assert.True(pause.pauseT.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// Resume and leave act on the panel that pause opened, so they are given the same pauseT
		// object.
		resume.pauseT = leave.pauseT = pause.pauseT;
		Click(resume);
		Assert.False(pause.pauseT.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Click(pause);
		Click(leave);
		Assert.False(pause.pauseT.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Job06_Leave()
	{
		var manager = Make<Manager>();
		Frames();
		// Time is frozen before MainMenu so the test can see that leaving resets timeScale to 1.
		Time.timeScale = 0;
		manager.MainMenu();
		Frames();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("MainMenu", Host.level);
		// The first MainMenuButton click happens while already in MainMenu; only the click after
		// loading Scene1 is checked.
		Click(Make<MainMenuButton>());
		Application.LoadLevel("Scene1");
		Frames();
		Click(Make<MainMenuButton>());
		Frames();
		Assert.Equal("MainMenu", Host.level);

		// Manager, the menu and QuitButton each request quit; the flag is cleared between them so
		// each one is checked on its own.
		Make<Manager>().Quit();
		Assert.True(Host.quitRequested);
		Host.quitRequested = false;
		Menu().Quit();
		Assert.True(Host.quitRequested);
		Host.quitRequested = false;
		Click(Make<QuitButton>());
		Assert.True(Host.quitRequested);
	}

	[Fact]
	public void Job07_IntroAndTutorial()
	{
		var ads = Make<AdsDisplayController>("AdController");
		ads.adsOn = ads.adMobOn = true;
		ads.adType = AdType.Banner;
		ads.adOnStart = true;
		var howTo = Make<HowtoPlayX>();
		var scroll = Make<YaziAkmasi>();
		PlayerPrefs.SetInt("First", 20);
		var manager = Make<Game_Manager>();
		manager.resetValues = true;
		Frames();
		Assert.Equal(1, PlayerPrefs.GetInt("First"));
		// Banner ad with adOnStart is loaded within the first frames, and resetValues turns First
		// from 20 back to 1.
		Assert.True(ads.bannerView.loaded);
		Click(howTo);
		Assert.False(howTo.htp.activeSelf);
		// The scrolling text rises by 0.0026 between the two checks.
		Assert.Equal(0.0026f, scroll.yazi.transform.position.y, 4);
		Frames();
		Assert.Equal(0.0052f, scroll.yazi.transform.position.y, 4);

		// Tips are hidden before the timing run: move and look show between 0.45 and 0.55 seconds,
		// all three are hidden by 6.55, lamp shows by 6.75, lamp gives way to interact by 11.95,
		// and interact is gone by 15.95.
		foreach (var tip in new[] { manager.move, manager.look, manager.lamp, manager.interact }) tip.SetActive(false);
		Host.Run(0.45f);
		Assert.False(manager.move.activeSelf);
		Host.Run(0.1f);
		Assert.True(manager.move.activeSelf && manager.look.activeSelf);
		Host.Run(6);
		Assert.False(manager.move.activeSelf || manager.look.activeSelf || manager.lamp.activeSelf);
		Host.Run(0.2f);
		Assert.True(manager.lamp.activeSelf);
		Host.Run(5.2f);
		Assert.False(manager.lamp.activeSelf);
		Assert.True(manager.interact.activeSelf);
		Host.Run(4);
		Assert.False(manager.interact.activeSelf);

		// Skipping destroys the banner and loads Scene1, and SkipIntro from the Intro level lands
		// there as well.
		Click(Make<SkipButton>());
		Frames();
		Assert.True(ads.bannerView.destroyed);
		Assert.Equal("Scene1", Host.level);
		Application.LoadLevel("Intro");
		Frames();
		Make<IntroButtons>().SkipIntro();
		Frames();
		Assert.Equal("Scene1", Host.level);
	}

	[Fact]
	public void TipsStayHiddenOnceACheckpointSetFirstTo20()
	{
		// With First at 20 the move tip stays off after a second.
		PlayerPrefs.SetInt("First", 20);
		var manager = Make<Game_Manager>();
		manager.move.SetActive(false);
		Host.Run(1);
		Assert.False(manager.move.activeSelf);
	}

	[Fact]
	public void Job08_SettingsFile()
	{
		var global = Global();
		global._isPro = true;
		Frames();
		Assert.True(GlobalState.statsLoaded);
		Assert.True(GlobalState.isPro);

		// Values changed after SaveStats are overwritten by LoadStats, isPro included, so all four
		// round-trip through the file.
		GlobalState.soundOn = false;
		GlobalState.gyroSensitivity = 1.5f;
		GlobalState.suspendTime = new DateTime(2026, 1, 2, 3, 4, 5);
		global.SaveStats();
		GlobalState.soundOn = true;
		GlobalState.gyroSensitivity = 3;
		GlobalState.isPro = false;
		global.LoadStats();
		Assert.False(GlobalState.soundOn);
		Assert.Equal(1.5f, GlobalState.gyroSensitivity);
		Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), GlobalState.suspendTime);
		Assert.True(GlobalState.isPro);
	}

	[Fact]
	public void ShortOrBrokenStatsFileIsRejectedAndDefaultsStay()
	{
		// A three-byte stats file is rejected: statsLoaded stays false, the defaults remain
		// (sound, ads and gyro on, sensitivity 3), and the file is left in place.
		File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "stats.dat"), new byte[] { 0, 1, 0 });
		Host.level = "Scene1";
		var global = Make<GlobalState>();
		Frames();
		Assert.False(GlobalState.statsLoaded);
		Assert.True(GlobalState.soundOn && GlobalState.adsOn && GlobalState.gyro);
		Assert.Equal(3f, GlobalState.gyroSensitivity);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "stats.dat")));
	}

	[Fact]
	public void Job09_AnHourWithoutAds()
	{
		var global = Global();
		var menu = Menu();
		Frames();
		// HourAdFree plays four break ads, starts the hour without ads, shows the ads button and
		// saves the stats file.
		menu.HourAdFree();
		Assert.Equal(4, CombreSDK.Instance.adsPlayed);
		Assert.True(GlobalState.isTempAdsOff);
		Assert.True(global.AdsButton.gameObject.activeSelf);
		var saved = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "stats.dat"));
		// Byte 15 of the file holds the hour-off flag, and bytes 7 to 14 hold the suspend time as
		// a DateTime binary value, checked to be within the last minute.
		Assert.Equal(1, saved[15]);
		Assert.True((DateTime.Now - DateTime.FromBinary(BitConverter.ToInt64(saved, 7))).TotalMinutes < 1);

		// While the hour runs, CheckNewGame skips the prompt and SceneGiris loads after 1.52
		// seconds.
		menu.CheckNewGame();
		Assert.False(menu.newGameAdCheck.activeSelf);
		Host.Run(1.52f);
		Assert.Equal("SceneGiris", Host.level);
	}

	[Fact]
	public void TheHourWithoutAdsEndsAfterAnHourAndAdsComeBackUnlessPro()
	{
		var global = Global();
		Frames();
		GlobalState.adsOn = false;
		GlobalState.isTempAdsOff = true;
		// At 59 minutes the hour is still on; at 61 it ends and ads come back on.
		GlobalState.suspendTime = DateTime.Now.AddMinutes(-59);
		Frames();
		Assert.True(GlobalState.isTempAdsOff);
		GlobalState.suspendTime = DateTime.Now.AddMinutes(-61);
		Frames();
		Assert.False(GlobalState.isTempAdsOff);
		Assert.True(GlobalState.adsOn);

		GlobalState.adsOn = false;
		// For a pro user the hour also ends, but adsOn stays false.
		GlobalState.isPro = true;
		GlobalState.isTempAdsOff = true;
		Frames();
		Assert.False(GlobalState.isTempAdsOff);
		Assert.False(GlobalState.adsOn);
	}

	[Fact]
	public void NoBreakNoHourOffWhenTheCommercialBreakIsOff()
	{
		// With the commercial break off, HourAdFree plays nothing and changes nothing, so the new
		// game prompt still appears.
		var global = Global(commercialBreakOn: false);
		var menu = Menu();
		Frames();
		menu.HourAdFree();
		Assert.Equal(0, CombreSDK.Instance.adsPlayed);
		Assert.False(GlobalState.isTempAdsOff);
		Assert.False(global.AdsButton.gameObject.activeSelf);
		menu.CheckNewGame();
		Assert.True(menu.newGameAdCheck.activeSelf);
	}

	[Fact]
	public void AdsPageTogglesAndTheNoAdsLinkWaitsForTheHourOff()
	{
		var menu = Menu();
		var play = Host.Add<GPGUniversialTemplate>(menu.gameObject);
		play.noAdsLink = "https://store.example/noads";
		Frames();
		// ToAdsPage toggles the page on the first call and off on the second.
		menu.ToAdsPage();
		Assert.True(menu.AdsPage.activeSelf);
		menu.ToAdsPage();
		Assert.False(menu.AdsPage.activeSelf);

		// CheckPro shows the prompt while the hour off is not active and opens nothing; once it is
		// active it opens the no-ads link instead.
		menu.CheckPro();
		Assert.True(menu.proAdCheck.activeSelf);
		Assert.Empty(Host.urls);
		GlobalState.isTempAdsOff = true;
		menu.CheckPro();
		Assert.Equal("https://store.example/noads", Host.urls.Single());
	}

	/// <summary>
	/// Builds an AdMob-enabled controller whose two ad unit ids can be told apart in the asserts:
	/// full for fullscreen, video for video.
	/// </summary>
	AdsDisplayController Ads(AdType type)
	{
		var ads = Make<AdsDisplayController>("AdController");
		ads.adMobOn = true;
		ads.adType = type;
		ads.fullScreenAd = "full";
		ads.videoAd = "video";
		return ads;
	}

	[Fact]
	public void Job10_Ads()
	{
		var ads = Ads(AdType.FullscreenAd);
		ads.adOnStart = true;
		ads.proLink = "https://store.example/pro";
		Frames();
		// FullscreenAd with adOnStart shows an interstitial for the full unit within the first
		// frames.
		Assert.True(ads.interstitial.shown);
		Assert.Equal("full", ads.interstitial.adUnitId);
		ads.DestroyFullScreen();
		Assert.True(ads.interstitial.destroyed);

		// With maxCount 3, the banner loads on the third AdOnCount, and a fourth call keeps that
		// same banner.
		ads.adType = AdType.Banner;
		ads.CountForAds = true;
		ads.maxCount = 3;
		ads.AdOnCount();
		ads.AdOnCount();
		Assert.Null(ads.bannerView);
		ads.AdOnCount();
		Assert.True(ads.bannerView.loaded);
		var first = ads.bannerView;
		ads.AdOnCount();
		Assert.Same(first, ads.bannerView);
		ads.DestroyBanner();
		Assert.True(first.destroyed);

		ads.AdFree();
		Assert.Equal("https://store.example/pro", Host.urls.Single());

		// Taking the gas object with ads on shows a video interstitial, sets gazaldi and plays
		// gazses.
		var gaz = Make<GazScript>();
		gaz.ads = true;
		Frames();
		Enter(gaz);
		Tap();
		Assert.Equal("video", ads.interstitial.adUnitId);
		Assert.True(ads.interstitial.shown);
		Assert.True(GazScript.gazaldi);
		Assert.True(Played("gazses"));
	}

	[Fact]
	public void AdsComeAfterTheDelayOrByChance()
	{
		var delayed = Ads(AdType.FullScreenVideoAd);
		delayed.adOnStart = delayed.delayStart = true;
		delayed.delay = 2;
		var randomized = Ads(AdType.RandomAd);
		randomized.randomAd = true;
		randomized.randomRange = new Vector2(0, 1);
		var blaster = Ads(AdType.FullscreenAd);
		blaster.maxCount = 1;
		// The delayed ad has nothing at 0.1 or 1.3 seconds and shows the video unit by 2.3, just
		// after its 2 second delay; the random one, ranged 0 to 1, has shown by 1.3.
		Host.Run(0.1f);
		Assert.Null(delayed.interstitial);
		Host.Run(1.2f);
		Assert.True(randomized.interstitial.shown);
		Assert.Null(delayed.interstitial);
		Host.Run(1);
		Assert.Equal("video", delayed.interstitial.adUnitId);
		Assert.True(delayed.interstitial.shown);

		// Twenty calls with maxCount 1 are enough for the blaster to show an interstitial.
		for (int i = 0; i < 20; i++) blaster.RandomAdBlaster();
		Assert.True(blaster.interstitial.shown);
	}

	[Fact]
	public void TimedAdsComeOncePerInterval()
	{
		var timed = Ads(AdType.Banner);
		timed.timedAds = true;
		// 0.05 minutes is a three-second interval; over 305 frames the test expects exactly two
		// distinct banners, the last one loaded.
		timed.minutes = 0.05f;
		var selected = new HashSet<BannerView>();
		for (int i = 0; i < 305; i++)
		{
			Frames();
			if (timed.bannerView != null) selected.Add(timed.bannerView);
		}
		Assert.Equal(2, selected.Count);
		Assert.True(timed.bannerView.loaded);
	}

	[Theory]
	[InlineData("ads off")]
	[InlineData("AdMob off")]
	[InlineData("pro")]
	[InlineData("hour off")]
	public void NoAdWhile(string gate)
	{
		// Each row turns off a single gate: ads off, AdMob off, pro, or the hour off, and every
		// trigger is then tried; any one gate alone keeps both the banner and the interstitial
		// from being made.
		GlobalState.adsOn = gate != "ads off";
		GlobalState.isPro = gate == "pro";
		GlobalState.isTempAdsOff = gate == "hour off";
		var ads = Ads(AdType.Banner);
		ads.adMobOn = gate != "AdMob off";
		ads.adOnStart = ads.timedAds = ads.randomAd = ads.CountForAds = true;
		ads.minutes = 0.001f;
		ads.maxCount = 1;
		Host.Run(1);
		ads.AdOnCount();
		ads.InitializeFullAd(true);
		ads.InitializeFullVideoAd(true);
		Assert.Null(ads.bannerView);
		Assert.Null(ads.interstitial);
	}

	GPGUniversialTemplate PlayGames()
	{
		var play = Make<GPGUniversialTemplate>();
		play.achievements = new[] { new GPGAchievements { name = "Brave", id = "ach_brave" } };
		play.leaderboards = new[]
		{
			new GPGLeaderboards { name = "Time Attack", id = "lb_time" },
			new GPGLeaderboards { name = "Survival", id = "lb_survival" },
		};
		play.rateLink = "https://store.example/rate";
		play.allAppsLink = "https://store.example/all";
		play.noAdsLink = "https://store.example/noads";
		return play;
	}

	[Fact]
	public void Job11_PlayGames()
	{
		var play = PlayGames();
		Frames();
		Assert.True(Social.localUser.authenticated);

		// Giving the same achievement twice reports it once at 100 and marks it achieved.
		play.GiveAchievement("Brave");
		play.GiveAchievement("Brave");
		Assert.Equal(("ach_brave", 100.0, true), Host.reports.Single());
		Assert.True(play.achievements[0].achieved);

		Host.reports.Clear();
		play.PostLeaderboard("Survival", 5);
		Assert.Equal(("lb_survival", 5.0, true), Host.reports.Single());

		// Each show and link call is recorded in call order, the last one opening the studio site.
		play.ShowLeaderboards();
		play.ShowAchievements();
		Assert.Equal(new[] { "leaderboards", "achievements" }, Host.screens);
		play.Rate();
		play.AllApps();
		play.NoAds();
		play.UpfrontWebsite();
		Assert.Equal(new[] { "https://store.example/rate", "https://store.example/all", "https://store.example/noads", "http://studio.example/" }, Host.urls);
	}

	[Fact]
	public void SignedOutNothingIsReportedAndAFailedReportIsRetried()
	{
		// Signed out, neither achievements nor scores are reported.
		Host.signInSucceeds = false;
		var play = PlayGames();
		Frames();
		play.GiveAchievement("Brave");
		play.PostLeaderboard("Survival", 5);
		Assert.Empty(Host.reports);
		Assert.False(play.achievements[0].achieved);

		Host.signInSucceeds = true;
		Host.reportsSucceed = false;
		// With reports failing, one leaderboard post makes three failed attempts, the achievement
		// makes one, and it stays unachieved until a report succeeds.
		play.SignIn();
		play.PostLeaderboard("Survival", 5);
		Assert.Equal(3, Host.reports.Count(r => r == ("lb_survival", 5.0, false)));
		Assert.Equal(3, Host.reports.Count);
		play.GiveAchievement("Brave");
		Assert.Equal(4, Host.reports.Count);
		Assert.False(play.achievements[0].achieved);
		Host.reportsSucceed = true;
		play.GiveAchievement("Brave");
		Assert.Equal(("ach_brave", 100.0, true), Host.reports.Last());
		Assert.True(play.achievements[0].achieved);
	}

	[Fact]
	public void Job12_Share()
	{
		var share = Make<SocialShare>();
		share.Link = "https://store.example/game";
		Frames();
		// Each share opens a URL: the feed dialog with the game link, the tweet text with the
		// score 42 escaped for a URL, then the fixed page.
		share.Facebook(10);
		share.Twitter(42);
		share.FaceBookPage();
		Assert.StartsWith("https://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=https://store.example/game&name=My+New+Score&caption=I+just+got+spooked", Host.urls[0]);
		Assert.Equal("http://twitter.com/intent/tweet?text=I+have+just+scored+42+in+Flippy+Saucer!+Can+you+beat+me%3F+https://store.example/game&lang=en", Host.urls[1]);
		Assert.Equal("https://www.facebook.com/ExampleStudioPage/", Host.urls[2]);
	}
}
