/*
 * Keeps one ad component alive across scene loads, shows a smart-size banner, and asks for an
 * interstitial at start and again every 100 seconds of game time. Each interstitial is shown as
 * soon as the plugin's static InterstitialLoaded event fires, so requests and displays are linked
 * only through that event.
 */
using UnityEngine;

public class ControlAdmob : MonoBehaviour {
    public string AD_UNIT_ID = "YOUR_AD_UNIT_ID";
    public string INTERSTIAL_ID = "YOUR_INTERSTITIAL_ID";
    private AdMobPlugin admob;
    public bool hidden = true;
    private float currentTime;
    private float lastTime;

    // Use this for initialization
    public void Awake()
    {
        DontDestroyOnLoad(this);
    }

    public void Start()
    {
        lastTime = Time.time;
        admob = GetComponent<AdMobPlugin>();
        admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.SMART_BANNER, true, INTERSTIAL_ID, false);
        admob.RequestAd();
        admob.HideBanner();

        // With hidden left true, the banner hidden just above is shown at once; set it false in
        // the Inspector to keep the banner hidden.
        if(hidden)
        {
            admob.ShowBanner();
            hidden = false;
        }
        admob.RequestInterstitial();
    }

    public void OnCallFirstInterstitial()
    {
        admob.RequestInterstitial();       
    }

    public void OnEnable()
    {
        AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
    }

    public void OnDisable()
    {
        AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
    }

    public void HandleInterstitialLoaded()
    {
        admob.ShowInterstitial();
    }

    public void OnCallAdmobWhenPause()
    {
        admob.RequestInterstitial();
    }

    void Update()
    {
        // A lastTime of zero is taken as unset and re-anchored to the current time.
        if(lastTime == 0.0f)
        {
            lastTime = Time.time;
        }

        currentTime = Time.time;

        // Example: lastTime 12 s and now 112 s give 100, so a request goes out and the next is due
        // at 212 s.
        if(currentTime - lastTime >= 100.0f)
        {
            lastTime = currentTime;
            OnCallFirstInterstitial();
        }
    }
}
