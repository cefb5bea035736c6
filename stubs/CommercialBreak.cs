// Stand-in for the ad-break service (Commercial Break): no ads are shown. A break plays at once
// the number of ads asked for in the max-ads option, calling back as the service does, and the
// ads played are counted for the host to read.
using System;
using System.Collections.Generic;

namespace CommercialBreak
{
	public class CombreSDK
	{
		public const string kMaxAdsnKey = "maxAds";
		public const string kCloseButtonKey = "closeButton";
		public const string kShowCountDownKey = "showCountDown";

		public static CombreSDK Instance { get; internal set; } = new CombreSDK();

		public int adsPlayed;

		public void Init(string iOSKey, string androidKey, Action<string> onInit) => onInit("Commercial Break ready");

		public void isCommercialBreakAvailable(Action<string> onResult) => onResult("true");

		public void ShowAds(Dictionary<string, string> options, Action<string> onStart, Action<string> onAdStart,
			Action<string> onAdComplete, Action<int, int> onComplete)
		{
			int max = int.Parse(options[kMaxAdsnKey]);
			onStart("break started");
			for (int i = 1; i <= max; i++)
			{
				onAdStart("ad " + i);
				adsPlayed++;
				onAdComplete("ad " + i);
			}
			onComplete(max, max);
		}
	}
}
