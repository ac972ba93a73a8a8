/*
 * Runs the pre-level store screen for mode 1. In Awake it works out star thresholds from the level
 * tables, records which item and customer introductions have been shown in PlayerPrefs, and opens
 * one of four briefing panels. The public set_detail* and finish_now_fn methods open the upgrade
 * or finish-now panels and leave the pressed counter's name, price and gem amount in shared
 * fields; buy_yes and finish_gem_fn read those fields later, so a panel must be opened before its
 * confirm method runs. Purchases spend the PlayerPrefs money or gem totals and write timer and
 * upgrade state into the store_mode1 object fetched in Start. Most modal steps show
 * sprite_no_touch and disable the Food_counter colliders together, and the matching close path
 * undoes both.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Holds the inspector references for every panel on this screen, plus static level tables that
/// other scripts can read. Every per-level array here is indexed by level number minus one.
/// </summary>
public class upgrade_mode1_ui : MonoBehaviour {
	/// <summary>
	/// Both labels show the PlayerPrefs totals Total_money and Total_gem. They are set in Start and
	/// rewritten whenever buy_yes or finish_gem_fn spends from them.
	/// </summary>
	public UILabel money_label;
	public UILabel gem_label;

	/// <summary>
	/// Panel 1 shows only level, target and customer count. Panel 2 adds the introduced food item,
	/// panel 3 adds the new customer, and panel 4 adds both. Awake activates exactly one of the
	/// four, and close_brief_anim hides all four because it does not know which one was open.
	/// </summary>
	public GameObject briefing_panel1;
	public GameObject briefing_panel2;
	public GameObject briefing_panel3;
	public GameObject briefing_panel4;

	/// <summary>
	/// Warning shown by start_game when check_upgrade_counter finds a running upgrade timer.
	/// start_game2 continues to the level and upgrade_alert_close dismisses it.
	/// </summary>
	public GameObject upgrade_alert_prompt;

	/// <summary>
	/// Shared by set_details_in_prompt, set_detail_basket_counter and set_detail_player. Its
	/// children type2, type3 and type4 are the star strips, and only the strip for the current
	/// counter's maximum level is left active.
	/// </summary>
	public GameObject upgrade_panel;

	/// <summary>
	/// Opened by finish_now_fn. While timer_show is true, Update keeps its time and gem-cost labels
	/// in step with the counter.
	/// </summary>
	public GameObject finish_now_panel;

	/// <summary>
	/// Input blocker. Every method that opens a modal turns it on, and the matching close turns it
	/// off. Awake also turns it on while the in-game tutorial has not been completed.
	/// </summary>
	public GameObject sprite_no_touch;

	/// <summary>
	/// Lit and dim star images. The star loops in set_details_in_prompt and
	/// set_detail_basket_counter use them to show how many upgrade levels a counter already has.
	/// </summary>
	public Sprite star_enable;
	public Sprite star_disable;

	/// <summary>
	/// Shows the money price of the upgrade or purchase that is currently open. buy_yes compares
	/// the same amount, kept in local_upgrade_amount, against Total_money.
	/// </summary>
	public UILabel upgrade_amount_label;

	/// <summary>
	/// Both labels are copied every frame while timer_show is set. The time comes from the
	/// counter's TextMesh and the gem cost is min_remaining + 1.
	/// </summary>
	public UILabel finish_time_label;
	public UILabel finish_gem_val;

	/// <summary>
	/// Before and after pictures for an upgrade prompt. Upgrade_Text1 and Upgrade_Text2 hold the
	/// matching level numbers, for example "2" and "3".
	/// </summary>
	public UI2DSprite upgrade_img1;
	public UI2DSprite upgrade_img2;

	public UILabel Upgrade_Text1;
	public UILabel Upgrade_Text2;

	/// <summary>
	/// Rows of counter pictures, one array per upgrade level and indexed by counter number minus
	/// one. set_detail_basket_counter reads slot 16 and set_detail_player reads slot 20, so those
	/// paths need arrays long enough to contain those indexes.
	/// </summary>
	public Sprite[] First_upgrade = new Sprite[16];
	public Sprite[] second_upgrade = new Sprite[16];
	public Sprite[] third_upgrade = new Sprite[16];
	public Sprite[] forth_upgrade = new Sprite[16];

	/// <summary>
	/// Parallel to food_item_intro_level_no: position k is the item introduced at the k-th level in
	/// that list. lang_change overwrites the names for the selected language.
	/// </summary>
	public Sprite[] food_items;
	public string[] food_items_name;

	/// <summary>
	/// Parallel to customer_intro_level_no and introduce_char_tut. lang_change rewrites the names,
	/// and close_brief_anim compares three of them against fixed strings.
	/// </summary>
	public Sprite[] customer_intro_face = new Sprite[15];
	public string[] customer_intro_face_name = new string[15];

	/// <summary>
	/// Scanned by check_upgrade_counter before play starts. Only counters listed here in the
	/// inspector take part in that check.
	/// </summary>
	public List<upgrade_detail_1> upgrade_counter = new List<upgrade_detail_1>();

	/// <summary>
	/// Purchase prompts opened by AC_buy, CCTV_buy and TV_buy. buy_yes hides all three because it
	/// cannot tell which one led to the purchase.
	/// </summary>
	public GameObject buy_ac_panel;
	public GameObject buy_cctv_panel;
	public GameObject buy_tv_panel;

	/// <summary>
	/// Scratch state for whichever prompt is open. A set_detail*, *_buy or finish_now_fn method
	/// writes it, and buy_yes or finish_gem_fn reads it. counter_name_pressed is always
	/// "Food_counter" followed by a number, and "Food_counter" is 12 characters, so Substring(12)
	/// turns "Food_counter18" back into 18.
	/// </summary>
	private int local_upgrade_amount;
	private string counter_name_pressed;
	private int local_gems_amount;

	/// <summary>
	/// One flag per introduction level: 0 means not shown yet and 1 means shown. They are saved
	/// under food_item_intro_key and customer_intro_key, and a stored array replaces these defaults
	/// in Awake.
	/// </summary>
	int[] food_item_intro_key_arr = new int[16];
	int[] customer_intro_key_arr = new int[15];

	/// <summary>
	/// Levels that introduce a food item. A level's position in this list indexes food_items,
	/// food_items_name and food_item_intro_key_arr; for example, level 20 is position 3.
	/// </summary>
	List<int> food_item_intro_level_no = new List<int>() 
	{
		5,10,15,20,25,30,35,40,45,50,55,60,65,70,75,80
	};

	/// <summary>
	/// Levels that introduce a customer. The position indexes the face, name, tutorial object and
	/// key arrays. Level 15 is position 4 here and also appears in the food list, so its first
	/// visit gets briefing_panel4.
	/// </summary>
	public static List<int> customer_intro_level_no = new List<int>() 
	{
		1,3,7,11,15,19,23,39,43,47,51,55,59,63,67
	};

	/// <summary>
	/// Fifteen entries, one for each position in customer_intro_level_no. Positions 6, 10 and 14
	/// carry the prank entries and match the levels 23, 51 and 67 whose names lang_change tags as
	/// pranksters.
	/// </summary>
	public static List<string> customer_cat_type = new List<string>() 
	{
		"1_slow1","2_slow","1_normal","2_normal","1_fast","2_fast","1_prank","3_normal","3_slow","4_normal","2_prank","3_fast","4_slow","4_fast","3_prank"
	};



	/// <summary>
	/// Slot 0 is set to 1 when this visit introduces an unseen food item, and slot 1 when it
	/// introduces an unseen customer. Both start at 0, so a level in neither list falls through to
	/// briefing_panel1. close_brief_anim reads slot 1 again after the briefing closes.
	/// </summary>
	int[] briefing_cat_dec_arr = new int[2];

	/// <summary>
	/// Fetched from the Engine object in Start. buy_yes and finish_gem_fn write timers and upgrade
	/// levels through it, so they depend on Start having run.
	/// </summary>
	store_mode1 store_mode_obj;
	/// <summary>
	/// Money target for each level at index level − 1; level 1 reads 415. Awake scales every entry
	/// into the three star tables, and the briefing shows the one-star figure as the target.
	/// </summary>
	public static int[] Level_target_money = new int[]{415,533,618,733,662,809,1027,969,1324,1360,1551,1491,1837,
		1492,1985,1805,1956,2254,1949,2576,2301,2122,2656,2507,2777,2159,2907,2801,2714,3066,3019,2928,3118,3193,
		3168,3600,3246,3672,3561,3380,3928,3946,3093,3740,3815,3433,3709,3605,3738,3368,4140,3979,4515,3992,4130,
		4299,4101,4132,3945,4313,4333,4735,4262,3976,4838,5360,4942,4553,4835,5049,5635,5922,4887,5144,5141,5909,
		6346,4936,5514,5465,5456,5943,6451,5460,6274,6355,5860,6322,6490,6987,7104,7382,7353,6870,6820,7781,7884,7290,7495,7999};

	/// <summary>
	/// Number of customers for each level at index level − 1; level 1 shows 2 and level 3 shows 3.
	/// </summary>
	public static int[] Level_total_customer = new int[]{2,3,3,4,4,4,5,5,6,6,5,6,7,6,7,7,8,8,7,8,8,9,9,8,10,9,10,10,11,12,
		11,12,12,13,13,14,13,14,14,15,15,16,15,16,17,16,17,17,17,15,18,18,19,20,18,18,20,19,20,21,21,22,21,22,23,24,23,
		22,24,25,26,25,25,26,25,27,28,26,28,27,28,28,30,29,28,29,30,28,29,30,31,31,30,29,31,30,30,31,29,31};

	int[] press_cat_arr;

	/// <summary>
	/// Static tables with 100 slots, refilled on every Awake. home_script.mode1_level_no must lie
	/// between 1 and 100 for the briefing lookups into these tables.
	/// </summary>
	public static int[] one_star_money = new int[100];
	public static int[] two_star_money = new int[100];
	public static int[] three_star_money = new int[100];

	/// <summary>
	/// Gate for the per-frame refresh in Update. finish_now_fn sets it, and every path that closes
	/// or completes the finish-now prompt clears it.
	/// </summary>
	public bool timer_show;
	/// <summary>
	/// These base-screen buttons are hidden in Start and then revealed one after another by
	/// btn_anin_start.
	/// </summary>
	public GameObject home_btn;
	public GameObject money_bg;
	public GameObject diamond_bg;
	public GameObject start_btn;

	/// <summary>
	/// One tutorial object per customer-introduction position. The same index as the introduced
	/// customer selects it, and tut_total_cust opens entry 0, the level 1 customer.
	/// </summary>
	public GameObject[] introduce_char_tut = new GameObject[15];

	/// <summary>
	/// Child path under this transform that Tutorial_close opens once and then clears.
	/// </summary>
	string next_prompt_name = string.Empty;

	/// <summary>
	/// Static flag that Awake sets to false each time this screen loads.
	/// </summary>
	public static bool ac_cctv_tut;
	/// <summary>
	/// Holds the inAppScript component. buy_yes uses it to open the money purchase flow when the
	/// player is short of money, and finish_gem_fn uses it to open the gem purchase flow when the
	/// player is short of gems.
	/// </summary>
	public GameObject INAppHandler;
	/// <summary>
	/// Root of the tutorial callouts. lang_change finds each callout's label here by child path.
	/// </summary>
	public GameObject tutorial_go;

	/// <summary>
	/// Runs before Start, so the star tables, intro flags and chosen briefing panel are ready
	/// before the first frame. Order matters: lang_change runs before the briefing labels are
	/// filled, because it rewrites the name arrays those labels read.
	/// </summary>
	void Awake()
	{
		// Reset on every load because static fields keep their value across scene changes.
		ac_cctv_tut = false;
		// On first run the default zero flags are written so that later reads find a key. On later
		// runs the saved flags replace the field defaults.
		if(!PlayerPrefs.HasKey ("food_item_intro_key"))
		{
			PlayerPrefsX.SetIntArray("food_item_intro_key", food_item_intro_key_arr);
		}
		else{
			food_item_intro_key_arr = PlayerPrefsX.GetIntArray("food_item_intro_key");
		}
		if(!PlayerPrefs.HasKey ("customer_intro_key"))
		{
			PlayerPrefsX.SetIntArray("customer_intro_key", customer_intro_key_arr);
		}
		else{
			customer_intro_key_arr = PlayerPrefsX.GetIntArray("customer_intro_key");
		}
		// The tier comes from the current level, not from i, so every entry in the table uses the
		// same factor: 0.5 up to level 6, 0.6 up to 20, and 0.7 after that. At level 1, entry 0
		// becomes (int)(415 × 0.5) = 207, because the cast truncates.
		for(int i=0;i<100;i++)
		{
			if(home_script.mode1_level_no <= 6)
			{
				one_star_money[i] = (int)((float)Level_target_money[i]*0.5f);
			}
			else if(home_script.mode1_level_no > 6 && home_script.mode1_level_no <= 20)
			{
				one_star_money[i] = (int)((float)Level_target_money[i]*0.6f);
			}
			else
			{
				one_star_money[i] = (int)((float)Level_target_money[i]*0.7f);
			}
		}

		// Factor 0.7 up to level 20 and 0.8 beyond. At level 25, entry 24 is (int)(2777 × 0.8) =
		// 2221.
		for(int i=0;i<100;i++)
		{
			if(home_script.mode1_level_no <= 20)
			{
				two_star_money[i] = (int)((float)Level_target_money[i]*0.7f);
			}
			else
			{
				two_star_money[i] = (int)((float)Level_target_money[i]*0.8f);
			}
		}

		// Factor 0.9 up to level 20 and 0.95 beyond. At level 25, entry 24 gives 2638, against
		// 1943 for one star and 2221 for two, so the three tiers rise in that order.
		for(int i=0;i<100;i++)
		{
			if(home_script.mode1_level_no <= 20)
			{
				three_star_money[i] = (int)((float)Level_target_money[i]*0.9f);
			}
			else
			{
				three_star_money[i] = (int)((float)Level_target_money[i]*0.95f);
			}
		}

		// Default for first run. tut_target and Tutorial_close set it to true, and the
		// customer-intro save below waits for that.
		if(!PlayerPrefs.HasKey ("in_game_tutorial"))
		{
			PlayerPrefsX.SetBool("in_game_tutorial", false);
		}
		// Default for first run. close_brief3 sets it to true after it has shown tut_start_play
		// once.
		if(!PlayerPrefs.HasKey ("first_time_startplay_tutorial"))
		{
			PlayerPrefsX.SetBool("first_time_startplay_tutorial", false);
		}

		// Must come before the briefing branches, because they copy food_items_name and
		// customer_intro_face_name entries that this call overwrites.
		lang_change ();

		// When this level introduces an item that has not been shown yet, the flag is raised and
		// the updated array is saved at once, so the item appears in the briefing only on the
		// first visit. Level 20 uses position 3.
		if(food_item_intro_level_no.Contains(home_script.mode1_level_no))
		{
			if(food_item_intro_key_arr[food_item_intro_level_no.IndexOf(home_script.mode1_level_no)] == 0)
			{
				briefing_cat_dec_arr[0] = 1;
				food_item_intro_key_arr[food_item_intro_level_no.IndexOf(home_script.mode1_level_no)] = 1;
				PlayerPrefsX.SetIntArray("food_item_intro_key", food_item_intro_key_arr);
			}
			else{
				briefing_cat_dec_arr[0] = 0;
			}
		}

		// Unlike the item flag, the customer flag is saved only when in_game_tutorial is already
		// true. Until then, the new-customer briefing and its character callout come back on every
		// visit to that level.
		if(customer_intro_level_no.Contains(home_script.mode1_level_no))
		{
			if(customer_intro_key_arr[customer_intro_level_no.IndexOf(home_script.mode1_level_no)] == 0)
			{
				briefing_cat_dec_arr[1] = 1;
				if(PlayerPrefsX.GetBool("in_game_tutorial"))
				{
					customer_intro_key_arr[customer_intro_level_no.IndexOf(home_script.mode1_level_no)] = 1;
					PlayerPrefsX.SetIntArray("customer_intro_key", customer_intro_key_arr);
				}
			}
			else{
				briefing_cat_dec_arr[1] = 0;
			}
		}

		// Panel choice: both flags give panel 4, customer only gives panel 3, item only gives
		// panel 2, and neither gives panel 1. The target shown is one_star_money, so the level 25
		// briefing shows 1943.
		if(briefing_cat_dec_arr[0] == 1 && briefing_cat_dec_arr[1] == 1)
		{
			// Each IndexOf here returns the same position that was found when the flags were set,
			// because the level is in both lists.
			briefing_panel4.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text = home_script.mode1_level_no.ToString();
			briefing_panel4.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text = one_star_money[home_script.mode1_level_no-1].ToString();
			briefing_panel4.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text = Level_total_customer[home_script.mode1_level_no-1].ToString();
			briefing_panel4.transform.FindChild("Panel/introduce_item").GetComponent<UI2DSprite>().sprite2D = food_items[food_item_intro_level_no.IndexOf(home_script.mode1_level_no)];
			briefing_panel4.transform.FindChild("Panel/item_name").GetComponent<UILabel>().text = food_items_name[food_item_intro_level_no.IndexOf(home_script.mode1_level_no)];
			briefing_panel4.transform.FindChild("Panel/introduce_customer").GetComponent<UI2DSprite>().sprite2D = customer_intro_face[customer_intro_level_no.IndexOf(home_script.mode1_level_no)];
			briefing_panel4.transform.FindChild("Panel/customer_type").GetComponent<UILabel>().text = customer_intro_face_name[customer_intro_level_no.IndexOf(home_script.mode1_level_no)];
			briefing_panel4.SetActive(true);
			// The character callout waits 0.5 s after the panel appears. StartCoroutine returns
			// immediately, so Awake does not wait.
			StartCoroutine(tutorial_start(introduce_char_tut[customer_intro_level_no.IndexOf(home_script.mode1_level_no)]));
		}
		else if(briefing_cat_dec_arr[0] == 0 && briefing_cat_dec_arr[1] == 1)
		{
			briefing_panel3.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text = home_script.mode1_level_no.ToString();
			briefing_panel3.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text = one_star_money[home_script.mode1_level_no-1].ToString();
			briefing_panel3.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text = Level_total_customer[home_script.mode1_level_no-1].ToString();
			briefing_panel3.transform.FindChild("Panel/introduce_customer").GetComponent<UI2DSprite>().sprite2D = customer_intro_face[customer_intro_level_no.IndexOf(home_script.mode1_level_no)];
			briefing_panel3.transform.FindChild("Panel/customer_type").GetComponent<UILabel>().text = customer_intro_face_name[customer_intro_level_no.IndexOf(home_script.mode1_level_no)];
			briefing_panel3.SetActive(true);
			StartCoroutine(tutorial_start(introduce_char_tut[customer_intro_level_no.IndexOf(home_script.mode1_level_no)]));
		}
		else if(briefing_cat_dec_arr[0] == 1 && briefing_cat_dec_arr[1] == 0)
		{
			// The item-only panel starts no character callout, because no customer is introduced.
			briefing_panel2.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text = home_script.mode1_level_no.ToString();
			briefing_panel2.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text = one_star_money[home_script.mode1_level_no-1].ToString();
			briefing_panel2.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text = Level_total_customer[home_script.mode1_level_no-1].ToString();
			briefing_panel2.transform.FindChild("Panel/introduce_item").GetComponent<UI2DSprite>().sprite2D = food_items[food_item_intro_level_no.IndexOf(home_script.mode1_level_no)];
			briefing_panel2.transform.FindChild("Panel/item_name").GetComponent<UILabel>().text = food_items_name[food_item_intro_level_no.IndexOf(home_script.mode1_level_no)];
			briefing_panel2.SetActive(true);
		}
		else
		{
			// The plain panel fills only the three values every briefing has.
			briefing_panel1.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text = home_script.mode1_level_no.ToString();
			briefing_panel1.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text = one_star_money[home_script.mode1_level_no-1].ToString();
			briefing_panel1.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text = Level_total_customer[home_script.mode1_level_no-1].ToString();
			briefing_panel1.SetActive(true);
		}

		// Input stays blocked until the in-game tutorial has been marked complete.
		if(!PlayerPrefsX.GetBool("in_game_tutorial"))
			sprite_no_touch.SetActive(true);

		SoundHandler.SoundChange = false;
	}

	/// <summary>
	/// Counters are looked up by name, Food_counter1 through Food_counter21. Names that are not
	/// found are skipped, so scenes with fewer counters are handled. GameObject.Find sees only
	/// active objects.
	/// </summary>
	public void set_counter_collider_false()
	{
		for(int i = 1; i <= 21; i++)
		{
			if(GameObject.Find("Food_counter"+i)!=null)
			{
				GameObject.Find("Food_counter"+i).GetComponent<BoxCollider2D>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Reverse of set_counter_collider_false over the same 21 names. Modal close paths call it to
	/// hand input back to the counters.
	/// </summary>
	public void set_counter_collider_true()
	{
		for(int i = 1; i <= 21; i++)
		{
			if(GameObject.Find("Food_counter"+i)!=null)
				GameObject.Find("Food_counter"+i).GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	/// <summary>
	/// Each present counter refreshes its upgrade amount through whichever of the two counter
	/// components it carries; a counter with neither is left alone. buy_yes and finish_gem_fn call
	/// this after money or gems change.
	/// </summary>
	public void set_counter_anim_up_true()
	{
		for(int i = 1; i <= 21; i++)
		{
			if(GameObject.Find("Food_counter"+i)!=null)
			{
				if(GameObject.Find("Food_counter"+i).GetComponent<upgrade_detail_1>()!=null)
				{
					GameObject.Find("Food_counter"+i).GetComponent<upgrade_detail_1>().upgrade_amount_set();
				}
				else if(GameObject.Find("Food_counter"+i).GetComponent<upgrade_buy_items>()!=null)
				{
					GameObject.Find("Food_counter"+i).GetComponent<upgrade_buy_items>().upgrade_amount_set();
				}
			}
		}
	}

	/// <summary>
	/// Activates the given tutorial object half a second after the call.
	/// </summary>
	IEnumerator tutorial_start(GameObject tut_go)
	{
		yield return new WaitForSeconds(0.5f);
		tut_go.SetActive(true);
	}

	IEnumerator tutorial_start_both(GameObject tut_go)
	{
		yield return new WaitForSeconds(0.5f);
		tut_go.SetActive(true);
	}

	/// <summary>
	/// Start runs after Awake, when the briefing has already been chosen. Here the screen hides the
	/// loading panel, caches store_mode1 and starts the button reveal.
	/// </summary>
	void Start () 
	{
		// Reads the static ctx field of an Android activity class through JNI and calls
		// hideplusOneButton(true) on it. The using blocks release both Java references when the
		// call returns.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
			{
				jo.Call("hideplusOneButton", true);
			}
		}

		gamelogic_engine.UnHide_Ads();
		GameObject.Find("Loading_root").transform.FindChild("LoadingPanel").gameObject.SetActive(false);
		// Counters stay off while the briefing is up. close_brief_anim or a tutorial close turns
		// them back on.
		set_counter_collider_false();

		// The Engine object must exist in the scene; buy_yes and finish_gem_fn use this reference.
		store_mode_obj = GameObject.Find("Engine").GetComponent<store_mode1>();
			
		// GetInt returns 0 for a missing key, so a first run shows 0 for both totals.
		money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
		gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
		// The four buttons start hidden so that btn_anin_start can reveal them one by one. The
		// coroutine is started by name, which lets StopCoroutine with the same string cancel it.
		home_btn.SetActive(false);
		money_bg.SetActive(false);
		diamond_bg.SetActive(false);
		start_btn.SetActive(false);
    	StartCoroutine("btn_anin_start");
	}

	/// <summary>
	/// Reveals the home, money, gems and start buttons 0.1 s apart, about 0.4 s in total, and
	/// raises the popup sound flag once for each.
	/// </summary>
	IEnumerator btn_anin_start()
	{
		yield return new WaitForSeconds(0.1f);
		home_btn.SetActive(true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds(0.1f);
		money_bg.SetActive(true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds(0.1f);
		diamond_bg.SetActive(true);	
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds(0.1f);
		start_btn.SetActive(true);	
		SoundHandler.isButton_popup = true;
	}

	/// <summary>
	/// counter_no is 1-based and picks the picture row, so counter 3 reads index 2. max_upgrade
	/// picks the star strip. current_upgrade decides which stars are lit and which level pair is
	/// shown. The price and gem amount are stored for buy_yes.
	/// </summary>
	public void set_details_in_prompt(int upgrade_amount,int counter_no, int max_upgrade,int current_upgrade,int gems_amount)
	{
		SoundHandler.isopen_prompt = true;
		counter_name_pressed = "Food_counter"+counter_no;
		local_upgrade_amount = upgrade_amount;
		local_gems_amount = gems_amount;
		upgrade_amount_label.text = upgrade_amount.ToString();
		// Two-level counters have no stars here and always show level 1 going to 2.
		switch(max_upgrade)
		{
			case 2:
				
				upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(true);
				upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(false);
				upgrade_panel.transform.FindChild("Panel/type4").gameObject.SetActive(false);
				upgrade_img1.sprite2D = First_upgrade[counter_no-1];
				upgrade_img2.sprite2D = second_upgrade[counter_no-1];
				Upgrade_Text1.text = "1";
				Upgrade_Text2.text = "2";
				break;
			case 3:
				upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(false);
				upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(true);
				upgrade_panel.transform.FindChild("Panel/type4").gameObject.SetActive(false);
				// Stars up to current_upgrade are lit. With current_upgrade 2 on a three-level
				// counter, star1 and star2 are lit and star3 is dim.
				for(int i=1;i<=3;i++)
				{
					if(i<=current_upgrade)
						upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D = star_enable;
					else
						upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D = star_disable;
				}
				// current_upgrade n shows level n beside level n + 1. Values with no case leave
				// the pictures and numbers from the previous prompt unchanged.
				switch(current_upgrade)
				{
					case 1:
						upgrade_img1.sprite2D = First_upgrade[counter_no-1];
						upgrade_img2.sprite2D = second_upgrade[counter_no-1];
						Upgrade_Text1.text = "1";
						Upgrade_Text2.text = "2";
						break;
					case 2:
						upgrade_img1.sprite2D = second_upgrade[counter_no-1];
						upgrade_img2.sprite2D = third_upgrade[counter_no-1];
						Upgrade_Text1.text = "2";
						Upgrade_Text2.text = "3";
						break;
				}
				break;
			case 4:
				upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(false);
				upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(false);
				upgrade_panel.transform.FindChild("Panel/type4").gameObject.SetActive(true);
				// Same lighting rule over four stars. With current_upgrade 3, stars 1 to 3 are lit
				// and star4 is dim.
				for(int i=1;i<=4;i++)
				{
					if(i<=current_upgrade)
						upgrade_panel.transform.FindChild("Panel/type4/star"+i).GetComponent<UI2DSprite>().sprite2D = star_enable;
					else
						upgrade_panel.transform.FindChild("Panel/type4/star"+i).GetComponent<UI2DSprite>().sprite2D = star_disable;
				}
				// The four-level strip can show three steps: 1 to 2, 2 to 3 and 3 to 4, using the
				// picture arrays for those levels.
				switch(current_upgrade)
				{
					case 1:
						upgrade_img1.sprite2D = First_upgrade[counter_no-1];
						upgrade_img2.sprite2D = second_upgrade[counter_no-1];
						Upgrade_Text1.text = "1";
						Upgrade_Text2.text = "2";
						break;
					case 2:
						upgrade_img1.sprite2D = second_upgrade[counter_no-1];
						upgrade_img2.sprite2D = third_upgrade[counter_no-1];
						Upgrade_Text1.text = "2";
						Upgrade_Text2.text = "3";
						break;
					case 3:
						upgrade_img1.sprite2D = third_upgrade[counter_no-1];
						upgrade_img2.sprite2D = forth_upgrade[counter_no-1];
						Upgrade_Text1.text = "3";
						Upgrade_Text2.text = "4";
						break;
				}
				break;
		}
		
		// Input is blocked and the counters are disabled before the panel opens, so a second
		// counter cannot be pressed while this prompt is open.
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		upgrade_panel.SetActive(true);
	}

	/// <summary>
	/// Fixed to Food_counter17 and always uses the three-star strip. Picture slot 16 is counter 17
	/// under the counter − 1 rule. buy_yes later parses 17 from the stored name.
	/// </summary>
	public void set_detail_basket_counter(int upgrade_amount, int max_upgrade,int current_upgrade,int gems_amount)
	{
		SoundHandler.isopen_prompt = true;
		counter_name_pressed = "Food_counter17";
		local_upgrade_amount = upgrade_amount;
		local_gems_amount = gems_amount;
		upgrade_amount_label.text = upgrade_amount.ToString();

		upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(false);
		upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(true);
		upgrade_panel.transform.FindChild("Panel/type4").gameObject.SetActive(false);
		for(int i=1;i<=3;i++)
		{
			if(i<=current_upgrade)
				upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D = star_enable;
			else
				upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D = star_disable;
		}

		switch(current_upgrade)
		{
			case 1:
				upgrade_img1.sprite2D = First_upgrade[16];
				upgrade_img2.sprite2D = second_upgrade[16];
				Upgrade_Text1.text = "1";
				Upgrade_Text2.text = "2";
				break;
			case 2:
				upgrade_img1.sprite2D = second_upgrade[16];
				upgrade_img2.sprite2D = third_upgrade[16];
				Upgrade_Text1.text = "2";
				Upgrade_Text2.text = "3";
				break;
		}
		
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		upgrade_panel.SetActive(true);
	}

	/// <summary>
	/// Fixed to Food_counter21 with the two-level layout, always showing level 1 going to 2 from
	/// picture slot 20.
	/// </summary>
	public void set_detail_player(int upgrade_amount, int gems_amount)
	{
		SoundHandler.isopen_prompt = true;
		counter_name_pressed = "Food_counter21";
		local_upgrade_amount = upgrade_amount;
		local_gems_amount = gems_amount;
		upgrade_amount_label.text = upgrade_amount.ToString();
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		upgrade_img1.sprite2D = First_upgrade[20];
		upgrade_img2.sprite2D = second_upgrade[20];
		Upgrade_Text1.text = "1";
		Upgrade_Text2.text = "2";

		upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(true);
		upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(false);
		upgrade_panel.transform.FindChild("Panel/type4").gameObject.SetActive(false);
		upgrade_panel.SetActive(true);
	}

	/// <summary>
	/// Confirms whichever prompt last set counter_name_pressed and local_upgrade_amount. That can
	/// be a counter upgrade or one of the AC, CCTV or TV purchases, since those set the same
	/// fields.
	/// </summary>
	void buy_yes()
	{
		// Total_money is read fresh from PlayerPrefs rather than from the label, so the check uses
		// the saved balance.
		if(PlayerPrefs.GetInt("Total_money") >= local_upgrade_amount)
		{
			SoundHandler.isamount_transfer = true;
			// With 2000 money and a 1500 upgrade, 500 is saved and shown.
			int val = PlayerPrefs.GetInt("Total_money") - local_upgrade_amount;
			PlayerPrefs.SetInt("Total_money", val);
			money_label.text = val.ToString();
			// For Food_counter18 this sets slot 17. The whole flag array is saved straight away,
			// together with the new money total.
			store_mode_obj.counter_timer_check[int.Parse(counter_name_pressed.Substring(12)) - 1] = true;
			PlayerPrefsX.SetBoolArray("counter_timer_on", store_mode_obj.counter_timer_check);
			// The counter carries either upgrade_detail_1 or upgrade_buy_items. The else branch
			// assumes the second is present whenever the first is not.
			if(GameObject.Find(counter_name_pressed).GetComponent<upgrade_detail_1>()!=null)
			{
				GameObject.Find(counter_name_pressed).GetComponent<upgrade_detail_1>().timer_on = true;
			}
			else{
				GameObject.Find(counter_name_pressed).GetComponent<upgrade_buy_items>().timer_on = true;
			}

			// Passes the counter number, its name and the gem amount stored by the opening prompt,
			// then asks store_mode1 to run its timer callback.
			store_mode_obj.NotificationCalling(int.Parse(counter_name_pressed.Substring(12)), counter_name_pressed, local_gems_amount);
			store_mode_obj.CallBackTimer();
			// Every panel that could have led here is hidden, whichever one was actually open.
			sprite_no_touch.SetActive(false);
			set_counter_anim_up_true();
			upgrade_panel.SetActive(false);
			buy_ac_panel.SetActive(false);
			buy_cctv_panel.SetActive(false);
			buy_tv_panel.SetActive(false);
			SoundHandler.isclose_prompt = true;
			// Upgrade tutorial step: if step 2 is showing, the tutorial moves to step 4, only
			// counter 17 is re-enabled, and upgrade_tutorial is saved so that close_brief_anim
			// does not start the tutorial again. Outside the tutorial, all counters are
			// re-enabled.
			if(transform.FindChild("tutorial/tut_upgrade_2").gameObject.activeSelf)
			{
				transform.FindChild("tutorial/tut_upgrade_2").gameObject.SetActive(false);
				transform.FindChild("tutorial/tut_upgrade_4").gameObject.SetActive(true);
				GameObject.Find("Food_counter17").gameObject.GetComponent<BoxCollider2D>().enabled = true;
				PlayerPrefs.SetInt("upgrade_tutorial", 1);
			}
			else{
				set_counter_collider_true();
			}
		}
		else
		{
			// When money is short, nothing is spent. The prompt and blocker stay up while the
			// money purchase flow opens.
			INAppHandler.GetComponent<inAppScript>().moneyBuy_fn_call();
		}
	}

	/// <summary>
	/// The counters are enabled at once and again when close_upgrade_anim ends. The panel itself is
	/// deactivated only after 0.1 s, which gives its exit animation time to start.
	/// </summary>
	void close_upgrade()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		upgrade_panel.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_upgrade_anim");
	}

	/// <summary>
	/// Deactivates the panel after the delay; the animator's exit flag has already been set by
	/// close_upgrade.
	/// </summary>
	IEnumerator close_upgrade_anim()
	{
		yield return new WaitForSeconds(0.1f);
		upgrade_panel.SetActive(false);
		set_counter_collider_true();
	}



	/// <summary>
	/// Briefing closes 1, 2 and 4 share one shape: sound, unblock input, trigger the exit
	/// animation, and let close_brief_anim finish 0.3 s later.
	/// </summary>
	void close_brief1()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		briefing_panel1.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_brief_anim");
	}

	void close_brief2()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		briefing_panel2.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_brief_anim");
	}

	/// <summary>
	/// The customer-only briefing is handled differently on the very first such briefing. Input
	/// stays blocked, counters stay off and tut_start_play opens instead. The flag is saved so
	/// later visits unblock normally. close_brief_anim still runs 0.3 s later.
	/// </summary>
	void close_brief3()
	{
		SoundHandler.isclose_prompt = true;
		if(PlayerPrefsX.GetBool("first_time_startplay_tutorial"))
			sprite_no_touch.SetActive(false);
		briefing_panel3.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_brief_anim");
		if(!PlayerPrefsX.GetBool("first_time_startplay_tutorial"))
		{
			set_counter_collider_false();
			sprite_no_touch.SetActive(true);
			set_counter_collider_false();
			transform.FindChild("tutorial/tut_start_play").gameObject.SetActive(true);
			PlayerPrefsX.SetBool("first_time_startplay_tutorial", true);
		}

	}

	void close_brief4()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		briefing_panel4.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_brief_anim");
	}

	/// <summary>
	/// Waits 0.3 s for the exit animation and hides all four panels. Then at most one follow-up
	/// runs, tested in order: the level 2 upgrade tutorial, the customer-intro handling, the three
	/// item-counter intros, and otherwise re-enabling the counters.
	/// </summary>
	IEnumerator close_brief_anim()
	{
		yield return new WaitForSeconds(0.3f);

		briefing_panel1.SetActive(false);
		briefing_panel2.SetActive(false);
		briefing_panel3.SetActive(false);
		briefing_panel4.SetActive(false);

		// Shown on level 2 only while upgrade_tutorial has not been saved and only when more than
		// 1560 money is held. The base buttons are disabled and only counter 17 accepts presses,
		// so the player has to follow the tutorial.
		if(home_script.mode1_level_no == 2 && !PlayerPrefs.HasKey ("upgrade_tutorial") && PlayerPrefs.GetInt("Total_money")>1560)
		{
			transform.FindChild("base_ui/money_bg/buy_coin").GetComponent<BoxCollider>().enabled = false;
			transform.FindChild("base_ui/diamond_bg/buy_gems").GetComponent<BoxCollider>().enabled = false;
			transform.FindChild("base_ui/start_btn").GetComponent<BoxCollider>().enabled = false;
			transform.FindChild("base_ui/home_btn").GetComponent<BoxCollider>().enabled = false;

			transform.FindChild("tutorial/tut_upgrade_1").gameObject.SetActive(true);
			GameObject.Find("Food_counter17").gameObject.GetComponent<BoxCollider2D>().enabled = true;
		}
		else if(briefing_cat_dec_arr[1] == 1)
		{
			// The test compares the introduced customer's name with three exact strings written by
			// lang_change. Those entries sit at positions 6, 10 and 14, which are levels 23, 51
			// and 67.
			if(customer_intro_face_name[customer_intro_level_no.IndexOf(home_script.mode1_level_no)] == "ching (Prankster)" || customer_intro_face_name[customer_intro_level_no.IndexOf(home_script.mode1_level_no)] == "kappy (Prankster)" || customer_intro_face_name[customer_intro_level_no.IndexOf(home_script.mode1_level_no)] == "maggu (Prankster)")
			{
				// The CCTV callout appears once, recorded under CCTV_intro_buy, and only while
				// CCTV_upgrade is at most 1. Otherwise counters are re-enabled, except on level 1,
				// where they stay off.
				if(!PlayerPrefs.HasKey ("CCTV_intro_buy") && PlayerPrefs.GetInt("CCTV_upgrade") <= 1)
				{
					PlayerPrefs.SetInt("CCTV_intro_buy", 1);
					GameObject.Find("UI Root").transform.FindChild("tutorial/tut_CCTV").gameObject.SetActive(true);
				}
				else if(home_script.mode1_level_no!=1){
					set_counter_collider_true();
				}
			}
			
			else if(home_script.mode1_level_no!=1)
			{
				set_counter_collider_true();
			}
		}
		else if(!PlayerPrefs.HasKey ("cabbage_counter_intro") && home_script.mode1_level_no == 57)
		{
			transform.FindChild("tutorial/tut_cabbage").gameObject.SetActive(true);
			PlayerPrefs.SetInt("cabbage_counter_intro", 1);
		}
		else if(!PlayerPrefs.HasKey ("pumpkin_counter_intro") && home_script.mode1_level_no == 68)
		{
			transform.FindChild("tutorial/tut_pumpkin").gameObject.SetActive(true);
			PlayerPrefs.SetInt("pumpkin_counter_intro", 1);
		}
		else if(!PlayerPrefs.HasKey ("carrot_counter_intro") && home_script.mode1_level_no == 77)
		{
			transform.FindChild("tutorial/tut_carrot").gameObject.SetActive(true);
			PlayerPrefs.SetInt("carrot_counter_intro", 1);
		}
		else
		{
			set_counter_collider_true();
		}


	}

	/// <summary>
	/// Closes the CCTV callout and hands input back to the counters.
	/// </summary>
	void tut_CCTV_false()
	{
		GameObject.Find("UI Root").transform.FindChild("tutorial/tut_CCTV").gameObject.SetActive(false);
		set_counter_collider_true();
	}



	/// <summary>
	/// Fills the shared prompt fields for the TV as counter 20: 9000 money, and a gem amount of 9
	/// that buy_yes passes to NotificationCalling. From there buy_yes treats the purchase like any
	/// upgrade.
	/// </summary>
	public void TV_buy()
	{
		SoundHandler.isopen_prompt = true;
		int item_cost = 9000;
		counter_name_pressed = "Food_counter20";
		local_upgrade_amount = item_cost;
		local_gems_amount = 9;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_tv_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = item_cost.ToString();

		buy_tv_panel.SetActive(true);
	}

	/// <summary>
	/// AC as counter 19: 5000 money and a gem amount of 5.
	/// </summary>
	public void AC_buy()
	{
		SoundHandler.isopen_prompt = true;
		int item_cost = 5000;
		counter_name_pressed = "Food_counter19";
		local_upgrade_amount = item_cost;
		local_gems_amount = 5;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_ac_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = item_cost.ToString();

		buy_ac_panel.SetActive(true);
	}

	/// <summary>
	/// CCTV as counter 18: 15000 money and a gem amount of 15. close_brief_anim reads CCTV_upgrade
	/// to decide whether to push this purchase.
	/// </summary>
	public void CCTV_buy()
	{
		SoundHandler.isopen_prompt = true;
		int item_cost = 15000;
		counter_name_pressed = "Food_counter18";
		local_upgrade_amount = item_cost;
		local_gems_amount = 15;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_cctv_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = item_cost.ToString();

		buy_cctv_panel.SetActive(true);
	}

	/// <summary>
	/// The three close handlers differ only in the panel they hide. Each restores input and
	/// counters.
	/// </summary>
	void close_ac_panel()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		buy_ac_panel.SetActive(false);
	}

	void close_cctv_panel()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		buy_cctv_panel.SetActive(false);
	}

	void close_tv_panel()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		buy_tv_panel.SetActive(false);
	}

	/// <summary>
	/// Runs only while the finish-now prompt is open. The timer text is copied every frame, and the
	/// gem cost is min_remaining + 1, so 4 minutes left costs 5 gems and the last minute costs 1.
	/// </summary>
	void Update()
	{
		if(timer_show)
		{
			finish_time_label.text = go_obj.GetComponent<TextMesh>().text;
			if(go_parent.GetComponent<upgrade_detail_1>()!=null)
			{
				finish_gem_val.text = (go_parent.GetComponent<upgrade_detail_1>().min_remaining+1).ToString();
			}
			else{
				finish_gem_val.text = (go_parent.GetComponent<upgrade_buy_items>().min_remaining+1).ToString();
			}
		}
	}

	/// <summary>
	/// Set by finish_now_fn and read by Update and finish_gem_fn, so finish_now_fn must run first.
	/// </summary>
	GameObject go_obj;
	GameObject go_parent;
	/// <summary>
	/// counter_no names the counter. current_upgrade n previews the level n + 1 picture, so 1 shows
	/// the second_upgrade row. The time label is filled once here and then kept up to date by
	/// Update.
	/// </summary>
	public void finish_now_fn(int current_upgrade, int counter_no)
	{
		SoundHandler.isopen_prompt = true;
		counter_name_pressed = "Food_counter"+counter_no;
		// The counter must have a timer_on/timer_value child with a TextMesh; a missing child
		// makes FindChild return null and the next call throw.
		go_obj = GameObject.Find("Food_counter"+counter_no).transform.FindChild("timer_on/timer_value").gameObject;
		finish_time_label.text = go_obj.GetComponent<TextMesh>().text;
		go_parent = GameObject.Find("Food_counter"+counter_no);

		switch(current_upgrade)
		{
			case 1:
				finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = second_upgrade[counter_no-1];
				break;
			case 2:
				finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = third_upgrade[counter_no-1];
				break;
			case 3:
				finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = forth_upgrade[counter_no-1];
				break;
		}

		// Turning timer_show on starts the per-frame refresh in Update.
		timer_show = true;
		finish_now_panel.SetActive(true);
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
	}

	/// <summary>
	/// Closing without paying: the refresh stops, the panel hides, and input and counters come
	/// back. finish_gem_fn calls this after a successful payment.
	/// </summary>
	public void finish_now_stop_prompt()
	{
		SoundHandler.isclose_prompt = true;
		timer_show = false;
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Ends the upgrade tutorial from any step. It hides all four step callouts and re-enables the
	/// upgrade close button and the four base buttons that close_brief_anim disabled.
	/// </summary>
	public void upgrade_tut_false()
	{
		SoundHandler.isclose_prompt = true;
		timer_show = false;
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		transform.FindChild("tutorial/tut_upgrade_1").gameObject.SetActive(false);
		transform.FindChild("tutorial/tut_upgrade_2").gameObject.SetActive(false);
		transform.FindChild("tutorial/tut_upgrade_3").gameObject.SetActive(false);
		transform.FindChild("tutorial/tut_upgrade_4").gameObject.SetActive(false);

		transform.FindChild("upgrade_panel/Panel/close_upgrade").GetComponent<BoxCollider>().enabled = true;
		transform.FindChild("base_ui/money_bg/buy_coin").GetComponent<BoxCollider>().enabled = true;
		transform.FindChild("base_ui/diamond_bg/buy_gems").GetComponent<BoxCollider>().enabled = true;
		transform.FindChild("base_ui/start_btn").GetComponent<BoxCollider>().enabled = true;
		transform.FindChild("base_ui/home_btn").GetComponent<BoxCollider>().enabled = true;

	}

	void close_finish_now()
	{
		SoundHandler.isclose_prompt = true;
		set_counter_collider_true();
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Spends min_remaining + 1 gems to finish the running upgrade at once. The two branches do the
	/// same bookkeeping on whichever counter component go_parent carries; only the upgrade_detail_1
	/// branch handles the tutorial step.
	/// </summary>
	void finish_gem_fn()
	{
		if(go_parent.GetComponent<upgrade_detail_1>()!=null)
		{
			// The cost is worked out again at the moment of the press, from the live
			// min_remaining.
			if(go_parent.GetComponent<upgrade_detail_1>().min_remaining+1 <= PlayerPrefs.GetInt("Total_gem"))
			{
				SoundHandler.isamount_transfer = true;
				timer_show = false;
				// With 12 gems and min_remaining 4 the cost is 5, leaving 7.
				int val = PlayerPrefs.GetInt("Total_gem")-(go_parent.GetComponent<upgrade_detail_1>().min_remaining+1);
				PlayerPrefs.SetInt("Total_gem", val);
				gem_label.text = val.ToString();
				// For Food_counter5 this gives 5, which keys both the saved timer entries and the
				// store arrays, at index 4.
				int temp_key = int.Parse(counter_name_pressed.Substring(12));
				// When notifications are blocked, the saved timer keys "5" and "Date_5" and cached
				// time slot 4 are cleared here directly. Otherwise store_mode1 cancels the
				// notification itself.
				if(gamelogic_engine.isnotification_block)
				{
					PlayerPrefs.DeleteKey(temp_key.ToString());
					PlayerPrefs.DeleteKey("Date_"+temp_key);
					store_mode_obj.get_previous_time[temp_key-1] = 0;
				}
				else{
					store_mode_obj.stop_notification(temp_key);
				}
				// The counter's own state is reset and its level raised by one before the effect
				// and refresh run, so the refresh sees the new level.
				go_parent.GetComponent<upgrade_detail_1>().min_remaining = 0;
				go_parent.GetComponent<upgrade_detail_1>().timer_on = false;
				go_parent.GetComponent<upgrade_detail_1>().current_upgrade++;
				go_parent.GetComponent<upgrade_detail_1>().show_effect();
				go_parent.GetComponent<upgrade_detail_1>().set_updated_counter();
				// The store arrays mirror the counter: its upgrade level goes up by one, its timer
				// flag goes false, and both arrays are saved at once.
				store_mode_obj.upgrade_value[int.Parse(counter_name_pressed.Substring(12))-1]++;
				PlayerPrefsX.SetIntArray("upgrade_value_key", store_mode_obj.upgrade_value);
				store_mode_obj.counter_timer_check[int.Parse(counter_name_pressed.Substring(12)) - 1] = false;
				PlayerPrefsX.SetBoolArray("counter_timer_on", store_mode_obj.counter_timer_check);
				// The prompt is closed first, which also clears timer_show. That stops Update from
				// copying the timer text over the "0:00" written next.
				finish_now_stop_prompt();
				go_obj.GetComponent<TextMesh>().text = "0:00";
				go_parent.transform.FindChild("timer_on").gameObject.SetActive(false);
				// Raises the SaveData flag for a server save after the gem spend.
				SaveData.isSaveDataOnServer = true;
				set_counter_anim_up_true();
				// Upgrade tutorial step 3: the step is saved as complete and tut_start_play opens.
				// Only the home and upgrade-close buttons are re-enabled. Counter 17, which the
				// tutorial had enabled, is switched off along with the rest.
				if(transform.FindChild("tutorial/tut_upgrade_3").gameObject.activeSelf)
				{
					set_counter_collider_false();
					transform.FindChild("upgrade_panel/Panel/close_upgrade").GetComponent<BoxCollider>().enabled = true;
					transform.FindChild("tutorial/tut_upgrade_3").gameObject.SetActive(false);
					PlayerPrefs.SetInt("upgrade_tutorial", 1);
					transform.FindChild("base_ui/home_btn").GetComponent<BoxCollider>().enabled = true;
					transform.FindChild("tutorial/tut_start_play").gameObject.SetActive(true);

					GameObject.Find("Food_counter17").gameObject.GetComponent<BoxCollider2D>().enabled = false;
					set_counter_collider_false();
				}
				else{
					set_counter_collider_true();
				}
			}
			else{
				// With too few gems nothing is spent, and the gem purchase flow opens while the
				// prompt stays up.
				INAppHandler.GetComponent<inAppScript>().gemsBuy_fun_call();
			}
		}
		else
		{
			if(go_parent.GetComponent<upgrade_buy_items>().min_remaining+1 <= PlayerPrefs.GetInt("Total_gem"))
			{
				SoundHandler.isamount_transfer = true;
				timer_show = false;
				int val = PlayerPrefs.GetInt("Total_gem")-(go_parent.GetComponent<upgrade_buy_items>().min_remaining+1);
				PlayerPrefs.SetInt("Total_gem", val);
				gem_label.text = val.ToString();
				int temp_key = int.Parse(counter_name_pressed.Substring(12));
				if(gamelogic_engine.isnotification_block)
				{
					PlayerPrefs.DeleteKey(temp_key.ToString());
					PlayerPrefs.DeleteKey("Date_"+temp_key);
					store_mode_obj.get_previous_time[temp_key-1] = 0;
				}
				else{
					store_mode_obj.stop_notification(temp_key);
				}
				go_parent.GetComponent<upgrade_buy_items>().min_remaining = 0;
				go_parent.GetComponent<upgrade_buy_items>().timer_on = false;
				go_parent.GetComponent<upgrade_buy_items>().current_upgrade++;
				go_parent.GetComponent<upgrade_buy_items>().show_effect();
				go_parent.GetComponent<upgrade_buy_items>().set_updated_counter();
				store_mode_obj.upgrade_value[int.Parse(counter_name_pressed.Substring(12))-1]++;
				PlayerPrefsX.SetIntArray("upgrade_value_key", store_mode_obj.upgrade_value);
				store_mode_obj.counter_timer_check[int.Parse(counter_name_pressed.Substring(12)) - 1] = false;
				PlayerPrefsX.SetBoolArray("counter_timer_on", store_mode_obj.counter_timer_check);
				finish_now_stop_prompt();
				set_counter_anim_up_true();
				SaveData.isSaveDataOnServer = true;
				go_obj.GetComponent<TextMesh>().text = "0:00";
				go_parent.transform.FindChild("timer_on").gameObject.SetActive(false);
			}
			else{
				INAppHandler.GetComponent<inAppScript>().gemsBuy_fun_call();
			}
		}
	}

	/// <summary>
	/// If any listed counter is mid-upgrade, the alert opens and start_game2 is the way to
	/// continue. Otherwise ads are hidden, input is blocked, the start button and tutorial root are
	/// hidden, and the loading sequence begins.
	/// </summary>
	void start_game()
	{
		if(check_upgrade_counter())
		{
			sprite_no_touch.SetActive(true);
			SoundHandler.isButtonClick = true;
			set_counter_collider_false();
			upgrade_alert_prompt.SetActive(true);
		}
		else
		{
			gamelogic_engine.Hide_Ads();
			sprite_no_touch.SetActive(true);
			SoundHandler.isButtonClick = true;
			GameObject.Find("UI Root").transform.FindChild("base_ui/start_btn").gameObject.SetActive(false);
			GameObject.Find("UI Root").transform.FindChild("tutorial").gameObject.SetActive(false);
			GameObject.Find("play_loading").transform.FindChild("no_touch").gameObject.SetActive(true);
			StartCoroutine("anim_play_before_start");
		}
	}

	/// <summary>
	/// Continue path from the upgrade alert. It closes the alert and then runs the same start
	/// sequence as start_game without checking again.
	/// </summary>
	void start_game2()
	{
		gamelogic_engine.Hide_Ads();
		upgrade_alert_close();
		sprite_no_touch.SetActive(true);
		SoundHandler.isButtonClick = true;
		GameObject.Find("UI Root").transform.FindChild("base_ui/start_btn").gameObject.SetActive(false);
		GameObject.Find("UI Root").transform.FindChild("tutorial").gameObject.SetActive(false);
		GameObject.Find("play_loading").transform.FindChild("no_touch").gameObject.SetActive(true);
		StartCoroutine("anim_play_before_start");
	}

	/// <summary>
	/// Deactivates the alert 0.1 s after its exit animation starts, then re-enables the counters.
	/// </summary>
	IEnumerator close_upgrade_alert_anim()
	{
		yield return new WaitForSeconds(0.1f);
		upgrade_alert_prompt.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Called directly by start_game2 as well as on dismiss. Either way input is unblocked before
	/// the alert closes.
	/// </summary>
	void upgrade_alert_close()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		upgrade_alert_prompt.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_upgrade_alert_anim");
	}

	/// <summary>
	/// Disables counters, waits a frame, then shows the four loading labels 0.15 s apart and loads
	/// supermarket1 about 0.6 s after the start. The label text comes from lang_change.
	/// </summary>
	IEnumerator anim_play_before_start()
	{
		set_counter_collider_false();
		yield return new WaitForSeconds(0.0f);
		GameObject.Find("play_loading").transform.FindChild("Label1").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("play_loading").transform.FindChild("Label1").gameObject.SetActive(false);
		GameObject.Find("play_loading").transform.FindChild("Label2").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("play_loading").transform.FindChild("Label2").gameObject.SetActive(false);
		GameObject.Find("play_loading").transform.FindChild("Label3").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("play_loading").transform.FindChild("Label3").gameObject.SetActive(false);
		GameObject.Find("play_loading").transform.FindChild("Label4").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		Application.LoadLevel("supermarket1");
	}

	/// <summary>
	/// Start path used from the tutorial. It matches start_game's loading sequence but skips the
	/// upgrade check and the ad call.
	/// </summary>
	void Tutorial_play_start()
	{
		GameObject.Find("UI Root").transform.FindChild("base_ui/start_btn").gameObject.SetActive(false);
		GameObject.Find("UI Root").transform.FindChild("tutorial").gameObject.SetActive(false);
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		GameObject.Find("play_loading").transform.FindChild("no_touch").gameObject.SetActive(true);
		StartCoroutine("anim_play_before_start");
	}

	/// <summary>
	/// go is the pressed button; its parent is the callout that gets hidden. The tutorial moves on
	/// to the customer-count callout and is marked complete.
	/// </summary>
	void tut_target(GameObject go)
	{
		go.transform.parent.gameObject.SetActive(false);
		transform.FindChild("tutorial/tut_total_cust").gameObject.SetActive(true);
		PlayerPrefsX.SetBool("in_game_tutorial", true);
	}

	/// <summary>
	/// Moves from the customer-count callout to the level 1 customer's callout at position 0.
	/// </summary>
	void tut_total_cust(GameObject go)
	{
		go.transform.parent.gameObject.SetActive(false);
		introduce_char_tut[0].gameObject.SetActive(true);
	}

	/// <summary>
	/// Hides the pressed callout and marks the tutorial complete, so Awake no longer blocks input.
	/// It then opens any prompt queued in next_prompt_name, just once.
	/// </summary>
	void Tutorial_close(GameObject go)
	{
		go.transform.parent.gameObject.SetActive(false);
		PlayerPrefsX.SetBool("in_game_tutorial", true);
		// GameObject.Find sees only active objects, so this hides p2 only if it is currently
		// showing.
		if(GameObject.Find("p2")!=null)
		{
			GameObject.Find("p2").SetActive(false);
		}
		if(next_prompt_name!=string.Empty)
		{
			transform.FindChild(next_prompt_name).gameObject.SetActive(true);
			next_prompt_name = string.Empty;
		}
	}

	/// <summary>
	/// The three item-intro closes each hide their callout and re-enable all counters.
	/// </summary>
	void tut_cabbage_false()
	{
		transform.FindChild("tutorial/tut_cabbage").gameObject.SetActive(false);
		set_counter_collider_true();
	}

	void tut_pumpkin_false()
	{
		transform.FindChild("tutorial/tut_pumpkin").gameObject.SetActive(false);
		set_counter_collider_true();
	}

	void tut_carrot_false()
	{
		transform.FindChild("tutorial/tut_carrot").gameObject.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Public so that other scripts can show the upgrade-level callout. The counters stay off until
	/// the matching false handler runs.
	/// </summary>
	public void tut_cabbage_upg_true()
	{
		transform.FindChild("tutorial/tut_cabbage_upgrade").gameObject.SetActive(true);
		set_counter_collider_false();
	}

	/// <summary>
	/// Counter 10 is enabled explicitly before the general loop; the pumpkin and carrot versions do
	/// the same for counters 11 and 12.
	/// </summary>
	void tut_cabbage_upg_false()
	{
		GameObject.Find("Food_counter10").GetComponent<BoxCollider2D>().enabled = true;
		transform.FindChild("tutorial/tut_cabbage_upgrade").gameObject.SetActive(false);
		set_counter_collider_true();
	}

	public void tut_pumpkin_upg_true()
	{
		transform.FindChild("tutorial/tut_pumpkin_upgrade").gameObject.SetActive(true);
		set_counter_collider_false();
	}

	void tut_pumpkin_upg_false()
	{
		GameObject.Find("Food_counter11").GetComponent<BoxCollider2D>().enabled = true;
		transform.FindChild("tutorial/tut_pumpkin_upgrade").gameObject.SetActive(false);
		set_counter_collider_true();
	}

	public void tut_carrot_upg_true()
	{
		transform.FindChild("tutorial/tut_carrot_upgrade").gameObject.SetActive(true);
		set_counter_collider_false();
	}

	void tut_carrot_upg_false()
	{
		GameObject.Find("Food_counter12").GetComponent<BoxCollider2D>().enabled = true;
		transform.FindChild("tutorial/tut_carrot_upgrade").gameObject.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Loads the home scene.
	/// </summary>
	void home_back()
	{
		Application.LoadLevel("home");
	}

	/// <summary>
	/// Both handlers only hide their notice; input and counter state are left as they are.
	/// </summary>
	void close_enough_coin()
	{
		transform.FindChild("no_enough_coins").gameObject.SetActive(false);
	}

	void close_enough_gems()
	{
		transform.FindChild("no_enough_gems").gameObject.SetActive(false);
	}

	/// <summary>
	/// Writes every localized string on this screen, chosen by the language_select key. A value
	/// that matches no case writes nothing, so every label keeps its scene text and the name arrays
	/// keep their inspector values.
	/// </summary>
	void lang_change()
	{
		switch(PlayerPrefs.GetString("language_select"))
		{
			// Each language case writes the same set of labels in the same order. A case that
			// skips a label leaves that label with whatever text it already had.
			case "english":
				// The four loading captions that anim_play_before_start shows in order, 0.15 s
				// apart.
				GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Opening Market...";
				GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Filling store...";
				GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Loading counters...";
				GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Getting Ready...";

				// Fixed headings for the upgrade panel. The price and level numbers next to them
				// are set per prompt by set_details_in_prompt.
				upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
				upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-"; 
				upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase your profit by 25%";

				// Only panels 2 and 4 have introducing_text and only panels 3 and 4 have
				// new_cust_text, matching the fields Awake fills on each.
				briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
				briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
				briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";

				briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";
				briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
				briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
				briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introducing Item :";

				briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";
				briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
				briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
				briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "New Customer :";

				briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";
				briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
				briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
				briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introducing Item :";
				briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "New Customer :";

				// Order must match food_items and food_item_intro_level_no: index 0 is shown at
				// level 5, index 4 at level 25 and index 15 at level 80.
				food_items_name[0] = "Cabbage";
				food_items_name[1] = "Pumpkin";
				food_items_name[2] = "Dew";
				food_items_name[3] = "Icecream";
				food_items_name[4] = "Carrot";
				food_items_name[5] = "patties";
				food_items_name[6] = "Chips";
				food_items_name[7] = "orange";
				food_items_name[8] = "tea";
				food_items_name[9] = "banana";
				food_items_name[10] = "Kiwi";
				food_items_name[11] = "Coffee";
				food_items_name[12] = "Watermelon";
				food_items_name[13] = "Berry";
				food_items_name[14] = "Corn";
				food_items_name[15] = "Shake";

				// Order matches customer_intro_level_no, so index 0 is the level 1 customer.
				// close_brief_anim compares entries 6, 10 and 14 with these exact English strings.
				customer_intro_face_name[0] = "kari (Slow)";
				customer_intro_face_name[1] = "Mr han (Slow)";
				customer_intro_face_name[2] = "nikki (Normal)";
				customer_intro_face_name[3] = "peppy (Normal)";
				customer_intro_face_name[4] = "Mr mojo (Fast)";
				customer_intro_face_name[5] = "shiwi (Fast)";
				customer_intro_face_name[6] = "ching (Prankster)";
				customer_intro_face_name[7] = "lobo (Normal)";
				customer_intro_face_name[8] = "Mr poppy (Slow)";
				customer_intro_face_name[9] = "milie (Normal)";
				customer_intro_face_name[10] = "kappy (Prankster)";
				customer_intro_face_name[11] = "neil (Fast)";
				customer_intro_face_name[12] = "nero (Slow)";
				customer_intro_face_name[13] = "lily (Fast)";
				customer_intro_face_name[14] = "maggu (Prankster)";


				// Only the headings and descriptions are set here. AC_buy, CCTV_buy and TV_buy
				// write the price onto the buy button each time a panel opens.
				buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy"; 
				buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC will freeze customer's waiting bar and you will get extra time for filling food counters.";

				buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy"; 
				buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV will halt crimes like thefts and pranks.";

				buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy"; 
				buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Buy TV and  get bonus from customer's waiting  on billing counter.";

				// Headings only; finish_now_fn and Update fill the time and gem-cost labels.
				finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Finish Now";
				finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Do You Want To Finish Now ?";

				// Every callout is found by child path under tutorial_go. A missing path makes
				// FindChild return null and the GetComponent call throw.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "Here is your target amount to achieve.";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "Here is your total  customers need to be served.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "Here is your new  Food item.";
				// Four slow, four normal, four fast and one prank callout; introduce_char_tut in
				// the inspector links them to the customer positions.
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "Here is your new customer and she is sleepy walker.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "He is oldster and when he walks, he is unsteady on his feet.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "He is elderly person and walk with short unsteady steps.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "He is retired person,   walk heavily and stiffly.";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "She is cute and walk softly and quietly.";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "She walk with short quick steps, usually as young girls do.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "He walks with regular steps of equal length.";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "She walks normally and steadily, as a way of exercising.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "He walk in a proud or angry way, with long steps.";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "She walks with high steps or large movements, in a confident way.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "He moves quickly and suddenly in the specified direction.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = " She is in hurry, move quickly because she need to reach somewhere soon.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "This customer is a Prankster, you need to watch him carefully.";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "Tap here to play";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Some Pranksters will come in this level and  to stop their pranks you need to buy CCTV.";
				// These three texts are the same; close_brief_anim shows them at levels 57, 68 and
				// 77.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "Now Customer will pick 2 different items from this Food Counter , So you have to upgrade it to level 4.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "Now Customer will pick 2 different items from this Food Counter , So you have to upgrade it to level 4.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "Now Customer will pick 2 different items from this Food Counter , So you have to upgrade it to level 4.";
			
			// The level numbers in these texts are the same 57, 68 and 77 that close_brief_anim
			// tests, so a change to either one needs the other to match.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Next upgrade will be available in level 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Next upgrade will be available in level 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Next upgrade will be available in level 77.";

			// Only steps 1 and 4 of the upgrade tutorial get text here.
			tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "Green arrow indicates that you have sufficient amount to upgrade that counter. ";
			tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "Item upgrades will take sometime. For instant upgrade use gems.";

			// The start button and the alert's confirm button share the same play caption.
			start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Play";

			upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "Upgrade Alert";
			upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "Counter upgrade is in progress. You might lose some customers if you continue.";
			upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "Play";

			break;

			// Same labels and order as the english case.
			case "france":
				
				// Loading captions in this language, in the same four-step order.
				GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Marché d'ouverture...";
				GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Magasin de remplissage...";
				GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Chargement des compteurs...";
				GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Se préparer...";

				// Upgrade panel headings; the 25% in up_text is the same figure in every language.
				upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Mises à jour";
				upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Surclassement-";
				upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Surclassement-";
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera votre bénéfice de 25%";

				// Briefing labels; the level, target and customer values beside them come from
				// Awake.
				briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
				briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
				briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";

				briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
				briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
				briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
				briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Présentation de l'article :";

				briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
				briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
				briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
				briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Nouveau client :";

				briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
				briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
				briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
				briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Présentation de l'article :";
				briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Nouveau client :";

				// Same index order as english; index 2 keeps the same text in every language.
				food_items_name[0] = "Chou";
				food_items_name[1] = "Citrouille";
				food_items_name[2] = "Dew";
				food_items_name[3] = "Crème glacée";
				food_items_name[4] = "Carotte";
				food_items_name[5] = "Galettes";
				food_items_name[6] = "Chips";
				food_items_name[7] = "orange";
				food_items_name[8] = "thé";
				food_items_name[9] = "banane";
				food_items_name[10] = "Kiwi";
				food_items_name[11] = "café";
				food_items_name[12] = "Pastèque";
				food_items_name[13] = "Baie";
				food_items_name[14] = "Blé";
				food_items_name[15] = "Secouer";

				// Customer names in the same 15-slot order, with the speed or prank tag
				// translated.
				customer_intro_face_name[0] = "kari (Lent)";
				customer_intro_face_name[1] = "Mr han (Lent)";
				customer_intro_face_name[2] = "nikki (Normal)";
				customer_intro_face_name[3] = "peppy (Normal)";
				customer_intro_face_name[4] = "Mr mojo (Vite)";
				customer_intro_face_name[5] = "shiwi (Vite)";
				customer_intro_face_name[6] = "ching (Farceur)";
				customer_intro_face_name[7] = "lobo (Normal)";
				customer_intro_face_name[8] = "Mr poppy (Lent)";
				customer_intro_face_name[9] = "milie (Normal)";
				customer_intro_face_name[10] = "kappy (Farceur)";
				customer_intro_face_name[11] = "neil (Vite)";
				customer_intro_face_name[12] = "nero (Lent)";
				customer_intro_face_name[13] = "lily (Vite)";
				customer_intro_face_name[14] = "maggu (Farceur)";


				// Purchase prompt text; prices are written by the *_buy methods.
				buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter"; 
				buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "L'AC va geler la barre d'attente du client et Vous aurez plus de temps pour remplir les comptoirs de nourriture.";

				buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter"; 
				buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV arrêtera des crimes comme des vols et des farces.";

				buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter"; 
				buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Acheter TV et Obtenir un bonus de l'attente du client sur le compteur de facturation.";

				// Finish-now headings.
				finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "terminer à présent";
				finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Voulez-vous finir maintenant?";

				// Callout texts at the same child paths as the english case.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "Voici votre montant cible à atteindre.";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "Voici vos clients totaux doivent être servis.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "Voici votre nouvel aliment.";
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "Voici votre nouveau client et elle est endormie marcheur.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "Il est vieux et quand il marche, il est instable sur ses pieds.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "Il est une personne âgée et de marcher avec des étapes courtes instable.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "Il est retraité, marche lourd et raide.";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "Elle est mignonne et marche doucement et tranquillement ..";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "Elle marche avec des petits pas rapides, habituellement comme les jeunes filles.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "Il marche avec des pas réguliers d'égale longueur.";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "Elle marche normalement et régulièrement, comme un moyen d'exercice.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "Il marche d'une manière fière ou en colère, avec de longues marches.";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "Elle marche avec des pas hauts ou de grands mouvements, d'une manière confiante.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "Il se déplace rapidement et soudainement dans la direction indiquée.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = "Elle est pressée, se déplace rapidement parce qu'elle a besoin d'atteindre quelque part bientôt.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "Ce client est un Prankster, vous devez le regarder attentivement.";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "Appuyez ici pour jouer";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Certains Pranksters viendront dans ce niveau et Pour arrêter leurs farces, vous devez acheter CCTV.";
				// The three item-counter callouts share one text here too.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "Maintenant, le client va choisir 2 articles différents de ce comptoir alimentaire , Donc vous devez le mettre à niveau 4.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "Maintenant, le client va choisir 2 articles différents de ce comptoir alimentaire , Donc vous devez le mettre à niveau 4.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "Maintenant, le client va choisir 2 articles différents de ce comptoir alimentaire , Donc vous devez le mettre à niveau 4.";
			
			// The level numbers stay 57, 68 and 77, matching close_brief_anim.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "La prochaine mise à jour sera disponible en niveau 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "La prochaine mise à jour sera disponible en niveau 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "La prochaine mise à jour sera disponible en niveau 77.";

				// Upgrade tutorial steps 1 and 4.
				tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "La flèche verte indique que vous disposez d'un montant suffisant pour mettre à niveau ce compteur. ";
				tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "Les mises à jour d'articles prendront parfois. Pour une mise à jour instantanée, utilisez des gemmes.";

			// Play caption for the start button; the alert's confirm button gets the same word
			// below.
			start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Jouer";

				// Alert heading, description and confirm caption.
				upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "Mise à niveau";
				upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "La mise à niveau du compteur est en cours. Vous pourriez perdre des clients si vous continuez.";
				upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "Jouer";
			break;
			// Same labels and order as the english case.
			case "russian":
				
				// Loading captions for anim_play_before_start.
				GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Открытие рынка...";
				GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Заполнение магазина...";
				GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Счетчики загрузки...";
				GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Готовиться...";

				// Upgrade panel headings.
				upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Обновления";
				upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Обновить-"; 
				upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Обновить-";
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Обновление повысит вашу прибыль на 25%";

				// Briefing labels for all four panels.
				briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
				briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
				briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
				briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";

				briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
				briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
				briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
				briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
				briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Представляющий элемент :";

				briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
				briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
				briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
				briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
				briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Новый клиент :";

				briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
				briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
				briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
				briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
				briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Представляющий элемент :";
				briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Новый клиент :";

				// Item names in the order of food_item_intro_level_no.
				food_items_name[0] = "Капуста";
				food_items_name[1] = "Тыква";
				food_items_name[2] = "Dew";
				food_items_name[3] = "Мороженое";
				food_items_name[4] = "Морковь";
				food_items_name[5] = "Пирожки";
				food_items_name[6] = "Чипсы";
				food_items_name[7] = "оранжевый";
				food_items_name[8] = "чай";
				food_items_name[9] = "банан";
				food_items_name[10] = "киви";
				food_items_name[11] = "Кофе";
				food_items_name[12] = "Арбуз";
				food_items_name[13] = "Ягода";
				food_items_name[14] = "Кукуруза";
				food_items_name[15] = "Встряска";

				// Customer names in the order of customer_intro_level_no.
				customer_intro_face_name[0] = "kari (Медленный)";
				customer_intro_face_name[1] = "Mr han (Медленный)";
				customer_intro_face_name[2] = "nikki (Нормальный)";
				customer_intro_face_name[3] = "peppy (Нормальный)";
				customer_intro_face_name[4] = "Mr mojo (Быстро)";
				customer_intro_face_name[5] = "shiwi (Быстро)";
				// Entries 6, 10 and 14 use the same strings here as the english case, so the
				// prankster comparison in close_brief_anim gives the same result.
				customer_intro_face_name[6] = "ching (Prankster)";
				customer_intro_face_name[7] = "lobo (Нормальный)";
				customer_intro_face_name[8] = "Mr poppy (Медленный)";
				customer_intro_face_name[9] = "milie (Нормальный)";
				customer_intro_face_name[10] = "kappy (Prankster)";
				customer_intro_face_name[11] = "neil (Быстро)";
				customer_intro_face_name[12] = "nero (Медленный)";
				customer_intro_face_name[13] = "lily (Быстро)";
				customer_intro_face_name[14] = "maggu (Prankster)";


				// Purchase prompt headings and descriptions.
				buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить"; 
				buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC заморозит ожидания клиента а также Вы получите дополнительное время для заполнения счетчиков продуктов";

				buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить"; 
				buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV остановит такие преступления, как кражи и шалости.";

				buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить"; 
				buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "купить TV а также Получить бонус от ожидания клиента на биллинговой стойке.";

				// Finish-now headings.
				finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Конец Теперь";
				finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Вы хотите закончить сейчас?";

				// Callout texts under tutorial_go.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "Вот ваша целевая сумма для достижения.";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "Вот ваши общие клиенты должны быть обслужены.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "Вот твой новый продукт.";
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "Вот ваш новый клиент, и она сонная ходок.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "Он стар, и когда он ходит, он шатается на ногах.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "Он пожилой человек и ходит с короткими шаткими шагами.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "Он пенсионер, тяжело и жестко.";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "Она милая и идет тихо и спокойно.";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "Она ходит с короткими быстрыми шагами, обычно так, как делают молодые девушки.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "Он ходит с регулярными шагами равной длины.";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "Она ходит нормально и стабильно, как способ тренировки.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "Он идет гордым или сердитым путем, с длинными шагами.";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "Она ходит с высокими ступеньками или большими движениями уверенным образом.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "Он движется быстро и внезапно в указанном направлении.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = " Она спешит, быстро двигается, потому что ей нужно скоро добраться до места.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "Этот клиент - Prankster, вам нужно внимательно следить за ним.";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "Нажмите здесь, чтобы начать играть";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Некоторые шутники придут на этот уровень а также  Чтобы остановить свои шалости, вам нужно купить CCTV.";
				// One shared text for the three item-counter callouts.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "Теперь Клиент выберет 2 разных предмета из этого Продовольственного Счетчика, Поэтому вам нужно обновить его до уровня 4.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "Теперь Клиент выберет 2 разных предмета из этого Продовольственного Счетчика, Поэтому вам нужно обновить его до уровня 4.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "Теперь Клиент выберет 2 разных предмета из этого Продовольственного Счетчика, Поэтому вам нужно обновить его до уровня 4.";
			
			// Level numbers 57, 68 and 77, as tested in close_brief_anim.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Следующее обновление будет доступно на уровне 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Следующее обновление будет доступно на уровне 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Следующее обновление будет доступно на уровне 77.";

				// Upgrade tutorial steps 1 and 4.
				tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "Зеленая стрелка указывает, что у вас есть достаточно средств для обновления этого счетчика. ";
				tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "Обновление элементов займет некоторое время. Для мгновенного обновления используйте драгоценные камни.";

			// Start button caption, shared with the alert's confirm button.
			start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Играть";

				// Upgrade alert texts.
				upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "Активировать оповещение";
				upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "Выполняется обновление счетчика. Вы можете потерять некоторых клиентов, если продолжите.";
				upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "Играть";

			break;
			// Same labels and order as the english case.
			case "korean":
				
				// Loading captions, shown in order by anim_play_before_start.
				GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "시장 개방...";
				GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "충진 저장소...";
				GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "로딩 카운터...";
				GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "준비하기...";

				// Upgrade panel headings.
				upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "업그레이드";
				upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "업그레이드-"; 
				upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "업그레이드-";
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "업그레이드하면 수익이 25 % 증가합니다.";

				// Briefing labels, each written to all four panels that carry it.
				briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
				briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
				briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
				briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";

				briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
				briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";
				briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
				briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
				briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "아이템 소개 :";

				briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
				briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";
				briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
				briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
				briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "신규 고객 :";

				briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
				briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";
				briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
				briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
				briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "아이템 소개 :";
				briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "신규 고객 :";

				// Item names; index 2 keeps the same text as in every other language.
				food_items_name[0] = "양배추";
				food_items_name[1] = "호박";
				food_items_name[2] = "Dew";
				food_items_name[3] = "아이스크림";
				food_items_name[4] = "당근";
				food_items_name[5] = "버거";
				food_items_name[6] = "작은 조각";
				food_items_name[7] = "주황색";
				food_items_name[8] = "차";
				food_items_name[9] = "바나나";
				food_items_name[10] = "키위";
				food_items_name[11] = "커피";
				food_items_name[12] = "수박";
				food_items_name[13] = "말린 씨앗";
				food_items_name[14] = "옥수수";
				food_items_name[15] = "떨림";

				// Customer names with translated tags, in the 15-slot order.
				customer_intro_face_name[0] = "kari (느린)";
				customer_intro_face_name[1] = "Mr han (느린)";
				customer_intro_face_name[2] = "nikki (표준)";
				customer_intro_face_name[3] = "peppy (표준)";
				customer_intro_face_name[4] = "Mr mojo (빠른)";
				customer_intro_face_name[5] = "shiwi (빠른)";
				customer_intro_face_name[6] = "ching (장난 꾸러기)";
				customer_intro_face_name[7] = "lobo (표준)";
				customer_intro_face_name[8] = "Mr poppy (느린)";
				customer_intro_face_name[9] = "milie (표준)";
				customer_intro_face_name[10] = "kappy (장난 꾸러기)";
				customer_intro_face_name[11] = "neil (빠른)";
				customer_intro_face_name[12] = "nero (느린)";
				customer_intro_face_name[13] = "lily (빠른)";
				customer_intro_face_name[14] = "maggu (장난 꾸러기)";


				// Purchase prompt text for AC, CCTV and TV.
				buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다"; 
				buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC는 고객의 대기 바를 정지시킬 것입니다 과 음식 카운터를 채울 여분의 시간을 갖게됩니다.";

				buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다"; 
				buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV는 절도와 장난 같은 범죄를 중지시킬 것입니다.";

				buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다"; 
				buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "TV 구매 과 고객이 청구서 수신 대기 중 보너스 받기.";

				// Finish-now headings.
				finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "끝 지금";
				finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "지금 끝내시겠습니까?";

				// Callout texts under tutorial_go.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "달성 할 목표 금액은 다음과 같습니다.";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "귀하의 총 고객이 봉사해야합니다.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "여기에 귀하의 새로운 음식 항목이 있습니다.";
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "여기에 새로운 고객이 있으며 그녀는 졸린 워커입니다.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "그는 노인이고, 그가 걸을 때, 그는 발에 불안정합니다.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "그는 노인이고 짧은 비정상적인 단계로 걷는다.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "그는 은퇴 한 사람이고 무겁고 뻣뻣하게 걷는다.";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "그녀는 귀엽고 부드럽고 조용히 걸을 수 있습니다.";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "짧은 발걸음으로 걷는다, 대개 어린 소녀들이 그렇듯이.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "그는 같은 길이의 규칙적인 걸음으로 걷는다.";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "그녀는 정상적으로 그리고 꾸준히 걸어 간다, 운동의 한 방법으로.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "그는 자랑 스럽거나 화난 방식으로 걸어 간다, 긴 걸음으로.";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "그녀는 높은 단계 또는 큰 움직임으로 걷습니다, 자신감있게.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "그는 지정된 방향으로 갑자기 빠르게 움직입니다.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = " 그녀는 곧 서둘러 어디든 곧 갈 필요가 있기 때문에 빨리 움직입니다.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "이 고객은 장난 꾸러기 야, 너는 조심스럽게 그를 봐야 해..";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "재생하려면 여기를 누르십시오.";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "일부 장난 꾸러기가이 레벨에 올 것입니다 과  당신이 CCTV를 살 필요가있는 그들의 농담을 멈추기 위해.";
				// Shared item-counter callout text.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "이제 고객은이 식품 카운터에서 2 가지 품목을 선택할 것입니다 , 따라서 레벨 4로 업그레이드해야합니다.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "이제 고객은이 식품 카운터에서 2 가지 품목을 선택할 것입니다 , 따라서 레벨 4로 업그레이드해야합니다.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "이제 고객은이 식품 카운터에서 2 가지 품목을 선택할 것입니다 , 따라서 레벨 4로 업그레이드해야합니다.";
			
			// Level numbers 57, 68 and 77, as in close_brief_anim.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "다음 업그레이드는 레벨에서 사용할 수 있습니다 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "다음 업그레이드는 레벨에서 사용할 수 있습니다 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "다음 업그레이드는 레벨에서 사용할 수 있습니다 77.";

				// Upgrade tutorial steps 1 and 4.
				tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "녹색 화살표는 해당 카운터를 업그레이드 할 수있는 충분한 양을 가지고 있음을 나타냅니다. ";
				tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "항목 업그레이드가 언젠가는 걸릴 것입니다. 즉시 업그레이드하려면 보석을 사용하십시오.";

			// Start button caption, also used on the alert's confirm button.
			start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "놀이";

				// Upgrade alert texts.
				upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "업그레이드 알림";
				upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "카운터 업그레이드가 진행 중입니다. 계속하면 일부 고객을 잃을 수도 있습니다.";
				upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "놀이";
			break;

			// Case label for this language; language_select must hold this exact string for it to
			// match.
			case "japenese":
				
			// Loading captions for the four-step sequence.
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "開店市場...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "充填店...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "カウンターの読み込み...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "準備をする...";

			// Upgrade panel headings.
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "アップグレード";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "アップグレード-"; 
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "アップグレード-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより利益が25％増加します";

			// Briefing labels for the four panels.
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";

			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "アイテムの紹介 :";

			briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
			briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";
			briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
			briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
			briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "新規顧客 :";

			briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
			briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";
			briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
			briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
			briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "アイテムの紹介 :";
			briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "新規顧客 :";


			// Item names in food_item_intro_level_no order.
			food_items_name[0] = "キャベツ";
			food_items_name[1] = "かぼちゃ";
			food_items_name[2] = "Dew";
			food_items_name[3] = "アイスクリーム";
			food_items_name[4] = "にんじん";
			food_items_name[5] = "パティ";
			food_items_name[6] = "チップス";
			food_items_name[7] = "オレンジ";
			food_items_name[8] = "お茶";
			food_items_name[9] = "バナナ";
			food_items_name[10] = "キウイ";
			food_items_name[11] = "コーヒー";
			food_items_name[12] = "スイカ";
			food_items_name[13] = "ベリー";
			food_items_name[14] = "コーン";
			food_items_name[15] = "振る";

			// Customer names in customer_intro_level_no order.
			customer_intro_face_name[0] = "kari (スロー)";
			customer_intro_face_name[1] = "Mr han (スロー)";
			customer_intro_face_name[2] = "nikki (ノーマル)";
			customer_intro_face_name[3] = "peppy (ノーマル)";
			customer_intro_face_name[4] = "Mr mojo (速い)";
			customer_intro_face_name[5] = "shiwi (速い)";
			customer_intro_face_name[6] = "ching (いたずら)";
			customer_intro_face_name[7] = "lobo (ノーマル)";
			customer_intro_face_name[8] = "Mr poppy (スロー)";
			customer_intro_face_name[9] = "milie (ノーマル)";
			customer_intro_face_name[10] = "kappy (いたずら)";
			customer_intro_face_name[11] = "neil (速い)";
			customer_intro_face_name[12] = "nero (スロー)";
			customer_intro_face_name[13] = "lily (速い)";
			customer_intro_face_name[14] = "maggu (いたずら)";


			// Purchase prompt text.
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入"; 
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "ACは顧客の待機バーをフリーズする そして あなたは食糧カウンターを充填する余分な時間を得るでしょう。";

			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入"; 
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTVは窃盗やいたずらのような犯罪を止めるでしょう。";

			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入"; 
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "購入 TV そして  顧客が請求するカウンターでボーナスを得る.";

			// Finish-now headings.
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "今すぐ終了";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "あなたは今終了するのですか？";

				// Callout texts under tutorial_go.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "達成する目標額はここにあります。";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "ここであなたの総顧客が奉仕される必要があります.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "あなたの新しい食品アイテムはここにあります.";
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "ここにあなたの新しい顧客があり、彼女は眠そうな歩行者です.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "彼は老人であり、歩くときには足が不安定です.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "彼は高齢者であり、短い不安定な歩みで歩く.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "彼は引退した人であり、重くて堅く歩いている。";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "彼女はかわいくて、静かに静かに歩いています。";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "彼女は短時間の短い歩みで歩いています。.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "彼は同じ長さの規則的な歩みで歩く。";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "彼女は正常にそして着実に、運動の方法として歩く.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "彼は長い歩みで、誇りとか怒って歩いています。";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "彼女は自信を持って高い歩みや大きな動きで歩きます。.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "彼は特定の方向に素早く突然動く.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = " 彼女はすぐにどこかに着く必要があるので、急いで、すぐに動く.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "この顧客はいたずら人です。あなたは彼を慎重に見守る必要があります.";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "再生するにはここをクリック";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "いくつかのいたずら人はこのレベルに来て、あなたがCCTVを購入する必要がある彼らのいたずらを止めるでしょう.";
				// Shared item-counter callout text.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "今、お客様はこのフードカウンターから2種類のアイテムを選びます,レベル4にアップグレードする必要があります.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "今、お客様はこのフードカウンターから2種類のアイテムを選びます,レベル4にアップグレードする必要があります.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "今、お客様はこのフードカウンターから2種類のアイテムを選びます,レベル4にアップグレードする必要があります.";
			
			// Level numbers 57, 68 and 77, matching close_brief_anim.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "次のアップグレードはレベルで利用可能になります 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "次のアップグレードはレベルで利用可能になります 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "次のアップグレードはレベルで利用可能になります 77.";

				// Upgrade tutorial steps 1 and 4.
				tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "緑色の矢印は、そのカウンタをアップグレードするのに十分な量があることを示します。 ";
				tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "アイテムのアップグレードはいつかかかります。 瞬時にアップグレードするには、宝石を使用してください。";

				// Start button caption, reused on the alert's confirm button.
				start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "遊びます";

				// Upgrade alert texts.
				upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "アップグレード警告";
				upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "カウンターのアップグレードが進行中です。 続行すると、顧客が失われる可能性があります。";
				upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "遊びます";

			break;

			// Same labels and order as the english case.
			case "spanish":
			
				// Loading captions for anim_play_before_start.
				GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Apertura del mercado...";
				GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Tienda de relleno...";
				GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Contadores de carga...";
				GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Preparándose...";

				// Upgrade panel headings.
				upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Actualizaciones";
				upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Mejorar-"; 
				upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Mejorar-";
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará sus ganancias en un 25%";

				// Briefing labels.
				briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
				briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
				briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
				briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";

				briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
				briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
				briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
				briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
				briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introducción al artículo :";

				briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
				briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
				briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
				briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
				briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "nuevos clientes :";

				briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
				briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
				briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
				briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
				briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introducción al artículo :";
				briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "nuevos clientes :";


			// Item names in index order.
			food_items_name[0] = "Repollo";
			food_items_name[1] = "Calabaza";
			food_items_name[2] = "Dew";
			food_items_name[3] = "Helado";
			food_items_name[4] = "Zanahoria";
			food_items_name[5] = "Empanadas";
			food_items_name[6] = "Papas fritas";
			food_items_name[7] = "naranja";
			food_items_name[8] = "té";
			food_items_name[9] = "plátano";
			food_items_name[10] = "Kiwi";
			food_items_name[11] = "café";
			food_items_name[12] = "Sandía";
			food_items_name[13] = "Baya";
			food_items_name[14] = "Maíz";
			food_items_name[15] = "Sacudir";

			// Customer names in index order.
			customer_intro_face_name[0] = "kari (Lento)";
			customer_intro_face_name[1] = "Mr han (Lento)";
			customer_intro_face_name[2] = "nikki (Normal)";
			customer_intro_face_name[3] = "peppy (Normal)";
			customer_intro_face_name[4] = "Mr mojo (Rápido)";
			customer_intro_face_name[5] = "shiwi (Rápido)";
			customer_intro_face_name[6] = "ching (Bromista)";
			customer_intro_face_name[7] = "lobo (Normal)";
			customer_intro_face_name[8] = "Mr poppy (Lento)";
			customer_intro_face_name[9] = "milie (Normal)";
			customer_intro_face_name[10] = "kappy (Bromista)";
			customer_intro_face_name[11] = "neil (Rápido)";
			customer_intro_face_name[12] = "nero (Lento)";
			customer_intro_face_name[13] = "lily (Rápido)";
			customer_intro_face_name[14] = "maggu (Bromista)";


			// Purchase prompt text.
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar"; 
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC congelará la barra de espera del cliente y Obtendrá tiempo extra para llenar los contadores de alimentos.";

			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar"; 
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV detener los delitos como robos y bromas.";

			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar"; 
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Comprar TV y Obtener bono de la espera del cliente en el contador de facturación.";

			// Finish-now headings.
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Termina ahora";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "¿Quieres terminar ahora?";

				// Callout texts under tutorial_go.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "Aquí está su cantidad objetivo para lograr.";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "Aquí es su total de clientes necesitan ser servidos.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "Aquí está su nuevo alimento.";
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "Aquí está su nuevo cliente y Ella es caminante soñoliento.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "Él es mayor de edad y cuando camina, es inestable en sus pies.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "Él es una persona mayor y caminar con pasos cortos inestables.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "Es jubilado, camina pesadamente y con rigidez.";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "Ella es linda y camina suavemente y en silencio.";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "Ella camina con pasos cortos y rápidos, generalmente como hacen las niñas.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "Camina con pasos regulares de igual longitud.";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "Ella camina normalmente y constantemente, como manera de ejercitarse.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "Camina de un modo orgulloso o enojado, con largos pasos.";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "Camina con pasos altos o grandes movimientos, de una manera segura.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "Se mueve rápidamente y de repente en la dirección especificada.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = " Ella tiene prisa, se mueve rápidamente porque necesita llegar a algún lugar pronto.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "Este cliente es un Prankster, usted necesita mirarlo cuidadosamente.";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "Toca aquí para jugar";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Algunos Pranksters vendrán en este nivel y para detener sus bromas que necesita para comprar CCTV.";
				// Shared item-counter callout text.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "Ahora el cliente escogerá 2 diversos artículos de este contador de la comida, así que usted tiene que aumentarlo al nivel 4.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "Ahora el cliente escogerá 2 diversos artículos de este contador de la comida, así que usted tiene que aumentarlo al nivel 4.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "Ahora el cliente escogerá 2 diversos artículos de este contador de la comida, así que usted tiene que aumentarlo al nivel 4.";
			
			// Level numbers 57, 68 and 77.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "La próxima actualización estará disponible en nivel 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "La próxima actualización estará disponible en nivel 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "La próxima actualización estará disponible en nivel 77.";

				// Upgrade tutorial steps 1 and 4.
				tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "La flecha verde indica que tiene suficiente cantidad para actualizar ese contador. ";
				tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "Las actualizaciones del artículo tomarán algún tiempo. Para una actualización inmediata use gemas.";

				// Start button caption, reused on the alert.
				start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Jugar";

				// Upgrade alert texts.
				upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "Actualizar alerta";
				upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "La actualización del contador está en progreso. Puede perder algunos clientes si continúa.";
				upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "Jugar";
			break;

			// Same labels and order as the english case.
			case "german":
				
				// Loading captions for the four-step sequence.
				GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Eröffnungsmarkt...";
				GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Abfüllungslager...";
				GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Ladezähler...";
				GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Fertig werden...";

				// Upgrade panel headings.
				upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
				upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-"; 
				upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht Ihren Gewinn um 25%";

				// Briefing labels.
				briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
				briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
				briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
				briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";

				briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
				briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
				briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
				briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
				briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Einführung Gegenstand :";

				briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
				briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
				briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
				briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
				briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Neukunde :";

				briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
				briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
				briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
				briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
				briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Einführung Gegenstand :";
				briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Neukunde :";


			// Item names in index order.
			food_items_name[0] = "Kohl";
			food_items_name[1] = "Kürbis";
			food_items_name[2] = "Dew";
			food_items_name[3] = "Eis";
			food_items_name[4] = "Karotte";
			food_items_name[5] = "Pastetchen";
			food_items_name[6] = "Chips";
			food_items_name[7] = "orange";
			food_items_name[8] = "Tee";
			food_items_name[9] = "Banane";
			food_items_name[10] = "Kiwi";
			food_items_name[11] = "Kaffee";
			food_items_name[12] = "Wassermelone";
			food_items_name[13] = "Beere";
			food_items_name[14] = "Mais";
			food_items_name[15] = "Shake";

			// Customer names in index order.
			customer_intro_face_name[0] = "kari (Langsam)";
			customer_intro_face_name[1] = "Mr han (Langsam)";
			customer_intro_face_name[2] = "nikki (Normal)";
			customer_intro_face_name[3] = "peppy (Normal)";
			customer_intro_face_name[4] = "Mr mojo (Schnell)";
			customer_intro_face_name[5] = "shiwi (Schnell)";
			// Entries 6, 10 and 14 keep the english strings, so the prankster comparison in
			// close_brief_anim gives the same result as for english.
			customer_intro_face_name[6] = "ching (Prankster)";
			customer_intro_face_name[7] = "lobo (Normal)";
			customer_intro_face_name[8] = "Mr poppy (Langsam)";
			customer_intro_face_name[9] = "milie (Normal)";
			customer_intro_face_name[10] = "kappy (Prankster)";
			customer_intro_face_name[11] = "neil (Schnell)";
			customer_intro_face_name[12] = "nero (Langsam)";
			customer_intro_face_name[13] = "lily (Schnell)";
			customer_intro_face_name[14] = "maggu (Prankster)";


			// Purchase prompt text.
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen"; 
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC wird die Warteleiste des Kunden einfrieren und Sie erhalten zusätzliche Zeit für das Abfüllen von Lebensmittelzählern.";

			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen"; 
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV wird Verbrechen wie Diebstähle und Streiche stoppen.";

			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen"; 
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Fernsehen kaufen und Bekomme Bonus vom Kunden warten auf Abrechnung Zähler.";

			// Finish-now headings.
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Beende es jetzt";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Willst du jetzt beenden ?";

				// Callout texts under tutorial_go.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "Hier ist Ihre Zielmenge zu erreichen.";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "Hier ist Ihre gesamte Kunden bedient werden müssen.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "Hier ist dein neues Lebensmittel.";
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "Hier ist dein neuer Kunde und sie ist schläfrig Wanderer.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "Er ist Altster und wenn er geht, ist er auf den Füßen unruhig.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "Er ist ältere Person und geht mit kurzen, unruhigen Schritten.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "Er ist pensionierte Person, geht schwer und steif.";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "Sie ist süß und leise leise und leise.";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "Sie geht mit kurzen, schnellen Schritten, meist wie junge Mädchen.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "Er geht mit regelmäßigen Schritten gleicher Länge.";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "Sie geht normal und stetig, als eine Art zu trainieren.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "Er geht stolz oder wütend, mit langen Schritten.";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "Sie geht mit hohen Schritten oder großen Bewegungen, in einer selbstbewussten Weise.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "Er bewegt sich schnell und plötzlich in die angegebene Richtung.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = " Sie ist in Eile, schnell umziehen, weil sie irgendwann bald erreichen muss.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "Dieser Kunde ist ein Prankster, man muss ihn sorgfältig beobachten.";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie hier, um zu spielen";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Einige Pranksters werden auf dieser Ebene kommen und  Um ihre Streiche zu stoppen, musst du CCTV kaufen";
				// Item-counter callout texts.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "Jetzt wird der Kunde 2 verschiedene Artikel aus diesem Food Counter auswählen, also musst du es auf Level aufrüsten 4.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "Jetzt wird der Kunde 2 verschiedene Artikel aus diesem Food Counter auswählen, also musst du es auf Level aufrüsten4.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "Jetzt wird der Kunde 2 verschiedene Artikel aus diesem Food Counter auswählen, also musst du es auf Level aufrüsten 4.";

			// Level numbers 57, 68 and 77.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Das nächste Upgrade wird in der Ebene verfügbar sein 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Das nächste Upgrade wird in der Ebene verfügbar sein 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "Das nächste Upgrade wird in der Ebene verfügbar sein 77.";

				// Upgrade tutorial steps 1 and 4.
				tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "Grüner Pfeil zeigt an, dass Sie genügend Menge haben, um diesen Zähler zu aktualisieren. ";
				tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "Artikel-Upgrades wird irgendwann dauern. Für sofortige Upgrade verwenden Edelsteine.";

				// Start button caption, reused on the alert.
				start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Spielen";

				// Upgrade alert texts.
				upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "Upgrade-Warnung";
				upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "Counter-Upgrade wird durchgeführt. Sie können einige Kunden verlieren, wenn Sie fortfahren.";
				upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "Spielen";
			break;

			// Same labels and order as the english case.
			case "portuguese":
				
				// Loading captions for anim_play_before_start.
				GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Mercado de abertura...";
				GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Loja de enchimento...";
				GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Contadores de carregamento...";
				GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Preparando-se...";

				// Upgrade panel headings.
				upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Atualizações";
				upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Atualizar-"; 
				upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Atualizar-";
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade irá aumentar o seu lucro em 25%";

				// Briefing labels.
				briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
				briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
				briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";

				briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";
				briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
				briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
				briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introduzindo Item :";

				briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";
				briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
				briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
				briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Cliente novo :";

				briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
				briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";
				briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
				briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
				briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introduzindo Item :";
				briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Cliente novo :";


			// Item names in index order.
			food_items_name[0] = "Repolho";
			food_items_name[1] = "Abóbora";
			food_items_name[2] = "Dew";
			food_items_name[3] = "Sorvete";
			food_items_name[4] = "Cenoura";
			food_items_name[5] = "Rissóis";
			food_items_name[6] = "Salgadinhos";
			food_items_name[7] = "laranja";
			food_items_name[8] = "chá";
			food_items_name[9] = "banana";
			food_items_name[10] = "Kiwi";
			food_items_name[11] = "Café";
			food_items_name[12] = "Melancia";
			food_items_name[13] = "baga";
			food_items_name[14] = "Milho";
			food_items_name[15] = "Mexe";

			// Customer names in index order.
			customer_intro_face_name[0] = "kari (Lento)";
			customer_intro_face_name[1] = "Mr han (Lento)";
			customer_intro_face_name[2] = "nikki (Normal)";
			customer_intro_face_name[3] = "peppy (Normal)";
			customer_intro_face_name[4] = "Mr mojo (Rápido)";
			customer_intro_face_name[5] = "shiwi (Rápido)";
			customer_intro_face_name[6] = "ching (Brincalhão)";
			customer_intro_face_name[7] = "lobo (Normal)";
			customer_intro_face_name[8] = "Mr poppy (Lento)";
			customer_intro_face_name[9] = "milie (Normal)";
			customer_intro_face_name[10] = "kappy (Brincalhão)";
			customer_intro_face_name[11] = "neil (Rápido)";
			customer_intro_face_name[12] = "nero (Lento)";
			customer_intro_face_name[13] = "lily (Rápido)";
			customer_intro_face_name[14] = "maggu (Brincalhão)";


			// Purchase prompt text.
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar"; 
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "O AC congelará a barra de espera do cliente e Você terá tempo extra para preencher contadores de alimentos.";

			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar"; 
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV vai parar crimes como furtos e brincadeiras.";

			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar"; 
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Comprar TV e  Obter bônus de espera do cliente no balcão de faturamento.";

			// Finish-now headings.
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Termina agora";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Você quer terminar agora?";
			
				// Callout texts under tutorial_go.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "Aqui está o seu montante alvo para alcançar.";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "Aqui está seu total de clientes precisam ser servidos.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "Aqui está o seu novo item de Comida.";
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "Aqui está o seu novo cliente e ela está dormindo walker.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "Ele é velho e quando anda, ele está instável em seus pés.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "Ele é uma pessoa idosa e anda com passos curtos e instáveis.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "Ele é aposentado, caminhe pesadamente e rigidamente.";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "Ela é fofa e anda suavemente e silenciosamente.";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "Ela anda com pequenos passos rápidos, geralmente como as meninas fazem.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "Ele anda com passos regulares de igual comprimento.";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "Anda normalmente e firmemente, como uma maneira de exercitar.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "Ele anda com orgulho ou raiva, com passos longos.";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "Ela anda com passos altos ou grandes movimentos, de forma confiante.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "Ele se move rapidamente e de repente na direção especificada.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = " Ela está com pressa, move-se rapidamente porque ela precisa chegar em algum lugar em breve.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "Este cliente é um Prankster, você precisa prestar atenção a ele com cuidado.";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "Toque aqui para jogar";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Alguns Pranksters virão neste nível e para parar suas brincadeiras que você precisa para comprar CCTV.";
				// Shared item-counter callout text.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "Agora o cliente vai escolher 2 itens diferentes a partir deste Food Counter, Então você tem que atualizá-lo para o nível 4.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "Agora o cliente vai escolher 2 itens diferentes a partir deste Food Counter, Então você tem que atualizá-lo para o nível 4.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "Agora o cliente vai escolher 2 itens diferentes a partir deste Food Counter, Então você tem que atualizá-lo para o nível 4.";
			
			// Level numbers 57, 68 and 77.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "A próxima atualização estará disponível em nível 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "A próxima atualização estará disponível em nível 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "A próxima atualização estará disponível em nível 77.";

				// Upgrade tutorial steps 1 and 4.
				tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "Seta verde indica que você tem quantidade suficiente para atualizar esse contador. ";
				tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "As atualizações de itens levarão algum tempo. Para atualização instantânea use gems.";

				// Start button caption, reused on the alert.
				start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Toque";

				// Upgrade alert texts.
				upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "Alerta de atualização";
				upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "A atualização do contador está em andamento. Você pode perder alguns clientes se continuar.";
				upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "Toque";
			break;

			// Same labels and order as the english case; this is the last case.
			case "italian":
				
				// Loading captions for the four-step sequence.
				GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "mercato di apertura...";
				GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "negozio di riempimento...";
				GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Caricamento contatori...";
				GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Prepararsi...";

				// Upgrade panel headings.
				upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "aggiornamenti";
				upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "aggiornamento-"; 
				upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "aggiornamento-";
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Aggiornare aumenterà il vostro profitto del 25%";

				// Briefing labels.
				briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
				briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
				briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
				briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";

				briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
				briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";
				briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
				briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
				briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Articolo Introduzione :";

				briefing_panel3.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
				briefing_panel3.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";
				briefing_panel3.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
				briefing_panel3.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
				briefing_panel3.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Nuovo cliente :";

				briefing_panel4.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
				briefing_panel4.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";
				briefing_panel4.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
				briefing_panel4.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
				briefing_panel4.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Articolo Introduzione :";
				briefing_panel4.transform.FindChild("Panel/new_cust_text").GetComponent<UILabel>().text = "Nuovo cliente :";


			// Item names in index order.
			food_items_name[0] = "Cavolo";
			food_items_name[1] = "Zucca";
			food_items_name[2] = "Dew";
			food_items_name[3] = "Gelato";
			food_items_name[4] = "Carota";
			food_items_name[5] = "tortini";
			food_items_name[6] = "Chips";
			food_items_name[7] = "arancia";
			food_items_name[8] = "tè";
			food_items_name[9] = "banana";
			food_items_name[10] = "Kiwi";
			food_items_name[11] = "caffè";
			food_items_name[12] = "Anguria";
			food_items_name[13] = "Bacca";
			food_items_name[14] = "Mais";
			food_items_name[15] = "Agitare";

			// Customer names in index order.
			customer_intro_face_name[0] = "kari (Lento)";
			customer_intro_face_name[1] = "Mr han (Lento)";
			customer_intro_face_name[2] = "nikki (Normale)";
			customer_intro_face_name[3] = "peppy (Normale)";
			customer_intro_face_name[4] = "Mr mojo (Veloce)";
			customer_intro_face_name[5] = "shiwi (Veloce)";
			customer_intro_face_name[6] = "ching (Burlone)";
			customer_intro_face_name[7] = "lobo (Normale)";
			customer_intro_face_name[8] = "Mr poppy (Lento)";
			customer_intro_face_name[9] = "milie (Normale)";
			customer_intro_face_name[10] = "kappy (Burlone)";
			customer_intro_face_name[11] = "neil (Veloce)";
			customer_intro_face_name[12] = "nero (Lento)";
			customer_intro_face_name[13] = "lily (Veloce)";
			customer_intro_face_name[14] = "maggu (Burlone)";


			// Purchase prompt text.
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare"; 
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC si blocca barra di attesa del cliente e si otterrà più tempo per il riempimento banchi alimentari.";

			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare"; 
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV fermare crimini come furti e scherzi.";

			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare"; 
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Acquistare TV e  ottenere bonus da attesa del cliente sul contatore di fatturazione.";

			// Finish-now headings.
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Finisci ora";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Vuoi Finire Ora ?";

				// Callout texts under tutorial_go.
				tutorial_go.transform.FindChild ("tut_target/call_out/Label").GetComponent<UILabel> ().text = "Ecco il vostro importo obiettivo da raggiungere.";
				tutorial_go.transform.FindChild ("tut_total_cust/call_out/Label").GetComponent<UILabel> ().text = "Ecco i clienti totali hanno bisogno di essere servito.";
				tutorial_go.transform.FindChild ("tut_new_item/call_out/Label").GetComponent<UILabel> ().text = "Ecco il vostro nuovo prodotto alimentare.";
				tutorial_go.transform.FindChild ("tut_cust_slow1/call_out/Label").GetComponent<UILabel> ().text = "Ecco il vostro nuovo cliente e lei è sonnolenta Walker.";
				tutorial_go.transform.FindChild ("tut_cust_slow2/call_out/Label").GetComponent<UILabel> ().text = "Egli è oldster e quando cammina, è instabile in piedi.";
				tutorial_go.transform.FindChild ("tut_cust_slow3/call_out/Label").GetComponent<UILabel> ().text = "Egli è persona anziana e camminare con piccoli passi incerti.";
				tutorial_go.transform.FindChild ("tut_cust_slow4/call_out/Label").GetComponent<UILabel> ().text = "Egli è in pensione persona, camminare pesantemente e rigidamente.";
				tutorial_go.transform.FindChild ("tut_cust_norm1/call_out/Label").GetComponent<UILabel> ().text = "Lei è carina e camminare dolcemente e silenziosamente.";
				tutorial_go.transform.FindChild ("tut_cust_norm2/call_out/Label").GetComponent<UILabel> ().text = "Lei cammina con brevi passi veloci, di solito come giovani ragazze fanno.";
				tutorial_go.transform.FindChild ("tut_cust_norm3/call_out/Label").GetComponent<UILabel> ().text = "Cammina a passi regolari di uguale lunghezza.";
				tutorial_go.transform.FindChild ("tut_cust_norm4/call_out/Label").GetComponent<UILabel> ().text = "Cammina normalmente e costantemente, come una forma di esercizio.";
				tutorial_go.transform.FindChild ("tut_cust_fast1/call_out/Label").GetComponent<UILabel> ().text = "Si cammina in modo fiero o arrabbiato, con passi lunghi.";
				tutorial_go.transform.FindChild ("tut_cust_fast2/call_out/Label").GetComponent<UILabel> ().text = "Cammina con gradini alti o grandi movimenti, in modo sicuro.";
				tutorial_go.transform.FindChild ("tut_cust_fast3/call_out/Label").GetComponent<UILabel> ().text = "Si muove rapidamente e improvvisamente nella direzione specificata.";
				tutorial_go.transform.FindChild ("tut_cust_fast4/call_out/Label").GetComponent<UILabel> ().text = " E 'in fretta, muoversi rapidamente perché ha bisogno di raggiungere qualche luogo presto.";
				tutorial_go.transform.FindChild ("tut_cust_prank/call_out/Label").GetComponent<UILabel> ().text = "Questo cliente è un burlone, è necessario guardare a lui con attenzione.";
				tutorial_go.transform.FindChild ("tut_start_play/call_out/Label").GetComponent<UILabel> ().text = "Toccare qui per giocare";
				tutorial_go.transform.FindChild ("tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Alcuni Pranksters verranno in questo livello e per fermare i loro scherzi è necessario acquistare telecamere a circuito chiuso.";
				// Shared item-counter callout text.
				tutorial_go.transform.FindChild ("tut_cabbage/call_out/Label").GetComponent<UILabel> ().text = "Ora cliente sceglierà 2 elementi diversi da questo contatore cibo, quindi è necessario aggiornarlo a livello 4.";
				tutorial_go.transform.FindChild ("tut_pumpkin/call_out/Label").GetComponent<UILabel> ().text = "Ora cliente sceglierà 2 elementi diversi da questo contatore cibo, quindi è necessario aggiornarlo a livello 4.";
				tutorial_go.transform.FindChild ("tut_carrot/call_out/Label").GetComponent<UILabel> ().text = "Ora cliente sceglierà 2 elementi diversi da questo contatore cibo, quindi è necessario aggiornarlo a livello 4.";
			
			// Level numbers 57, 68 and 77.
			tutorial_go.transform.FindChild ("tut_cabbage_upgrade/call_out/Label").GetComponent<UILabel> ().text = "prossimo aggiornamento sarà disponibile nel livello 57.";
			tutorial_go.transform.FindChild ("tut_pumpkin_upgrade/call_out/Label").GetComponent<UILabel> ().text = "prossimo aggiornamento sarà disponibile nel livello 68.";
			tutorial_go.transform.FindChild ("tut_carrot_upgrade/call_out/Label").GetComponent<UILabel> ().text = "prossimo aggiornamento sarà disponibile nel livello 77.";

				// Upgrade tutorial steps 1 and 4.
				tutorial_go.transform.FindChild ("tut_upgrade_1/call_out/Label").GetComponent<UILabel> ().text = "freccia verde indica che avete quantità sufficiente per l'aggiornamento che contatore. ";
				tutorial_go.transform.FindChild ("tut_upgrade_4/call_out/Label").GetComponent<UILabel> ().text = "aggiornamenti Voce prenderanno qualche volta. Per gemme uso di aggiornamento immediati.";

				// Start button caption, reused on the alert.
				start_btn.transform.FindChild ("Label").GetComponent<UILabel> ().text = "Giocare";

				// Upgrade alert texts.
				upgrade_alert_prompt.transform.FindChild("Panel/text").GetComponent<UILabel> ().text = "Avviso di aggiornamento";
				upgrade_alert_prompt.transform.FindChild("Panel/desc_text").GetComponent<UILabel> ().text = "Aggiornamento contatore in corso. Potresti perdere alcuni clienti se continui.";
				upgrade_alert_prompt.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel> ().text = "Giocare";
			break;
		}
	}

	/// <summary>
	/// Returns true as soon as any listed counter has timer_on set, and false for an empty list.
	/// Only upgrade_detail_1 components can be listed, so counters driven by upgrade_buy_items are
	/// not part of this check.
	/// </summary>
	public bool check_upgrade_counter()
	{
		for(int i=0;i<upgrade_counter.Count;i++)
		{
			if(upgrade_counter[i].timer_on)
			{
				return true;
			}
		}
		return false;
	}
}
