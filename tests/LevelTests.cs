/*
 * Checks the level-wide scripts: lights and motion, footsteps, the car intro, level ends, the
 * demon's chase, timed figures and the finale gauge. Tests build scripts with Make and drive time
 * with Frames and Host.Run. They read outcomes from animations, sounds, lights, transforms and
 * Host.level, which Application.loadedLevelName returns. Many expected numbers are a script's rate
 * multiplied by the elapsed time, so changing a rate or a wait means changing these figures.
 */
using System.Linq;
using BreadcrumbAi;
using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
	[Fact]
	public void Job30_LightsAndMotion()
	{
		var lamp = Make<Lamba>();
		var salon = Make<SalonIsik>();
		var yard = Make<LambaYanipSonme>();
		var kitchen = Make<MutfakHolIsik>();
		var eyes = Make<GozKirp>();
		var star = Make<YildizRot>();
		var spin = Make<rot>();
		// The assertions expect spin to stay exactly one unit from its cube while moving off y 0.
		spin.transform.position = new Vector3(1, 0, 0);
		var gui = Make<GUIBoyutlandirma>();
		var family = Make<AileTakip>();
		Host.Add<NavMeshAgent>(family.gameObject);
		family.target.transform.position = new Vector3(3, 0, 4);
		var lantern = Make<GazLambasi>();
		// Start values that the lantern drains from and restores on a refill.
		lantern.gaz.value = 1;
		lantern.elpoint.intensity = 1.3f;
		lantern.gazpoint.intensity = 5;
		Frames();
		Assert.True(lamp.GetComponent<AudioSource>().isPlaying && lamp.GetComponent<AudioSource>().loop);
		Assert.Equal(3.4f, lamp.lamba.intensity);
		Assert.Equal(new Vector3(3, 0, 4), family.GetComponent<NavMeshAgent>().destination);
		// The screen is 1280 by 720, so the expected y scale is 0.1 × 1280 / 720 ≈ 0.1778.
		Assert.Equal(0.1f * 1280 / 720, gui.transform.localScale.y, 4);

		// Within 0.7 seconds, Lamba's light drops from 3.4 to 0.5.
		Host.Run(0.7f);
		Assert.Equal(0.5f, lamp.lamba.intensity);
		float before = yard.lamba.intensity;
		// Within 3.9 seconds the reading scripts clear both static flags, leaving the yard light
		// at 4 and the kitchen light at 2.
		EvAvluAnimation.avlukizIsikYandi = true;
		ResimOdasiColliderKapiAnimasyon.isikyak = true;
		Host.Run(3.9f);
		Assert.False(EvAvluAnimation.avlukizIsikYandi || ResimOdasiColliderKapiAnimasyon.isikyak);
		Assert.Equal(4f, yard.lamba.intensity);
		Assert.Equal(2f, kitchen.lamba.intensity);
		Host.Run(0.1f);
		Assert.NotEqual(2.2f, salon.lamba.intensity);

		Assert.Empty(Anim(eyes.goz1).played);
		Host.Run(5.5f);
		Assert.Equal("Plane|PlaneAction", Anim(eyes.goz1).playing);
		Assert.Equal("Plane.001|Plane.001Action", Anim(eyes.goz2).playing);
		// 10.22 is the elapsed time the assertions count since the first frame. At 8 degrees per
		// second backwards the star ends near 278.24, and deger, falling 0.01 per second from 1.1,
		// ends near 0.998.
		Assert.Equal(360 - 8 * 10.22f, star.transform.localEulerAngles.y, 0);
		Assert.Equal(1, Vector3.Distance(spin.transform.position, spin.cube.transform.position), 3);
		Assert.NotEqual(0, spin.transform.position.y);

		Assert.Equal(1.1f - 0.01f * 10.22f, lantern.deger, 3);
		Assert.True(lantern.gaz.value < 1);
		Assert.True(lantern.elpoint.intensity < 1.3f && lantern.gazpoint.intensity < 5);
		// Setting GazScript.gazaldi restores deger and both lights on the next frame.
		GazScript.gazaldi = true;
		Frames();
		Assert.Equal(1.1f, lantern.deger);
		Assert.Equal(1.3f, lantern.elpoint.intensity);
		Assert.Equal(5, lantern.gazpoint.intensity);
	}

	[Fact]
	public void FootstepsPlayOnlyWhileGroundedAndMoving()
	{
		var walker = Make<YurumeSes>();
		// For the first second the body is neither grounded nor moving, so nothing sounds. Then
		// 1.2 seconds of grounded walking give three steps at volume 0.08, and leaving the ground
		// stops them.
		walker.nextFoot = 0.5f;
		var body = Host.Add<CharacterController>(walker.gameObject);
		Host.Run(1);
		Assert.Empty(Host.sounds);
		body.isGrounded = true;
		body.velocity = new Vector3(0, 0, 2);
		Host.Run(1.2f);
		Assert.Equal(3, Host.sounds.Count);
		Assert.Equal(0.08f, Host.sounds[0].volume);
		body.isGrounded = false;
		Host.Run(1);
		Assert.Equal(3, Host.sounds.Count);
	}

	[Fact]
	public void Job31_CarIntro()
	{
		PlayerPrefs.SetInt("Audio", 1);
		var car = Make<ArabaScript>();
		// The end point sits 100 units along z; after ten frames the car stands at z 4.
		car.bitisNoktasi.transform.position = new Vector3(0, 0, 100);
		var crash = Make<CarpismaCollider>();
		var crash2 = Make<Carpisma2Collider>();
		Frames();
		var engine = car.camerraa.GetComponent<AudioSource>();
		Assert.Same(car.motorses, engine.clip);
		Assert.True(engine.isPlaying && engine.loop);
		Assert.Equal("caranime", Anim(car.car).playing);
		Assert.Equal(-0.978f, car.GetComponent<Animation>()["Cube_Cube.001|Cube_Cube.001Action"].speed);
		Assert.Equal(1, car.GetComponent<Animation>()["man|manAction"].layer);
		Assert.True(Played("disses"));
		Frames(9);
		Assert.Equal(4, car.car.transform.position.z, 3);

		// A collider on a new Car object touches both crash triggers. The peder animation must not
		// start, and the engine pitch drops to 0.3.
		var body = Host.Add<Collider>(Host.Create("Car", "car"));
		Host.Touch(body, crash.GetComponent<Collider>());
		Host.Touch(body, crash2.GetComponent<Collider>());
		Frames();
		Assert.True(CarpismaCollider.carpti && Carpisma2Collider.carpti2);
		Assert.Null(Anim(crash.peder).playing);
		Assert.Equal(0.3f, engine.pitch);
		// Scene1 loads between 1.9 and 2.1 seconds after the crash; Host.level is still empty
		// before that.
		Host.Run(1.9f);
		Assert.Equal("", Host.level);
		Host.Run(0.2f);
		Assert.Equal("Scene1", Host.level);
	}

	[Fact]
	public void Job32_LevelEndsAndGameOver()
	{
		var end = Make<Level1Bitis>();
		Frames();
		// Tapping at Level1Bitis plays kapises and loads Scene2 within the frame.
		Enter(end);
		Tap();
		Assert.True(Played("kapises"));
		Assert.Equal("Scene2", Host.level);

		// Constructing another instance runs the harness constructor again: Host.Reset, restored
		// static fields, and a new player and button. The pass is then tested through that
		// instance's Enter and Tap.
		var next = new LevelTests();
		var pass = next.Make<Scene3ColliderGecis>();
		Frames();
		next.Enter(pass);
		next.Tap();
		Assert.Equal("Scene3", Host.level);

		// PederKiz loads GameOver between 2.2 and 2.32 seconds after it is made.
		Make<PederKiz>();
		Host.Run(2.2f);
		Assert.Equal("Scene3", Host.level);
		Host.Run(0.12f);
		Assert.Equal("GameOver", Host.level);
	}

	[Fact]
	public void TheDemonWalksByItsStateAndACatchLoadsGameOver()
	{
		var demon = Make<SeytanYurume>();
		var ai = Host.Add<Ai>(demon.gameObject);
		demon.Player.transform.position = new Vector3(10, 0, 0);
		var girl = Make<Scene1KizKaybol>();
		girl.peder.transform.position = new Vector3(0, 5, 0);
		// Patrolling plays walk3 at speed 2; following the player switches to kosma.
		ai.moveState = Ai.MOVEMENT_STATE.IsPatrolling;
		Frames();
		Assert.Equal(2, demon.GetComponent<Animation>()["walk3"].speed);
		Assert.Contains("walk3", demon.GetComponent<Animation>().played);
		Assert.Equal("walk3", demon.GetComponent<Animation>().playing);
		ai.moveState = Ai.MOVEMENT_STATE.IsFollowingPlayer;
		Frames();
		Assert.Equal("kosma", demon.GetComponent<Animation>().playing);
		Assert.Equal("", Host.level);

		// At 1.5 units the catch happens: the AI is disabled and the demon is lifted to y 100 with
		// gravity off. On the next frame the girl is placed at y 3.7 playing poz1, and GameOverg
		// loads about a second later.
		demon.Player.transform.position = new Vector3(1.5f, 0, 0);
		Frames();
		Assert.False(ai.enabled);
		Assert.Equal(100, demon.transform.position.y);
		Assert.False(demon.GetComponent<Rigidbody>().useGravity);
		Frames();
		Assert.True(Played("kizses"));
		Assert.Equal(3.7f, girl.transform.position.y, 3);
		Assert.Equal("poz1", girl.GetComponent<Animation>().playing);
		Host.Run(0.9f);
		Assert.Equal("", Host.level);
		Host.Run(0.12f);
		Assert.Equal("GameOverg", Host.level);
	}

	[Fact]
	public void OneRandomFigureShowsEveryTwoMinutes()
	{
		var system = Make<GameOverSistem>();
		// Thirteen figures. None shows in the first 119 seconds; after each further 120 seconds
		// exactly one is active, the one at index sayim.
		system.kizlar = Enumerable.Range(0, 13).Select(i => Host.Create("kiz" + i)).ToArray();
		Host.Run(119, 0.5f);
		Assert.DoesNotContain(system.kizlar, k => k.activeSelf);
		for (int round = 0; round < 3; round++)
		{
			Host.Run(120, 0.5f);
			Assert.Single(system.kizlar, k => k.activeSelf);
			Assert.True(system.kizlar[system.sayim].activeSelf);
		}
	}

	[Fact]
	public void TheFinaleFillsOnClicksAgainstTheDrainAndEndsInTheMainMenu()
	{
		var finale = Make<Button2>();
		// Four seconds in, one click sets deger to 0.5. A click each frame then outruns the drain
		// until deger ends at exactly 1; the 200-click limit keeps the loop bounded.
		Host.Run(4);
		finale.gameObject.SendMessage("OnClick");
		Assert.Equal(0.5f, finale.deger);
		Host.Run(1.1f);
		for (int i = 0; i < 200 && finale.deger < 1; i++)
		{
			finale.gameObject.SendMessage("OnClick");
			Frames();
		}
		Assert.Equal(1f, finale.deger);
		Assert.Equal("yeni", Anim(finale.kiz).playing);
		// Reaching 1 plays yeni, pushes the chair along positive x and hides kelepceler. The end
		// screen follows within 18.1 seconds and MainMenu 10 seconds later.
		Assert.True(finale.chair.GetComponent<Rigidbody>().force.x > 0);
		Assert.False(finale.kelepceler.activeSelf);
		Host.Run(18.1f);
		Assert.True(finale.end.activeSelf);
		Assert.True(Played("ses4") && Played("sonses") && Played("finishses"));
		Host.Run(10);
		Assert.Equal("MainMenu", Host.level);
	}

	[Fact]
	public void AnEmptiedFinaleGaugeLoadsGameOver()
	{
		var finale = Make<Button2>();
		// Left alone, deger is between 0.25 and 0.27 at 9 seconds and below zero one second later,
		// with gokizses. Clicks then no longer change it, and GameOverg loads within 2 seconds.
		Host.Run(9);
		Assert.InRange(finale.deger, 0.25f, 0.27f);
		Host.Run(1);
		Assert.True(Played("gokizses"));
		float empty = finale.deger;
		Assert.True(empty < 0);
		finale.gameObject.SendMessage("OnClick");
		Assert.Equal(empty, finale.deger);
		Assert.Equal("", Host.level);
		Host.Run(2);
		Assert.Equal("GameOverg", Host.level);
	}
}
