/*
 * Checks the house's door, key, box and note scripts through the EngineTest harness. Each test
 * builds scripts with Make or MakeOf and runs a first frame. It then moves the player in and out
 * with Enter and Exit and presses the open button with Tap. It asserts on animation clips, shown
 * objects, played sounds and static flags. Theory rows pass script types, so one body covers many
 * scripts that must behave alike. Field names arrive as strings and are read by reflection, so a
 * renamed field fails its row when the test runs.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class HouseTests : EngineTest
{
	/// <summary>
	/// Type.GetField with only a name finds public fields, static or instance. A misspelt or
	/// non-public name yields null, and the SetValue call then throws, failing the row.
	/// </summary>
	static void SetStatic(Type type, string field, object value) => type.GetField(field).SetValue(null, value);

	/// <summary>
	/// Reads a public instance field by exact name and casts it to GameObject. The cast throws if
	/// the field holds anything else.
	/// </summary>
	static GameObject Field(object script, string name) => (GameObject)script.GetType().GetField(name).GetValue(script);

	[Fact]
	public void Job20_PlainDoors()
	{
		var door = Make<KiliseKapi>();
		Frames();
		// A tap while the player touches nothing must not start any clip.
		Tap();
		Assert.Null(Anim(door).playing);

		// Only a tap while the player is inside the trigger opens the door, with the kapiacma
		// sound.
		Enter(door);
		Tap();
		Assert.Equal("ouverture", Anim(door).playing);
		Assert.True(Played("kapiacma"));

		// Leaving is enough to close it: no tap is needed.
		Exit(door);
		Assert.Equal("fermeture", Anim(door).playing);
		Assert.True(Played("kapikapatma"));
	}

	[Theory]
	[InlineData(typeof(MutfakKapi))]
	[InlineData(typeof(MutfakHolUstKatDoor))]
	[InlineData(typeof(HolUstKapi))]
	[InlineData(typeof(OturmaOdasiKapi))]
	[InlineData(typeof(OturmaOdasiIcOdaKapi))]
	[InlineData(typeof(ResimOdasiKapi))]
	[InlineData(typeof(WcKapi))]
	[InlineData(typeof(Wc2Kapi))]
	[InlineData(typeof(WorkingRoomKapi))]
	[InlineData(typeof(BarakaKapisi))]
	[InlineData(typeof(WcKlozet))]
	[InlineData(typeof(Wc2KlozetKapak))]
	public void EachPlainDoorOpensOnceOnATapAndClosesOnExit(Type type)
	{
		// MakeOf calls Make<T> through reflection, so each row gets a trigger collider, audio,
		// animation and filled fields.
		var door = MakeOf(type);
		Frames();
		Enter(door);
		Tap();
		var opened = Anim(door).playing;
		Assert.NotNull(opened);
		// A second tap while open must not replay anything, so played still holds exactly one
		// clip.
		Tap();
		Assert.Single(Anim(door).played);
		// Leaving plays a closing clip that must differ from the opening one, whatever this script
		// names it.
		Exit(door);
		Assert.NotNull(Anim(door).playing);
		Assert.NotEqual(opened, Anim(door).playing);
		// Re-entering and tapping opens again with the same clip, so these doors cycle rather than
		// stay open.
		Enter(door);
		Tap();
		Assert.Equal(opened, Anim(door).playing);
	}

	[Theory]
	[InlineData(typeof(GardropScript))]
	[InlineData(typeof(churchDoor))]
	public void SomeDoorsOpenForGood(Type type)
	{
		var door = MakeOf(type);
		Frames();
		Enter(door);
		Tap();
		var opened = Anim(door).playing;
		Exit(door);
		Enter(door);
		Tap();
		// Played holds only the first opening and Host.sounds a single sound. Exiting plays no
		// close, and the later tap does nothing.
		Assert.Equal(new[] { opened }, Anim(door).played);
		Assert.Single(Host.sounds);
	}

	[Fact]
	public void TheHallDoorOpensByItselfAndTheFakeDoorOnlyShowsItsLock()
	{
		var hall = Make<Hol1KapiAcilma>();
		var fake = Make<FakeDoor>();
		Frames();
		// No tap is needed here: touching alone opens the door. The clips play on the Animation of
		// the kapiAcilmaKapanma object, not on the trigger's own Animation.
		Enter(hall);
		Assert.Equal("ouverture", Anim(hall.kapiAcilmaKapanma.transform).playing);
		Exit(hall);
		Assert.Equal("fermeture", Anim(hall.kapiAcilmaKapanma.transform).playing);
		Enter(hall);
		Assert.Equal("ouverture", Anim(hall.kapiAcilmaKapanma.transform).playing);

		// The fake door answers a tap with its label and the kapikilit sound but plays no
		// animation; exit hides the label.
		Enter(fake);
		Tap();
		Assert.True(fake.fakeDoorLabelAcrive.activeSelf);
		Assert.True(Played("kapikilit"));
		Assert.Empty(Anim(fake).played);
		Exit(fake);
		Assert.False(fake.fakeDoorLabelAcrive.activeSelf);
	}

	[Fact]
	public void Job21_KeysAndLockedDoors()
	{
		var key = Make<BalkonKapiKey>();
		var door = Make<BalkonKapi>();
		var label = Make<BalconyKeyAldinLabel>();
		var balcony = Make<SalonBalkonSeytan>();
		Frames();
		// Before the key is taken, a tap shows balkonKapiLabel, plays kapikilitli and starts no
		// clip.
		Enter(door);
		Tap();
		Assert.True(door.balkonKapiLabel.activeSelf);
		Assert.True(Played("kapikilitli"));
		Assert.Null(Anim(door).playing);
		Exit(door);
		Assert.False(door.balkonKapiLabel.activeSelf);

		// Taking the key sets the static BalkonKapiKey.anahtarAl and moves the key to y 2000.
		Enter(key);
		Tap();
		Assert.True(BalkonKapiKey.anahtarAl);
		Assert.True(Played("itemAlma"));
		Assert.Equal(2000, key.transform.position.y);
		Exit(key);

		// The taken label shows on the first visit after the key, hides on exit and stays hidden
		// on later visits.
		Enter(label);
		Assert.True(label.BalconyKeyAldin.activeSelf);
		Exit(label);
		Assert.False(label.BalconyKeyAldin.activeSelf);
		Enter(label);
		Assert.False(label.BalconyKeyAldin.activeSelf);

		Enter(door);
		Tap();
		Assert.Equal("ouverture", Anim(door).playing);
		Assert.False(door.balkonKapiLabel.activeSelf);
		// With the door open, entering SalonBalkonSeytan shows seytanbalkon playing poz1; leaving
		// hides it.
		Enter(balcony);
		Assert.True(balcony.seytanbalkon.activeSelf);
		Assert.Equal("poz1", Anim(balcony.seytanbalkon.transform).playing);
		Exit(door);
		Assert.Equal("fermeture", Anim(door).playing);
		Exit(balcony);
		Assert.False(balcony.seytanbalkon.activeSelf);
	}

	[Theory]
	[InlineData(typeof(AltKapi), typeof(AltkatKey), "altkatkapilabelSetActive")]
	[InlineData(typeof(HolChildRoomDoor), typeof(ChildRoomKey), "ChildKapiLabelSetActive")]
	[InlineData(typeof(Hol1YanKapi), typeof(Hol1YanOdaKey), "Chol1YanLabelSetActive")]
	[InlineData(typeof(HolMutfakDoor), typeof(HolMutfakKey), "HolMutfakDoorLabelSetActive")]
	[InlineData(typeof(OturmaOdasiHolKapi), typeof(OturmaOdasiKey), "oturmaOdasiKapiLabelSetActive")]
	[InlineData(typeof(SalonKapi), typeof(SalonKapiKey), "salonKapiLabelSetActive")]
	[InlineData(typeof(MutfakKapi1), typeof(MutfakKapiKolu), "MutfakIciLabelSetActive")]
	[InlineData(typeof(OdaKutu1), typeof(DuvarKey1), "odaKutuLabelSetActive")]
	[InlineData(typeof(SandikAcma), typeof(SandikKey), "salonYildizKutuLabel")]
	[InlineData(typeof(SalonYildizKutu), typeof(SalonYildiz), "salonYildizKutuLabel")]
	[InlineData(typeof(GardropKilit), typeof(ResimOdaCodeBoxKey), "gardropkeyLabelSetActive")]
	[InlineData(typeof(DemirKapi), typeof(boruAnahtar), "demirkapiLabelSetActive")]
	public void ALockedDoorShowsItsLabelAndLockUntilItsKeyIsTaken(Type doorType, Type keyType, string label)
	{
		// Each row names the label field the door script shows while locked.
		var door = MakeOf(doorType);
		Frames();
		Enter(door);
		Tap();
		Assert.True(Field(door, label).activeSelf);
		Assert.NotEmpty(Host.sounds);
		// Both opening clip names used in this file are ruled out while locked; any other clip, or
		// none, passes.
		Assert.NotEqual("ouverture", Anim(door).playing);
		Assert.NotEqual("open", Anim(door).playing);
		Exit(door);
		Assert.False(Field(door, label).activeSelf);

		// Writing the static anahtarAl directly marks the key as taken without visiting it.
		SetStatic(keyType, "anahtarAl", true);
		Enter(door);
		Tap();
		Assert.False(Field(door, label).activeSelf);
		Assert.NotNull(Anim(door).playing);
		// Some clip must now play, and it may not be the one named locked.
		Assert.NotEqual("locked", Anim(door).playing);
	}

	[Theory]
	[InlineData(typeof(AltKatkeyLabel), typeof(AltkatKey), "Hol1YanKeyAldin")]
	[InlineData(typeof(ChildRoomKeyAldin), typeof(ChildRoomKey), "ChildKeyAldinLabel")]
	[InlineData(typeof(Hol1YanKeyAldinLabel), typeof(Hol1YanOdaKey), "Hol1YanKeyAldin")]
	[InlineData(typeof(HolMutfakKeyAldinLabel), typeof(HolMutfakKey), "HolMutfakKeyAldin")]
	[InlineData(typeof(SandikKeyLabel), typeof(SandikKey), "sandikKeyAldin")]
	[InlineData(typeof(SalonYildizAldinLabel), typeof(SalonYildiz), "yildizAldin")]
	[InlineData(typeof(ResimOdaDigiBoxKeyAldinLabel), typeof(ResimOdaCodeBoxKey), "keyAldinLabel")]
	[InlineData(typeof(ParentRoomKutuKey), typeof(DuvarKey1), "ParentRoomKutuKeyAldin")]
	[InlineData(typeof(SalonKutuAnimation), typeof(SalonKapiKey), "aldinLabel")]
	[InlineData(typeof(OturmaOdasikeyKutu), typeof(OturmaOdasiKey), "oturmaOdasiAnahtarAldinLabel")]
	[InlineData(typeof(WcFircaAlLabel), typeof(WcAynaFircaAl), "fircaAldinLabel")]
	[InlineData(typeof(IncilAldinLabel), typeof(IncilAlma), "BalconyKeyAldin")]
	public void EachTakenLabelShowsOnceAfterItsKey(Type labelType, Type keyType, string label)
	{
		// Each row pairs a place script with the key whose static flag lets its label show, and
		// gives the label field's name.
		var place = MakeOf(labelType);
		Frames();
		Enter(place);
		Assert.False(Field(place, label).activeSelf);
		Exit(place);
		SetStatic(keyType, "anahtarAl", true);
		// The IncilAlma row also needs BalkonKapiKey.anahtarAl before its label shows.
		if (keyType == typeof(IncilAlma)) BalkonKapiKey.anahtarAl = true;
		Enter(place);
		Assert.True(Field(place, label).activeSelf);
		Exit(place);
		Assert.False(Field(place, label).activeSelf);
		// A third visit shows nothing, so the label appears only once.
		Enter(place);
		Assert.False(Field(place, label).activeSelf);
	}

	[Theory]
	[InlineData(typeof(SalonKapiKey), typeof(SalonKutuAnimation), "kutuacik")]
	[InlineData(typeof(OturmaOdasiKey), typeof(OturmaOdasikeyKutu), "kutuacik")]
	[InlineData(typeof(MutfakKapiKolu), typeof(OdaKutu1), "kutuacikmi")]
	[InlineData(typeof(SalonYildiz), typeof(ChildKomodin), "kapakacik")]
	[InlineData(typeof(ResimOdaCodeBoxKey), typeof(ResimOdasiDigiCode), "kapakAcildi")]
	[InlineData(typeof(WcAynaFircaAl), typeof(WcAynaKapak), "kapakacik")]
	[InlineData(typeof(TornavidaAlma), typeof(Wc2KlozetKapak), "klozetkapiacikmi")]
	[InlineData(typeof(Tas1), typeof(KasaCodeKapak), "digiCodeKapat")]
	[InlineData(typeof(Tas2), typeof(SalonYildizKutu), "kutuacikmi")]
	[InlineData(typeof(Tas3), typeof(SandikAcma), "kutuacikmi")]
	[InlineData(typeof(Tas4), typeof(DunyaDonmeAnim), "kapakacikmi")]
	public void APickupStaysUntakeableWhileItsColliderIsSolid(Type keyType, Type holder, string opened)
	{
		// Make leaves the collider as a trigger. The assertion below expects the key script to
		// have made it solid by the end of the first frame while its holder is closed.
		var key = MakeOf(keyType);
		Frames();
		Enter(key);
		Tap();
		// A tap on a solid pickup takes nothing.
		Assert.False((bool)keyType.GetField("anahtarAl").GetValue(null));
		Assert.False(key.GetComponent<Collider>().isTrigger);

		// The holder's static flag, named per row, marks the box or lid as open. One frame later
		// the pickup's collider must be a trigger again.
		SetStatic(holder, opened, true);
		Frames();
		Assert.True(key.GetComponent<Collider>().isTrigger);
		Tap();
		Assert.True((bool)keyType.GetField("anahtarAl").GetValue(null));
		Assert.Equal(2000, key.transform.position.y);
		// Single demands exactly one sound for the whole test, so the failed first tap played
		// nothing; that sound's volume stays below 0.1.
		Assert.True(Host.sounds.Single().volume < 0.1f);
	}

	[Fact]
	public void TheBibleOpensTheLastCorridor()
	{
		// SonKoridorKapi shows incilall and keeps Colliderkapi solid until IncilAlma.anahtarAl is
		// set.
		var door = Make<SonKoridorKapi>();
		var bible = Make<IncilAlma>();
		Frames();
		Enter(door);
		Assert.True(door.incilall.activeSelf);
		Assert.False(door.Colliderkapi.GetComponent<Collider>().isTrigger);
		Exit(door);
		Assert.False(door.incilall.activeSelf);

		Enter(bible);
		Tap();
		Assert.True(IncilAlma.anahtarAl);
		Assert.Equal(2000, bible.transform.position.y);
		Assert.True(Played("itemAlma"));
		// The collider becomes a trigger only after a frame with the flag set, and later visits
		// show no incilall.
		Frames();
		Assert.True(door.Colliderkapi.GetComponent<Collider>().isTrigger);
		Enter(door);
		Assert.False(door.incilall.activeSelf);
	}

	[Fact]
	public void Job22_BoxesLidsAndNotes()
	{
		// kutu1 opens once on a tap with kutuses, ignores further taps and stays on open after the
		// player leaves.
		var box = Make<kutu1>();
		var note = Make<BarakaZarf>();
		Frames();
		Enter(box);
		Tap();
		Assert.Equal("open", Anim(box).playing);
		Assert.True(Played("kutuses"));
		Tap();
		Exit(box);
		Assert.Single(Anim(box).played);
		Assert.Equal("open", Anim(box).playing);

		// The note shows on a tap, not on entering, and hides on exit.
		Enter(note);
		Assert.False(note.barakaNotSetActive.activeSelf);
		Tap();
		Assert.True(note.barakaNotSetActive.activeSelf);
		Exit(note);
		Assert.False(note.barakaNotSetActive.activeSelf);
	}

	[Theory]
	[InlineData(typeof(kutu2))]
	[InlineData(typeof(kutu3))]
	[InlineData(typeof(kutu4))]
	[InlineData(typeof(kutu5))]
	[InlineData(typeof(OdaUfakKutu))]
	[InlineData(typeof(OdaKomodinKapak))]
	[InlineData(typeof(ChildKomodin))]
	[InlineData(typeof(WcAynaKapak))]
	[InlineData(typeof(Wc2AynaKapak))]
	[InlineData(typeof(BoyaKutusu))]
	[InlineData(typeof(DunyaDonmeAnim))]
	[InlineData(typeof(BahceCanta))]
	public void EachBoxOpensOnceAndStaysOpen(Type type)
	{
		// Two taps, a visit out and back, and a third tap must still leave one clip in played.
		var box = MakeOf(type);
		Frames();
		Enter(box);
		Tap();
		Tap();
		Exit(box);
		Enter(box);
		Tap();
		Assert.Single(Anim(box).played);
	}

	[Theory]
	[InlineData(typeof(HolNot1), "holNot1SetActive")]
	[InlineData(typeof(NotScreen), "NotSetActive")]
	[InlineData(typeof(Tablo1), "notObje")]
	[InlineData(typeof(Tablo2), "notObje")]
	[InlineData(typeof(Tablo3), "notObje")]
	[InlineData(typeof(GozTabloScript), "labelt")]
	[InlineData(typeof(BahceCanta), "cantaNotActive")]
	public void EachNoteShowsOnATapAndHidesOnExit(Type type, string note)
	{
		// Each row names the note field a tap shows. It is hidden on entering and after exit, and
		// shows again on the next tap.
		var place = MakeOf(type);
		Frames();
		Enter(place);
		Assert.False(Field(place, note).activeSelf);
		Tap();
		Assert.True(Field(place, note).activeSelf);
		Exit(place);
		Assert.False(Field(place, note).activeSelf);
		Enter(place);
		Tap();
		Assert.True(Field(place, note).activeSelf);
		// Allows up to one clip, since some rows, such as BahceCanta, also play an opening
		// animation.
		Assert.True(Anim(place).played.Count <= 1);
	}
}
