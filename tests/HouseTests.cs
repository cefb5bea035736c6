using System.Linq;
using UnityEngine;
using Xunit;

public class HouseTests : EngineTest
{
	[Fact]
	public void Job20_PlainDoors_OpenOnATapInsideAndCloseOnExit()
	{
		var door = Make<KiliseKapi>();
		Frames();
		Tap();
		Assert.Null(door.GetComponent<Animation>().playing);

		Enter(door);
		Tap();
		Assert.Equal("ouverture", door.GetComponent<Animation>().playing);
		Assert.True(Played("kapiacma"));

		Exit(door);
		Assert.Equal("fermeture", door.GetComponent<Animation>().playing);
		Assert.True(Played("kapikapatma"));
	}

	[Fact]
	public void Job21_KeysAndLockedDoors_AltkatKeyTakeableOnlyOnceTheBarCompartmentMakesItATrigger()
	{
		var key = Make<AltkatKey>();
		var bar = Make<SalonBarKapak>();
		Frames();
		Enter(key);
		Tap();
		Assert.False(AltkatKey.anahtarAl);

		At1Button.at1OK = At2Button.at2OK = At3Button.at3OK = At4Button.at4OK = true;
		Frames(2);
		Assert.Equal("compartimentsecret", bar.GetComponent<Animation>().playing);
		Tap();
		Assert.True(AltkatKey.anahtarAl);
		Assert.Equal(2000, key.transform.position.y);
	}
}
