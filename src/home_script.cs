/*
 * Runs the home screen of a four-mode level game: it seeds and loads saved progress from
 * PlayerPrefs and PlayerPrefsX, draws each mode's level grid, and opens paged level pickers that
 * hand a chosen level to the scene loader. Start must run first. It fills the static unlock and
 * star arrays and the PlayerPrefs keys that later handlers only read. After that, button handlers
 * and Update drive the prompts: the daily bonus, settings, language, exit, rate-us, privacy,
 * saved-data and video-reward offers. Each picker keeps its current page name and level number in
 * fields that its next and back methods parse and step. Other scenes and the ad plugin talk to it
 * through static fields and gamelogic_engine flags and events.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class home_script : MonoBehaviour 
{
	public Sprite mode2_img;
	public Sprite mode3_img;
	public Sprite mode4_img;
	/// <summary>
	/// Scratch path prefix that the set_level_for_modeN loops share; each loop overwrites it for
	/// every index before using it, so it carries nothing between calls.
	/// </summary>
	string parent_name = string.Empty;
	/// <summary>
	/// Level number picked in each mode, written by the level_press handlers just before the scene
	/// change, so the loaded scene can read it without going through PlayerPrefs.
	/// </summary>
	public static int mode1_level_no = 1;
	public static int mode2_level_no = 1;
	public static int mode3_level_no = 1;
	public static int mode4_level_no = 1;
	/// <summary>
	/// Mode (1 to 4) that was last opened or played; set by select_modeN and level_press_modeN.
	/// </summary>
	public static int mode_no = 1;
	string p_name = string.Empty;//this is for keeping the current prompt name mode 1
	int l_no = 0; // Current level no .
    string p_name_2 = string.Empty;//this is for keeping the current prompt name mode 2
	int l_no_2 = 0; // Current level no .
    string p_name_3 = string.Empty;//this is for keeping the current prompt name mode 3
	int l_no_3 = 0; // Current level no .
    string p_name_4 = string.Empty;//this is for keeping the current prompt name mode 4
	int l_no_4 = 0; // Current level no .

    /// <summary>
    /// Payout for today's daily bonus, set by show_daily_bonus and paid by claim_daily_bonus, which
    /// zeroes it afterwards so a second claim adds nothing.
    /// </summary>
    int bonus_claim_amount = 0;
    /// <summary>
    /// Currency of today's bonus: 1 pays gems, 2 pays coins; claim_daily_bonus treats any value
    /// other than 1 as coins.
    /// </summary>
    int gem_coin = 0;
    public GameObject mode1_go, mode2_go,mode3_go,mode4_go;
    /// <summary>
    /// Per-level unlock flags, where index i is level i+1. The sizes (100, 70, 50, 70) match the
    /// loop bounds in set_level_for_modeN. Start replaces these arrays with the saved ones, so the
    /// saved arrays must be at least this long.
    /// </summary>
    public static bool [] mode1_level_unlock = new bool [100];
    public static bool[] mode2_level_unlock = new bool[70];
    public static bool[] mode3_level_unlock = new bool[50];
    public static bool[] mode4_level_unlock = new bool[70];
    /// <summary>
    /// Stars earned per level, same indexing as the unlock arrays; set_level_for_modeN draws 0 to 3
    /// and leaves the star sprites as they were for any other value.
    /// </summary>
    public static int [] mode1_level_star_value = new int [100];
    public static int[] mode2_level_star_value = new int [70];
    public static int[] mode3_level_star_value = new int [50];
    public static int[] mode4_level_star_value = new int [70];
    public GameObject Level_prompt_mode1 ,Level_prompt_mode2, Level_prompt_mode3, Level_prompt_mode4;
    public GameObject mode1_panel, mode2_panel, mode3_panel, mode4_panel;
    public GameObject daily_bonus_panel;
    public GameObject upgrade_bonus_panel;
    public  GameObject birds,watch_video_prompt;
    public Sprite Enable_pocket, Disable_pocket;
    public Sprite yellow_star, brown_star, grey_star;
    public Sprite left_enable_btn, right_enable_btn, left_disable_btn;
    public Sprite coin_img, gem_img;
    public UILabel coin_label, gem_label;
    /// <summary>
    /// Despite the name, this holds the time the daily bonus was last shown; it is stored as
    /// DateTime.ToBinary text under "dailybonus_date" and rewritten each time the bonus panel
    /// opens.
    /// </summary>
    private DateTime installationDate;
	private DateTime currentDate;
    public GameObject exit_prompt, settings_prompt, In_appPrompt;
	/// <summary>
	/// Swipe latch: cleared when a touch begins, set once a swipe has turned a page or the touch is
	/// cancelled, so one drag turns at most one page.
	/// </summary>
	bool gettouch=false;
	public Sprite sound_on, sound_off;
	public Sprite music_on, music_off;
    public GameObject money_bg, diamond_bg, help_btn, setting_btn_go, leader_btn, privacy_btn ,Tutorial,language_prompt, language_btn, ad_colony_btn,privacy_prompt,SaveData_Prompt;
    public UIScrollBar ScrollBar;

    /// <summary>
    /// Set by Start when the language picker has never been used; the button reveal coroutine then
    /// shows the language tutorial step and leaves the other buttons' colliders off.
    /// </summary>
    bool show_lang_tut=false;
    public GameObject unlockMode_Prompt;
    /// <summary>
    /// Result of the last isLogin query to the Android activity in score_btn.
    /// </summary>
    bool is_login = false;
    public GameObject rate_us_Feedback_prompt;
    public GameObject rate_us_prompt;
    /// <summary>
    /// Star count tapped in the rate-us prompt, parsed from the star button's name; 0 until the
    /// player taps a star.
    /// </summary>
    public int starGiven = 0;
    // Coins a watched reward video pays; set by the scene.
    public int video_reward_coins;

  
    // Use this for initialization
    void Start()
    {
        // Cleared first; the branches further down may set it, and it is read only after the
        // reveal coroutine's 0.7 s of waits.
        show_lang_tut = false;

        // The top buttons start hidden so btn_anin_start can reveal them one by one.
        money_bg.SetActive(false);
        diamond_bg.SetActive(false);
        help_btn.SetActive(false);
        setting_btn_go.SetActive(false);
        leader_btn.SetActive(false);
        privacy_btn.SetActive(false);
        language_btn.SetActive(false);

        Tutorial.SetActive(false);
        privacy_prompt.SetActive(false);
        SaveData_Prompt.SetActive(false);

        upgrade_bonus_panel.SetActive(false);
        // Run early so the cloud-save question is raised before the rest of the screen is built;
        // it consumes a one-shot flag.
        Check_SavedGame();

        // Calls into the Android activity's static ctx object; the using blocks dispose the Java
        // references when the call returns.
        using (AndroidJavaClass cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject ctx = cls.GetStatic<AndroidJavaObject>("ctx"))
            {
                ctx.Call("hideplusOneButton", false);
            }
        }

        gamelogic_engine.UnHide_Ads();

        // First launch only stores the current time and starts at day 1 without showing a panel,
        // so the first bonus appears on the next calendar day.
        if (!PlayerPrefs.HasKey("dailybonus_date"))
        {
            installationDate = DateTime.Now;
            PlayerPrefs.SetString("dailybonus_date", installationDate.ToBinary().ToString());
            PlayerPrefs.SetInt("daily_bonus_day", 1);               
        }
        else
        {
            // The date round-trips through ToBinary text because PlayerPrefs has no long or
            // DateTime type.
            long temp = Convert.ToInt64(PlayerPrefs.GetString("dailybonus_date"));
            installationDate = DateTime.FromBinary(temp);
            // Needs installationDate loaded on the line above; CheckBonus compares only calendar
            // dates against it.
            CheckBonus();
        }
        if (!PlayerPrefs.HasKey("selected_mode"))
        {
            PlayerPrefs.SetInt("selected_mode", 1);
        }

        // New players start with 1300 coins and 10 gems; existing balances are never overwritten
        // here.
        if (!PlayerPrefs.HasKey("Total_money"))
        {
            PlayerPrefs.SetInt("Total_money", 1300);
        }
        if (!PlayerPrefs.HasKey("Total_gem"))
        {
            PlayerPrefs.SetInt("Total_gem", 10);
        }

        // The current level per mode drives which page select_modeN opens, so it defaults to level
        // 1.
        if (!PlayerPrefs.HasKey("current_level_mode1"))
        {
            
            PlayerPrefs.SetInt("current_level_mode1", 1); 
        }
        if (!PlayerPrefs.HasKey("current_level_mode2"))
        {
            
            PlayerPrefs.SetInt("current_level_mode2", 1); 
        }
        if (!PlayerPrefs.HasKey("current_level_mode3"))
        {
            
            PlayerPrefs.SetInt("current_level_mode3", 1); 
        }
        if (!PlayerPrefs.HasKey("current_level_mode4"))
        {
            
            PlayerPrefs.SetInt("current_level_mode4", 1); 
        }
        // First run saves the all-zero default star array; later runs replace the static array
        // with the saved one, whose length comes from storage.
        if (!PlayerPrefs.HasKey("mode1_level_star_key"))
        {
            PlayerPrefsX.SetIntArray("mode1_level_star_key", mode1_level_star_value);
        }
        else
        {
            mode1_level_star_value =PlayerPrefsX.GetIntArray("mode1_level_star_key");
        }
        if (!PlayerPrefs.HasKey("mode2_level_star_key"))
        {
            PlayerPrefsX.SetIntArray("mode2_level_star_key", mode2_level_star_value);
        }
        else
        {
            mode2_level_star_value = PlayerPrefsX.GetIntArray("mode2_level_star_key");
        }
        if (!PlayerPrefs.HasKey("mode3_level_star_key"))
        {
            PlayerPrefsX.SetIntArray("mode3_level_star_key", mode3_level_star_value);
        }
        else
        {
            mode3_level_star_value = PlayerPrefsX.GetIntArray("mode3_level_star_key");
        }
        if (!PlayerPrefs.HasKey("mode4_level_star_key"))
        {
            PlayerPrefsX.SetIntArray("mode4_level_star_key", mode4_level_star_value);
        }
        else
        {
            mode4_level_star_value = PlayerPrefsX.GetIntArray("mode4_level_star_key");
        }

        // Mode unlock flags are 0 or 1 ints; mode 1 needs none because it is always playable.
        if (!PlayerPrefs.HasKey("mode2_unlock"))
        {
            PlayerPrefs.SetInt("mode2_unlock", 0);
        }
        if (!PlayerPrefs.HasKey("mode3_unlock"))
        {
            PlayerPrefs.SetInt("mode3_unlock", 0);
        }
        if (!PlayerPrefs.HasKey("mode4_unlock"))
        {
            PlayerPrefs.SetInt("mode4_unlock", 0);
        }
        
        // A mode's button shows its unlocked art only when its flag is 1; otherwise it keeps the
        // sprite set in the scene.
        if (PlayerPrefs.GetInt("mode2_unlock") == 1)
        {
            mode2_go.GetComponent<UI2DSprite>().sprite2D = mode2_img;
        }

        if (!PlayerPrefs.HasKey("mode1_level_unlock_key"))
        {
            // Only the first level of each mode starts unlocked.
            mode1_level_unlock[0] = true;
            PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", mode1_level_unlock);
        }
        else
        {
            mode1_level_unlock = PlayerPrefsX.GetBoolArray("mode1_level_unlock_key");
        }
        if (!PlayerPrefs.HasKey("mode2_level_unlock_key"))
        {
            mode2_level_unlock[0] = true;
            PlayerPrefsX.SetBoolArray("mode2_level_unlock_key", mode2_level_unlock);
        }
        else
        {
            mode2_level_unlock = PlayerPrefsX.GetBoolArray("mode2_level_unlock_key");
        }
        if (!PlayerPrefs.HasKey("mode3_level_unlock_key"))
        {
            mode3_level_unlock[0] = true;
            PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", mode3_level_unlock);
        }
        else
        {
            mode3_level_unlock = PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");
        }
        if (!PlayerPrefs.HasKey("mode4_level_unlock_key"))
        {
            mode4_level_unlock[0] = true;
            PlayerPrefsX.SetBoolArray("mode4_level_unlock_key", mode4_level_unlock);
        }
        else
        {
            mode4_level_unlock = PlayerPrefsX.GetBoolArray("mode4_level_unlock_key");
        }

        // Mode 3 opens once index 34 (level 35) of mode 2 is unlocked, and mode 4 once level 35 of
        // mode 3 is. The flag is only ever raised here, never cleared.
        if (PlayerPrefs.GetInt("mode3_unlock") != 1)
        {
            if (mode2_level_unlock[34] == true)
            {
                PlayerPrefs.SetInt("mode3_unlock", 1);

            }

        }

        if (PlayerPrefs.GetInt("mode4_unlock") != 1)
        {
            if (mode3_level_unlock[34] == true)
            {
                PlayerPrefs.SetInt("mode4_unlock", 1);

            }
        }
        
        // Checked after the unlock promotion above, so a mode that was unlocked during this same
        // Start already gets its art.
        if (PlayerPrefs.GetInt("mode3_unlock") == 1)
        {
            mode3_go.GetComponent<UI2DSprite>().sprite2D = mode3_img;
        }

        if (PlayerPrefs.GetInt("mode4_unlock") == 1)
        {
            mode4_go.GetComponent<UI2DSprite>().sprite2D = mode4_img;
        }
        
        coin_label.text = PlayerPrefs.GetInt("Total_money").ToString();
        gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
        // All four grids are drawn now, using the arrays loaded above; the pickers only switch
        // pages later and do not redraw.
        set_level_for_mode1();
        set_level_for_mode2();
        set_level_for_mode3();
        set_level_for_mode4();
        exit_prompt.SetActive(false);
        settings_prompt.SetActive(false);
        // Started by name, so it could also be stopped by name; it reveals the top buttons over
        // about 0.7 s.
        StartCoroutine("btn_anin_start");
        // Hides the loading overlay that stays up across the scene change; a Loading_root object
        // must exist in the scene.
        GameObject.Find("Loading_root").transform.FindChild("LoadingPanel").gameObject.SetActive(false);
        SoundHandler.SoundChange = false;

        // Tutorial and language flags are seeded as false so the later GetBool calls read a stored
        // value.
        if (!PlayerPrefs.HasKey("home_tutorial"))
        {
            PlayerPrefsX.SetBool("home_tutorial", false);
        }

        if (!PlayerPrefs.HasKey("home_language_select"))
        {
            PlayerPrefsX.SetBool("home_language_select", false);
        }
        if (!PlayerPrefs.HasKey("mode2_tutorial"))
        {
            PlayerPrefsX.SetBool("mode2_tutorial", false);
        }


        // Only one tutorial path runs per launch: the first-run step, then the mode 2 introduction
        // once level 69 of mode 1 is unlocked, then the language hint. The else-if order sets that
        // priority.
        if (!PlayerPrefsX.GetBool("home_tutorial"))
        {
            Tutorial.SetActive(true);
            GameObject.Find("Tutorial").transform.FindChild("tut1").gameObject.SetActive(true);

        }
        else if (mode1_level_unlock[68])
        {
            if (!PlayerPrefsX.GetBool("mode2_tutorial"))
            {

                // Mode 2 is unlocked here rather than with the other modes, so it depends on
                // home_tutorial already being done and on mode2_tutorial still being false.
                PlayerPrefs.SetInt("mode2_unlock", 1);
                mode2_go.GetComponent<UI2DSprite>().sprite2D = mode2_img;
                Tutorial.SetActive(true);
                GameObject.Find("Tutorial").transform.FindChild("tut3").gameObject.SetActive(true);
                // Moves the mode list down by 270 and moves the clip offset up by the same amount,
                // which scrolls the clipped panel so the mode 2 button is in view.
                transform.FindChild("BG_prompt/level_screen/Scroll View").transform.localPosition = new Vector3(0, -270, 0);
                transform.FindChild("BG_prompt/level_screen/Scroll View").GetComponent<UIPanel>().clipOffset = new Vector2(0, 270);
            }
        }
        else if(!PlayerPrefsX.GetBool("home_language_select"))
        {

            // Every tappable control except the language button is disabled until close_lang turns
            // the colliders back on, which forces the player through language selection.
            show_lang_tut = true;
            help_btn.GetComponent<BoxCollider>().enabled = false;
            setting_btn_go.GetComponent<BoxCollider>().enabled = false;
            leader_btn.GetComponent<BoxCollider>().enabled = false;
            privacy_btn.GetComponent<BoxCollider>().enabled = false;
            money_bg.transform.FindChild("buy_coin").GetComponent<BoxCollider>().enabled = false;
            diamond_bg.transform.FindChild("buy_gems").GetComponent<BoxCollider>().enabled = false;
            ad_colony_btn.GetComponent<BoxCollider>().enabled = false;
            mode1_go.GetComponent<BoxCollider>().enabled = false;
            mode2_go.GetComponent<BoxCollider>().enabled = false;
        }


        // Restores the mode list scroll for the last selected mode: 270 for modes 2 and 3, 550 for
        // mode 4, and mode 1 keeps the scene's position.
        if (PlayerPrefs.GetInt("selected_mode") == 2 || PlayerPrefs.GetInt("selected_mode") == 3)
        {
            transform.FindChild("BG_prompt/level_screen/Scroll View").transform.localPosition = new Vector3(0, -270, 0);
            transform.FindChild("BG_prompt/level_screen/Scroll View").GetComponent<UIPanel>().clipOffset = new Vector2(0, 270);
        }
        if (PlayerPrefs.GetInt("selected_mode") == 4)
        {
            transform.FindChild("BG_prompt/level_screen/Scroll View").transform.localPosition = new Vector3(0, -550, 0);
            transform.FindChild("BG_prompt/level_screen/Scroll View").GetComponent<UIPanel>().clipOffset = new Vector2(0, 550);
        }
        // Applied last so the texts on every prompt built above follow the saved language.
        set_language();
        // Hidden after the tutorial branches; those branches never open it.
        unlockMode_Prompt.SetActive(false);
    }

    /// <summary>
    /// Shows the seven top buttons 0.1 s apart, and raises SoundHandler.isButton_popup for each one
    /// so a sound plays per button.
    /// </summary>
    IEnumerator btn_anin_start()
    {
        yield return new WaitForSeconds(0.1f);
        money_bg.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        diamond_bg.SetActive(true);       
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        setting_btn_go.SetActive(true);      
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        leader_btn.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        help_btn.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        privacy_btn.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        language_btn.SetActive(true);
        SoundHandler.isButton_popup = true;

        // If Start decided the language hint must show, tut4 is opened and the colliders stay off
        // until close_lang. Otherwise they are switched back on here, which is harmless when they
        // were never disabled.
        if (show_lang_tut)
        {
            Tutorial.SetActive(true);
            GameObject.Find("Tutorial").transform.FindChild("tut4").gameObject.SetActive(true);           
        }
        else
        {
            help_btn.GetComponent<BoxCollider>().enabled = true;
            setting_btn_go.GetComponent<BoxCollider>().enabled = true;
            leader_btn.GetComponent<BoxCollider>().enabled = true;
            privacy_btn.GetComponent<BoxCollider>().enabled = true;
            money_bg.transform.FindChild("buy_coin").GetComponent<BoxCollider>().enabled = true;
            diamond_bg.transform.FindChild("buy_gems").GetComponent<BoxCollider>().enabled = true;
            ad_colony_btn.GetComponent<BoxCollider>().enabled = true;
            mode1_go.GetComponent<BoxCollider>().enabled = true;
            mode2_go.GetComponent<BoxCollider>().enabled = true;
        }
    }

	/// <summary>
	/// Draws all 100 mode 1 level buttons. Ten buttons sit on each page, so index i lives at
	/// screen(i/10+1)/(i+1); for example i=23 resolves to "screen3/24". Unlocked levels get the
	/// active label colour, no lock icon, the enabled sprite, a live collider and yellow or brown
	/// stars. Locked ones get greyed art and no collider, so they cannot be tapped.
	/// </summary>
	void set_level_for_mode1()
	{
		for (int i = 0; i < 100; i++) {
			
			if(i>=0 && i<10)
			{
				parent_name="screen1/";
			}
			else if(i>=10 && i<20)
			{
				parent_name="screen2/";
			}
			else if(i>=20 && i<30)
			{
				parent_name="screen3/";
			}
			else if(i>=30 && i<40)
			{
				parent_name="screen4/";
			}
			else if(i>=40 && i<50)
			{
				parent_name="screen5/";
			}
			else if(i>=50 && i<60)
			{
				parent_name="screen6/";
			}
			else if(i>=60 && i<70)
			{
				parent_name="screen7/";
			}
			else if(i>=70 && i<80)
			{
				parent_name="screen8/";
			}
			else if(i>=80 && i<90)
			{
				parent_name="screen9/";
			}
			else if(i>=90 && i<100)
			{
				parent_name="screen10/";
			}

			// The button object's name is the level number, which level_press_mode1 later parses
			// back with int.Parse.
			if (mode1_level_unlock [i]) {
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/level_text").GetComponent<UILabel> ().color = new Color (0.564f, 0.247f, 0.03f);
				mode1_panel.transform.FindChild (parent_name + (i + 1).ToString () + "/lock").gameObject.SetActive (false);
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<UI2DSprite>().sprite2D=Enable_pocket;
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<BoxCollider> ().enabled = true;
				// Star count n paints the first n stars yellow and the rest brown; for example 2
				// gives yellow, yellow, brown.
				switch (mode1_level_star_value [i]) {
				case 0:
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 1:
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 2:
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 3:
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					break;
				}
			} else {
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/level_text").GetComponent<UILabel> ().color=new Color(0.309f, 0.345f, 0.352f);
				mode1_panel.transform.FindChild (parent_name + (i + 1).ToString () + "/lock").gameObject.SetActive (true);
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<UI2DSprite>().sprite2D=Disable_pocket;
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<BoxCollider> ().enabled = false;
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = grey_star;
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = grey_star;
				mode1_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = grey_star;
			}
		}
	}
	/// <summary>
	/// Same drawing as mode 1, over 70 levels on seven pages of ten.
	/// </summary>
	void set_level_for_mode2()
	{
		for (int i = 0; i < 70; i++) {
			
			if(i>=0 && i<10)
			{
				parent_name="screen1/";
			}
			else if(i>=10 && i<20)
			{
				parent_name="screen2/";
			}
			else if(i>=20 && i<30)
			{
				parent_name="screen3/";
			}
			else if(i>=30 && i<40)
			{
				parent_name="screen4/";
			}
			else if(i>=40 && i<50)
			{
				parent_name="screen5/";
			}
			else if(i>=50 && i<60)
			{
				parent_name="screen6/";
			}
			else if(i>=60 && i<70)
			{
				parent_name="screen7/";
			}
			

			if (mode2_level_unlock [i]) {
                mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/level_text").GetComponent<UILabel> ().color = new Color (0.564f, 0.247f, 0.03f);
				mode2_panel.transform.FindChild (parent_name + (i + 1).ToString () + "/lock").gameObject.SetActive (false);
				mode2_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<UI2DSprite>().sprite2D=Enable_pocket;
				mode2_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<BoxCollider> ().enabled = true;
				switch (mode2_level_star_value [i]) {
				case 0:
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 1:
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 2:
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 3:
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					break;
				}
			} else {
				mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/level_text").GetComponent<UILabel> ().color=new Color(0.309f, 0.345f, 0.352f);
				mode2_panel.transform.FindChild (parent_name + (i + 1).ToString () + "/lock").gameObject.SetActive (true);
				mode2_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<UI2DSprite>().sprite2D=Disable_pocket;
				mode2_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<BoxCollider> ().enabled = false;
				mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = grey_star;
				mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = grey_star;
				mode2_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = grey_star;
			}
		}
	}
	/// <summary>
	/// Same drawing as mode 1, over 50 levels on five pages of ten.
	/// </summary>
	void set_level_for_mode3()
	{
		for (int i = 0; i < 50; i++) {
			
			if(i>=0 && i<10)
			{
				parent_name="screen1/";
			}
			else if(i>=10 && i<20)
			{
				parent_name="screen2/";
			}
			else if(i>=20 && i<30)
			{
				parent_name="screen3/";
			}
			else if(i>=30 && i<40)
			{
				parent_name="screen4/";
			}
			else if(i>=40 && i<50)
			{
				parent_name="screen5/";
			}
		

			if (mode3_level_unlock [i]) {
                mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/level_text").GetComponent<UILabel> ().color = new Color (0.564f, 0.247f, 0.03f);
				mode3_panel.transform.FindChild (parent_name + (i + 1).ToString () + "/lock").gameObject.SetActive (false);
				mode3_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<UI2DSprite>().sprite2D=Enable_pocket;
				mode3_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<BoxCollider> ().enabled = true;
				switch (mode3_level_star_value [i]) {
				case 0:
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 1:
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 2:
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 3:
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					break;
				}
			} else {
				mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/level_text").GetComponent<UILabel> ().color=new Color(0.309f, 0.345f, 0.352f);
				mode3_panel.transform.FindChild (parent_name + (i + 1).ToString () + "/lock").gameObject.SetActive (true);
				mode3_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<UI2DSprite>().sprite2D=Disable_pocket;
				mode3_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<BoxCollider> ().enabled = false;
				mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = grey_star;
				mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = grey_star;
				mode3_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = grey_star;
			}
		}
	}
	/// <summary>
	/// Same drawing as mode 1, over 70 levels on seven pages of ten.
	/// </summary>
	void set_level_for_mode4()
	{
		for (int i = 0; i < 70; i++) {
			
			if(i>=0 && i<10)
			{
				parent_name="screen1/";
			}
			else if(i>=10 && i<20)
			{
				parent_name="screen2/";
			}
			else if(i>=20 && i<30)
			{
				parent_name="screen3/";
			}
			else if(i>=30 && i<40)
			{
				parent_name="screen4/";
			}
			else if(i>=40 && i<50)
			{
				parent_name="screen5/";
			}
			else if(i>=50 && i<60)
			{
				parent_name="screen6/";
			}
			else if(i>=60 && i<70)
			{
				parent_name="screen7/";
			}
			

			if (mode4_level_unlock [i]) {
                mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/level_text").GetComponent<UILabel> ().color = new Color (0.564f, 0.247f, 0.03f);
				mode4_panel.transform.FindChild (parent_name + (i + 1).ToString () + "/lock").gameObject.SetActive (false);
				mode4_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<UI2DSprite>().sprite2D=Enable_pocket;
				mode4_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<BoxCollider> ().enabled = true;
				switch (mode4_level_star_value [i]) {
				case 0:
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 1:
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = brown_star;
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 2:
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = brown_star;
					break;
				case 3:
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = yellow_star;
					break;
				}
			} else {
				mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/level_text").GetComponent<UILabel> ().color=new Color(0.309f, 0.345f, 0.352f);
				mode4_panel.transform.FindChild (parent_name + (i + 1).ToString () + "/lock").gameObject.SetActive (true);
				mode4_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<UI2DSprite>().sprite2D=Disable_pocket;
				mode4_panel.transform.FindChild(parent_name+(i+1).ToString()).GetComponent<BoxCollider> ().enabled = false;
				mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star1").GetComponent<UI2DSprite>().sprite2D = grey_star;
				mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star2").GetComponent<UI2DSprite>().sprite2D = grey_star;
				mode4_panel.transform.FindChild(parent_name+(i+1).ToString()+"/star3").GetComponent<UI2DSprite>().sprite2D = grey_star;
			}
		}
	}
	/// <summary>
	/// Opens the mode 1 level picker on the page that holds the saved current level. Pages hold ten
	/// levels, so level 23 falls in 21 to 30 and opens "screen3". Any level above 90 opens
	/// "screen10".
	/// </summary>
	void select_mode1()
	{
		PlayerPrefs.SetInt ("selected_mode", 1);
		mode_no = 1;
        // Stored in a field because mode1_close, mode1_next and mode1_back keep working on p_name
        // after this returns.
        l_no = PlayerPrefs.GetInt("current_level_mode1"); // Current level no .
		if (l_no < 11)
        {
			p_name = "screen1";
		}
		else if(l_no > 10 && l_no < 21)
        {
			p_name = "screen2";
		}
		else if(l_no > 20 && l_no < 31)
        {
			p_name = "screen3";
		}
		else if(l_no > 30 && l_no < 41)
        {
			p_name = "screen4";
		}
		else if(l_no > 40 && l_no < 51)
        {
			p_name = "screen5";
		}
		else if(l_no > 50 && l_no < 61)
        {
			p_name = "screen6";
		}
		else if(l_no > 60 && l_no < 71)
        {
			p_name = "screen7";
		}
		else if(l_no > 70 && l_no < 81)
        {
			p_name = "screen8";
		}
		else if(l_no > 80 && l_no < 91)
        {
			p_name = "screen9";
		}
		else
        {
			p_name = "screen10";
		}
		// Anything past page one can page back, so the back arrow is switched to its enabled art.
		if (l_no > 10) {
			mode1_panel.transform.FindChild("back_mode1").GetComponent<UI2DSprite>().sprite2D=left_enable_btn;	
		}
		mode1_panel.transform.FindChild(p_name).gameObject.SetActive(true);
		// Finds the current level's label through the page path, so the page named in p_name must
		// contain a child named with that level number.
		mode1_panel.transform.FindChild(p_name+"/"+ l_no.ToString()+"/level_text").GetComponent<UILabel>().color=new Color(0.039f, 0.356f, 0.411f);
		// Turns on the label's Animator so the current level stands out from the others.
		mode1_panel.transform.FindChild(p_name+"/"+ l_no.ToString()+"/level_text").GetComponent<Animator>().enabled=true;
        Level_prompt_mode1.SetActive(true);
        SoundHandler.isopen_prompt = true;

        // On the first-run tutorial, opening the picker moves the guide from tut1 to tut2, which
        // points at a level button.
        if (!PlayerPrefsX.GetBool("home_tutorial"))
        {
            GameObject.Find("Tutorial").transform.FindChild("tut1").gameObject.SetActive(false);
            GameObject.Find("Tutorial").transform.FindChild("tut2").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the open page first, so the next select_mode1 can activate a different page without
    /// two showing at once.
    /// </summary>
    void mode1_close()
    {
        mode1_panel.transform.FindChild(p_name).gameObject.SetActive(false);
        // close_prompt_anim_2 plays the exit animation on mode1_panel and deactivates its parent
        // 0.5 s later.
        StartCoroutine(close_prompt_anim_2(mode1_panel));
        SoundHandler.isclose_prompt = true;
    }

    /// <summary>
    /// Page numbers are read back from p_name by cutting off the six letters of "screen", so
    /// "screen3" gives 3 and the next page is 4. Requires select_mode1 to have set p_name.
    /// </summary>
    void mode1_next()
    {
        int m=int.Parse(p_name.Substring(6));
        int s = m + 1;
        // Mode 1 has ten pages, so the step to 11 is ignored and nothing changes on the last page.
        if(s<11)
        {
            mode1_panel.transform.FindChild(p_name).gameObject.SetActive(false);
            p_name = "screen"+s.ToString();
            mode1_panel.transform.FindChild(p_name).gameObject.SetActive(true);
            mode1_panel.transform.FindChild("back_mode1").GetComponent<UI2DSprite>().sprite2D=left_enable_btn;
            SoundHandler.isButtonClick = true;
        }
    }
     
    /// <summary>
    /// Steps one page down and stops at page 1; arriving on page 1 switches the back arrow to its
    /// disabled art.
    /// </summary>
    void mode1_back()
    {
        int m = int.Parse(p_name.Substring(6));
        int s = m - 1;
        if (s > 0) {
            mode1_panel.transform.FindChild(p_name).gameObject.SetActive(false);
            p_name = "screen" + s.ToString();
            mode1_panel.transform.FindChild(p_name).gameObject.SetActive(true);
            if (p_name == "screen1") {
                mode1_panel.transform.FindChild ("back_mode1").GetComponent<UI2DSprite> ().sprite2D = left_disable_btn;
			} else {
                mode1_panel.transform.FindChild ("back_mode1").GetComponent<UI2DSprite> ().sprite2D = left_enable_btn;
			}
            SoundHandler.isButtonClick = true;
        }
    }

    /// <summary>
    /// Public so other objects, such as mode_tut2_press, can open it. When mode 2 is locked, it
    /// shows the unlock prompt instead of the picker.
    /// </summary>
    public void select_mode2()
    {
        if (PlayerPrefs.GetInt("mode2_unlock") == 1)
        {
            PlayerPrefs.SetInt("selected_mode", 2);
            mode_no = 2;
            l_no_2 = PlayerPrefs.GetInt("current_level_mode2"); // Current level no .
            // Seven pages of ten: levels 1 to 10 open "screen1", and anything above 60 opens
            // "screen7".
            if (l_no_2 < 11)
            {
                p_name_2 = "screen1";
            }
            else if (l_no_2 > 10 && l_no_2 < 21)
            {
                p_name_2 = "screen2";
            }
            else if (l_no_2 > 20 && l_no_2 < 31)
            {
                p_name_2 = "screen3";
            }
            else if (l_no_2 > 30 && l_no_2 < 41)
            {
                p_name_2 = "screen4";
            }
            else if (l_no_2 > 40 && l_no_2 < 51)
            {
                p_name_2 = "screen5";
            }
            else if (l_no_2 > 50 && l_no_2 < 61)
            {
                p_name_2 = "screen6";
            }
            else
            {
                p_name_2 = "screen7";
            }
           
            if (l_no_2 > 10)
            {
                mode2_panel.transform.FindChild("back_mode2").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            }
            // The label is highlighted before its page is activated; both steps finish within the
            // same call.
            mode2_panel.transform.FindChild(p_name_2 + "/" + l_no_2.ToString() + "/level_text").GetComponent<UILabel>().color = new Color(0.039f, 0.356f, 0.411f);
            mode2_panel.transform.FindChild(p_name_2 + "/" + l_no_2.ToString() + "/level_text").GetComponent<Animator>().enabled = true;
            mode2_panel.transform.FindChild(p_name_2).gameObject.SetActive(true);
			Level_prompt_mode2.SetActive (true);
            SoundHandler.isopen_prompt = true;
        }
        else
        {
            unlockMode_Prompt.SetActive(true);
            // English text is set first, then set_language_unlock_mode replaces it when a known
            // language is saved.
            unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "To unlock Bakery Zone , you need to complete 69 levels of Mega Mart";
            unlockMode_Prompt.transform.FindChild("mode_name").GetComponent<UILabel>().text = "Bakery Zone";
            set_language_unlock_mode(2);
        }

    }

    void mode2_close()
    {
        mode2_panel.transform.FindChild(p_name_2).gameObject.SetActive(false);
        StartCoroutine(close_prompt_anim_2(mode2_panel));
        SoundHandler.isclose_prompt = true;
    }

    /// <summary>
    /// Mode 2 has seven pages, so the step to 8 is ignored.
    /// </summary>
    void mode2_next()
    {
        int m = int.Parse(p_name_2.Substring(6));
        int s = m + 1;
        if (s < 8)
        {
            mode2_panel.transform.FindChild(p_name_2).gameObject.SetActive(false);
            p_name_2 = "screen" + s.ToString();
            mode2_panel.transform.FindChild(p_name_2).gameObject.SetActive(true);
            mode2_panel.transform.FindChild("back_mode2").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            SoundHandler.isButtonClick = true;
        }
    }

    /// <summary>
    /// Same paging as mode1_back, for p_name_2.
    /// </summary>
    void mode2_back()
    {
        int m = int.Parse(p_name_2.Substring(6));
        int s = m - 1;
        if (s > 0)
        {
            mode2_panel.transform.FindChild(p_name_2).gameObject.SetActive(false);
            p_name_2 = "screen" + s.ToString();
            mode2_panel.transform.FindChild(p_name_2).gameObject.SetActive(true);
            if (p_name_2 == "screen1")
            {
                mode2_panel.transform.FindChild("back_mode2").GetComponent<UI2DSprite>().sprite2D = left_disable_btn;
            }
            else
            {
                mode2_panel.transform.FindChild("back_mode2").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            }
            SoundHandler.isButtonClick = true;
        }
    }

    /// <summary>
    /// Mode 3 picker: five pages of ten levels, gated by mode3_unlock, which Start raises once
    /// level 35 of mode 2 is unlocked.
    /// </summary>
    public void select_mode3()
    {
        if (PlayerPrefs.GetInt("mode3_unlock") == 1)
        {
            PlayerPrefs.SetInt("selected_mode", 3);
            mode_no = 3;
            l_no_3 = PlayerPrefs.GetInt("current_level_mode3"); // Current level no .
            if (l_no_3 < 11)
            {
                p_name_3 = "screen1";
            }
            else if (l_no_3 > 10 && l_no_3 < 21)
            {
                p_name_3 = "screen2";
            }
            else if (l_no_3 > 20 && l_no_3 < 31)
            {
                p_name_3 = "screen3";
            }
            else if (l_no_3 > 30 && l_no_3 < 41)
            {
                p_name_3 = "screen4";
            }
            else if (l_no_3 > 40 && l_no_3 < 51)
            {
                p_name_3 = "screen5";
            }
            if (l_no_3 > 10)
            {
                mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            }
            mode3_panel.transform.FindChild(p_name_3 + "/" + l_no_3.ToString() + "/level_text").GetComponent<UILabel>().color = new Color(0.039f, 0.356f, 0.411f);
            mode3_panel.transform.FindChild(p_name_3 + "/" + l_no_3.ToString() + "/level_text").GetComponent<Animator>().enabled = true;
            mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(true);
			Level_prompt_mode3.SetActive (true);
            SoundHandler.isopen_prompt = true;
        }
        else
        {
            unlockMode_Prompt.SetActive(true);
            // The mode name and the default description are set here; set_language_unlock_mode(3)
            // then localises the description.
            unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "To unlock City resort , you need complete 35 levels of Bakery Zone";
            unlockMode_Prompt.transform.FindChild("mode_name").GetComponent<UILabel>().text = "City Resort";
            set_language_unlock_mode(3);
        }

    }
    /// <summary>
    /// Same closing order as mode1_close: hide the page, then animate the panel away.
    /// </summary>
    void mode3_close()
    {
        mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(false);
        StartCoroutine(close_prompt_anim_2(mode3_panel));
        SoundHandler.isclose_prompt = true;
    }
    /// <summary>
    /// Mode 3 has five pages, so the step to 6 is ignored.
    /// </summary>
    void mode3_next()
    {
        int m = int.Parse(p_name_3.Substring(6));
        int s = m + 1;
        if (s < 6)
        {
            mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(false);
            p_name_3 = "screen" + s.ToString();
            mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(true);
            mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            SoundHandler.isButtonClick = true;
        }
    }

    /// <summary>
    /// Same paging as mode1_back, for p_name_3.
    /// </summary>
    void mode3_back()
    {
        int m = int.Parse(p_name_3.Substring(6));
        int s = m - 1;
        if (s > 0)
        {
            mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(false);

            p_name_3 = "screen" + s.ToString();
            mode3_panel.transform.FindChild(p_name_3).gameObject.SetActive(true);
            if (p_name_3 == "screen1")
            {
                mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D = left_disable_btn;
            }
            else
            {
                mode3_panel.transform.FindChild("back_mode3").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            }
            SoundHandler.isButtonClick = true;
        }
    }

    /// <summary>
    /// Mode 4 picker: seven pages of ten levels, gated by mode4_unlock, which Start raises once
    /// level 35 of mode 3 is unlocked.
    /// </summary>
    public void select_mode4()
    {
        if (PlayerPrefs.GetInt("mode4_unlock") == 1)
        {
            PlayerPrefs.SetInt("selected_mode", 4);
            mode_no = 4;
            l_no_4 = PlayerPrefs.GetInt("current_level_mode4"); // Current level no .
            if (l_no_4 < 11)
            {
                p_name_4 = "screen1";
            }
            else if (l_no_4 > 10 && l_no_4 < 21)
            {
                p_name_4 = "screen2";
            }
            else if (l_no_4 > 20 && l_no_4 < 31)
            {
                p_name_4 = "screen3";
            }
            else if (l_no_4 > 30 && l_no_4 < 41)
            {
                p_name_4 = "screen4";
            }
            else if (l_no_4 > 40 && l_no_4 < 51)
            {
                p_name_4 = "screen5";
            }
            else if (l_no_4 > 50 && l_no_4 < 61)
            {
                p_name_4 = "screen6";
            }
            else
            {
                p_name_4 = "screen7";
            }
            if (l_no_4 > 10)
            {
                mode4_panel.transform.FindChild("back_mode4").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            }
            mode4_panel.transform.FindChild(p_name_4 + "/" + l_no_4.ToString() + "/level_text").GetComponent<UILabel>().color = new Color(0.039f, 0.356f, 0.411f);
            mode4_panel.transform.FindChild(p_name_4 + "/" + l_no_4.ToString() + "/level_text").GetComponent<Animator>().enabled = true;
            mode4_panel.transform.FindChild(p_name_4).gameObject.SetActive(true);

			Level_prompt_mode4.SetActive (true);
            SoundHandler.isopen_prompt = true;
        }
        else
        {
            unlockMode_Prompt.SetActive(true);
            // set_language_unlock_mode(4) below replaces this English description when a known
            // language is saved.
            unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "To unlock Daily Mart , you need to complete 34 levels of City Resort";
            unlockMode_Prompt.transform.FindChild("mode_name").GetComponent<UILabel>().text = "Daily Mart";
            set_language_unlock_mode(4);
        }
    }

    /// <summary>
    /// Placeholder mode button: it flashes the button's coming_soon child for 0.6 s.
    /// </summary>
    public void select_mode5(GameObject gg)
    {
        // Turning the child off and then on makes the activation fresh, even if a previous tap
        // left it showing.
        gg.transform.FindChild("coming_soon").gameObject.SetActive(false);
        gg.transform.FindChild("coming_soon").gameObject.SetActive(true);
        StartCoroutine(false_coming(gg.transform.FindChild("coming_soon").gameObject));
    }
    /// <summary>
    /// Hides the given object after 0.6 s; each tap starts its own copy of this coroutine.
    /// </summary>
    IEnumerator false_coming(GameObject gg)
    {
        yield return new WaitForSeconds(0.6f);
        gg.SetActive(false);
        StopCoroutine("false_coming");
    }

    /// <summary>
    /// Same closing order as mode1_close, for mode 4.
    /// </summary>
    void mode4_close()
    {
        mode4_panel.transform.FindChild(p_name_4).gameObject.SetActive(false);
        StartCoroutine(close_prompt_anim_2(mode4_panel));
        SoundHandler.isclose_prompt = true;
    }
    /// <summary>
    /// Mode 4 has seven pages, so the step to 8 is ignored.
    /// </summary>
    void mode4_next()
    {
        int m = int.Parse(p_name_4.Substring(6));
        int s = m + 1;
        if (s < 8)
        {
            mode4_panel.transform.FindChild(p_name_4).gameObject.SetActive(false);
            p_name_4 = "screen" + s.ToString();
            mode4_panel.transform.FindChild(p_name_4).gameObject.SetActive(true);
            mode4_panel.transform.FindChild("back_mode4").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            SoundHandler.isButtonClick = true;
        }
    }
    /// <summary>
    /// Same paging as mode1_back, for p_name_4.
    /// </summary>
    void mode4_back()
    {
        int m = int.Parse(p_name_4.Substring(6));
        int s = m - 1;
        if (s > 0)
        {
            mode4_panel.transform.FindChild(p_name_4).gameObject.SetActive(false);

            p_name_4 = "screen" + s.ToString();
            mode4_panel.transform.FindChild(p_name_4).gameObject.SetActive(true);
            if (p_name_4 == "screen1")
            {
                mode4_panel.transform.FindChild("back_mode4").GetComponent<UI2DSprite>().sprite2D = left_disable_btn;
            }
            else
            {
                mode4_panel.transform.FindChild("back_mode4").GetComponent<UI2DSprite>().sprite2D = left_enable_btn;
            }
            SoundHandler.isButtonClick = true;
        }
    }

    /// <summary>
    /// Starts a mode 1 level. The tapped button's name is the level number, except for the tutorial
    /// button "level_btn_press", which always starts level 1 and ends the home tutorial. No scene
    /// is loaded here: the method sets loadingScript.loading_bar_anim and
    /// gamelogic_engine.scene_load_name and leaves the load to them.
    /// </summary>
    void level_press_mode1(GameObject g)
    {
        SoundHandler.isButtonClick = true;
        mode_no = 1;
        int i;
        if (g.name == "level_btn_press")
        {
            Tutorial.SetActive(false);
            // Saving home_tutorial as true stops Start from showing tut1 again and lets Escape
            // close the mode 1 picker.
            PlayerPrefsX.SetBool("home_tutorial", true);
            i = 1;
        }
        else
        {
            i = int.Parse(g.name);
        }

        mode1_level_no = i;

        // Saved so the picker reopens on this level's page next time.
        PlayerPrefs.SetInt("current_level_mode1", i);
        
		SoundHandler.stop_sound = true;

		// Hides the picker, the top buttons and the mode buttons so none can be tapped while
		// loading.
		Level_prompt_mode1.SetActive (false);
        money_bg.SetActive(false);
        diamond_bg.SetActive(false);
        help_btn.SetActive(false);
        setting_btn_go.SetActive(false);
        leader_btn.SetActive(false);
        privacy_btn.SetActive(false);
        language_btn.SetActive(false);
        mode1_go.SetActive(false);
        mode2_go.SetActive(false);
        mode3_go.SetActive(false);
        mode4_go.SetActive(false);
        loadingScript.loading_bar_anim = true;
		// The scene name tells the loader what to open once the loading bar runs.
		gamelogic_engine.scene_load_name="mode1_upgrade";
    }
    /// <summary>
    /// Same flow as level_press_mode1 for mode 2, with no tutorial button case; the name of g must
    /// parse as an integer.
    /// </summary>
    void level_press_mode2(GameObject g)
    {
        SoundHandler.isButtonClick = true;
        mode_no = 2;
        int i = int.Parse(g.name);
        mode2_level_no = i;
        PlayerPrefs.SetInt("current_level_mode2", i);
		
		SoundHandler.stop_sound = true;

        Level_prompt_mode2.SetActive(false);
        money_bg.SetActive(false);
        diamond_bg.SetActive(false);
        help_btn.SetActive(false);
        setting_btn_go.SetActive(false);
        leader_btn.SetActive(false);
        language_btn.SetActive(false);
        privacy_btn.SetActive(false);
        mode1_go.SetActive(false);
        mode2_go.SetActive(false);
        mode3_go.SetActive(false);
        mode4_go.SetActive(false);
        loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name="mode2_upgrade";
    }
    /// <summary>
    /// Same flow for mode 3; it loads the "resort_store" scene.
    /// </summary>
    void level_press_mode3(GameObject g)
    {
        SoundHandler.isButtonClick = true;
        mode_no = 3;
        int i = int.Parse(g.name);
        mode3_level_no = i;
        PlayerPrefs.SetInt("current_level_mode3", i);
		
		SoundHandler.stop_sound = true;

        Level_prompt_mode3.SetActive(false);
        money_bg.SetActive(false);
        diamond_bg.SetActive(false);
        help_btn.SetActive(false);
        setting_btn_go.SetActive(false);
        leader_btn.SetActive(false);
        language_btn.SetActive(false);
        privacy_btn.SetActive(false);
        mode1_go.SetActive(false);
        mode2_go.SetActive(false);
        mode3_go.SetActive(false);
        loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name="resort_store";
    }

    /// <summary>
    /// Same flow for mode 4; it loads the "mode4_upgrade" scene.
    /// </summary>
    void level_press_mode4(GameObject g)
    {
        SoundHandler.isButtonClick = true;
        mode_no = 4;
        int i = int.Parse(g.name);
        mode4_level_no = i;
        PlayerPrefs.SetInt("current_level_mode4", i);

		SoundHandler.stop_sound = true;

        Level_prompt_mode4.SetActive(false);
        money_bg.SetActive(false);
        diamond_bg.SetActive(false);
        help_btn.SetActive(false);
        setting_btn_go.SetActive(false);
        leader_btn.SetActive(false);
        language_btn.SetActive(false);
        privacy_btn.SetActive(false);
        mode1_go.SetActive(false);
        mode2_go.SetActive(false);
        mode3_go.SetActive(false);
        mode4_go.SetActive(false);
        loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name="mode4_upgrade";
    }

    /// <summary>
    /// Closing without claiming pays nothing. show_daily_bonus already saved today's date, so the
    /// panel does not return until the next calendar day. The video offer follows either way.
    /// </summary>
    void daily_reward_close()
    {
        StartCoroutine(close_prompt_anim(daily_bonus_panel));        
       watch_video_called();
    }

    /// <summary>
    /// Builds and opens the daily bonus panel for the stored day number (1 to 7).
    /// </summary>
    void show_daily_bonus()
    {
        show_lang_tut = false;

        // Saving now as the last-shown time is what stops CheckBonus from reopening the panel
        // later the same day.
        installationDate = DateTime.Now;
        string key_store = "dailybonus_date";
        long temp = installationDate.ToBinary();
        PlayerPrefs.SetString(key_store, temp.ToString());

        string dayword = string.Empty;
        // Word placed before each day number; a language not listed here leaves it empty, so only
        // the number shows.
        switch (PlayerPrefs.GetString("language_select"))
        {
            case "english":
                dayword="Day ";
                break;
            case "france":
                dayword = "journée ";
                break;
            case "russian":
                dayword = "день ";
                break;
            case "korean":
                dayword = "일 ";
                break;
            case "japenese":
                dayword = "日 ";
                break;
            case "spanish":
                dayword = "día ";
                break;
            case "portuguese":
                dayword = "dia ";
                break;
            case "german":
                dayword = "Tag ";
                break;
            case "italian":
                dayword = "giorno ";
                break;

        }
        

        daily_bonus_panel.transform.FindChild("Panel/day_no").GetComponent<UILabel>().text = dayword+PlayerPrefs.GetInt("daily_bonus_day").ToString();
        // Reward table: days 1, 2, 3, 5 and 6 pay 50, 100, 200, 50 and 100 coins; day 4 pays 5
        // gems and day 7 pays 11 gems. Any other day number leaves the previous amount and
        // currency.
        switch (PlayerPrefs.GetInt("daily_bonus_day"))
        {
            case 1:
                bonus_claim_amount = 50;
                gem_coin = 2; 
                break;
            case 2:
                bonus_claim_amount = 100;
                gem_coin = 2; 
                break;
            case 3:
                bonus_claim_amount = 200;
                gem_coin = 2; 
                break;
            case 4:
                bonus_claim_amount = 5;
                gem_coin = 1; 
                break;
            case 5:
                bonus_claim_amount = 50;
                gem_coin = 2; 
                break;
            case 6:
                bonus_claim_amount = 100;
                gem_coin = 2; 
                break;
            case 7:
                bonus_claim_amount = 11;
                gem_coin = 1; 
                break;
        }
        daily_bonus_panel.transform.FindChild("Panel/day_amount").GetComponent<UILabel>().text = bonus_claim_amount.ToString();

        // The big reward icon follows the currency chosen above.
        if (gem_coin == 1)
        {
            daily_bonus_panel.transform.FindChild("Panel/reward_img").GetComponent<UI2DSprite>().sprite2D = gem_img;
        }
        else
        {
            daily_bonus_panel.transform.FindChild("Panel/reward_img").GetComponent<UI2DSprite>().sprite2D = coin_img;
        }

        // Ticks mark the days already passed; on day 3, tick1 and tick2 are shown. Ticks from
        // earlier openings are never hidden here.
        for (int i = 1; i < PlayerPrefs.GetInt("daily_bonus_day"); i++)
        {
            daily_bonus_panel.transform.FindChild("Panel/tick" + i).gameObject.SetActive(true);
        }
        // Six small slots list the other six days, skipping today, which is shown large. b counts
        // day numbers and jumps one extra at today's slot. For day 3, slots 1 to 6 show days 1, 2,
        // 4, 5, 6, 7. For day 7 nothing is skipped and they show 1 to 6.
        int b = 0;
        for (int i = 1; i < 7; i++)
        {
            b = b + 1;
            if (i == PlayerPrefs.GetInt("daily_bonus_day"))
            {
                b = b + 1;
            }
            // Days 4 and 7 are the gem days, matching the reward table above.
            switch (b)
            {
                case 4:
                    daily_bonus_panel.transform.FindChild("Panel/day_img" + i).GetComponent<UI2DSprite>().sprite2D = gem_img;
                    break;
                case 7:
                    daily_bonus_panel.transform.FindChild("Panel/day_img" + i).GetComponent<UI2DSprite>().sprite2D = gem_img;
                    break;
                default:
                    daily_bonus_panel.transform.FindChild("Panel/day_img" + i).GetComponent<UI2DSprite>().sprite2D = coin_img;
                    break;
            }
            daily_bonus_panel.transform.FindChild("Panel/day_text" + i).GetComponent<UILabel>().text = dayword+b.ToString();
        }
        daily_bonus_panel.SetActive(true);
        SoundHandler.isopen_prompt = true;
    }
    /// <summary>
    /// Adds today's amount to the saved gem or coin balance, updates the label, then closes the
    /// panel and offers the video.
    /// </summary>
    void claim_daily_bonus()
    {

        if (gem_coin == 1)
        {
            bonus_claim_amount = bonus_claim_amount + PlayerPrefs.GetInt("Total_gem");
            PlayerPrefs.SetInt("Total_gem", bonus_claim_amount);
            gem_label.text = bonus_claim_amount.ToString();
            // Zeroed so a second tap during the 0.5 s closing animation adds nothing.
            bonus_claim_amount = 0;
        }
        else
        {
            bonus_claim_amount = bonus_claim_amount + PlayerPrefs.GetInt("Total_money");
            PlayerPrefs.SetInt("Total_money", bonus_claim_amount);
            coin_label.text = bonus_claim_amount.ToString();
            bonus_claim_amount = 0;
        }

        StartCoroutine(close_prompt_anim(daily_bonus_panel));
        watch_video_called();
    }
	/// <summary>
	/// Decides whether to show the daily bonus by comparing calendar dates, not elapsed hours.
	/// Shown at 23:00 and reopened at 01:00 the next day is still a difference of 1.
	/// </summary>
	void CheckBonus()
	{
		currentDate=DateTime.Now.Date;
        TimeSpan diff = currentDate.Subtract(installationDate.Date);
        string DaysDiff = diff.Days.ToString();

        // Exactly one day later moves the streak on, and day 7 wraps back to day 1.
        if (Convert.ToInt16(DaysDiff) == 1)
        {
            int tempDay = PlayerPrefs.GetInt("daily_bonus_day");
            tempDay = tempDay + 1;
            if (tempDay < 8)
            {
                PlayerPrefs.SetInt("daily_bonus_day", tempDay);
            }
            else
            {
                PlayerPrefs.SetInt("daily_bonus_day", 1);
            }
            show_daily_bonus();
        }
        else if (Convert.ToInt16(DaysDiff) > 1)
        {
            PlayerPrefs.SetInt("daily_bonus_day", 1);
            show_daily_bonus();
        }
	}
	
    /// <summary>
    /// Handles the Android back key and, while a level picker is open, swipe paging.
    /// </summary>
    void Update()
    {
        // Prompt close on back click..
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Back checks the open prompts in a fixed order and closes only the first match, so
            // one press closes one layer. The level pickers can only be closed this way after
            // their tutorial is done.
            if (Level_prompt_mode1.activeSelf && PlayerPrefsX.GetBool("home_tutorial"))
            {
                Level_prompt_mode1.SetActive(false);
            }
            else if (Level_prompt_mode2.activeSelf && PlayerPrefsX.GetBool("mode2_tutorial"))
            {
                Level_prompt_mode2.SetActive(false);
            }
            else if (daily_bonus_panel.activeSelf)
            {
                // Closed at once, without the exit animation, and then the video reward is
                // offered, the same as the close button.
                daily_bonus_panel.SetActive(false);
               
                watch_video_called();
            }
            else if (In_appPrompt.activeSelf)
            {
                In_appPrompt.SetActive(false);
            }

            else if (rate_us_prompt.activeSelf)
            {
                rate_us_prompt.SetActive(false);
            }
            else if (rate_us_Feedback_prompt.activeSelf)
            {
                rate_us_Feedback_prompt.SetActive(false);
            }
            else if (exit_prompt.activeSelf)
            {
                exit_prompt.SetActive(false);
            }
            else if (settings_prompt.activeSelf)
            {
                settings_prompt.SetActive(false);
            }
            else if ((transform.FindChild("VideoAddCongoPrompt") == null || !transform.FindChild("VideoAddCongoPrompt").gameObject.activeSelf)
                && !Tutorial.transform.FindChild("tut1").gameObject.activeSelf
                && !Tutorial.transform.FindChild("tut2").gameObject.activeSelf
                && !Tutorial.transform.FindChild("tut3").gameObject.activeSelf)
            {
                exit_prompt.SetActive(true);
            }
        }

        // Swipe
        if ((Level_prompt_mode1.activeSelf || Level_prompt_mode2.activeSelf) && !Tutorial.transform.FindChild("tut2").gameObject.activeSelf)
        {
            new_swipe_page();              
        }
        else if(Level_prompt_mode3.activeSelf ||Level_prompt_mode4.activeSelf)
        {
            new_swipe_page();              
        }
        
    }
    /// <summary>
    /// Asks the Android activity to close the app via exit_Activity.
    /// </summary>
    void exit_yes()
    {
        exit_prompt.SetActive(false);
        Debug.Log("Exit Called...");
        using (AndroidJavaClass cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject ctx = cls.GetStatic<AndroidJavaObject>("ctx"))
            {
                ctx.Call("exit_Activity");                
            }
        }
    }

    void exit_no()
    {
        StartCoroutine(close_prompt_anim(exit_prompt));
    }
    /// <summary>
    /// Closes the exit prompt with its animation and opens the rate-us prompt at once.
    /// </summary>
    void rate_us()
    {
        StartCoroutine(close_prompt_anim(exit_prompt));
        rate_us_prompt.SetActive(true);
    }
    /// <summary>
    /// Opens settings with the sound and music buttons showing the saved flags.
    /// </summary>
    void setting_btn()
    {
        SoundHandler.isopen_prompt = true;
        settings_prompt.SetActive(true);
        if (PlayerPrefsX.GetBool("Sound"))
        {
            settings_prompt.transform.FindChild("Panel/sound_btn").GetComponent<UI2DSprite>().sprite2D=sound_on;
		}
		else
		{
            settings_prompt.transform.FindChild("Panel/sound_btn").GetComponent<UI2DSprite>().sprite2D=sound_off;
		}
		

        if (PlayerPrefsX.GetBool("music"))
        {
            settings_prompt.transform.FindChild("Panel/music_btn").GetComponent<UI2DSprite>().sprite2D = music_on;
        }
        else
        {
            settings_prompt.transform.FindChild("Panel/music_btn").GetComponent<UI2DSprite>().sprite2D = music_off;
        }
        

    }
    /// <summary>
    /// Flips the saved sound flag and the button art together. Resetting SoundHandler.SoundChange
    /// passes the change to SoundHandler.
    /// </summary>
    void sound_btn()
    {
        if (PlayerPrefsX.GetBool("Sound"))
        {
            PlayerPrefsX.SetBool("Sound", false);
            settings_prompt.transform.FindChild("Panel/sound_btn").GetComponent<UI2DSprite>().sprite2D=sound_off;
        }
        else if (!PlayerPrefsX.GetBool("Sound"))
        {
            PlayerPrefsX.SetBool("Sound", true);
            settings_prompt.transform.FindChild("Panel/sound_btn").GetComponent<UI2DSprite>().sprite2D=sound_on;
        }
		SoundHandler.SoundChange = false;
    }

    /// <summary>
    /// Flips the saved music flag, then makes the bird_sound component on birds react to the new
    /// setting.
    /// </summary>
    void music_btn()
    {
        if (PlayerPrefsX.GetBool("music"))
        {
            PlayerPrefsX.SetBool("music", false);
            settings_prompt.transform.FindChild("Panel/music_btn").GetComponent<UI2DSprite>().sprite2D = music_off;
        }
        else if (!PlayerPrefsX.GetBool("music"))
        {
            PlayerPrefsX.SetBool("music", true);
            settings_prompt.transform.FindChild("Panel/music_btn").GetComponent<UI2DSprite>().sprite2D = music_on;
        }
        SoundHandler.SoundChange = false;
        birds.GetComponent<bird_sound>().bird_sounds();
    }

    void setting_crossBtn()
    {

        StartCoroutine(close_prompt_anim(settings_prompt));
    }

 /// <summary>
 /// Reads a horizontal drag on the first touch and turns the open picker one page. x is the pointer
 /// position; y is flipped so it is measured from the top of the screen. A drag counts only inside
 /// the right 56% of the width and between 44% and 90% of the height from the top. On 1080x1920
 /// that means x above 475.2 and y between 844.8 and 1728.
 /// </summary>
 void new_swipe_page()
    {
        if (!In_appPrompt.activeSelf)
        {
            float x = Input.mousePosition.x;
            float y = Screen.height - Input.mousePosition.y;
            // A new touch re-arms the latch, so each drag can turn one page.
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    gettouch = false;
                }
            }

            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved && !gettouch)
                {
                    Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
                    // A leftward move of more than 5 pixels in one frame goes to the next page;
                    // the latch is set first so later frames of the same drag are ignored.
                    if (x > (Screen.width * 0.44f) && x < (Screen.width) && y > (Screen.height * 0.44f) && y < (Screen.height * 0.9) && touchDeltaPosition.x < -5.0f && !gettouch)
                    {
                        gettouch = true;
                        if(Level_prompt_mode1.activeSelf)
                        {
                            mode1_next();
                        }
                        else if(Level_prompt_mode2.activeSelf)
                        {
                            mode2_next();
                        }
                        else if(Level_prompt_mode3.activeSelf)
                        {
                            mode3_next();
                        }
                        else if(Level_prompt_mode4.activeSelf)
                        {
                            mode4_next();
                        }
                    }

                    // A rightward move of more than 5 pixels goes back one page.
                    if (x > (Screen.width * 0.44f) && x < (Screen.width) && y > (Screen.height * 0.44f) && y < (Screen.height * 0.9) && touchDeltaPosition.x > 5.0f && !gettouch)
                    {
                        gettouch = true;
                        if(Level_prompt_mode1.activeSelf)
                        {
                            mode1_back();
                        }
                        else if(Level_prompt_mode2.activeSelf)
                        {
                            mode2_back();
                        }
                        else if(Level_prompt_mode3.activeSelf)
                        {
                            mode3_back();
                        }
                        else if(Level_prompt_mode4.activeSelf)
                        {
                            mode4_back();
                        }
                        
                    }
                }
            }

            if (Input.touchCount > 0)
            {
                // A cancelled touch sets the latch so nothing else pages until a new touch begins.
                if (Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    gettouch = true;
                }
            }
        }
    }

 /// <summary>
 /// Closing for prompts whose Animator is on a child named "Panel": it sets the "exit" bool and
 /// deactivates the prompt after 0.5 s, so the exit clip must fit in that time.
 /// </summary>
 IEnumerator close_prompt_anim(GameObject go)
 {
     go.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
     SoundHandler.isclose_prompt = true;
     yield return new WaitForSeconds(0.5f);
     go.SetActive(false);
 }
 /// <summary>
 /// Variant for level panels that carry their own Animator; after 0.5 s it deactivates the panel's
 /// parent rather than the panel.
 /// </summary>
 IEnumerator close_prompt_anim_2(GameObject go)
 {
     go.GetComponent<Animator>().SetBool("exit", true);
     SoundHandler.isclose_prompt = true;
     yield return new WaitForSeconds(0.5f);
     go.transform.parent.gameObject.SetActive(false);
 }
   
/// <summary>
/// Starts the "story" scene through the same loader flags as the level buttons.
/// </summary>
void story_start()
{
	SoundHandler.stop_sound = true;
	loadingScript.loading_bar_anim = true;
	gamelogic_engine.scene_load_name="story";
}
/// <summary>
/// Tapping the mode 2 tutorial hint marks it done and opens the mode 2 picker at once; Start set
/// mode2_unlock before showing tut3.
/// </summary>
void mode_tut2_press()
{
    PlayerPrefsX.SetBool("mode2_tutorial", true);
    GameObject.Find("Tutorial").transform.FindChild("tut3").gameObject.SetActive(false);
    Tutorial.SetActive(false);
    select_mode2();
}

// Show leader board
    void score_btn()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject ctx = cls.GetStatic<AndroidJavaObject>("ctx"))
            {
                // Asks the Android activity whether the player is signed in; signed-out players
                // get the sign-in flow instead of the leaderboard.
                is_login = ctx.Call<bool>("isLogin");
            }
        }
        if (!is_login)
        {
            using (AndroidJavaClass cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (AndroidJavaObject ctx = cls.GetStatic<AndroidJavaObject>("ctx"))
                {
                    ctx.Call("onSignInButtonClicked");
                 
                }
            }
        }
        else
{
        using (AndroidJavaClass cls = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (AndroidJavaObject ctx = cls.GetStatic<AndroidJavaObject>("ctx"))
            {
                ctx.Call("onShowLeaderboardsRequested", "YOUR_LEADERBOARD_ID");
            }
            }
        }
    }

// set_language
void set_language()
{
    // The saved language string must match a child name under the language prompt's Panel; that
    // child's tick and highlight are turned on.
    language_prompt.transform.FindChild("Panel/" + PlayerPrefs.GetString("language_select") + "/tick_l").gameObject.SetActive(true);
    language_prompt.transform.FindChild("Panel/" + PlayerPrefs.GetString("language_select")).GetComponent<UI2DSprite>().enabled = true;
    // Sets every screen text for the saved language; a language not listed leaves all texts as
    // they are.
    switch (PlayerPrefs.GetString("language_select"))
    {
        case "english":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Select  Level";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Select  Level";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Select  Level";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Select  Level";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "Daily Rewards";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "Claim";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "Come back tomorrow for more rewards";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "Exit";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "More Customers to come";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "Do you want to exit?";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "Rate Us";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "Settings";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "Languages";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "Do you want to download the save data from cloud ?";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "Supermarket Tycoon";

            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Here is our first Mega Mart.Tap to continue.";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Select your level here.Tap to continue.";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "Here is our next Bakery Zone.Tap to continue.";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "Watch this video ad and earn additional coins!!";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "Watch Now";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "Get Free Coins";
            break;
        case "france":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Choisir le niveau";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Choisir le niveau";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Choisir le niveau";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Choisir le niveau";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "Récompenses quotidiennes";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "Prétendre";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "Revenez demain pour plus de récompenses";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "Sortie";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "Plus de clients à venir";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "Voulez-vous sortir??";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "taux  nous";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "Paramètres";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "Langues";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "Voulez-vous télécharger les données sauvegardées depuis le cloud?";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "Supermarché Tycoon";

            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Voici notre premier Mart.Tap Mega pour continuer.";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Sélectionnez votre here.Tap de niveau pour continuer.";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "Voici notre prochain Bakery Zone.Tap pour continuer.";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "Regardez cette annonce vidéo et gagnez des pièces supplémentaires !!";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "Regarde maintenant";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "Obtenez des pièces gratuites";
            break;

        case "russian":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Выберите уровень";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Выберите уровень";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Выберите уровень";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Выберите уровень";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "Ежедневные награды";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "Запрос";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "Приходите завтра, чтобы получить больше наград";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "Выход";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "Больше клиентов";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "Вы хотите выйти?";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "ставка нас";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "Настройки";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "Языки";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "Вы хотите загрузить данные из облака?";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "Супермаркет Tycoon";


            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Вот наш первый Мега Mart.Tap, чтобы продолжить.";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Выберите уровень here.Tap, чтобы продолжить";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "Вот наш следующий Bakery Zone.Tap держать.";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "Посмотрите видеоролик и заработайте дополнительные монеты!";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "Смотри";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "Получите бесплатные монеты";
            break;

        case "korean":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "레벨 선택";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "레벨 선택";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "레벨 선택";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "레벨 선택";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "일일 보상";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "청구";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "내일 보상으로 더 돌아와.";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "출구";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "앞으로 더 많은 고객";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "종료 하시겠습니까?";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "율 우리";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "설정";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "언어";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "클라우드에서 저장 데이터를 다운로드 하시겠습니까?";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "슈퍼마켓 거물";

            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "여기에 계속 우리의 첫 번째 메가 마트.꼭지 이다.";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "여기에 귀하의 수준을 선택합니다.계속 눌러.";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "여기에 우리의 다음 베이커리 영역입니다.계속 눌러.";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "이 비디오 광고를보고 추가 동전을 버십시오 !!";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "지금보기";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "무료 동전 얻기";
            break;

        case "japenese":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "レベルの選択";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "レベルの選択";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "レベルの選択";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "レベルの選択";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "毎日の報酬";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "請求";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "明日はもっと報いのために戻って来なさい";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "出口";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "より多くの顧客が来る";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "退室しますか？";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "レート 米国";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "設定";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "言語";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "クラウドからセーブデータをダウンロードしますか？";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "スーパーマーケットタイクーン";

            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "ここに私たちの最初のメガマートです。継続してタップします。";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "ここにあなたのレベルを選択します。保つためにタップします.";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "ここに私たちの次のベーカリーゾーンがあります。継続してタップします。";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "今すぐ見るこのビデオ広告を見て、追加のコインを獲得しよう！";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "今見る";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "無料のコインを手に入れよう";
            break;

        case "spanish":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selecciona el nivel";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selecciona el nivel";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selecciona el nivel";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selecciona el nivel";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "Recompensas diarias";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "Reclamación";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "Vuelve mañana para más recompensas";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "Salida";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "Más clientes a venir";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "¿Quieres salir?";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "tarifa nos";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "Ajustes";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "Idiomas";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "¿Desea descargar los datos guardados de la nube?";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "Magnate de los supermercados";

            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Aquí está nuestro primer mega mercado .Toque Para continuar.";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Seleccione su nivel here.Toque para continuar.";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "Aquí está nuestra próxima Zona de Panadería.Toque para continuar.";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "Mira ahora ¡Mira este video publicitario y gana monedas adicionales!";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "Ver ahora";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "Conseguir monedas gratis";
            break;

        case "portuguese":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selecione o nível";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selecione o nível";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selecione o nível";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selecione o nível";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "Recompensas diárias";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "afirmação";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "Volte amanhã para mais recompensas";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "Saída";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "Mais clientes virão";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "Deseja sair?";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "taxa nos";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "Configurações";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "línguas";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "Deseja baixar os dados de salvar da nuvem?";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "Supercoço Tycoon";

            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Aqui está o nosso primeiro Mega Mart.Clique para continuar.";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Selecione seu nível aqui.Clique para continuar.";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "Aqui está nossa próxima Padaria zona.Clique para continuar.";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "Veja este anúncio em vídeo e ganhe moedas adicionais !!";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "Assista agora";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "Receba moedas grátis";
            break;
 
        case "german":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Stufe auswählen";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Stufe auswählen";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Stufe auswählen";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Stufe auswählen";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "Tägliche Belohnungen";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "Anspruch";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "Kommen Sie morgen wieder für mehr Belohnungen";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "Ausgang";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "Mehr Kunden kommen zu kommen";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "Möchtest du aussteigen?";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "Preis uns";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "Einstellungen";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "Sprachen";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "Möchten Sie die Sicherungsdaten aus der Cloud herunterladen?";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "Supermarkt Tycoon";
            
            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Hier ist unser erstes Mega Mart.Tippen Sie, um fortzufahren.";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Wähle hier dein Level.Tippen Sie, um fortzufahren.";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "Hier ist unsere nächste Bäckerei Zone.Tippen Sie, um fortzufahren.";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "Sieh dir diese Videoanzeige an und verdiene zusätzliche Münzen!";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "Schau jetzt";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "Bekomme kostenlose Münzen";
            break;

        case "italian":
            mode1_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selezionare Livello";
            mode2_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selezionare Livello";
            mode3_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selezionare Livello";
            mode4_panel.transform.FindChild("select_level").GetComponent<UILabel>().text = "Selezionare Livello";

            daily_bonus_panel.transform.FindChild("Panel/daily_rew_text").GetComponent<UILabel>().text = "Premi giornalieri";
            daily_bonus_panel.transform.FindChild("Panel/claim_btn/claim_text").GetComponent<UILabel>().text = "Richiesta";
            daily_bonus_panel.transform.FindChild("Panel/come_back_text").GetComponent<UILabel>().text = "Torna domani per più premi";

            exit_prompt.transform.FindChild("Panel/exit_text").GetComponent<UILabel>().text = "Uscita";
            exit_prompt.transform.FindChild("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text = "Più clienti a venire";
            exit_prompt.transform.FindChild("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text = "Vuoi uscire?";
            exit_prompt.transform.FindChild("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text = "Vota noi";
            settings_prompt.transform.FindChild("Panel/set_text").GetComponent<UILabel>().text = "impostazioni";
            language_prompt.transform.FindChild("Panel/language_text").GetComponent<UILabel>().text = "Le lingue";

            SaveData_Prompt.transform.FindChild("DataValue").GetComponent<UILabel>().text = "Vuoi scaricare i dati di salvataggio dal cloud?";
            SaveData_Prompt.transform.FindChild("bundle_name").GetComponent<UILabel>().text = "Supermercato Tycoon";

            Tutorial.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Ecco la nostra prima Mega Mart.Tocca per continuare.";
            Tutorial.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Selezionare il livello qui.Tocca per continuare.";
            Tutorial.transform.FindChild("tut3/call_out/Label").GetComponent<UILabel>().text = "Qui è il nostro prossimo Forno Zona.Tocca per continuare.";

            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl_2").GetComponent<UILabel>().text = "Guarda questo annuncio video e guadagna monete aggiuntive !!";
            watch_video_prompt.transform.FindChild("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text = "Guarda ora";
            watch_video_prompt.transform.FindChild("Panel/videoBg/lbl").GetComponent<UILabel>().text = "Ottieni monete gratis";
            break;

        
    }
}

// event on select language
void lang_set(GameObject gmm)
{
    // The tapped object is a child of the language entry, so the parent's name becomes the saved
    // language key.
    gmm = gmm.transform.parent.gameObject;
    // GameObject.Find returns only active objects, so this finds the tick currently shown and
    // hides it.
    GameObject.Find("tick_l").SetActive(false);
    // Must run before the key is overwritten below, because it reads the old language to turn off
    // its highlight.
    language_prompt.transform.FindChild("Panel/" + PlayerPrefs.GetString("language_select")).GetComponent<UI2DSprite>().enabled = false;
    PlayerPrefs.SetString("language_select", gmm.name);
    gmm.transform.FindChild("tick_l").gameObject.SetActive(true);
    // Re-applies all texts, and the new entry's tick and highlight, for the chosen language.
    set_language();
}

/// <summary>
/// Opening the language list ends the language tutorial step for good by saving
/// home_language_select.
/// </summary>
void select_lang()
{
    if (Tutorial.activeSelf)
    {
        GameObject.Find("Tutorial").transform.FindChild("tut4").gameObject.SetActive(false);      
    }
    PlayerPrefsX.SetBool("home_language_select", true);
    language_prompt.SetActive(true);
}

/// <summary>
/// Closes the list and turns back on every collider that Start disabled for the language hint.
/// </summary>
void close_lang()
{
    StartCoroutine(close_prompt_anim(language_prompt));
    help_btn.GetComponent<BoxCollider>().enabled = true;
    setting_btn_go.GetComponent<BoxCollider>().enabled = true;
    leader_btn.GetComponent<BoxCollider>().enabled = true;
    privacy_btn.GetComponent<BoxCollider>().enabled = true;
    money_bg.transform.FindChild("buy_coin").GetComponent<BoxCollider>().enabled = true;
    diamond_bg.transform.FindChild("buy_gems").GetComponent<BoxCollider>().enabled = true;
    ad_colony_btn.GetComponent<BoxCollider>().enabled = true;
    mode1_go.GetComponent<BoxCollider>().enabled = true;
    mode2_go.GetComponent<BoxCollider>().enabled = true;

  
}

void disable_unlockmode()
{
    unlockMode_Prompt.SetActive(false);
}

/// <summary>
/// Writes the unlock requirement for mode i (2, 3 or 4) in the saved language; other languages keep
/// the English text the caller set.
/// </summary>
void set_language_unlock_mode(int i)
{
    switch (PlayerPrefs.GetString("language_select"))
    {
        case "english":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "To unlock Bakery Zone , you need to complete 69 levels of Mega Mart";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "To unlock City resort , you need complete 35 levels of Bakery Zone";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "To unlock Daily Mart , you need complete 35 levels of City resort";
            }
            break;
        case "france":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Pour débloquer Bakery Zone, vous devez compléter 69 niveaux de Mega Mart";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Pour débloquer City Resort, vous avez besoin de 35 niveaux complets de Bakery Zone";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Pour débloquer Daily Mart, vous avez besoin de 35 niveaux de City Resort";
            }
            break;
        case "russian":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Чтобы разблокировать зону выпечки, вам необходимо заполнить 69 уровней Mega Mart";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Чтобы разблокировать городской курорт, вам необходимо заполнить 35 уровней зоны выпечки";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Чтобы разблокировать Daily Mart, вам необходимо заполнить 35 уровней городского курорта";
            }
            break;
        case "korean":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "베이커리 존의 잠금을 해제하려면 69 레벨의 메가 마트를 완료해야합니다.";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "시티 리조트의 잠금을 해제하려면 완벽한 35 레벨의 베이커리 존이 필요합니다.";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Daily Mart의 잠금을 해제하려면 완벽한 35 레벨의 City Resort가 필요합니다.";
            }
            break;
        case "japenese":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "ベーカリーゾーンのロックを解除するには、69レベルのメガマートを完了する必要があります";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "City resortのロックを解除するには、完全な35レベルのベーカリーゾーンが必要です";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "デイリーマートのロックを解除するには、完全な35レベルのシティリゾートが必要です";
            }
            break;
        case "spanish":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Para desbloquear Bakery Zone, debes completar 69 niveles de Mega Mart";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Para desbloquear City Resort, necesita completar 35 niveles de Bakery Zone";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Para desbloquear Daily Mart, necesitas completar 35 niveles de City Resort";
            }
            break;
        case "portuguese":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Para desbloquear Bakery Zone, você precisa completar 69 níveis de Mega Mart";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Para desbloquear City Resort, você precisa de 35 níveis completos de Bakery Zone";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Para desbloquear o Daily Mart, você precisa completar os 35 níveis do City resort";
            }
            break;
        case "german":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Um die Bäckerei-Zone zu entsperren, musst du 69 Levels von Mega Mart vervollständigen";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Um die Stadt zu entsperren, benötigen Sie komplette 35 Stufen der Bäckerei-Zone";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Um Daily Mart freizuschalten, benötigst du 35 Level des City Resorts";
            }
            break;
        case "italian":
            if (i == 2)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Per sbloccare la zona panetteria, è necessario completare 69 livelli di Mega Mart";
            }
            if (i == 3)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Per sbloccare City resort, hai bisogno di 35 livelli completi di zona panetteria";
            }
            if (i == 4)
            {
                unlockMode_Prompt.transform.FindChild("description").GetComponent<UILabel>().text = "Per sbloccare il Daily Mart, devi completare 35 livelli di City resort";
            }
            break;
    }
}

/// <summary>
/// Shows the upgrade bonus once per new build version. With no stored version, a saved Total_money
/// marks an existing player, who gets the panel; a player without it only gets the version
/// recorded. Start seeds Total_money, so this check tells the two apart only if it runs before that
/// seeding.
/// </summary>
void Check_Upgrade_Bonus()
{
    if(!PlayerPrefs.HasKey("Version_Update"))
    {
        if (PlayerPrefs.HasKey("Total_money"))
        {
            PlayerPrefs.SetString("Version_Update", gamelogic_engine.GetVersionCode().ToString());
            upgrade_bonus_panel.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetString("Version_Update", gamelogic_engine.GetVersionCode().ToString());
        }
    }
    else
    {
        // Any change in the version code, up or down, shows the panel again.
        if(PlayerPrefs.GetString("Version_Update") != gamelogic_engine.GetVersionCode().ToString())
        {
            PlayerPrefs.SetString("Version_Update",gamelogic_engine.GetVersionCode().ToString());
            upgrade_bonus_panel.SetActive(true);
        }
    }
   
  
}
/// <summary>
/// Pays a flat 10 gems on top of the saved balance and closes the upgrade panel.
/// </summary>
void claim_Upgrade_bonus()
{
    int bonus_amount=10;

    bonus_amount = bonus_amount + PlayerPrefs.GetInt("Total_gem");
    PlayerPrefs.SetInt("Total_gem", bonus_amount);
    gem_label.text = bonus_amount.ToString();
    bonus_amount=0;

    StartCoroutine(close_prompt_anim(upgrade_bonus_panel));
}

void Upgrade_reward_close()
{
    StartCoroutine(close_prompt_anim(upgrade_bonus_panel));
}


/// <summary>
/// Runs once, guarded by the "Compensation" key. It unlocks every mode 1 level at 2 stars, sets
/// coins to 100000 and gems to 30, and marks the tutorials and intros as seen.
/// </summary>
void Compensation()
    {
        if (!PlayerPrefs.HasKey("Compensation"))
        {
            for (int kj = 0; kj < mode1_level_star_value.Length; kj++)
            {
                mode1_level_unlock[kj] = true;
                mode1_level_star_value[kj] = 2;
            }
            Debug.Log("Compensation");

            PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", mode1_level_unlock);
            PlayerPrefsX.SetIntArray("mode1_level_star_key", mode1_level_star_value);
            PlayerPrefs.SetInt("mode1_unlock", 1);
           
            PlayerPrefs.SetInt("Total_money",100000);
            PlayerPrefs.SetInt("Total_gem", 30);
            PlayerPrefsX.SetBool("home_tutorial", true);
            PlayerPrefsX.SetBool("home_language_select", true);
            PlayerPrefsX.SetBool("play_how_tutorial", true);
            PlayerPrefsX.SetBool("in_game_tutorial", true);
            PlayerPrefsX.SetBool("first_time_startplay_tutorial", true);
            PlayerPrefs.SetInt("upgrade_tutorial", 1);
            PlayerPrefs.SetInt("CCTV_intro_buy", 1);
            PlayerPrefs.SetInt("cabbage_counter_intro", 1);
            PlayerPrefs.SetInt("pumpkin_counter_intro", 1);
            PlayerPrefs.SetInt("carrot_counter_intro", 1);
            // Called before the "Compensation" key is written, because the called method checks
            // the same key and would otherwise do nothing.
            Compensation_Mode2Unlock();
            PlayerPrefs.SetInt("Compensation", 1);
        }
    }

    /// <summary>
    /// Unlocks every mode 2 level at 2 stars in memory and marks mode 2 unlocked with its tutorials
    /// done; it also only runs while "Compensation" is unset.
    /// </summary>
    void Compensation_Mode2Unlock()
    {
        if (!PlayerPrefs.HasKey("Compensation"))
        {
            for (int kj = 0; kj < mode2_level_star_value.Length; kj++)
            {
                mode2_level_unlock[kj] = true;
                mode2_level_star_value[kj] = 2;
            }
            Debug.Log("Compensation");

            PlayerPrefsX.SetBoolArray("mode2_level_unlock_key", mode1_level_unlock);
            PlayerPrefsX.SetIntArray("mode2_level_star_key", mode1_level_star_value);
            PlayerPrefs.SetInt("mode2_unlock", 1);
            PlayerPrefsX.SetBool("home_tutorial", true);            
            PlayerPrefsX.SetBool("mode2_tutorial", true);
        }
    }

/// <summary>
/// Opens the privacy text scrolled back to the start by setting the scroll bar to 0.
/// </summary>
void Privacy_btn()
{
    privacy_prompt.SetActive(true);
    ScrollBar.value=0;
}

void Privacy_close()
{
    privacy_prompt.SetActive(false);
}

/// <summary>
/// gamelogic_engine.dataOnServer is a one-shot flag; clearing it before showing the prompt means
/// the cloud-save question appears only once.
/// </summary>
void Check_SavedGame()
{
    if (gamelogic_engine.dataOnServer)
    {
        gamelogic_engine.dataOnServer = false;
        SaveData_Prompt.SetActive(true);
    }

}

/// <summary>
/// Declining records isLoadFromServer as false.
/// </summary>
void closeSavedataPrompt()
{
    SaveData_Prompt.SetActive(false);
    PlayerPrefsX.SetBool("isLoadFromServer", false);
}
/// <summary>
/// Hands the download to the SaveData component on the object named "Engine".
/// </summary>
void SaveData_Yes_Btn()
{
    GameObject.Find("Engine").GetComponent<SaveData>().LoadingBtn();
}


      
void rate_later_fn()
       {
           rate_us_prompt.SetActive(false);
       }
     
/// <summary>
/// Shows the tapped star and all stars below it. The button name is the star count, so tapping "3"
/// clears all five fills and then fills stars 1 to 3. Taps are ignored while the feedback prompt is
/// open.
/// </summary>
void rateUsStarsTap(GameObject g) {

           if (!rate_us_Feedback_prompt.activeSelf)
           {
               starGiven = int.Parse(g.name);
               for (int j = 1; j <= 5; j++)
               {
                   // Each star's fill child is checked for null before it is hidden.
                   if (GameObject.Find("rate_us_prompt_new/Panel/" + j.ToString()).transform.FindChild("fill") != null)
                   {
                       GameObject.Find("rate_us_prompt_new/Panel/" + j.ToString()).transform.FindChild("fill").gameObject.SetActive(false);
                   }
               }
               for (int i = 1; i <= starGiven; i++)
               {
                   GameObject.Find("rate_us_prompt_new/Panel/" + i.ToString()).transform.FindChild("fill").gameObject.SetActive(true);
               }               
           }
       }
     
/// <summary>
/// Sends the rating. With no star chosen, it restarts the Label2 hint. Four or five stars open the
/// store page. One to three stars open the feedback prompt. Both sent cases save rate_check.
/// </summary>
void rate_yes_fn(GameObject g) {
           if (!rate_us_Feedback_prompt.activeSelf)
           {
               if (starGiven <= 0)
               {
                   // Turning the hint off and then on makes it a fresh activation even when it is
                   // already visible.
                   g.transform.FindChild("Label2").gameObject.SetActive(false);
                   g.transform.FindChild("Label2").gameObject.SetActive(true);

               }
               else if (starGiven >= 4)
               {                  
                   Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.storegame");                   
                   PlayerPrefsX.SetBool("rate_check", true);
                   rate_us_prompt.SetActive(false);
               }
               else
               {
                    PlayerPrefsX.SetBool("rate_check", true);
                   rate_us_Feedback_prompt.SetActive(true);                   
               }
           }
       }
     
/// <summary>
/// Hides the feedback message child before the prompt, so it starts hidden the next time the prompt
/// opens.
/// </summary>
void feedBack_close()       {
           rate_us_Feedback_prompt.transform.FindChild("Panel/rate_submit/feedBackText").gameObject.SetActive(false);
           rate_us_Feedback_prompt.SetActive(false);
       }
void close_watch_video()
{
    StartCoroutine(close_prompt_anim(watch_video_prompt));
}

/// <summary>
/// The video offer appears only when gamelogic_engine.is_reward_btn is set; both daily bonus exits
/// call this.
/// </summary>
void watch_video_called()
{
    if (gamelogic_engine.is_reward_btn)
    {
        watch_video_prompt.SetActive(true);    
    }
}
/// <summary>
/// Hides the offer, then asks the AdCoVideoAdCalling component on this same object to play the
/// video.
/// </summary>
void watch_now_btn()
{
    watch_video_prompt.SetActive(false);
    GetComponent<AdCoVideoAdCalling>().onVideoAddCalling();
}

// The ad's answer comes back through gamelogic_engine.ShowReward; only a watched video pays.
void OnEnable()
{
    // Subscribing in OnEnable and unsubscribing in OnDisable keeps the static event from calling
    // into this object after it is disabled or destroyed.
    gamelogic_engine.ShowReward += video_reward;
}
void OnDisable()
{
    gamelogic_engine.ShowReward -= video_reward;
}
/// <summary>
/// Pays video_reward_coins only when gamelogic_engine.is_RewardRecieved is set. Clearing the flag
/// first means a repeated event pays once.
/// </summary>
void video_reward()
{
    if (gamelogic_engine.is_RewardRecieved)
    {
        gamelogic_engine.is_RewardRecieved = false;
        PlayerPrefs.SetInt("Total_money", PlayerPrefs.GetInt("Total_money") + video_reward_coins);
        coin_label.text = PlayerPrefs.GetInt("Total_money").ToString();
        // The congratulation prompt is optional; it is shown only if this object has a child named
        // VideoAddCongoPrompt.
        if (transform.FindChild("VideoAddCongoPrompt") != null)
        {
            transform.FindChild("VideoAddCongoPrompt").gameObject.SetActive(true);
        }
    }
}

  }
