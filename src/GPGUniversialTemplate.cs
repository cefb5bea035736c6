using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

[System.Serializable]
public class GPGAchievements
{
    public string name;
    public string id;
    public bool achieved;
}

[System.Serializable]
public class GPGLeaderboards
{
    public string name;
    public string id;
}

public class GPGUniversialTemplate : MonoBehaviour
{
    //Arrays that let you set your achievement id and leaderboard ids in the inspector
    public GPGAchievements[] achievements;
    public GPGLeaderboards[] leaderboards;
    private int tries;

    //Link to rate this app on your platform
    public string rateLink;
    //Link to let players see all your apps on your platform
    public string allAppsLink;
    //Link to let player buy an optional ad removal
    public string noAdsLink;

    public void Start()
    {
        GPGInitialize();
    }

    //Initializes Google Play Games Services
    public void GPGInitialize()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
                                                    .Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        SignIn();
    }

    //Tries to sign the player in to their Google Play Account
    public void SignIn()
    {
        // Authenticates through the Social API first, then through PlayGamesPlatform once that
        // succeeds.
        if (!Social.localUser.authenticated)
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    PlayGamesPlatform.Instance.Authenticate((bool yes) =>
                    {
                    });
                }
            });
    }

    //This will open up a page with my links, great for updates or bonus apps
    public void UpfrontWebsite()
    {
        Application.OpenURL("http://studio.example/");
    }

    //This will open up a page to let a user rate this app
    public void Rate()
    {
        Application.OpenURL(rateLink);
    }

    //This will open up a page with all my other apps on that platform
    public void AllApps()
    {
        Application.OpenURL(allAppsLink);
    }

    //This will open up a page to let a user remove ads
    public void NoAds()
    {
        Application.OpenURL(noAdsLink);
    }

    //Opens Leaderboard UI for the player.
    public void ShowLeaderboards()
    {
        Social.ShowLeaderboardUI();
    }

    //Opens Achievement UI for the player.
    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();
    }

    //Gives a player an achievement based on a string dependent on their device.
    public void GiveAchievement(string aName)
    {
        // Does nothing when signed out, so an achievement given offline is neither reported nor
        // marked achieved.
        if (Social.localUser.authenticated)
            foreach (GPGAchievements a in achievements)
            {
                if (a.name == aName)
                {
                    if(a.achieved == false)
                        {
                            // Progress of 100 unlocks the achievement in one step.
                            Social.ReportProgress(a.id, 100.0f, (bool success) =>
                            {
                                if (success)
                                {
                                    //Logic for no errors
                                    print("Reported Score");
                                    a.achieved = true;
                                    // Tries is shared with PostLeaderboard, so a success in one
                                    // resets the retry count of the other.
                                    tries = 0;
                                }
                                else
                                {
                                    //Fallback logic because initialization sometimes occurs before sign in gets considered
                                    if (!Social.localUser.authenticated)
                                        GPGInitialize();

                                    SignIn();
                                    tries++;
                                    // Stops after three failures in a row.
                                    if(tries < 3)
                                        GiveAchievement(aName);
                                }
                            });
                    }
                }
            }
    }

    //Gives a player an leaderboard based on a string dependent on their device.
    public void PostLeaderboard(string name, int score)
    {

        if (Social.localUser.authenticated)
            foreach (GPGLeaderboards l in leaderboards)
            {
                if (l.name == name)
                {
                    Social.ReportScore(score, l.id, (bool success) =>
                        {
                            if (success)
                            {
                                //Debug for no errors
                                print("Reported Score");
                                //Reset tries
                                tries = 0;
                            }
                            else
                            {
                                //Fallback logic in the event something went wrong
                                if (!Social.localUser.authenticated)
                                    GPGInitialize();

                                SignIn();
                                tries++;
                                // Up to three attempts before giving up, counted with the shared
                                // tries field.
                                if (tries < 3)
                                    PostLeaderboard(name, score);
                            }
                        });
                }
            }
    }
}
