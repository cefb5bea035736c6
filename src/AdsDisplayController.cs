using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using CommercialBreak;

/// <summary>
/// Reads its on/off switches from inspector fields and GlobalState; every ad path rechecks adsOn,
/// adMobOn, isPro and isTempAdsOff before doing anything.
/// </summary>
public class AdsDisplayController : MonoBehaviour
{
    //Based on the settings in the Ad Gameobject in Unity three get different results for ads
    public bool adsOn;
    public bool adMobOn;
    public string bannerAd;
    public string fullScreenAd;
    public string videoAd;
    public bool adOnStart;
    public bool delayStart;
    public float delay;

    public bool randomAd;
    public Vector2 randomRange;
    public int rangeIdentifier;

    public bool timedAds;
    public float minutes;

    public bool CountForAds;
    public int maxCount;
    private int counter;

    public AdType adType;
    public AdPosition adPosition;
    private int rand;
    private int random;

    public bool commercialBreakOn;
    public string iOSKey;
    public string androidKey;

    public string proLink;

    private int selectRandom;

    // Init;
    void Start()
    {
        // Copies the global flag once here, so a later change to GlobalState.adsOn is not seen by
        // this component's checks.
        adsOn = GlobalState.adsOn;
        if (adsOn == true && adMobOn == true && GlobalState.isPro == false && GlobalState.isTempAdsOff == false)
        {
            if (adOnStart == true && delayStart == false)
            {
                AdSelect();                                                             //Check first to see if we have an ad
            }
            else if (adOnStart == true && delayStart == true)
            {
                StartCoroutine(DelayOnStart());
            }
        }
        // One timer chain for the controller's life; AdSelect rechecks the ad switches each time.
        if (timedAds == true)
        {
            StartCoroutine(AdOnTimer());
        }
        // Commercial Break is initialized even when AdMob ads are off, since it has its own gate
        // in CallCommercialBreak.
        CombreInitialize();
    }

    //Simply delays the start of the ad
    private IEnumerator DelayOnStart()
    {
        yield return new WaitForSeconds(delay);
        AdSelect();                                                                     //Check to see if we have an ad   
    }

    //Ad Randomizer
    private void Update()
    {
        if (adsOn == true && adMobOn == true && GlobalState.isPro == false && GlobalState.isTempAdsOff == false)
        {
            if (randomAd == true)
            {
                Randomizer();                                                            //activute randomizer

                // Rand is redrawn every frame, so a match can fire on many frames and each match
                // starts its own WaitTime coroutine.
                if (rand == rangeIdentifier)
                {
                    StartCoroutine(WaitTime());                                          //when rand hits the number in the range the ad is activated
                }
            }
        }
    }
    //Randomizes the ads every frame
    private void Randomizer()
    {
        // The int overload of Random.Range excludes the upper bound, so with a range of 0 to 10
        // rand is 0 to 9 and a rangeIdentifier of 10 never matches.
        rand = UnityEngine.Random.Range(Mathf.RoundToInt(randomRange.x), Mathf.RoundToInt(randomRange.y));
    }

    //Waits a moment to get rand to catch the range before calling the AdSelect()
    private IEnumerator WaitTime()
    {
        yield return new WaitForSeconds(.2f);
        AdSelect();                                                                    //Check to see if we have an ad
    }

    //Select ads based off of count
    public void AdOnCount()
    {
        if (adsOn == true && adMobOn == true && GlobalState.isPro == false && GlobalState.isTempAdsOff == false)
        {
            // A maxCount of zero or less disables counting.
            if (CountForAds == true && maxCount > 0)
            {
                counter++;

                // The counter is never reset, so this fires only once, on the call that reaches
                // maxCount.
                if (counter == maxCount)
                {
                    AdSelect();
                }
            }
        }
    }

    //Random Executioner
    public void RandomAdBlaster()
    {
        // Values run from 0 to maxCount*2-1, so the chance of a hit is 1 in maxCount*2; with
        // maxCount 5 that is 1 in 10.
        selectRandom = UnityEngine.Random.Range(0, maxCount*2);

        if (selectRandom == maxCount)
        {
            AdSelect();
        }
    }

    //Minute Timer
    private IEnumerator AdOnTimer()
    {
        // Minutes is converted to seconds, so 1.5 waits 90 seconds; the coroutine then restarts
        // itself and never stops while the object lives.
        yield return new WaitForSeconds(60 * minutes);
        AdSelect();
        StartCoroutine(AdOnTimer());
    }

    //Reference for counting, randomizing, etc
    public void AdSelect()
    {
        if (adsOn == true && adMobOn == true && GlobalState.isPro == false && GlobalState.isTempAdsOff == false)
        {
            if (adType == AdType.Banner)
            {
                InitializeBanner();
            }
            else if (adType == AdType.FullscreenAd)
            {
                InitializeFullAd(true);
            }
            else if (adType == AdType.FullScreenVideoAd)
            {
                InitializeFullVideoAd(true);
            }
            else
            {
                if (adType == AdType.RandomAd)
                {
                    RandomAd();
                }
            }
        }
    }

    //Select what type of ad is going to play
    private void RandomAd()
    {
        // Values are 0, 1 or 2; a 0 waits half a second and draws again, so a fullscreen or video
        // ad is always chosen in the end.
        random = UnityEngine.Random.Range(0, 3);

        if (random == 1)
        {
            InitializeFullAd(true);
        }
        else if (random == 2)
        {
            InitializeFullVideoAd(true);
        }
        else
        {
            StartCoroutine(YieldBeforeRecheck());
        }
    }

    //This is being used so that we can execute RandomAd Again
    private IEnumerator YieldBeforeRecheck()
    {
        yield return new WaitForSeconds(.5f);
        RandomAd();
    }

    //Initializes the Banner Ad
    private void InitializeBanner()
    {
        // The previous banner is destroyed before a new BannerView replaces the reference.
        DestroyBanner();
        bannerView = new BannerView(bannerAd, AdSize.Banner, adPosition);

        AdRequest request =
                new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public BannerView bannerView { get; set; }

    //Initializes the Full Screen Ads
    public void InitializeFullAd(bool preload)
    {
        if (adsOn == true && adMobOn == true && GlobalState.isPro == false && GlobalState.isTempAdsOff == false)
        { 
            // The previous interstitial is destroyed before the new one replaces the reference.
            DestroyFullScreen();
            interstitial = new InterstitialAd(fullScreenAd);

            // Create an empty ad request.
            AdRequest request =
                    new AdRequest.Builder().Build();

            // Load the interstitial with the request.
            interstitial.LoadAd(request);

            // With preload false the ad is only loaded, and showing it is left to the caller.
            if (preload == true)
            {
                StartCoroutine(CheckAdReady());
            }
        }
    }

    public InterstitialAd interstitial { get; set; }

    //Initializes the Full Screen Video Ad
    public void InitializeFullVideoAd(bool preload)
    {
        if (adsOn == true && adMobOn == true && GlobalState.isPro == false && GlobalState.isTempAdsOff == false)
        {
            DestroyFullScreen();
            interstitial = new InterstitialAd(videoAd);

            // Create an empty ad request.
            AdRequest request =
                    new AdRequest.Builder().Build();

            // Load the interstitial with the request.
            interstitial.LoadAd(request);

            if (preload == true)
            {
                StartCoroutine(CheckAdReady());
            }
        }
    }

    //Callback when full screen ad is loaded
    public IEnumerator CheckAdReady()
    {

        if (adsOn == true && adMobOn == true && GlobalState.isPro == false && GlobalState.isTempAdsOff == false)
        {
            // Polls every half second with no time limit, so an ad that never loads keeps this
            // coroutine alive.
            while (!interstitial.IsLoaded())
            {
                yield return new WaitForSeconds(.5f);
            }
            if(interstitial.IsLoaded())
                interstitial.Show();
        }
    }

    //Initialize Combre
    void CombreInitialize()
    {
        print("Started Combre SDK Initialization");
        CombreSDK.Instance.Init(iOSKey, androidKey, onCommercialBreakSDKInit);
    }

    //Debug for when Combre initializes
    private void onCommercialBreakSDKInit(string response)
    {
        Debug.Log(response);
    }

    //Checks to see if Combre is available
    private void CommercialBreakCheck()
    {
        CombreSDK.Instance.isCommercialBreakAvailable(onCommercialBreakSDKIsAvailable);
    }

    //Callback to see if Combre is available
    public void onCommercialBreakSDKIsAvailable(string response)
    {
        Debug.Log("onCommercialBreakSDKIsAvailable ->:" + response);
    }
   
    //Initialize the Combre Ad
    public void CallCommercialBreak(int times)
    {
        print("Called Commercial Break: ADS ON: "+ adsOn + " TemporarySuspension" + GlobalState.isTempAdsOff);
        // Unlike the AdMob paths this ignores isPro and adMobOn, relying on adsOn and
        // commercialBreakOn only.
        if (adsOn == true && commercialBreakOn == true && GlobalState.isTempAdsOff == false)
        {
            print("Ads Ready");
            Dictionary<string, string> options = new Dictionary<string, string>();
            // Times is sent as the maximum number of ads in the break; beginAdsOffWaiting asks for
            // 4.
            options.Add(CombreSDK.kMaxAdsnKey, times.ToString());
            options.Add(CombreSDK.kCloseButtonKey, "true");
            options.Add(CombreSDK.kShowCountDownKey, "true");

            CombreSDK.Instance.ShowAds(options, onCommercialBreakStart, onCommercialBreakAdStart, onCommercialBreakAdComplete, onCommercialBreakComplete);
        }
    }
    
    //This is called when the ad starts
    private void onCommercialBreakStart(string response)
    {

    }

    //This is called when the individual ad starts
    private void onCommercialBreakAdStart(string response)
    {
    }

    //This is called when the individual ad ends
    private void onCommercialBreakAdComplete(string response)
    {
        
    }

    //Callback for when the whole sequence of ads ends
    private void onCommercialBreakComplete(int maxAds, int successAds)
    {
        // Clears the flag that waitForAdsToPlay polls, which ends that loop.
        GlobalState.adIsPlaying = false;
        // A break started to earn the ad pause records the pause time only after the whole
        // sequence ends.
        if(GlobalState.suspendingAds)
        {
            GlobalState.suspendingAds = false;
            GlobalState.coroutineObj.LogAdSuspension();
        }
    }

    //Destroys banner often called if you want to remove the banner
    public void DestroyBanner()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
    }

    //Destroys the Full Screen Ad
    public void DestroyFullScreen()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
    }

    //Opens the remove ad link
    public void AdFree()
    {
        Application.OpenURL(proLink);
    }
}
