/// <summary>
/// The kind of ad that AdsDisplayController shows when an ad is due.
/// </summary>
public enum AdType
{
    Banner,
    FullscreenAd,
    FullScreenVideoAd,
    RandomAd
}
