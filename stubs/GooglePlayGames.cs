// Stand-in for the sign-in service (Google Play Games): the platform signs in through the
// engine's Social stand-in, whose outcome the host sets.
using System;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; private set; }

		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) => Instance = new PlayGamesPlatform();

		public static void Activate() { }

		public void Authenticate(Action<bool> callback) => callback(Social.localUser.authenticated);
	}
}
