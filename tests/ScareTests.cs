/*
 * Tests scripted scare triggers through the engine test host: each test builds scripts with Make
 * or MakeOf, lets frames run, then simulates the player entering and leaving trigger volumes or
 * other colliders touching them. It then checks the animations, sounds, rigidbody changes, light
 * values and static flags that result. Events folds all these effects into one count, so the
 * entry-count theory can tell which entry numbers produced anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ScareTests : EngineTest
{
	/// <summary>Sounds, clips, animator states and forces so far on the script's object and the objects it holds.</summary>
	static int Events(MonoBehaviour script)
	{
		// Collects the script's own object plus every GameObject or component held in any instance
		// field, private ones included, so effects on referenced doors, figures or props are
		// counted too.
		var objects = new List<GameObject> { script.gameObject };
		foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			// In the component branch, `&& c` uses Unity's bool conversion, so null or destroyed
			// components add nothing.
			if (f.GetValue(script) is GameObject go) objects.Add(go);
			else if (f.GetValue(script) is Component c && c) objects.Add(c.gameObject);
		}
		// Distinct keeps an object held by two fields from counting twice. Each object adds its
		// played clips, one if its animator has a state, and one if its rigidbody got a force or
		// lost gravity; for example, a door with two played clips plus a pushed body adds 3.
		// Host.sounds is global, not per object.
		return Host.sounds.Count + objects.Distinct().Sum(o =>
			(o.GetComponent<Animation>()?.played.Count ?? 0)
			+ (o.GetComponent<Animator>()?.state != null ? 1 : 0)
			+ (o.GetComponent<Rigidbody>() is Rigidbody r && (r.force.magnitude > 0 || !r.useGravity) ? 1 : 0));
	}

	[Fact]
	public void Job29_ScaresByEntryCount()
	{
		var hall = Make<ResimOdasiColliderKapiAnimasyon>();
		var hall2 = Make<ResimOdaHol2Collider>();
		Frames();
		// The first entry opens kapi and leaving closes it; the second entry opens kapi2 instead.
		Enter(hall);
		Assert.Equal("ouverture", hall.kapi.GetComponent<Animation>().playing);
		Exit(hall);
		Assert.Equal("fermeture", hall.kapi.GetComponent<Animation>().playing);
		Enter(hall);
		Assert.Equal("ouverture", hall.kapi2.GetComponent<Animation>().playing);
		Exit(hall);
		Enter(hall2);
		// Before the hall's third entry sets kizcikti, entering hall2 plays nothing on the girl.
		Assert.Null(hall2.kizAnime.GetComponent<Animation>().playing);
		Exit(hall2);
		Enter(hall);
		Assert.True(ResimOdasiColliderKapiAnimasyon.kizcikti);
		Enter(hall2);
		Assert.Equal("nefes", hall2.kizAnime.GetComponent<Animation>().playing);
		Assert.True(Played("kizses"));
		Exit(hall);
		Assert.Equal("ouverture", hall.kapi.GetComponent<Animation>().playing);
		Host.Run(5);
		Assert.Equal("fermeture", hall2.kapi.GetComponent<Animation>().playing);
		// Takes the girl's latest clip other than "fermeture", which must be the fast walk after
		// the five-second run.
		Assert.Equal("walk3hızlı", hall2.kizAnime.GetComponent<Animation>().played.Last(n => n != "fermeture"));
	}

	[Fact]
	public void TheChairRisesAndFallsOnTheFifthEntry()
	{
		var room = Make<objectDonmeCollider>();
		var chair = Make<RotGravity>();
		Frames();
		// Four entries and exits trigger no lift, and the five-second run shows gravity still on.
		for (int i = 0; i < 4; i++) { Enter(room); Exit(room); }
		Host.Run(5);
		Assert.True(chair.sandalye.GetComponent<Rigidbody>().useGravity);
		// The fifth entry plays the tension sound; two frames later the chair floats as a trigger,
		// and after eight seconds it falls, sounds, and turns solid again.
		Enter(room);
		Assert.True(Played("tansiyon"));
		Frames(2);
		Assert.False(chair.sandalye.GetComponent<Rigidbody>().useGravity);
		Assert.True(chair.sandalye.GetComponent<Collider>().isTrigger);
		Host.Run(8);
		Assert.True(Played("objedusmeses"));
		Assert.False(chair.sandalye.GetComponent<Collider>().isTrigger);

		UnityEngine.Object.Destroy(room.gameObject);
		// A fresh instance counts its own entries from zero, so five more entries add a second
		// tension sound to the accumulated list.
		room = Make<objectDonmeCollider>();
		Frames();
		for (int i = 0; i < 5; i++) { Enter(room); Exit(room); }
		Assert.Equal(2, Host.sounds.Count(s => s.clip.name == "tansiyon"));
	}

	[Theory]
	[InlineData(typeof(AltkatHol), 1, 4, 10)]
	[InlineData(typeof(BahceYuruyenKiz), 1)]
	[InlineData(typeof(BahceVazoKirilma), 1)]
	[InlineData(typeof(BalkonVazo), 1, 16)]
	[InlineData(typeof(ChurchMerdiven), 1, 2)]
	[InlineData(typeof(DepoCollider), 1)]
	[InlineData(typeof(EvAvluAnimation), 1, 2, 6, 12, 20)]
	[InlineData(typeof(Gardrop2), 1, 2)]
	[InlineData(typeof(KitapForce), 1)]
	[InlineData(typeof(MutfakCollider), 1, 2, 8, 15)]
	[InlineData(typeof(MutfakDolapAnimasyon), 1)]
	[InlineData(typeof(MutfakHolAtAnimasyon), 1, 7, 14)]
	[InlineData(typeof(ObjectForce), 1, 3, 7, 12)]
	[InlineData(typeof(ResimOdaDolapShake), 1, 6)]
	[InlineData(typeof(objectDonmeCollider), 3, 5, 8, 12)]
	[InlineData(typeof(SalonAnimasyonCollider), 2, 5, 9, 15, 22, 30)]
	[InlineData(typeof(SitingRoomLamba), 1)]
	[InlineData(typeof(TelAcik), 13, 17)]
	[InlineData(typeof(TuvaletCollider), 1, 4)]
	[InlineData(typeof(YanginCollider), 1)]
	[InlineData(typeof(labirentkiz1), 1)]
	[InlineData(typeof(holses1), 1)]
	[InlineData(typeof(altKapiKizVurma), 1)]
	[InlineData(typeof(Labirent1), 1)]
	[InlineData(typeof(Labirent2), 1)]
	[InlineData(typeof(Labirent3), 1)]
	[InlineData(typeof(music), 1)]
	[InlineData(typeof(music2), 1)]
	[InlineData(typeof(SonKoridorCollider), 1)]
	public void EachScareFiresOnlyAtItsOwnEntryCounts(Type type, params int[] counts)
	{
		var scare = MakeOf(type);
		Frames();
		var fired = new List<int>();
		// Running two entries past the largest expected count lets a later, unexpected firing show
		// up in the list.
		for (int n = 1; n <= counts.Max() + 2; n++)
		{
			int before = Events(scare);
			Enter(scare);
			Frames();
			Exit(scare);
			// Letting delayed effects play out before measuring credits them to entry n, not to n
			// + 1.
			Host.Run(40, 0.1f);
			if (Events(scare) > before) fired.Add(n);
		}
		// Exact list equality fails on missed firings and on extra ones.
		Assert.Equal(counts, fired);
	}

	[Fact]
	public void TheDepotFigureStopsOnceTheEnemyReachesItsWaypoint()
	{
		var depo = Make<DepoCollider>();
		var waypoint = Make<Waypoint2Script>();
		Frames();
		Enter(depo);
		Assert.Equal("walk3", Anim(depo.seytanhol1).playing);
		// Simulates an Enemy-tagged collider arriving at the waypoint.
		Host.Touch(Host.Add<Collider>(Host.Create("Seytan", "Enemy")), waypoint.GetComponent<Collider>());
		Frames();
		// Rotation and clip count are captured after one frame; five more frames must leave both
		// unchanged and the figure hidden.
		var turned = depo.peder.transform.rotation;
		int walks = Anim(depo.seytanhol1).played.Count;
		Frames(5);
		Assert.False(depo.seytanhol1.activeSelf);
		Assert.Equal(turned, depo.peder.transform.rotation);
		Assert.Equal(walks, Anim(depo.seytanhol1).played.Count);
	}

	[Fact]
	public void TheBooksArePushedOnceOverThreeEntries()
	{
		var books = Make<KitapForce>();
		Frames();
		for (int i = 0; i < 3; i++) { Enter(books); Exit(books); }
		// After three entries the force is 7 to three decimal places, which the test reads as a
		// single push.
		Assert.Equal(7, books.kitap1.GetComponent<Rigidbody>().force.magnitude, 3);
	}

	[Fact]
	public void TheBalconyLampFlickersAgainOnTheSixteenthEntry()
	{
		var vase = Make<BalkonVazo>();
		Frames();
		// During the first fifteen entries the lamp range stays at 2; only the sixteenth raises it
		// to 3 with intensity 5.4.
		for (int i = 0; i < 15; i++) { Enter(vase); Exit(vase); Host.Run(2); }
		Assert.Equal(2, vase.lamba.range);
		Enter(vase);
		Assert.Equal(3, vase.lamba.range);
		Assert.Equal(5.4f, vase.lamba.intensity);
	}

	[Theory]
	[InlineData(typeof(ObjectSandalye), "sandalye")]
	[InlineData(typeof(ObjectSandalye2), "sandalye2")]
	[InlineData(typeof(ObjectSehpa), "sehpa")]
	[InlineData(typeof(ObjectSesler), "kutu")]
	[InlineData(typeof(ObjectVaril), "varil")]
	public void AnImpactSoundsForItsTagThenRestsItsCooldown(Type type, string tag)
	{
		var impact = MakeOf(type);
		var thing = Host.Add<Collider>(Host.Create("Thing", tag));
		// "sehpa2" matches none of the tags in the data rows, so this touch must stay silent.
		var other = Host.Add<Collider>(Host.Create("Other", "sehpa2"));
		Frames();
		Host.Touch(other, impact.GetComponent<Collider>());
		Frames();
		Assert.Empty(Host.sounds);
		Host.Touch(thing, impact.GetComponent<Collider>());
		Frames();
		Assert.Single(Host.sounds);
		// One second after the first sound, a retouch is still silent; two seconds after it, a
		// retouch plays again.
		Host.Untouch(thing, impact.GetComponent<Collider>());
		Host.Run(1);
		Host.Touch(thing, impact.GetComponent<Collider>());
		Frames();
		Assert.Single(Host.sounds);
		Host.Untouch(thing, impact.GetComponent<Collider>());
		Host.Run(1);
		Host.Touch(thing, impact.GetComponent<Collider>());
		Frames();
		Assert.Equal(2, Host.sounds.Count);
	}

	[Fact]
	public void WaypointsFlagTheEnemyNotThePlayer()
	{
		var points = new MonoBehaviour[] { Make<WaypointScript>(), Make<Waypoint2Script>(), Make<waypointCollider>() };
		var enemy = Host.Add<Collider>(Host.Create("Seytan", "Enemy"));
		Frames();
		// The player entering sets none of the three static flags; only the enemy's touch sets
		// them.
		foreach (var p in points) Enter(p);
		Assert.False(WaypointScript.colliderTrue1 || Waypoint2Script.colliderTrue || waypointCollider.colliderTrue);
		foreach (var p in points) Host.Touch(enemy, p.GetComponent<Collider>());
		Frames();
		Assert.True(WaypointScript.colliderTrue1 && Waypoint2Script.colliderTrue && waypointCollider.colliderTrue);
	}
}
