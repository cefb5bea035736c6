/*
 * Keeps game-wide settings and ad status in static fields, copies inspector references into them
 * in Awake, and stores the settings in stats.dat under the persistent data path. An ad suspension
 * runs as a chain: beginAdsOffWaiting starts a commercial break, the break's completion callback
 * in AdsDisplayController calls LogAdSuspension to stamp the time, and Update lifts the suspension
 * an hour later.
 */
using UnityEngine;
using CommercialBreak;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine.UI;

[Serializable]
class PlayerData
{
    public bool gyro;
    public float gyroSensitivity;
    public bool soundOn;
	public bool adsOn;
    public DateTime suspendTime;
    public bool isTempAdsOff;
    public bool isPro;
}

public class GlobalState : MonoBehaviour
{
    #region zaps
    public bool resetStats;
	public bool _debugMode;
	public bool _isPro;
	public static bool isPro;
    #endregion

    #region Player
    public static GameObject player;
	public GameObject _player;
	#endregion

	#region Debug and Secrets
	public static bool debugMode
	{
		get;
		set;
	}
	public static GPGUniversialTemplate googlePlayGames
	{
		get;
		set;
	}
	public GPGUniversialTemplate _googlePlayGames;
    #endregion

    #region Saving

    //Settings defaults are assigned here
    public static bool statsLoaded;
	public static bool gyro = true;
	public static float gyroSensitivity = 3.0f;
	public static bool soundOn = true;
	public static bool adsOn = true;
	public static GlobalState coroutineObj;
	public bool SetToDefaults;
    public static bool isTempAdsOff;
    public static bool adIsPlaying;
    #endregion

    #region Ads
    public static DateTime suspendTime;
    public static bool suspendingAds;
    public AdsDisplayController _ads;
    public static AdsDisplayController ads;
    public Button AdsButton;
    #endregion

    void Awake()
    {
		debugMode 			= _debugMode;
		googlePlayGames 	= _googlePlayGames;
		ads = _ads;
        print(Application.loadedLevelName);
        // Only the main menu takes the pro flag from the inspector. It is saved here in Awake, so
        // the LoadStats call in Start reads it back.
        if (Application.loadedLevelName == "MainMenu")
        {
            isPro = _isPro;
            SaveStats();
            print("Saving Pro Setting");
        }
		player 				= _player;

		// coroutineObj lets static code such as TempAdsOff reach this instance.
		coroutineObj = gameObject.GetComponent<GlobalState>();
	}
	#region Core
	void Start()
    {
        LoadStats();
    }
    


    // Update is called once per frame
    void Update()
    {
        // statsLoaded keeps a suspension from being cleared before the saved suspendTime has been
        // read.
        if(statsLoaded && isTempAdsOff)
        {
            // Example: 59 minutes after suspendTime, TotalHours is about 0.98 and nothing changes;
            // at 60 minutes it reaches 1, and ads resume for non-pro players.
            if (System.DateTime.Now.Subtract(suspendTime).TotalHours >= 1)
            {
                isTempAdsOff = false;
                SaveStats();
                if(!isPro)
                {
                    adsOn = true;
                }
            }
        }
    }

    public void SaveStats()
    {
        // File.Create replaces any old file. The layout in order is soundOn, adsOn, gyro (one byte
        // each), gyroSensitivity (4-byte float), suspendTime (8-byte ToBinary value),
        // isTempAdsOff, isPro, for 17 bytes in all.
        FileStream file = File.Create(Application.persistentDataPath + "/stats.dat");
        var data = new PlayerData();
        data.soundOn = soundOn;
        data.adsOn = adsOn;
        data.gyro = gyro;
        data.gyroSensitivity = gyroSensitivity;
        data.suspendTime = suspendTime;
        data.isTempAdsOff = isTempAdsOff;
        data.isPro = isPro;
        BinaryWriter writer = new BinaryWriter(file);
        writer.Write(data.soundOn);
        writer.Write(data.adsOn);
        writer.Write(data.gyro);
        writer.Write(data.gyroSensitivity);
        writer.Write(data.suspendTime.ToBinary());
        writer.Write(data.isTempAdsOff);
        writer.Write(data.isPro);
        writer.Flush();
        file.Close();
        Debugger(LogType.Log, "Saving Stats:" + Application.persistentDataPath + "/stats.dat");
    }

    public void LoadStats()
    {
        if (File.Exists(Application.persistentDataPath + "/stats.dat"))
        {
            Debugger(LogType.Log, "Loading Stats:" + Application.persistentDataPath + "/stats.dat");
            // Load
            FileStream file = File.Open(Application.persistentDataPath + "/stats.dat", FileMode.Open);
            PlayerData data = new PlayerData();
            // Reads must match SaveStats in order and type. A short or unreadable file hits the
            // catch, which leaves every static unchanged and statsLoaded unset.
            try
            {
                BinaryReader reader = new BinaryReader(file);
                data.soundOn = reader.ReadBoolean();
                data.adsOn = reader.ReadBoolean();
                data.gyro = reader.ReadBoolean();
                data.gyroSensitivity = reader.ReadSingle();
                data.suspendTime = DateTime.FromBinary(reader.ReadInt64());
                data.isTempAdsOff = reader.ReadBoolean();
                data.isPro = reader.ReadBoolean();
            }
            catch (Exception)
            {
                file.Close();
                return;
            }
            file.Close();

            // Statics change only after the whole record is read, so a failed load never applies
            // half a record.
            soundOn = data.soundOn;
            adsOn = data.adsOn;
            gyro = data.gyro;
            gyroSensitivity = data.gyroSensitivity;
            suspendTime = data.suspendTime;
            isTempAdsOff = data.isTempAdsOff;
            isPro = data.isPro;
            _isPro = isPro;
            Debugger(LogType.Log, " Stats Loaded.");
            statsLoaded = true;
        }
    }

    public static void TempAdsOff()
    {
        // This static entry point needs Awake to have set coroutineObj first.
        coroutineObj.beginAdsOffWaiting();
    }

    public void beginAdsOffWaiting()
    {
        AdsButton.gameObject.SetActive(false);
        suspendingAds = true;
        // Asks for up to four ads; suspendingAds makes the break's completion callback call
        // LogAdSuspension once the ads end.
        ads.CallCommercialBreak(4);
        print("Called Global state.ads");
    }

    IEnumerator waitForAdsToPlay()
    {
        // Polls once per frame until something else clears adIsPlaying, such as the
        // commercial-break completion callback, then records the suspension.
        adIsPlaying = true;
        while (adIsPlaying)
        {
            yield return new WaitForEndOfFrame();
        }
        adIsPlaying = false;
        LogAdSuspension();
    }

    public void LogAdSuspension()
    {
        print("Suspension");
        // The timestamp and flag are saved together, so the one-hour suspension checked in Update
        // survives a restart.
        suspendTime = System.DateTime.Now;
        AdsButton.gameObject.SetActive(true);
        isTempAdsOff = true;
        SaveStats();
    }
    #endregion
    #region Common Functions
    public static void Debugger(LogType logType, string Message)
    {
        // Logs only in debug mode; log types other than Log, Warning and Error are dropped.
        if (debugMode == true)
        {
            if (logType == LogType.Log)
            {
                Debug.Log(Message);
            }
            if (logType == LogType.Warning)
            {
                Debug.LogWarning(Message);
            }
            if (logType == LogType.Error)
            {
                Debug.LogError(Message);
            }
        }
    }
    #endregion
}
