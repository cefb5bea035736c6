/*
 * Opens share pages in the browser: a Facebook feed dialog and a Twitter intent, each built as a
 * query string with URL-escaped text parts, plus a page link.
 */
using UnityEngine;

public class SocialShare: MonoBehaviour
{ 
	public string GamName;
	
	string AppID = "YOUR_FACEBOOK_APP_ID";
	public string Link = "https://play.google.com/store/apps/details?id=com.examplestudio.game";
	string Picture = "http://imageshack.us/scaled/landing/455/sjo83.png";
	string Name = "My New Score";
	
	string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	string TWEET_LANGUAGE = "en"; 
	
	//Application URL on Google Play Store
	string AppURL = "https://play.google.com/store/apps/details?id=com.examplestudio.game";

	public string Description = "Enjoy fun, free games! Challenge yourself or share with friends.";
	
	void Start ()
	{ 
		// AppURL is replaced by the Link set in the inspector at start, so the value it is first
		// given does not last at runtime.
		AppURL = Link;
	}
	
	void Update ()
	{
		
	}

	public void FaceBookPage(){
		Application.OpenURL("https://www.facebook.com/ExampleStudioPage/");
	}

	public void Facebook(int score)
	{
		// Name, caption and description are escaped, but Link and the app id are inserted as they
		// are.
		Application.OpenURL ("https://www.facebook.com/dialog/feed?app_id="+AppID+"&link="+Link+
		                     "&name="+WWW.EscapeURL(Name)+"&caption="+WWW.EscapeURL("I just got spooked playing" + " The Silent Dark. Are you brave enough to play?")+
		                     "&description="+WWW.EscapeURL(Description)+
		                     "&redirect_uri=https://facebook.com/");
	}
	
	public void Twitter(int score)
	{
		// The score is formatted into the escaped tweet text; Link is appended raw right after it,
		// followed by the language parameter.
		Application.OpenURL(TWITTER_ADDRESS + 
		                    "?text=" + WWW.EscapeURL("I have just scored "+score.ToString()+" in Flippy Saucer! Can you beat me? ") +
		                    Link + "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE)); 
	}
}
