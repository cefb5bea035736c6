using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	MenuButtons Menu()
	{
		var menu = Make<MenuButtons>("Menu");
		menu.cont = Host.Add<Button>(Host.Create("Continue"));
		menu.AudioButton = Host.Add<Button>(Host.Create("AudioButton"));
		menu.AudioButton.image = Host.Add<Image>(menu.AudioButton.gameObject);
		return menu;
	}

	[Fact]
	public void Job01_NewGame_LoadsSceneGirisAfterOneAndAHalfSecondsOfGameTime()
	{
		var menu = Menu();
		PlayerPrefs.SetInt("First", 20);
		PlayerPrefs.SetInt("Gateopen01", 1);
		Frames();
		menu.NewGame();
		Assert.True(Played("scream"));
		Assert.Equal(1, PlayerPrefs.GetInt("First"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gateopen01"));

		Time.timeScale = 0;
		Host.Run(3);
		Assert.Equal("", Host.level);

		Time.timeScale = 1;
		Host.Run(1.4f);
		Assert.Equal("", Host.level);
		Host.Run(0.12f);
		Assert.Equal("SceneGiris", Host.level);
	}
}
