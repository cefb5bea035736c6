/*
 * Plays through the puzzle chains by entering triggers, tapping, clicking dials and exiting, and
 * checks what each step unlocks. Progress lives in static flags such as anahtarAl, kapakAcildi and
 * codedogru, which one object sets and another reads on a later frame, so Frames calls sit between
 * the steps. Each puzzle is first tried without its item or with one wrong digit, then finished,
 * to check that only the full condition opens it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuzzleTests : EngineTest
{
	[Fact]
	public void Job23_CodeBox()
	{
		var code = Make<ResimOdasiDigiCode>();
		var lid = Make<WcAynaKapak>();
		var brush = Make<WcAynaFircaAl>();
		var dials = new MonoBehaviour[] { Make<DigiCode1Button>(), Make<DigiCode2Button>(), Make<DigiCode3Button>(), Make<DigiCode4Button>() };
		var key = Make<ResimOdaCodeBoxKey>();
		Frames();
		// Without the brush, tapping the code box only shows the fircabul hint and keeps the dial
		// UI closed.
		Enter(code);
		Tap();
		Assert.True(code.fircabul.activeSelf);
		Assert.True(Played("fircabulses"));
		Assert.False(code.digi1UI.activeSelf);
		Exit(code);

		// The lid has to be opened and a frame run before the brush can be taken.
		Enter(lid);
		Tap();
		Exit(lid);
		Frames();
		Enter(brush);
		Tap();
		Assert.True(WcAynaFircaAl.anahtarAl);
		Exit(brush);

		// With the brush, the tap removes toz, opens the dial UI and plays Take 001 at speed 2.
		Enter(code);
		Tap();
		Assert.False(code.toz.activeSelf);
		Assert.True(code.digi1UI.activeSelf);
		Assert.Equal("Take 001", code.GetComponent<Animation>().playing);
		Assert.Equal(2, code.GetComponent<Animation>()["Take 001"].speed);

		// Dials at 2, 3, 2, 1 clicks are wrong; one more click on the fourth opens the lid a frame
		// later and closes the UI.
		Click(dials[0], 2);
		Click(dials[1], 3);
		Click(dials[2], 2);
		Click(dials[3], 1);
		Frames();
		Assert.False(ResimOdasiDigiCode.kapakAcildi);
		Click(dials[3], 1);
		Assert.Equal("3", Anim(((DigiCode4Button)dials[3]).digiCode1Animation).playing);
		Frames();
		Assert.True(ResimOdasiDigiCode.kapakAcildi);
		Assert.Equal("opening", Anim(code.boxkapak).playing);
		Assert.False(code.digi1UI.activeSelf);
		Frames();
		// After another frame the key's collider becomes a trigger, so it can be picked up.
		Assert.True(key.GetComponent<Collider>().isTrigger);
	}

	[Fact]
	public void CodeWheelsWrapAndOnlyTheRightDigitCounts()
	{
		var dial = Make<DigiCode1Button>();
		var wheel = Make<KasaCode2>();
		Frames();
		// Ten clicks show 1 and twelve set digicode1OK; a thirteenth clears it again.
		Click(dial, 10);
		Assert.Equal("1", Anim(dial.digiCode1Animation).playing);
		Assert.True(dial.bir.activeSelf);
		Assert.False(DigiCode1Button.digicode1OK);
		Click(dial, 2);
		Assert.True(DigiCode1Button.digicode1OK);
		Click(dial, 1);
		Assert.False(DigiCode1Button.digicode1OK);

		// The second safe wheel is right at 5 and 15 clicks and shows 0 at 10, so its cycle
		// repeats every 10 clicks.
		Click(wheel, 5);
		Assert.True(KasaCode2.digicode1OK);
		Click(wheel, 5);
		Assert.Equal("0", Anim(wheel.digiCode1Animation).playing);
		Assert.True(wheel.sifir.activeSelf);
		Assert.False(KasaCode2.digicode1OK);
		Click(wheel, 5);
		Assert.True(KasaCode2.digicode1OK);
	}

	[Fact]
	public void Job24_Safe()
	{
		var safe = Make<KasaCodeKapak>();
		var wheels = new MonoBehaviour[] { Make<KasaCode1>(), Make<KasaCode2>(), Make<KasaCode3>(), Make<KasaCode4>() };
		var stone = Make<Tas1>();
		Frames();
		Enter(safe);
		Tap();
		Assert.True(safe.digi1UI.activeSelf);
		// Wheel clicks 2, 5, 2, 2 are wrong; nine more on the third wheel open the safe with the
		// open animation and kapakses.
		Click(wheels[0], 2);
		Click(wheels[1], 5);
		Click(wheels[2], 2);
		Click(wheels[3], 2);
		Frames();
		Assert.False(KasaCodeKapak.kapakAcildi);
		Click(wheels[2], 9);
		Frames();
		Assert.True(KasaCodeKapak.kapakAcildi);
		Assert.Equal("open", safe.GetComponent<Animation>().playing);
		Assert.True(Played("kapakses"));
		Assert.False(safe.digi1UI.activeSelf);

		Frames();
		// The stone can be taken once the safe is open, and a frame later tasaldin shows.
		Enter(stone);
		Tap();
		Assert.True(Tas1.anahtarAl);
		Frames();
		Assert.True(safe.tasaldin.activeSelf);
	}

	[Fact]
	public void Job25_Statues()
	{
		var head = Make<AtKafasi1>();
		var bar = Make<SalonBarKapak>();
		var statues = new MonoBehaviour[] { Make<At1Button>(), Make<At2Button>(), Make<At3Button>(), Make<At4Button>() };
		var key = Make<AltkatKey>();
		Frames();
		// Before the statues are solved, tapping the key gives nothing.
		Enter(key);
		Tap();
		Assert.False(AltkatKey.anahtarAl);
		Exit(key);
		Enter(head);
		Tap();
		Assert.True(head.at1UI.activeSelf);
		// Statues at 2, 4, 3, 2 are wrong; four more on the fourth are right, and two frames pass
		// before codedogru is set and the bar opens.
		Click(statues[0], 2);
		Click(statues[1], 4);
		Click(statues[2], 3);
		Click(statues[3], 2);
		Frames();
		Assert.False(SalonBarKapak.codedogru);
		Click(statues[3], 4);
		Assert.Equal("-45", Anim(((At4Button)statues[3]).at1Animation).playing);
		Frames(2);
		Assert.True(SalonBarKapak.codedogru);
		Assert.Equal("compartimentsecret", bar.GetComponent<Animation>().playing);
		Assert.False(head.at1UI.activeSelf);
		Assert.True(head.codeDogru);
		Exit(head);
		// Once solved, tapping the head again does not reopen its UI.
		Enter(head);
		Tap();
		Assert.False(head.at1UI.activeSelf);
		Exit(head);
		Enter(key);
		Tap();
		Assert.True(AltkatKey.anahtarAl);
		// The taken key is moved to y 2000.
		Assert.Equal(2000, key.transform.position.y);
	}

	[Fact]
	public void Job26_ElectricPanel()
	{
		var lid = Make<Wc2KlozetKapak>();
		var screwdriver = Make<TornavidaAlma>();
		var panel = Make<ElektrikPanosu>();
		var label = Make<TasKapiLabel>();
		var switches = new MonoBehaviour[] { Make<pano11>(), Make<pano12>(), Make<pano21>(), Make<pano22>(), Make<pano31>(), Make<pano32>() };
		Frames();
		Enter(label);
		Assert.True(label.BalconyKeyAldin.activeSelf);
		Exit(label);

		// Without the screwdriver the panel shows only the hint, and leaving hides it.
		Enter(panel);
		Tap();
		Assert.True(panel.tornavidabul.activeSelf);
		Assert.False(panel.panoUI.activeSelf);
		Exit(panel);
		Assert.False(panel.tornavidabul.activeSelf);

		Enter(lid);
		Tap();
		Frames();
		Enter(screwdriver);
		Tap();
		Assert.True(TornavidaAlma.anahtarAl);

		// With the screwdriver, the panel plays devvisser at speed 1.5 and opens its UI.
		Enter(panel);
		Tap();
		Assert.Equal("devvisser", panel.GetComponent<Animation>().playing);
		Assert.Equal(1.5f, panel.GetComponent<Animation>()["devvisser"].speed);
		Assert.True(panel.panoUI.activeSelf);

		// Switches at 1, 2, 2, 1, 1, 1 clicks are wrong; a second click on the last one is right,
		// and a frame later the hidden door opens.
		var clicks = new[] { 1, 2, 2, 1, 1, 1 };
		for (int i = 0; i < 6; i++) Click(switches[i], clicks[i]);
		Frames();
		Assert.False(ElektrikPanosu.sifregir);
		Click(switches[5], 1);
		Assert.Equal("down", Anim(((pano32)switches[5]).pano11button).playing);
		Frames();
		Assert.True(ElektrikPanosu.sifregir);
		Assert.Equal("ouverture", Anim(panel.gizlikapi).playing);
		Assert.False(panel.panoUI.activeSelf);
		Assert.True(Played("taskapises"));

		// A lid made after the screwdriver was taken shows its label on enter and hides it on
		// exit.
		var lidAgain = Make<Wc2KlozetKapak>();
		Frames();
		Enter(lidAgain);
		Assert.True(lidAgain.tornavidaAldinlabel.activeSelf);
		Exit(lidAgain);
		Assert.False(lidAgain.tornavidaAldinlabel.activeSelf);
	}

	[Fact]
	public void Job27_Stones()
	{
		var wall = Make<GizlikapiTas>();
		var door = Make<GizliKapiAcilma>();
		Frames();
		// Three stones are not enough: the wall shows its label, stays shut, and the door does
		// nothing.
		Tas1.anahtarAl = Tas2.anahtarAl = Tas3.anahtarAl = true;
		Enter(wall);
		Tap();
		Assert.True(wall.taslaribullabel.activeSelf);
		Assert.False(GizlikapiTas.taslaracildi);
		Exit(wall);
		Assert.False(wall.taslaribullabel.activeSelf);
		Enter(door);
		Tap();
		Assert.Null(door.GetComponent<Animation>().playing);

		// The fourth stone lets the wall open, plays Take 001 on all four stones and hides the
		// label.
		Tas4.anahtarAl = true;
		Enter(wall);
		Tap();
		Assert.True(GizlikapiTas.taslaracildi);
		Assert.All(new[] { wall.tas1, wall.tas2, wall.tas3, wall.tas4 }, t => Assert.Equal("Take 001", Anim(t).playing));
		Assert.True(Played("tasSes"));
		Assert.False(wall.taslaribullabel.activeSelf);

		Frames();
		// A frame later, a tap with no new Enter opens the door, and the following frame moves
		// taslar to y 2000.
		Tap();
		Assert.Equal("open", door.GetComponent<Animation>().playing);
		Assert.True(door.gizlikapiacildi);
		Frames();
		Assert.Equal(2000, door.taslar.transform.position.y);
	}

	[Fact]
	public void Job28_OldWell()
	{
		var crank = Make<boru2Anahtar>();
		var well = Make<Kuyu>();
		var roll = Make<KuyuMakara>();
		Frames();
		// Without the crank the well does not move.
		Enter(well);
		Tap();
		Assert.Null(well.GetComponent<Animation>().playing);
		Exit(well);

		// Entering shows the crank's shell; taking the crank hides both, sets anahtarAl2 and plays
		// itemses.
		Enter(crank);
		Assert.True(crank.shell.activeSelf);
		Tap();
		Assert.True(boru2Anahtar.anahtarAl2);
		Assert.False(crank.gameObject.activeSelf);
		Assert.False(crank.shell.activeSelf);
		Assert.True(Played("itemses"));

		// With the crank, taps alternate between lowering and raising the well, and the next frame
		// starts rollUp.
		Enter(well);
		Tap();
		Assert.Equal("descente", well.GetComponent<Animation>().playing);
		Tap();
		Assert.Equal("remontee", well.GetComponent<Animation>().playing);
		Frames();
		Assert.Equal("rollUp", roll.GetComponent<Animation>().playing);
		Assert.False(Kuyu.kuyuMakara);
		// Three more frames add no second animation, so rollUp plays once.
		Frames(3);
		Assert.Single(roll.GetComponent<Animation>().played);
	}
}
