/*
 * Boots the app on Android and stays alive across scene loads, relaying calls to a native activity
 * object fetched each time as the static "ctx" of a Java class. Awake and Start set up ads and
 * sign-in, begin polling for the interstitial interval, and start LoadScene. LoadScene either
 * shows the privacy panel or picks the first scene from stored progress. Update shows an
 * interstitial when a shared counter reaches that interval. Methods that take one string relay
 * native results, such as saved-game data, sign-in state and reward-ad status, into static flags
 * and the onClicked and ShowReward events.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class gamelogic_engine : MonoBehaviour
{
    /// <summary>
    /// full_ads_counter is the interstitial interval read from the native side, and 0 means it is
    /// not known yet. When show_fulladscounter equals it, Update shows an ad and resets
    /// show_fulladscounter to 0.
    /// </summary>
    public static int show_fulladscounter = 0, full_ads_counter = 0;
    public static GUISkin ads_skin;
    public static string AppID;
    public static bool isShare = false, isBGSound = true, isSound = true, isVibration = true;
    public static bool is_menu = false, is_menu_close = false;

    public static int _CheckSound = 0;

    public static string scene_load_name = string.Empty;
    public String unique_id = string.Empty;
    /// <summary>
    /// Raised after each ad-fill status callback, once is_reward_btn has been updated, so
    /// subscribers read the new value.
    /// </summary>
    public static event clickEvent onClicked;
    /// <summary>
    /// Raised after each reward result, once is_RewardRecieved has been updated.
    /// </summary>
    public static event clickEvent ShowReward;
    public delegate void clickEvent();
    void Awake()
    {

        // Static state outlives the object, so it is reset here on every Awake.
        scene_load_name = string.Empty;
        is_active_menu = false;
        unlock_prompt_false_inapp = false;
        store_prompt_false_inapp = false;
        exit_prompt_anim = false;
        load_from_in_game = false;
        // Keeps this object alive across scene loads, so the native callbacks and the Update ad
        // check keep working after the first scene.
        DontDestroyOnLoad(this);
        using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
        {
            // Hides ads through the native side directly, without the isRemoveAds check that
            // Hide_Ads applies.
            _activity.Call("hideAds", true);
        }


        using (AndroidJavaClass _class1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity1 = _class1.GetStatic<AndroidJavaObject>("ctx"))
        {
            _activity1.Call("IntializeIntertital");
        }


        using (AndroidJavaClass _class2 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity2 = _class2.GetStatic<AndroidJavaObject>("ctx"))
        {
            _activity2.Call("setBuildForGplay", "1");
        }

        isnotification_block = false;
        // Starts polling for the interstitial interval and leaves Update's ad check idle until it
        // arrives.
        StartCoroutine("wait_ads_counter");

        if (!PlayerPrefs.HasKey("isprivacy_accepted"))
        {
            // Stores an explicit false on the first run, so LoadScene's check finds a stored
            // value.
            PlayerPrefsX.SetBool("isprivacy_accepted", false);
        }
        Privacy_policy.SetActive(false);
        LoadingScreen.SetActive(false);
    }
    void Compensation()
    {
        // Runs only once per device, because the marker key is set along with it. Setting
        // story_entry to 1 sends later launches to "home".
        if (!PlayerPrefs.HasKey("Compensation_Story"))
        {
            PlayerPrefs.SetInt("story_entry", 1);
            PlayerPrefs.SetInt("Compensation_Story", 1);
        }
    }
    bool is_login = false,
    once = true;
    // Use this for initialization
    void Start()
    {

        ads_skin = Resources.Load("Engine/New GUISkin") as GUISkin;
        AppID = "YOUR_APP_ID";
      
        using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
        {
            _activity.Call("set_AppId", AppID);
        }

      
        using (AndroidJavaClass _class2 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity2 = _class2.GetStatic<AndroidJavaObject>("ctx"))
        {
            // Asks the native side for sign-in state and requests a sign-in only when it returns
            // false.
            is_login = _activity2.Call<bool>("isLogin");
        }

        if (!is_login)
        {
            using (AndroidJavaClass _class1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            using (AndroidJavaObject _activity1 = _class1.GetStatic<AndroidJavaObject>("ctx"))
            {
                _activity1.Call("onSignInButtonClicked");
            }
        }

        StartCoroutine("LoadScene");
        
    }
    public GameObject Privacy_policy, LoadingScreen;
    /// <summary>
    /// On the first run the privacy panel is shown and no scene is chosen here;
    /// Privacy_Accepted_Btn does that after the user accepts. Otherwise the scene follows
    /// story_entry: absent gives "language_set" and stores 0, 0 gives "story", and any other value,
    /// such as 1, gives "home".
    /// </summary>
    IEnumerator LoadScene()
    {

        if (!PlayerPrefsX.GetBool("isprivacy_accepted"))
        {
            // Waits 0.6 s before hiding the splash view and ads and showing the privacy panel.
            yield return new WaitForSeconds(.6f);
            using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
            {
                _activity.Call("hideSplashView");
            }

            using (AndroidJavaClass _class1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            using (AndroidJavaObject _activity1 = _class1.GetStatic<AndroidJavaObject>("ctx"))
            {
                _activity1.Call("hideAds", true);
            }
            Privacy_policy.SetActive(true);
            
           
        }
        else
        {
            LoadingScreen.SetActive(true);
            
            
            if (!PlayerPrefs.HasKey("story_entry"))
            {
                scene_load_name = "language_set";
                PlayerPrefs.SetInt("story_entry", 0);
            }
            else if (PlayerPrefs.GetInt("story_entry") == 0)
            {
                scene_load_name = "story";
            }
            else
            {
                scene_load_name = "home";
            }
            if (!PlayerPrefs.HasKey("language_select"))
            {
                // Defaults the language to "english" only when none has been stored yet.
                PlayerPrefs.SetString("language_select", "english");
            }
            
        }
    }
    /// <summary>
    /// Stores acceptance, so later launches skip the panel, then runs the same scene choice as
    /// LoadScene's accepted branch.
    /// </summary>
    public void Privacy_Accepted_Btn()
    {
        PlayerPrefsX.SetBool("isprivacy_accepted", true);
        Privacy_policy.SetActive(false);
        LoadingScreen.SetActive(true);
        if (!PlayerPrefs.HasKey("story_entry"))
        {
            scene_load_name = "language_set";
            PlayerPrefs.SetInt("story_entry", 0);
        }
        else if (PlayerPrefs.GetInt("story_entry") == 0)
        {
            scene_load_name = "story";
        }
        else
        {
            scene_load_name = "home";
        }
        if (!PlayerPrefs.HasKey("language_select"))
        {
            PlayerPrefs.SetString("language_select", "english");
        }

    }
    /// <summary>
    /// Waits 10 s, refreshes is_login, then asks for achievements only if al_login is set.
    /// </summary>
    IEnumerator check_login_not()
    {
        yield return new WaitForSeconds(10);
        using (AndroidJavaClass _class2 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity2 = _class2.GetStatic<AndroidJavaObject>("ctx"))
        {
            is_login = _activity2.Call<bool>("isLogin");
        }

        if (al_login)
        {
            using (AndroidJavaClass _class1 = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            using (AndroidJavaObject _activity1 = _class1.GetStatic<AndroidJavaObject>("ctx"))
            {
                _activity1.Call("getAllAcheievement");
            }
        }
    }
    bool al_login = false;

    // Update is called once per frame
    void Update()
    {
        // Set every frame so the screen does not dim during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Nested checks: no remove-ads purchase, a known nonzero interval, and the counter
        // reached. For example, with an interval of 3, reaching 3 resets the counter to 0 and
        // shows one ad unless isInterestialAds is set.
        if (!StoreManagerScript.isRemoveAds)
            if (show_fulladscounter == full_ads_counter)
                if (full_ads_counter != 0)
                {
                    show_fulladscounter = 0;
                    if (!StoreManagerScript.isInterestialAds)
                    {
                        showfullAds();
                    }
                }
        // Follows only the two landscape sides. Portrait, face-up or unknown device orientations
        // leave the screen orientation unchanged.
        if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
        {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
        }
        else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
        {
            Screen.orientation = ScreenOrientation.LandscapeRight;
        }
    }
    private void exit_game()
    {
        using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
        {
            _activity.Call("exit_Activity");
        }
    }
    private void back_game()
    {
        // Looks up the exit prompt by object name under "Loading_root" and hides it, then marks
        // the menu active.
        GameObject.Find("Loading_root").transform.FindChild("exit_prompt").gameObject.SetActive(false);
        is_active_menu = true;


    }
    /// <summary>
    /// Re-queries the interval every second while it is 0 and ads are not removed. It stops once a
    /// nonzero value arrives.
    /// </summary>
    IEnumerator wait_ads_counter()
    {
        yield return new WaitForSeconds(1);

        using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
        {
            full_ads_counter = _activity.Call<int>("getInterval");
        }
        if (!StoreManagerScript.isRemoveAds)
        if (full_ads_counter == 0)
        {
            StartCoroutine("wait_ads_counter");

        }
    }
    /// <summary>
    /// Toggled on each interstitial request, so the native side receives false, true, false, and so
    /// on.
    /// </summary>
    bool is_alternate_ads = false;
    void showfullAds()
    {
        using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
        {
            _activity.Call("loadInterstital", is_alternate_ads);
            is_alternate_ads = !is_alternate_ads;
        }
    }

    /// <summary>
    /// Reads the installed package's versionCode. It gets the current activity's package name,
    /// passes it with flag 0 to the package manager's getPackageInfo, and reads the int field.
    /// </summary>
    public static int GetVersionCode()//for getting Build number at run time
    {
         AndroidJavaClass _class = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject context = _activity.Call<AndroidJavaObject>("getPackageManager");

        String name = _activity.Call<String>("getPackageName");
        AndroidJavaObject package = context.Call<AndroidJavaObject>("getPackageInfo", new object[]{name, 0});
         return package.Get<int>("versionCode");
    }

    public void onSaved(string msg)
    {
    }

    /// <summary>
    /// The first nonempty data sets dataOnServer, and that flag never resets here. After that,
    /// onloadReturned is never set. Empty data clears isLoadFromServer and, if nothing was found on
    /// the server before, sets onloadReturned. For example, a call with "" and no earlier data sets
    /// onloadReturned to true.
    /// </summary>
    public void onLoadGame(string data)
    {
        loadedstring = data;
        if (data!=string.Empty)
        {
            if (once)
            {
                once = false;
                dataOnServer = true;
            }
        }else
        {
            PlayerPrefsX.SetBool("isLoadFromServer", false);
        }
        if (!dataOnServer)
        {
            onloadReturned = true;
            if (data != string.Empty)
            {
                PlayerPrefsX.SetBool("isLoadFromServer", false);
            }
        }
    }

    /// <summary>
    /// Forwards "Google_Connected" to the object named "Engine" only when the message is "1" and
    /// isLoadFromServer is true.
    /// </summary>
    void onGoogleConnected(string msg)
    {
        if (msg == "1")
            if (PlayerPrefsX.GetBool("isLoadFromServer"))
            {
                GameObject.Find("Engine").SendMessage("Google_Connected");
            }
    }

    public static bool is_show_prompt = false;
    public static bool exit_prompt_anim = false;
    public static bool unlock_prompt_false_inapp = false;
    public static bool store_prompt_false_inapp = false;
    public static bool isnotification_block = false;
    public Sprite santaImg;

    public static int fullAds_counter;
    /// <summary>
    /// Both ad toggles do nothing after a remove-ads purchase, so banners stay in whatever state
    /// they were in.
    /// </summary>
    public static void UnHide_Ads()
    {
        if (!StoreManagerScript.isRemoveAds)
        {
            using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
            {
                _activity.Call("hideAds", false);
            }
        }
    }

    public static void Hide_Ads()
    {
        if (!StoreManagerScript.isRemoveAds)
        {
            using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
            {
                _activity.Call("hideAds", true);
            }
        }
    }
    public static bool load_from_in_game = false;

    public static bool is_active_menu = false;
    public static bool onloadReturned = false;
    public static string loadedstring;
    public List<string> mail_rec_delete_arr = new List<string>();
    public List<string> mail_delete_list = new List<string>();
    public static bool dataOnServer = false;
    //For Ads_Rewards
    public static bool is_reward_btn = false;
    public static bool is_RewardRecieved = false;

    /// <summary>
    /// Only the exact string "1" counts as a received reward. Any other value clears the flag
    /// before ShowReward fires.
    /// </summary>
    void onRewardRecieved(string str)
    {
        if (str == "1")
        {
            is_RewardRecieved = true;
        }
        else
        {
            is_RewardRecieved = false;
        }
        if (ShowReward != null)
        {
            ShowReward();
        }
    }


    /// <summary>
    /// A filled reward ad enables the reward button. The not-filled and opened callbacks below
    /// disable it, so it cannot be pressed while no ad is ready or while one is already showing.
    /// </summary>
    void onAdcolonyAdFilled(string str)
    {
        is_reward_btn = true;
        if (onClicked != null)
        {
            onClicked();
        }
    }
    void onAdcolonyAdNotFilled(string str)
    {
        is_reward_btn = false;

        if (onClicked != null)
        {
            onClicked();
        }

    }
    void onAdcolonyAdOpened(string str)
    {
        is_reward_btn = false;

        if (onClicked != null)
        {
            onClicked();
        }

    }
    /// <summary>
    /// Only asks the native side to show the reward ad. The outcome comes back later through
    /// onRewardRecieved.
    /// </summary>
    public static void showRewardAd()
    {

        using (AndroidJavaClass _class = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        using (AndroidJavaObject _activity = _class.GetStatic<AndroidJavaObject>("ctx"))
        {
            _activity.Call("showRewardAd");
        }
        
    }


}
