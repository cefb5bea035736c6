/*
 * Checks the lamp level's player-centred scripts: lamp oil, the interact button and its click
 * flag, gates, pickups, the well and church, the holy cross and hints. Every test starts with
 * sound on, 100 oil stored and a player script whose fields are filled. Interactions go through
 * Interact, which calls Player.onClick and runs one frame. Timed effects are checked with
 * Host.Run, so the expected values pin down durations such as the 30-second refill wait.
 * PlayerPrefs keys carry progress between scripts and must match exactly, case included.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LampLevelTests : EngineTest
{
	readonly Player p;

	/// <summary>
	/// The base constructor has already run Host.Reset, so these preferences are set on the fresh
	/// engine before the player script is added and filled.
	/// </summary>
	public LampLevelTests()
	{
		PlayerPrefs.SetInt("Audio", 1);
		PlayerPrefs.SetFloat("LampOil", 100);
		p = PlayerScript();
	}

	/// <summary>
	/// Adds what Make leaves out: a MeshRenderer, which pickups hide, and an Animator, whose state
	/// the ramp and cross tests read.
	/// </summary>
	T Station<T>() where T : MonoBehaviour, new()
	{
		var station = Make<T>();
		Host.Add<MeshRenderer>(station.gameObject);
		Host.Add<Animator>(station.gameObject);
		return station;
	}

	[Fact]
	public void Job13_LampOil()
	{
		var gas = Station<LampGas>();
		// The tip starts hidden, so seeing it after entering proves the station showed it.
		gas.tip.SetActive(false);
		Frames();
		// The expected values mean one oil unit lost per 1.5 seconds and a gauge fill of Oil /
		// 100, so 100 becomes 99 and 0.99.
		Host.Run(1.5f);
		Assert.Equal(99, p.Oil);
		Assert.Equal(0.99f, p.LampOil.fillAmount, 3);

		// With one unit left, one more drain empties the lamp and hides the Lamp object.
		p.Oil = 1;
		Host.Run(1.5f);
		Assert.Equal(0, p.Oil);
		Assert.False(p.Lamp.activeSelf);

		Enter(gas);
		Assert.True(gas.tip.activeSelf);
		// A refill restores 100 oil and hides the tip and the station's light. The lamp comes back
		// after about 1.6 seconds.
		Interact(p);
		Assert.Equal(100, p.Oil);
		Assert.True(Played("refill"));
		Assert.False(gas.tip.activeSelf);
		Assert.False(gas._light.activeSelf);
		Host.Run(1.6f);
		Assert.True(p.Lamp.activeSelf);
		// The station is still used 29.9 seconds after the refill (1.6 plus 28.3). It is free and
		// lit 0.2 seconds later, past 30 seconds.
		Host.Run(28.3f);
		Assert.True(gas.used);
		Host.Run(0.2f);
		Assert.True(gas._light.activeSelf);
		Assert.False(gas.used);
	}

	[Fact]
	public void TheRefillTipIsNotShownOnceFirstIs20()
	{
		// A stored First of 20 suppresses the refill tip.
		PlayerPrefs.SetInt("First", 20);
		var gas = Station<LampGas>();
		gas.tip.SetActive(false);
		Frames();
		Enter(gas);
		Assert.False(gas.tip.activeSelf);
	}

	[Fact]
	public void Job14_Interact()
	{
		var gate = Station<GardenGate>();
		Frames();
		Assert.False(p.interact.interactable);
		Enter(gate);
		Assert.True(p.interact.interactable);
		// clicked is set at once, survives the first frame and clears on the second.
		p.onClick();
		Assert.True(p.clicked);
		Frames();
		Assert.True(p.clicked);
		Frames();
		Assert.False(p.clicked);
		Exit(gate);
		Assert.False(p.interact.interactable);
	}

	[Fact]
	public void Job15_GardenGate()
	{
		var gate = Station<GardenGate>();
		var pipe = Station<PipePickups>();
		// GatePipe makes this pickup the one that unlocks the garden gate. The player's pipe
		// starts hidden, so seeing it later proves the pickup worked.
		pipe.GatePipe = true;
		p.pipe.gameObject.SetActive(false);
		Frames();
		// Without the pipe, the gate plays locked with lockedsound and stays shut.
		Enter(gate);
		Interact(p);
		Assert.Equal("locked", gate.GetComponent<Animation>().playing);
		Assert.True(Played("lockedsound"));
		Assert.False(gate.open);
		Exit(gate);

		Enter(pipe);
		Interact(p);
		Assert.True(p.OpenGardenGate);
		Assert.True(p.pipe.gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("HavePipe1"));
		Assert.True(pipe.Notif.activeSelf);
		Assert.False(pipe.GetComponent<MeshRenderer>().enabled);
		// About two seconds after the pickup, the notification hides and the pickup itself is
		// gone, so the component tests false.
		Host.Run(2.02f);
		Assert.False(pipe.Notif.activeSelf);
		Assert.False(pipe);
		Exit(pipe);

		// With OpenGardenGate set, the gate opens, hides the pipe again and stores Gateopen01 = 1.
		Enter(gate);
		Interact(p);
		Assert.True(gate.open);
		Assert.Equal("unlockedAndOpen", gate.GetComponent<Animation>().playing);
		Assert.True(Played("opensound"));
		Assert.False(p.pipe.gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Gateopen01"));

		// A gate created later reads Gateopen01 and starts open.
		var again = Station<GardenGate>();
		Frames();
		Assert.True(again.open);
	}

	[Fact]
	public void ANewGameAfterTheGardenGateOpenedLeavesItClosedAtTheNextLevelStart()
	{
		// The PlayerPrefs dictionary uses the default case-sensitive comparer, so Gateopen01 and
		// GateOpen02 are separate keys exactly as spelt.
		PlayerPrefs.SetInt("Gateopen01", 1);
		PlayerPrefs.SetInt("GateOpen02", 1);
		var menu = Make<MenuButtons>();
		GardenGate gate = null;
		OpenNewGate newGate = null;
		// When the host loads SceneGiris, this callback builds the two gates.
		Host.levels["SceneGiris"] = () =>
		{
			gate = Make<GardenGate>();
			newGate = Make<OpenNewGate>();
		};
		Frames();
		menu.NewGame();
		// Within 1.6 seconds, NewGame must lead to SceneGiris being loaded, with both gates
		// reading closed despite the stored flags.
		Host.Run(1.6f);
		Assert.False(gate.open);
		Assert.False(newGate.open);
		Assert.NotEqual("unlockedAndOpen", gate.GetComponent<Animation>().playing);
	}

	[Fact]
	public void ResetValuesClearsBothGates()
	{
		PlayerPrefs.SetInt("Gateopen01", 1);
		PlayerPrefs.SetInt("GateOpen02", 1);
		// One frame of Game_Manager with resetValues set must clear both stored gate flags before
		// the gates are created.
		Make<Game_Manager>().resetValues = true;
		Frames();
		var gate = Make<GardenGate>();
		var newGate = Make<OpenNewGate>();
		Frames();
		Assert.False(gate.open || newGate.open);
	}

	[Fact]
	public void Job16_WellAndChurch()
	{
		var ramp = Station<WellRamp>();
		var handle = Station<PipePickups>();
		// WellPipe makes this pickup the well handle; the Glow light is its child and goes dark
		// with it.
		handle.WellPipe = true;
		var glow = Host.Add<Light>(Host.Create("Glow", parent: handle.gameObject));
		var well = Station<Well>();
		var key = Station<ChurchKey>();
		var doors = Station<ChurchDoors>();
		// These objects start hidden, so each later activeSelf check proves a script turned them
		// on.
		foreach (var o in new[] { well.findKey, well.ChurchKey, well.needHandle, doors.islocked }) o.SetActive(false);
		Frames();
		Assert.Equal("ajout_seau", well.GetComponent<Animation>().playing);

		Enter(ramp);
		Interact(p);
		Assert.Equal("WellHandleRamp", ramp.GetComponent<Animator>().state);
		Assert.True(ramp.notif.activeSelf);
		Host.Run(4.02f);
		Assert.False(ramp.notif.activeSelf);
		Exit(ramp);

		// Cranking without the handle only shows needHandle, which exit hides again.
		Enter(well);
		Interact(p);
		Assert.True(well.needHandle.activeSelf);
		Exit(well);
		Assert.False(well.needHandle.activeSelf);

		Enter(handle);
		Interact(p);
		Assert.True(p.hasWellHandle);
		Assert.False(glow.gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("HavePipe2"));
		Exit(handle);

		Enter(doors);
		Interact(p);
		Assert.True(Played("locksound"));
		Assert.True(doors.islocked.activeSelf);
		Assert.False(doors.open);
		Exit(doors);

		// With the handle, descente plays at once and remontee after 3 seconds. The key and
		// findKey appear one second later.
		Enter(well);
		Interact(p);
		Assert.True(Played("cranksound"));
		Assert.Equal("descente", well.GetComponent<Animation>().playing);
		Host.Run(3);
		Assert.Equal("remontee", well.GetComponent<Animation>().playing);
		Assert.False(well.ChurchKey.activeSelf);
		Host.Run(1);
		Assert.True(well.ChurchKey.activeSelf && well.findKey.activeSelf);
		Assert.True(Played("bucketsound"));
		Exit(well);

		// Taking the key plays the scare and one catscream. A second press finds the button
		// disabled and repeats nothing. The pickup sound and the key's hiding follow after 2.6
		// seconds.
		Enter(key);
		Interact(p);
		Frames();
		Assert.True(p.hasChurchKey);
		Assert.True(key.KeyIcon.activeSelf);
		Assert.Equal("WellHand", key.handscare.GetComponent<Animator>().state);
		Assert.True(Played("scaresound"));
		Assert.Single(Host.sounds, s => s.clip.name == "catscream");
		Interact(p);
		Assert.False(p.interact.interactable);
		Assert.Single(Host.sounds, s => s.clip.name == "catscream");
		Host.Run(2.6f);
		Assert.True(Played("pickup"));
		Assert.False(key.gameObject.activeSelf);
		Exit(key);

		// With hasChurchKey, the doors open with their armature clip and the player's Key object
		// hides.
		Enter(doors);
		Interact(p);
		Assert.True(doors.open);
		Assert.True(Played("opensound"));
		Assert.Equal("Armature.001|ArmatureAction", doors.GetComponent<Animation>().playing);
		Assert.False(p.Key.activeSelf);
	}

	[Fact]
	public void Job17_NewGate()
	{
		var gate = Station<OpenNewGate>();
		Frames();
		Enter(gate);
		Interact(p);
		Assert.True(gate.open);
		Assert.Equal("R_GateOpen", gate.right_g.state);
		Assert.Equal("L_GateOpen", gate.left_g.state);
		Assert.True(Played("opensound"));
		Assert.Equal(1, PlayerPrefs.GetInt("GateOpen02"));
		// After a frame, the open gate no longer enables the interact button. A gate made later
		// reads GateOpen02 and starts with both sides open.
		Frames();
		Assert.False(p.interact.interactable);

		var again = Station<OpenNewGate>();
		Frames();
		Assert.True(again.open);
		Assert.Equal("R_GateOpen", again.right_g.state);
	}

	[Fact]
	public void WithSoundOffTheGatesAndPickupsAreSilent()
	{
		// With Audio at 0 the interactions still change state but play nothing. The garden gate is
		// visited before the pipe, so it plays locked.
		PlayerPrefs.SetInt("Audio", 0);
		var gate = Station<OpenNewGate>();
		var garden = Station<GardenGate>();
		var pipe = Station<PipePickups>();
		var gas = Station<LampGas>();
		Frames();
		foreach (var station in new Component[] { gate, garden, pipe, gas })
		{
			Enter(station);
			Interact(p);
			Exit(station);
		}
		Assert.True(gate.open && pipe.used && gas.used);
		Assert.Equal("locked", garden.GetComponent<Animation>().playing);
		Assert.Empty(Host.sounds);
	}

	[Fact]
	public void Job18_HolyCross()
	{
		var cross = Station<HolyCross>();
		// The church camera comes on at once. The Bible state and the item follow at 0.52 seconds,
		// the player camera and equip 8 seconds later, and the controls 3 seconds after that.
		cross.churchCam.SetActive(false);
		cross.item.SetActive(false);
		Frames();
		Enter(cross);
		Interact(p);
		Assert.True(p.hasCross);
		Assert.False(cross.controls.activeSelf || cross.playerCam.activeSelf);
		Assert.True(cross.churchCam.activeSelf);
		Host.Run(0.52f);
		Assert.Equal("Bible", cross.GetComponent<Animator>().state);
		Assert.True(cross.item.activeSelf);
		Host.Run(8);
		Assert.True(Played("equip"));
		Assert.True(cross.playerCam.activeSelf);
		Assert.False(cross.churchCam.activeSelf || cross.item.activeSelf || cross.controls.activeSelf);
		Host.Run(3);
		Assert.True(cross.controls.activeSelf);
		Assert.False(p.interact.interactable);

		// Using the cross drops the gauge to 0.025 and refills it over about 20 seconds. Ten
		// seconds in it sits just above half; at 20.02 seconds it is full and the button works
		// again.
		p.CallHolyCross();
		Assert.False(p.HolyCross.interactable);
		Assert.Equal(0.025f, p.cross.fillAmount, 3);
		Host.Run(10);
		Assert.InRange(p.cross.fillAmount, 0.5f, 0.55f);
		Assert.False(p.HolyCross.interactable);
		Host.Run(10.02f);
		Assert.True(p.HolyCross.interactable);
		Assert.Equal(1, p.cross.fillAmount);
	}

	[Fact]
	public void Job19_Hints()
	{
		var hint = Station<RampHint>();
		hint.hint.SetActive(false);
		var church = Station<ChurchAudio>();
		Frames();
		// ChurchAudio mutes its source from the first frame and unmutes it only while the player
		// is inside.
		Assert.True(church.GetComponent<AudioSource>().mute);
		Enter(hint);
		Assert.True(hint.hint.activeSelf);
		Exit(hint);
		Assert.False(hint.hint.activeSelf);
		Enter(church);
		Assert.False(church.GetComponent<AudioSource>().mute);
		Exit(church);
		Assert.True(church.GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void WhilePausedTimersAndWaitsStandStill()
	{
		var gas = Station<LampGas>();
		Frames();
		Enter(gas);
		Interact(p);
		Exit(gas);
		// At timeScale 0, 60 seconds change neither the oil nor the refill wait. Thirty scaled
		// seconds later the wait is over and oil has fallen from 100 to 80, one unit per 1.5
		// seconds.
		Time.timeScale = 0;
		Host.Run(60);
		Assert.Equal(100, p.Oil);
		Assert.True(gas.used);
		Time.timeScale = 1;
		Host.Run(30);
		Assert.False(gas.used);
		Assert.Equal(80, p.Oil);
	}
}
