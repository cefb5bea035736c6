// The example does the host's part for one short session: it creates the objects the scenes
// would hold, fills their fields, and drives frames, clicks, contacts and taps through the
// stand-in engine, printing what the game's scripts did.
using System;
using System.Linq;
using CommercialBreak;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static MenuButtons menu;
	static GameObject player;
	static GUITexture openButton;
	static SalonKapi door;
	static SalonKutuAnimation box;
	static SalonKapiKey key;
	static int heard;

	static void Main()
	{
		// Each registered builder runs when Application.LoadLevel names its level, and SceneGiris
		// is the level that New Game loads.
		Host.Reset();
		Host.levels["MainMenu"] = BuildMainMenu;
		Host.levels["SceneGiris"] = BuildRoom;

		Say("1. Main menu");
		Application.LoadLevel("MainMenu");
		// A short run lets the menu's scripts start, so Continue's state is read only after they
		// have set it.
		Host.Run(0.1f);
		Say($"level {Application.loadedLevelName}; Continue interactable: {menu.cont.interactable}");

		Say("2. New Game through the ad gate");
		menu.CheckNewGame();
		Say($"CheckNewGame: new-game ad prompt shown: {menu.newGameAdCheck.activeSelf}");
		// HourAdFree sits between the two CheckNewGame calls, so the second call is made with ads
		// off for the hour.
		menu.HourAdFree();
		Say($"HourAdFree: ads played in the break: {CombreSDK.Instance.adsPlayed}; ads off for the hour: {GlobalState.isTempAdsOff}; AdsButton shown: {GlobalState.coroutineObj.AdsButton.gameObject.activeSelf}");
		menu.CheckNewGame();
		Sounds("CheckNewGame");
		// New Game loads its level after a delay. The prints at 1.4 s and 1.6 s bracket that load,
		// and the tests also wait 1.6 s.
		Host.Run(1.4f);
		Say($"after 1.4 s: level {Application.loadedLevelName}");
		Host.Run(0.2f);
		Say($"after 1.6 s: level {Application.loadedLevelName}");

		Say("3. One room of the house");
		Host.Run(0.1f);
		Tap("door", door);
		Say($"door locked label shown: {door.salonKapiLabelSetActive.activeSelf}");
		Leave(door);
		Tap("box", box);
		// An extra frame lets the key's script see that the box is open and make its collider a
		// trigger. Until then the key cannot be taken.
		Host.Step();
		Say($"box: {box.GetComponent<Animation>().playing}; key's collider is a trigger: {key.GetComponent<Collider>().isTrigger}");
		Leave(box);
		Tap("key", key);
		Say($"key taken: {SalonKapiKey.anahtarAl}; key now at y {key.transform.position.y}");
		Leave(key);
		Tap("door", door);
		Say($"door: {door.GetComponent<Animation>().playing}; locked label shown: {door.salonKapiLabelSetActive.activeSelf}");
		Leave(door);
		Sounds("walk out");
		Say($"door: {door.GetComponent<Animation>().playing}");
	}

	static void BuildMainMenu()
	{
		var controller = Host.Create("AdController");
		var ads = Host.Add<AdsDisplayController>(controller);
		ads.adsOn = true;
		ads.adMobOn = false;
		ads.commercialBreakOn = true;

		var global = Host.Add<GlobalState>(Host.Create("GlobalState"));
		global._ads = ads;
		global.AdsButton = Host.Add<Button>(Host.Create("AdsButton"));

		var go = Host.Create("Menu");
		Host.Add<AudioSource>(go);
		menu = Host.Add<MenuButtons>(go);
		global._googlePlayGames = Host.Add<GPGUniversialTemplate>(go);
		menu.scream = Host.Clip("scream");
		menu.cont = Host.Add<Button>(Host.Create("Continue"));
		menu.AudioButton = Host.Add<Button>(Host.Create("Audio"));
		menu.AudioButton.image = Host.Add<Image>(menu.AudioButton.gameObject);
		menu.continueAdCheck = Prompt("ContinueAdCheck");
		menu.newGameAdCheck = Prompt("NewGameAdCheck");
		menu.proAdCheck = Prompt("ProAdCheck");
		menu.AdsPage = Prompt("AdsPage");
	}

	static GameObject Prompt(string name)
	{
		var prompt = Host.Create(name);
		prompt.SetActive(false);
		return prompt;
	}

	static void BuildRoom()
	{
		player = Host.Create("Player", "Player");
		Host.Add<Collider>(player);
		openButton = Host.Add<GUITexture>(Host.Create("OpenButton"));
		openButton.pixelInset = new Rect(1100, 100, 100, 100);

		box = Piece<SalonKutuAnimation>("SalonKutu", null);
		box.openButton = openButton;
		box.kutuses = Host.Clip("box opens");
		box.aldinLabel = Host.Create("KeyTakenLabel");

		// The key is a child of the box, and taking it moves it far up (the tests expect y 2000).
		key = Piece<SalonKapiKey>("SalonKapiKey", box.gameObject);
		key.openButton = openButton;
		key.itemAlma = Host.Clip("key taken");
		key.transform.localPosition = new Vector3(0, 0.5f, 0);

		door = Piece<SalonKapi>("SalonKapi", null);
		door.openButton = openButton;
		door.salonKapiLabelSetActive = Host.Create("LockedLabel");
		door.kapiacma = Host.Clip("door opens");
		door.kapikapatma = Host.Clip("door closes");
		door.kapikilit = Host.Clip("door is locked");
	}

	static T Piece<T>(string name, GameObject parent) where T : MonoBehaviour, new()
	{
		var go = Host.Create(name, parent: parent);
		// Pieces start as triggers so that contacts reach their scripts. A pickup's script may
		// make its own collider solid until its holder opens.
		Host.Add<Collider>(go).isTrigger = true;
		Host.Add<Animation>(go);
		return Host.Add<T>(go);
	}

	// The player walks up to the piece and taps the open button.
	static void Tap(string what, Component piece)
	{
		// Scripts honour the open button only while the player is inside their trigger. So the
		// contact comes a frame before the tap, and the frame after the tap lets them read it.
		Host.Touch(player.GetComponent<Collider>(), piece.GetComponent<Collider>());
		Host.Step();
		Host.Tap(openButton);
		Host.Step();
		Sounds("tap the " + what);
	}

	static void Leave(Component piece)
	{
		Host.Untouch(player.GetComponent<Collider>(), piece.GetComponent<Collider>());
		Host.Step();
	}

	static void Sounds(string action)
	{
		// heard counts the sounds already printed, so each call lists only the sounds played since
		// the last one.
		var clips = Host.sounds.Skip(heard).Select(s => s.clip.name).ToList();
		heard = Host.sounds.Count;
		Say($"{action}: sounds {(clips.Count == 0 ? "none" : string.Join(", ", clips))}");
	}

	static void Say(string line) => Console.WriteLine("[example] " + line);
}
