// Stand-in for the ad service (Google Mobile Ads): no ads are fetched or shown. An ad loads at
// once when asked, and whether it was loaded, shown and destroyed is kept for the host to read.
namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		public readonly string adUnitId;
		public bool loaded, destroyed;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) => loaded = true;

		public void Destroy() => destroyed = true;
	}

	public class InterstitialAd
	{
		public readonly string adUnitId;
		public bool loaded, shown, destroyed;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) => loaded = true;

		public bool IsLoaded() => loaded;

		public void Show() => shown = true;

		public void Destroy() => destroyed = true;
	}
}
