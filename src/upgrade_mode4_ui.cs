/*
 * Drives the mode-4 store screen shown before a level: it fills and shows a briefing prompt, opens
 * upgrade, buy and finish-now prompts for the numbered Food_counter objects, spends money or gems
 * kept in PlayerPrefs, and finally loads the supermarket4 scene. Awake localizes the text, derives
 * the star thresholds from the per-level tables and picks which briefing panel to show. Start then
 * hides ads, disables the counter colliders and staggers the header buttons in. Each prompt opener
 * stores the pressed counter's name and prices in private fields and blocks touches with
 * sprite_no_touch and the colliders; the matching confirm or close handler reads those fields back
 * and undoes the blocking. Upgrade and timer state lives in the store_mode4 component on the
 * Engine object and is written back through PlayerPrefsX after each purchase or gem finish, while
 * Update mirrors the open finish-now prompt's countdown every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class upgrade_mode4_ui : MonoBehaviour {

	/// <summary>
	/// Both labels show the stored PlayerPrefs totals "Total_money" and "Total_gem"; they are set
	/// in Start and rewritten after each spend in buy_yes and finish_gem_fn.
	/// </summary>
	public UILabel money_label, gem_label;
	/// <summary>
	/// sprite_no_touch is switched on by every prompt opener and off by every close or confirm
	/// path, together with the counter colliders, so only the open prompt takes input.
	/// </summary>
	public GameObject briefing_panel1,briefing_panel2,upgrade_panel,finish_now_panel,sprite_no_touch;
	/// <summary>
	/// Enabled and disabled star art for the three-step upgrade layout ("Panel/type3/star1" to
	/// "star3").
	/// </summary>
	public Sprite star_enable,star_disable;
	/// <summary>
	/// finish_time_label and finish_gem_val belong to the finish-now prompt and are refreshed each
	/// frame by Update while timer_show is true.
	/// </summary>
	public UILabel upgrade_amount_label,finish_time_label,finish_gem_val;
	/// <summary>
	/// upgrade_img1 and Upgrade_Text1 show the counter's current step, upgrade_img2 and
	/// Upgrade_Text2 the step it would move to.
	/// </summary>
	public UI2DSprite upgrade_img1,upgrade_img2;
	public UILabel Upgrade_Text1,Upgrade_Text2;
	/// <summary>
	/// One sprite per counter, indexed by counter number minus one, giving the art for upgrade
	/// steps 1, 2 and 3; as public serialized fields their inspector contents replace these 16-slot
	/// initializers, and set_detail_player reads slot 19.
	/// </summary>
	public Sprite[] First_upgrade = new Sprite[16],second_upgrade = new Sprite[16],
					third_upgrade = new Sprite[16],food_items;
	/// <summary>
	/// Display names paired by position with food_items and food_item_intro_level_no; lang_change
	/// overwrites slots 0 to 10 for the chosen language.
	/// </summary>
	public string[] food_items_name;
	public GameObject buy_ac_panel,buy_cctv_panel,buy_tv_panel;
	
	/// <summary>
	/// Price in money and gem figure of the prompt currently open, written by every prompt opener
	/// and read by buy_yes; the gem figure is passed on to store_mode4.NotificationCalling.
	/// </summary>
	private int local_upgrade_amount,local_gems_amount;
	/// <summary>
	/// Always of the form "Food_counter" plus a number; buy_yes and finish_gem_fn recover the
	/// number with Substring(12), the length of the "Food_counter" prefix, so "Food_counter17"
	/// yields 17.
	/// </summary>
	private string counter_name_pressed;
	//For upgraded food items intro
	private int[] food_item_intro_key_arr = new int[11];
	/// <summary>
	/// Levels that introduce a new item; position i here pairs with food_item_intro_key_arr[i],
	/// food_items[i] and food_items_name[i], so level 44 uses position 9 and level 48 position 10.
	/// </summary>
	private List<int> food_item_intro_level_no = new List<int>{4,8,12,16,20,24,28,32,36,44,48};
	/// <summary>
	/// Seventy money targets, one per level, read with index level minus one; the value is the
	/// three-star threshold and the base of the one- and two-star thresholds built in Awake.
	/// </summary>
	public static int[] Level_target_money = {3128,3059,3230,3513,2976,2824,3720, 3336,3670,3049,3863,3449,3571,4101,4063,  
		4035,4020,4240,4420,4907,4532,5146,4786,4715,4987,5450,4157,4895,5185,4770,5223,5448,5490,4875,5828,5677,6605,
		5862,5994,5555,6120,5675,5787,6566,6780,7213,6719,6680,7662,8980,8281,7423,8153,8355,9200,9553,8368,8818,8368,9698,
		10278,8558,9350,10025,9523,10470,11358,9823,10960,10865};
	/// <summary>
	/// Seventy customer counts, one per level, indexed the same way as Level_target_money and shown
	/// on the briefing panels.
	/// </summary>
	public static int[] Level_total_customer = {8,8,7,8,8,9,9,8,10,9,10,10,11,12,11,12,12,13,13,14,13,14,14,15,15,16,15,
		16,17,16,17,17,17,15,18,18,19,20,18,18,20,19,20,21,21,22,21,22,23,24,23,22,24,25,26,25,25,26,25,27,28,26,28,27,28,28,30,29,28,29};
	/// <summary>
	/// Seventy slots each, filled in Awake from Level_target_money; being static they are shared by
	/// all instances and keep their values across scene loads.
	/// </summary>
	public static int[] one_star_money = new int[70];
	public static int[] two_star_money = new int[70];
	public static int[] three_star_money = new int[70];
	/// <summary>
	/// Looked up in Start on the object named "Engine"; buy_yes and finish_gem_fn write its timer,
	/// upgrade and notification state, so they depend on Start having run.
	/// </summary>
	store_mode4 store_mode_obj;
	/// <summary>
	/// When true, Update copies the countdown and gem price of go_obj and go_parent into the
	/// finish-now prompt every frame; finish_now_fn sets it only after caching both objects.
	/// </summary>
	public bool timer_show;
	
	/// <summary>
	/// The four header objects are hidden in Start and revealed one by one in btn_anin_start;
	/// INAppHandler carries the inAppScript used when money or gems fall short.
	/// </summary>
	public GameObject home_btn,money_bg,diamond_bg,start_btn,INAppHandler;
	
	/// <summary>
	/// Cached by finish_now_fn: go_obj is the counter's "timer_on/timer_value" child holding the
	/// countdown TextMesh, go_parent the counter itself; Update and finish_gem_fn read them.
	/// </summary>
	GameObject go_obj,go_parent;
	
	/// <summary>
	/// Holds the "tut1/call_out/Label" and "tut2/call_out/Label" texts that lang_change translates.
	/// </summary>
	public GameObject tutorail_go;
	static Dictionary<string,int> acx;

	/// <summary>
	/// Runs before Start; lang_change goes first so food_items_name is already localized when the
	/// intro briefing reads an item name below.
	/// </summary>
	void Awake()
	{
		lang_change();
		//On first time store data in preference in format of INT ARRAY
		if(!PlayerPrefs.HasKey("food_item_mode4_intro_key"))
		{
			PlayerPrefsX.SetIntArray("food_item_mode4_intro_key",food_item_intro_key_arr);
		}
		else
		{
			food_item_intro_key_arr = PlayerPrefsX.GetIntArray("food_item_mode4_intro_key");
		}
	
		// Example for level 1 (index 0, target 3128): one star needs (int)(3128 * 0.9) = 2815, two
		// stars (int)(3128 * 0.95) = 2971, three stars 3128; the float product is truncated, not
		// rounded.
		for(int i =0;i< 70;i++)
		{
			one_star_money[i] = (int)(Level_target_money[i] * 0.9f);
			two_star_money[i] = (int)(Level_target_money[i] * 0.95f);
			three_star_money[i] = Level_target_money[i];
		}
		// Only the eleven levels in food_item_intro_level_no can get the item-introduction
		// briefing; every other level goes straight to briefing_panel1.
		if(food_item_intro_level_no.Contains(home_script.mode4_level_no))
		{
			
			// A zero flag means this intro level has not shown its item yet; for level 12 the flag
			// and item come from position 2.
			if(food_item_intro_key_arr[food_item_intro_level_no.IndexOf(home_script.mode4_level_no)] == 0)	
			{
				// The flag is set and saved before the panel is shown, so the item introduction
				// appears only on the first visit, even if the scene is left before the briefing
				// is closed.
				food_item_intro_key_arr[food_item_intro_level_no.IndexOf(home_script.mode4_level_no)] = 1;
				PlayerPrefsX.SetIntArray("food_item_mode4_intro_key",food_item_intro_key_arr);
				
				// The target shown is the one-star threshold, not the full Level_target_money
				// value; home_script.mode4_level_no is expected to lie in 1 to 70 for these
				// lookups.
				briefing_panel2.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text 
				     = one_star_money[home_script.mode4_level_no -1].ToString();
				briefing_panel2.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text 
				     = Level_total_customer[home_script.mode4_level_no -1].ToString();
				
				// Item sprite and name are chosen by the same position as the flag, so food_items
				// and food_items_name must follow the order of food_item_intro_level_no.
				briefing_panel2.transform.FindChild("Panel/introduce_item").GetComponent<UI2DSprite>().sprite2D 
				     = food_items[food_item_intro_level_no.IndexOf(home_script.mode4_level_no)];
				briefing_panel2.transform.FindChild("Panel/item_name").GetComponent<UILabel>().text 
				     = food_items_name[food_item_intro_level_no.IndexOf(home_script.mode4_level_no)];
				briefing_panel2.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text 
				     = home_script.mode4_level_no.ToString();
				     
				// The panel stays up until close_brief2 runs; ads are shown alongside it and
				// hidden again in close_brief_anim.
				briefing_panel2.SetActive(true);

				gamelogic_engine.UnHide_Ads();
			}
			else
			{
				// Repeat visit to an intro level: the plain briefing with target, customers and
				// level number only.
				briefing_panel1.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text 
				     = one_star_money[home_script.mode4_level_no -1].ToString();
				briefing_panel1.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text 
				     = Level_total_customer[home_script.mode4_level_no -1].ToString();
				briefing_panel1.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text = home_script.mode4_level_no.ToString();
					
				briefing_panel1.SetActive(true);
				gamelogic_engine.UnHide_Ads();	
			}
		}
		else
		{
			// Ordinary level: same plain briefing as a repeat visit to an intro level.
			briefing_panel1.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text 
			     = one_star_money[home_script.mode4_level_no -1].ToString();
			briefing_panel1.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text 
			     = Level_total_customer[home_script.mode4_level_no -1].ToString();
			briefing_panel1.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text = home_script.mode4_level_no.ToString();
			
			briefing_panel1.SetActive(true);
			gamelogic_engine.UnHide_Ads();	
		}

		// Clears the shared SoundHandler.SoundChange flag once setup is done.
		SoundHandler.SoundChange = false;
	}
	/// <summary>
	/// Finds Food_counter1 to Food_counter20 by name; GameObject.Find returns only active objects,
	/// so missing or inactive counters are skipped, while every found counter must carry a
	/// BoxCollider2D.
	/// </summary>
	public void set_counter_collider_false()
	{
		for(int i=1;i<=20;i++)
		{
			if(GameObject.Find("Food_counter"+i) != null)
				GameObject.Find("Food_counter"+i).GetComponent<BoxCollider2D>().enabled = false;
		}
	}
	/// <summary>
	/// Exact inverse of set_counter_collider_false, re-enabling taps on every active counter after
	/// a prompt closes.
	/// </summary>
	public void set_counter_collider_true()
	{
		for(int i=1;i<=20;i++)
		{
			if(GameObject.Find("Food_counter"+i)!= null)
				GameObject.Find("Food_counter"+i).GetComponent<BoxCollider2D>().enabled = true;
		}
	}
	/// <summary>
	/// Asks each active counter to recompute its upgrade amount through upgrade_amount_set, using
	/// upgrade_detail_mode4 when present and upgrade_buy_items_mode4 otherwise; called after money
	/// or gems change.
	/// </summary>
	public void set_counter_anim_up_true()
	{
		for(int i=1;i<=20;i++)
		{
			if(GameObject.Find("Food_counter"+i) != null)
			{
				if(GameObject.Find("Food_counter"+i).GetComponent<upgrade_detail_mode4>() != null)
				{	
					GameObject.Find("Food_counter"+i).GetComponent<upgrade_detail_mode4>().upgrade_amount_set();
				}
				else if(GameObject.Find("Food_counter"+i).GetComponent<upgrade_buy_items_mode4>() != null)
				{
					GameObject.Find("Food_counter"+i).GetComponent<upgrade_buy_items_mode4>().upgrade_amount_set();
				}
			}
		}
	}
	/// <summary>
	/// Runs after Awake, so the briefing panel is already active when colliders are disabled here;
	/// they come back in close_brief_anim or, for tutorial levels, in tut1_false or tut2_false.
	/// </summary>
	void Start () 
	{
		// Reads the static "ctx" object of the Android activity class and calls its
		// hideplusOneButton method with true; the using blocks dispose both Java wrappers once the
		// call returns.
		using (AndroidJavaClass activityClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (var jarvisJavaObject = activityClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                jarvisJavaObject.Call("hideplusOneButton",true);
            }
        }
        // Hides ads right after Awake unhid them for the briefing.
        gamelogic_engine.Hide_Ads();
		// Turns off the loading overlay carried in from the previous scene under "Loading_root".
		GameObject.Find("Loading_root").transform.FindChild("LoadingPanel").gameObject.SetActive(false);
		set_counter_collider_false();
		// The Engine object must exist in this scene; without it store_mode_obj stays null and the
		// purchase handlers fail.
		store_mode_obj = GameObject.Find("Engine").GetComponent<store_mode4>();
		
		//scoreupdate
		money_label.text =  PlayerPrefs.GetInt("Total_money").ToString();
		gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
		// The four header objects are hidden here so btn_anin_start can bring them back in
		// sequence.
		home_btn.SetActive(false);
		money_bg.SetActive(false);
		diamond_bg.SetActive(false);
		start_btn.SetActive(false);
		// Started by name, so a StopCoroutine with the same string could cancel it.
		StartCoroutine("btn_anin_start");
	}
	/// <summary>
	/// Reveals home, money, gem and start buttons at 0.1 s intervals, about 0.4 s in all, raising
	/// SoundHandler.isButton_popup for each so a pop sound can play per button.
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
	/// Opens the upgrade prompt for an ordinary counter; max_upgrade picks the two-step (2) or
	/// three-step (3) layout and current_upgrade the from and to images; other max_upgrade values
	/// leave the layout of the previous prompt.
	/// </summary>
	public void set_details_in_prompt(int upgrade_amount,int counter_no,int max_upgrade,int current_upgrade,int gems_amount)
	{
		SoundHandler.isopen_prompt = true;
		// Stored so buy_yes later knows which counter to start a timer on and which notification
		// id to use.
		counter_name_pressed = "Food_counter"+counter_no;
		local_upgrade_amount = upgrade_amount;
		local_gems_amount = gems_amount;

		// Shows the money price; buy_yes compares this same local_upgrade_amount with Total_money.
		upgrade_amount_label.text = upgrade_amount.ToString();
		switch(max_upgrade)
		{
			// Two-step counters always show step 1 to step 2, whatever current_upgrade is.
			case 2 : upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(true);
					 upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(false);
					 upgrade_img1.sprite2D = First_upgrade[counter_no-1];
					 upgrade_img2.sprite2D = second_upgrade[counter_no-1];
					 Upgrade_Text1.text = "1";
					 Upgrade_Text2.text = "2";
					 break;
			case 3 : upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(false);
					 upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(true);
					 // Stars up to current_upgrade are lit: with current_upgrade 2, star1 and
					 // star2 are enabled and star3 disabled.
					 for(int i=1;i<= 3;i++)
					 {
					 	if(i<=current_upgrade)
							upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D = star_enable;
						else
							upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D = star_disable;
					 }
					 // Only steps 1 and 2 have a next step; any other value keeps the images and
					 // texts left by an earlier prompt.
					 switch(current_upgrade)
					 {
					 	case 1 : upgrade_img1.sprite2D = First_upgrade[counter_no-1];
					 			 upgrade_img2.sprite2D = second_upgrade[counter_no-1];
					 			 Upgrade_Text1.text = "1";
					 			Upgrade_Text2.text = "2";
					 			break;
					 	case 2 : upgrade_img1.sprite2D = second_upgrade[counter_no-1];
								 upgrade_img2.sprite2D = third_upgrade[counter_no-1];
								 Upgrade_Text1.text = "2";
					 			Upgrade_Text2.text = "3";
					 			break;
 					 }
					 break;
		}
		
		// Blocks stray touches and counter taps until close_upgrade or buy_yes undoes it.
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		upgrade_panel.SetActive(true);
		// Ads show with the prompt and are hidden again by close_upgrade_anim or buy_yes.
		gamelogic_engine.UnHide_Ads();
	}
	/// <summary>
	/// Same prompt as set_details_in_prompt but fixed to counter 16 and the three-step layout, so
	/// every sprite comes from slot 15.
	/// </summary>
	public void set_detail_basket_counter(int upgrade_amount,int max_upgrade,int current_upgrade,int gems_amount)
	{
		SoundHandler.isopen_prompt = true;
		// Fixed name so buy_yes parses 16 and uses notification id 216.
		counter_name_pressed = "Food_counter16";
		local_upgrade_amount = upgrade_amount;
		local_gems_amount = gems_amount;
		upgrade_amount_label.text = upgrade_amount.ToString();
		upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(false);
		upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(true);
		for(int i=1;i<= 3;i++)
		{
			if(i<=current_upgrade)
				upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D = star_enable;
			else
				upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D = star_disable;
		}
		// Current step 1 shows 1 to 2, step 2 shows 2 to 3; any other value keeps the previous
		// images.
		switch(current_upgrade)
		{
			case 1 : upgrade_img1.sprite2D = First_upgrade[15];
					 upgrade_img2.sprite2D = second_upgrade[15];
					 Upgrade_Text1.text = "1";
					 Upgrade_Text2.text = "2";
					 break;
			case 2 : upgrade_img1.sprite2D = second_upgrade[15];
					 upgrade_img2.sprite2D = third_upgrade[15];
					 Upgrade_Text1.text = "2";
					 Upgrade_Text2.text = "3";
					 break;
		}
		// Same touch blocking and ad display as the other prompt openers.
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		upgrade_panel.SetActive(true);
		gamelogic_engine.UnHide_Ads();
	}
	/// <summary>
	/// Upgrade prompt for counter 20, which only has a two-step layout with sprites from slot 19.
	/// </summary>
	public void set_detail_player(int upgrade_amount,int gems_amount)
	{
		SoundHandler.isopen_prompt = true;
		// buy_yes parses 20 from this name, giving notification id 220 and timer slot 19.
		counter_name_pressed = "Food_counter20";
		local_gems_amount = gems_amount;
		local_upgrade_amount = upgrade_amount;
		upgrade_amount_label.text = upgrade_amount.ToString();
		upgrade_img1.sprite2D = First_upgrade[19];
		upgrade_img2.sprite2D = second_upgrade[19];
		Upgrade_Text1.text = "1";
		Upgrade_Text2.text = "2";
		upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(true);
		upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(false);
		// type4 is hidden here as well, in addition to the two layouts the other openers toggle.
		upgrade_panel.transform.FindChild("Panel/type4").gameObject.SetActive(false);
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		upgrade_panel.SetActive(true);
		gamelogic_engine.UnHide_Ads();
	}
	/// <summary>
	/// Confirms whichever money purchase is open, the upgrade prompt or one of the AC, CCTV and TV
	/// panels, using counter_name_pressed and the two local amounts the opener stored.
	/// </summary>
	void buy_yes()
	{
		// Reads Total_money fresh from PlayerPrefs rather than from money_label, so the stored
		// total is the one compared.
		if(PlayerPrefs.GetInt("Total_money")>= local_upgrade_amount)
		{
			SoundHandler.isamount_transfer = true;
			// With 5000 stored and a price of 3000, 2000 is saved and displayed; an equal balance
			// is allowed and leaves 0.
			int money = PlayerPrefs.GetInt("Total_money")- local_upgrade_amount;
			PlayerPrefs.SetInt("Total_money",money);
			money_label.text = money.ToString();
			
			// Marks the counter's upgrade timer as running, slot number minus one (Food_counter17
			// uses slot 16), and saves the whole flag array under "counter_timer_on4".
			store_mode_obj.counter_timer_check[int.Parse(counter_name_pressed.Substring(12))-1] = true;
			PlayerPrefsX.SetBoolArray("counter_timer_on4",store_mode_obj.counter_timer_check);
			
			// A counter has either an upgrade_detail_mode4 or an upgrade_buy_items_mode4; the else
			// branch expects the second when the first is absent.
			if(GameObject.Find(counter_name_pressed).GetComponent<upgrade_detail_mode4>() != null)
			{
				GameObject.Find(counter_name_pressed).GetComponent<upgrade_detail_mode4>().timer_on = true;
			}
			else
			{
				GameObject.Find(counter_name_pressed).GetComponent<upgrade_buy_items_mode4>().timer_on = true;
			}
			
			// Notification ids are the counter number plus 200, so Food_counter7 uses 207;
			// finish_gem_fn derives the same id when cancelling it.
			int notification_val = (int.Parse(counter_name_pressed.Substring(12)))+200;
				store_mode_obj.NotificationCalling(notification_val,counter_name_pressed,local_gems_amount);
				store_mode_obj.CallBackTimer();		
			
			// Undoes the opener's blocking and refreshes every counter's amount before the prompt
			// is closed without animation.
			sprite_no_touch.SetActive(false);
			set_counter_collider_true();
			set_counter_anim_up_true();
			upgrade_panel.SetActive(false);
			gamelogic_engine.Hide_Ads();
			
			// All three buy panels are switched off because buy_yes cannot tell which of them, if
			// any, was open.
			buy_ac_panel.SetActive(false);
			buy_cctv_panel.SetActive(false);
			buy_tv_panel.SetActive(false);
			
			SoundHandler.isclose_prompt = true;
		}
		else
		{
			// Not enough money: nothing is spent, the prompt stays open and the in-app money
			// purchase is offered instead.
			INAppHandler.GetComponent<inAppScript>().moneyBuy_fn_call();
		}
	}
	/// <summary>
	/// Cancels the upgrade prompt; touch blocking and colliders are restored at once, before the
	/// exit animation ends.
	/// </summary>
	void close_upgrade()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		// Sets the "exit" animator flag, then close_upgrade_anim deactivates the panel after 0.1 s
		// so the animation can start first.
		upgrade_panel.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit",true);
		StartCoroutine("close_upgrade_anim");
	}
	/// <summary>
	/// The panel is switched off after the fixed 0.1 s delay regardless of animation length.
	/// </summary>
	IEnumerator close_upgrade_anim()
	{
		yield return new WaitForSeconds(0.1f);
		upgrade_panel.SetActive(false);
		gamelogic_engine.Hide_Ads();
	}
	/// <summary>
	/// Closes the plain briefing with its exit animation; colliders stay disabled here and are
	/// restored in close_brief_anim.
	/// </summary>
	void close_brief1()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		briefing_panel1.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit",true);
		StartCoroutine("close_brief_anim");
	}
	/// <summary>
	/// Same as close_brief1 for the item-introduction briefing; both share close_brief_anim.
	/// </summary>
	void close_brief2()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		briefing_panel2.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit",true);
		StartCoroutine("close_brief_anim");
	}
	/// <summary>
	/// Switches both briefing panels off after 0.1 s, since either may be open, then decides
	/// whether a tutorial takes over.
	/// </summary>
	IEnumerator close_brief_anim()
	{
		yield return new WaitForSeconds(0.1f);
		briefing_panel1.SetActive(false);
		briefing_panel2.SetActive(false);
		gamelogic_engine.Hide_Ads();
			//start the tutorial
		if(PlayerPrefs.GetInt("cake4_upgrade") == 1 && home_script.mode_no == 4 && home_script.mode4_level_no >= 44 && home_script.mode4_level_no < 48)
		{
			transform.FindChild("tutorial/tut1").gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("cake4_upgrade") != 3 && home_script.mode_no == 4 && home_script.mode4_level_no >= 48)
		{
			transform.FindChild("tutorial/tut2").gameObject.SetActive(true);
		}
		else
		{
			// No tutorial is needed, so the counters become tappable here, ending the blocking
			// begun in Start.
			set_counter_collider_true();
		}
	}
	/// <summary>
	/// Opens the CCTV buy panel as counter 17 with a fixed price of 105410 money and 105 gems;
	/// buy_yes performs the actual purchase.
	/// </summary>
	public void CCTV4_buy()
	{
		SoundHandler.isopen_prompt = true;
		// The fixed price is both shown on the buy button and stored in local_upgrade_amount for
		// buy_yes to check.
		int UPGRADE_AMOUNT = 105410;
		counter_name_pressed = "Food_counter17";
		local_gems_amount = 105;
		local_upgrade_amount = UPGRADE_AMOUNT;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_cctv_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = UPGRADE_AMOUNT.ToString();
		buy_cctv_panel.SetActive(true);
		gamelogic_engine.UnHide_Ads();
	}
	/// <summary>
	/// AC purchase as counter 18: 109340 money and 110 gems, confirmed through buy_yes like the
	/// other buy panels.
	/// </summary>
	public void AC4_buy()
	{
		SoundHandler.isopen_prompt = true;
		int UPGRADE_AMOUNT = 109340;

		counter_name_pressed = "Food_counter18";
		local_gems_amount = 110;
		local_upgrade_amount = UPGRADE_AMOUNT;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_ac_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = UPGRADE_AMOUNT.ToString();
		buy_ac_panel.SetActive(true);
		gamelogic_engine.UnHide_Ads();
	}
	/// <summary>
	/// TV purchase as counter 19: 201340 money and 200 gems, confirmed through buy_yes.
	/// </summary>
	public void TV4_buy()
	{
		SoundHandler.isopen_prompt = true;
		int UPGRADE_AMOUNT = 201340;
		counter_name_pressed = "Food_counter19";
		local_gems_amount = 200;
		local_upgrade_amount = UPGRADE_AMOUNT;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_tv_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = UPGRADE_AMOUNT.ToString();
		buy_tv_panel.SetActive(true);
		gamelogic_engine.UnHide_Ads();
	}
	/// <summary>
	/// Cancels the AC panel without spending; ads are hidden and counters made tappable again.
	/// </summary>
	void close_ac_panel()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		buy_ac_panel.SetActive(false);
		gamelogic_engine.Hide_Ads();
	}
	/// <summary>
	/// Cancels the CCTV panel the same way as close_ac_panel.
	/// </summary>
	void close_cctv_panel()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		buy_cctv_panel.SetActive(false);
		gamelogic_engine.Hide_Ads();
	}
	/// <summary>
	/// Cancels the TV panel the same way as close_ac_panel.
	/// </summary>
	void close_tv_panel()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		buy_tv_panel.SetActive(false);
		gamelogic_engine.Hide_Ads();
	}
	
	/// <summary>
	/// Polls every frame while the finish-now prompt is open, because the countdown text and
	/// minutes remaining keep changing on the counter.
	/// </summary>
	void Update()
	{
		if(timer_show)
		{
			// Copies the counter's countdown text as shown, so both displays read the same.
			finish_time_label.text = go_obj.GetComponent<TextMesh>().text;
			//change to image amount val
			if(go_parent.GetComponent<upgrade_detail_mode4>()!= null)
			{	
				// The gem price is the minutes remaining plus one: with 4 minutes left the prompt
				// shows 5, and at 0 minutes it still costs 1.
				finish_gem_val.text = (go_parent.GetComponent<upgrade_detail_mode4>().min_remaining+1).ToString();
			}
			else
			{
				finish_gem_val.text = (go_parent.GetComponent<upgrade_buy_items_mode4>().min_remaining+1).ToString();
			}
		}
	}
	/// <summary>
	/// Opens the finish-now prompt for a counter whose upgrade timer is running; current_upgrade
	/// picks the art of the step being reached.
	/// </summary>
	public void finish_now_fn(int current_upgrade,int counter_no)
	{
		SoundHandler.isopen_prompt = true;

		// Kept for finish_gem_fn, which parses the counter number back from this name.
		counter_name_pressed = "Food_counter"+counter_no;

		// The counter must be active and have a "timer_on/timer_value" child with a TextMesh,
		// otherwise these lookups fail before the prompt opens.
		go_obj = GameObject.Find("Food_counter"+counter_no).transform.FindChild("timer_on/timer_value").gameObject;
		finish_time_label.text = go_obj.GetComponent<TextMesh>().text;
		
		go_parent = GameObject.Find("Food_counter"+counter_no);
		
		// Step 1 shows the second-upgrade art and step 2 the third; other values keep the previous
		// image.
		switch(current_upgrade)
		{
			case 1 : finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = second_upgrade[counter_no-1];
					break;
			case 2 : finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = third_upgrade[counter_no-1];
					break;
		}
		//bool set
		timer_show = true;
		finish_now_panel.SetActive(true);
		gamelogic_engine.UnHide_Ads();
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
	}
	/// <summary>
	/// Closes the finish-now prompt and stops the Update polling; finish_gem_fn also uses this to
	/// close after a successful spend.
	/// </summary>
	public void finish_now_stop_prompt() // for no press
	{
		SoundHandler.isclose_prompt = true;

		//bool set
		timer_show = false;
		finish_now_panel.SetActive(false);
		gamelogic_engine.Hide_Ads();
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}
	/// <summary>
	/// Closes the finish-now prompt like finish_now_stop_prompt but does not change timer_show.
	/// </summary>
	void close_finish_now()
	{
		SoundHandler.isclose_prompt = true;

		finish_now_panel.SetActive(false);
		gamelogic_engine.Hide_Ads();
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}
	/// <summary>
	/// Pays gems to complete a running upgrade at once; both branches do the same work on whichever
	/// upgrade component the counter carries.
	/// </summary>
	void finish_gem_fn()
	{
		
		if(go_parent.GetComponent<upgrade_detail_mode4>()!= null)
		{	
			// Same price rule as Update: minutes remaining plus one, compared with the stored gem
			// total; an equal balance is allowed.
			if((go_parent.GetComponent<upgrade_detail_mode4>().min_remaining+1) <= PlayerPrefs.GetInt("Total_gem"))
			{
				SoundHandler.isamount_transfer = true;

				timer_show = false;
				// With 30 gems and 4 minutes left, 5 gems are charged and 25 saved and displayed.
				int money = PlayerPrefs.GetInt("Total_gem")- (go_parent.GetComponent<upgrade_detail_mode4>().min_remaining+1);

				PlayerPrefs.SetInt("Total_gem",money);
				gem_label.text = money.ToString();
				//notifcation start
					int var_c = int.Parse(counter_name_pressed.Substring(12));
					int temp_code = var_c+200;
					// When gamelogic_engine.isnotification_block is set, the pending notification
					// data is cleared from PlayerPrefs and the stored previous time zeroed instead
					// of calling stop_notification.
					if(gamelogic_engine.isnotification_block)	// not local block
					{
						PlayerPrefs.DeleteKey(temp_code.ToString());
						PlayerPrefs.DeleteKey("Date_4"+temp_code);
						// temp_code - 1 - 200 equals the counter number minus one, the same slot
						// used by the timer and upgrade arrays.
						store_mode_obj.get_previous_time[temp_code-1-200] = 0;
					}
					else
					{
						store_mode_obj.stop_notification(temp_code);
					}
				//notification end
				go_parent.GetComponent<upgrade_detail_mode4>().min_remaining = 0;
				// Minutes remaining are zeroed before this, then the timer is stopped and the step
				// raised by one, so show_effect and set_updated_counter see the new step.
				go_parent.GetComponent<upgrade_detail_mode4>().timer_on = false;
				go_parent.GetComponent<upgrade_detail_mode4>().current_upgrade++;
				go_parent.GetComponent<upgrade_detail_mode4>().show_effect();
				go_parent.GetComponent<upgrade_detail_mode4>().set_updated_counter();
				// Store-side upgrade count moves in step with the component and is saved under
				// "upgrade_value_key4" so the new step survives a restart.
				store_mode_obj.upgrade_value[var_c-1]++;
				PlayerPrefsX.SetIntArray("upgrade_value_key4",store_mode_obj.upgrade_value);
				// Clears the running-timer flag that buy_yes set and saves the flag array again.
				store_mode_obj.counter_timer_check[var_c-1] = false;
				PlayerPrefsX.SetBoolArray("counter_timer_on4",store_mode_obj.counter_timer_check);
				
				// Closing the prompt before refreshing the counters ends the Update polling of
				// this counter.
				finish_now_stop_prompt();
				set_counter_anim_up_true();
				
				// Resets the counter's countdown text and hides its timer child, since the upgrade
				// is now complete.
				go_obj.GetComponent<TextMesh>().text = "0:00";
				go_parent.transform.FindChild("timer_on").gameObject.SetActive(false);
				// Raises the shared SaveData.isSaveDataOnServer flag after the gem spend and
				// upgrade are stored.
				SaveData.isSaveDataOnServer = true;
			}
			else
			{
				// Not enough gems: nothing changes and the in-app gem purchase is offered.
				INAppHandler.GetComponent<inAppScript>().gemsBuy_fun_call();
			}
		}
		else
		{
		
			// Same flow for counters using upgrade_buy_items_mode4, with the same minutes-plus-one
			// price.
			if((go_parent.GetComponent<upgrade_buy_items_mode4>().min_remaining+1) <= PlayerPrefs.GetInt("Total_gem"))
			{
				SoundHandler.isamount_transfer = true;
				timer_show = false;
				int money = PlayerPrefs.GetInt("Total_gem")- (go_parent.GetComponent<upgrade_buy_items_mode4>().min_remaining+1);
			
				PlayerPrefs.SetInt("Total_gem",money);
				gem_label.text = money.ToString();
				int var_c = int.Parse(counter_name_pressed.Substring(12));
				
				//notifcation start
				int temp_code = var_c+200;
				// Same notification clean-up as the other branch, keyed by counter number plus
				// 200.
				if(gamelogic_engine.isnotification_block)	// not local block
				{
					PlayerPrefs.DeleteKey(temp_code.ToString());
						PlayerPrefs.DeleteKey("Date_4"+temp_code);
						store_mode_obj.get_previous_time[temp_code-1-200] = 0;
				}
				else
				{
					store_mode_obj.stop_notification(temp_code);
				}
				//notification end
			
				go_parent.GetComponent<upgrade_buy_items_mode4>().min_remaining = 0;
				// Same order as the other branch: timer stopped, step raised, effect played and
				// counter refreshed.
				go_parent.GetComponent<upgrade_buy_items_mode4>().timer_on = false;
				go_parent.GetComponent<upgrade_buy_items_mode4>().current_upgrade++;
				go_parent.GetComponent<upgrade_buy_items_mode4>().show_effect();
				go_parent.GetComponent<upgrade_buy_items_mode4>().set_updated_counter();
				store_mode_obj.upgrade_value[var_c-1]++;
				
				PlayerPrefsX.SetIntArray("upgrade_value_key4",store_mode_obj.upgrade_value);
				
				store_mode_obj.counter_timer_check[var_c-1] = false;
				PlayerPrefsX.SetBoolArray("counter_timer_on4",store_mode_obj.counter_timer_check);
				// Here the save flag is raised before the prompt closes; the order has no effect
				// inside this frame.
				SaveData.isSaveDataOnServer = true;

				finish_now_stop_prompt();
				set_counter_anim_up_true();
				
				go_obj.GetComponent<TextMesh>().text = "0:00";
				go_parent.transform.FindChild("timer_on").gameObject.SetActive(false);
			}
			else
			{
				INAppHandler.GetComponent<inAppScript>().gemsBuy_fun_call();
			}
		}
	}
	/// <summary>
	/// Play button handler: blocks all input, hides the start button and runs the loading text
	/// sequence before the level scene loads.
	/// </summary>
	void start_game()
	{
		SoundHandler.isButtonClick = true;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		//start btn
		GameObject.Find("UI Root").transform.FindChild("base_ui/start_btn").gameObject.SetActive(false);
		//Loading effect starts
		GameObject.Find("play_loading").transform.FindChild("no_touch").gameObject.SetActive(true);
		// Started by name like the other coroutines in this class.
		StartCoroutine("anim_play_before_start");
	}
	/// <summary>
	/// Shows Label1 to Label4 of "play_loading" in turn for 0.15 s each, hiding the previous one,
	/// so the scene loads about 0.6 s after the press.
	/// </summary>
	IEnumerator anim_play_before_start()
	{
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
		// Loads the gameplay scene by name; input stays blocked until this scene is replaced.
		Application.LoadLevel("supermarket4");
	}
	/// <summary>
	/// Leaves the store for the home scene without saving anything here.
	/// </summary>
	void home_back()
	{
		Application.LoadLevel("home");
	}
	/// <summary>
	/// Hides the "no_enough_coins" child of this object.
	/// </summary>
	void close_enough_coin()
	{
		transform.FindChild("no_enough_coins").gameObject.SetActive(false);
	}
	/// <summary>
	/// Hides the "no_enough_gems" child of this object.
	/// </summary>
	void close_enough_gems()
	{
		transform.FindChild("no_enough_gems").gameObject.SetActive(false);
	}
	/// <summary>
	/// Ends the first tutorial and makes the counters tappable, since close_brief_anim left them
	/// disabled.
	/// </summary>
	void tut1_false()
	{
		transform.FindChild("tutorial/tut1").gameObject.SetActive(false);
		set_counter_collider_true();
	}
	/// <summary>
	/// Ends the second tutorial and re-enables the counter colliders, the same as tut1_false.
	/// </summary>
	void tut2_false()
	{
		transform.FindChild("tutorial/tut2").gameObject.SetActive(false);
		set_counter_collider_true();
	}
	/// <summary>
	/// Fills the loading, upgrade, briefing, buy, finish-now, tutorial and play texts for the
	/// language stored under "language_select"; a missing or unknown value leaves the scene's own
	/// text and food_items_name as they are.
	/// </summary>
	void lang_change()
	{
		// PlayerPrefs.GetString returns an empty string for a missing key, which matches no case.
		switch(PlayerPrefs.GetString("language_select"))
		{
			// Each case sets the same labels in the same order; adding a language means copying a
			// whole case so no label keeps text from the scene.
			case "english"	:
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Opening Market...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Filling store...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Loading counters...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Getting Ready...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
								// Text on the upgrade prompt that every opener reuses; only
								// amounts, images and step numbers change per counter.
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase your profit by 25%";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introducing Item :";
								// Slots 0 to 10 line up with the intro levels 4 to 48, so slot 9
								// is read on level 44 and slot 10 on level 48; food_items_name
								// needs at least eleven slots.
								food_items_name[0] = "Hand Wash";
								food_items_name[1] = "Perfume";
								food_items_name[2] = "Hair Gel";
								food_items_name[3] = "Face Wash";
								food_items_name[4] = "Cream";
								food_items_name[5] = "Deo";	
								food_items_name[6] = "Face Cream";
								food_items_name[7] = "Strawberry cake";
								food_items_name[8] = "Coffee";
								food_items_name[9] = "Choco cake";
								food_items_name[10] = "fruit cake";

								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy";
								// Each buy panel keeps a fixed description, while the price on its
								// button is written later by AC4_buy, CCTV4_buy or TV4_buy.
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC will freeze customer's waiting bar and you will get extra time for filling food counters.";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV will halt crimes like thefts and pranks.";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Buy TV and  get bonus from customer's waiting  on billing counter.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Finish Now";
								// Static question on the finish-now prompt; the time and gem price
								// are filled in by finish_now_fn and Update.
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Do You Want To Finish Now ?";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Here, you need to upgrade this cake counter to 2nd level otherwise you will lost some customers.";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Here, you need to upgrade this cake counter to 3rd level otherwise you will lost some customers.";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Play";
								
				break;
			// French values for the same labels and the same eleven food_items_name slots.
			case "france"	:
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Marché d'ouverture...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Magasin de remplissage...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Chargement des compteurs...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Se préparer...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Mises à jour";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Surclassement-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Surclassement-";
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera votre bénéfice de 25%";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Présentation de l'article :";
								food_items_name[0] = "Lavage des mains";
								food_items_name[1] = "Parfum";
								food_items_name[2] = "Gel pour les cheveux";
								food_items_name[3] = "Lavage du visage";
								food_items_name[4] = "Crème";
								food_items_name[5] = "Partie";	
								food_items_name[6] = "Crème pour le visage";
								food_items_name[7] = "gâteau aux fraises";
								food_items_name[8] = "café";
								food_items_name[9] = "Gâteau de choco";
								food_items_name[10] = "gâteau aux fruits";
								
								
								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter";
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "L'AC va geler la barre d'attente du client et Vous aurez plus de temps pour remplir les comptoirs de nourriture.";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV arrêtera des crimes comme des vols et des farces.";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Acheter TV et Obtenir un bonus de l'attente du client sur le compteur de facturation.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "terminer à présent";
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Voulez-vous finir maintenant?";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Ici, vous devez mettre à niveau ce compteur de gâteau au 2ème niveau sinon vous perdrez quelques clients.";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Ici, vous devez mettre à niveau ce compteur de gâteaux au 3ème niveau sinon vous perdrez quelques clients.";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Jouer";
								
				break;
			// Russian values for the same set of labels and names.
			case "russian"	:
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Открытие рынка...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Заполнение магазина...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Счетчики загрузки...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Готовиться...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Обновления";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Обновить-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Обновить-";
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Обновление повысит вашу прибыль на 25%";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Представляющий элемент :";
							    food_items_name[0] = "Мытье рук";
								food_items_name[1] = "Духи";
								food_items_name[2] = "Гель для волос";
								food_items_name[3] = "Мыть лицо";
								food_items_name[4] = "Крем";
								food_items_name[5] = "часть";	
								food_items_name[6] = "Крем для лица";
								food_items_name[7] = "клубничный пирог";
								food_items_name[8] = "Кофе";
								food_items_name[9] = "Торт Чоко";
								food_items_name[10] = "фруктовый торт";
								
								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить";
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC заморозит ожидания клиента а также Вы получите дополнительное время для заполнения счетчиков продуктов";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV остановит такие преступления, как кражи и шалости.";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "купить TV а также Получить бонус от ожидания клиента на биллинговой стойке.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Конец Теперь";
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Вы хотите закончить сейчас?";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Здесь вам нужно обновить этот счетчик пирога до 2-го уровня, иначе вы потеряете некоторых клиентов.";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Здесь вам нужно обновить этот счетчик пирогов до 3-го уровня, иначе вы потеряете некоторых клиентов.";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Играть";
								
				break;
			// Korean values for the same set of labels and names.
			case "korean"	:
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "시장 개방...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "충진 저장소...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "로딩 카운터...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "준비하기...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "업그레이드";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "업그레이드-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "업그레이드-";
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "업그레이드하면 수익이 25 % 증가합니다.";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "아이템 소개 :";
							    food_items_name[0] = "손 세척";
								food_items_name[1] = "향수";
								food_items_name[2] = "헤어 젤";
								food_items_name[3] = "세수";
								food_items_name[4] = "크림";
								food_items_name[5] = "부품";	
								food_items_name[6] = "얼굴 크림";
								food_items_name[7] = "딸기 케이크";
								food_items_name[8] = "커피";
								food_items_name[9] = "초코 케이크";
								food_items_name[10] = "과일 케이크";
								
								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다";
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC는 고객의 대기 바를 정지시킬 것입니다 과 음식 카운터를 채울 여분의 시간을 갖게됩니다.";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV는 절도와 장난 같은 범죄를 중지시킬 것입니다.";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "TV 구매 과 고객이 청구서 수신 대기 중 보너스 받기.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "끝 지금";
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "지금 끝내시겠습니까?";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "여기에서이 케이크 카운터를 2 단계로 업그레이드해야합니다. 그렇지 않으면 일부 고객을 잃게됩니다.";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "여기에서이 케이크 카운터를 3 단계로 업그레이드해야합니다. 그렇지 않으면 일부 고객을 잃게됩니다.";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "놀이";
								
				break;
			// The case label must match the stored "language_select" string exactly, spelling
			// included, or this language falls through to no case.
			case "japenese":
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "開店市場...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "充填店...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "カウンターの読み込み...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "準備をする...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "アップグレード";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "アップグレード-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "アップグレード-";
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより利益が25％増加します";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "アイテムの紹介 :";
							    food_items_name[0] = "手洗い";
								food_items_name[1] = "香水";
								food_items_name[2] = "ヘアジェル";
								food_items_name[3] = "洗顔";
								food_items_name[4] = "クリーム";
								food_items_name[5] = "パート";	
								food_items_name[6] = "顔のクリーム";
								food_items_name[7] = "ストロベリーケーキ";
								food_items_name[8] = "コーヒー";
								food_items_name[9] = "チョコケーキ";
								food_items_name[10] = "フルーツケーキ";
								
								
								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入";
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "ACは顧客の待機バーをフリーズする そして あなたは食糧カウンターを充填する余分な時間を得るでしょう。";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTVは窃盗やいたずらのような犯罪を止めるでしょう。";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "購入 TV そして  顧客が請求するカウンターでボーナスを得る.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "今すぐ終了";
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "あなたは今終了するのですか？";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "ここでは、このケーキカウンターを2番目のレベルにアップグレードする必要があります。そうしないと、一部の顧客を失います。";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "ここでは、このケーキカウンターを第3レベルにアップグレードする必要があります。そうしないと、顧客を失います。";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "遊びます";
								
				break;
			// Spanish values for the same set of labels and names.
			case "spanish"	:
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Apertura del mercado...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Tienda de relleno...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Contadores de carga...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Preparándose...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Actualizaciones";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Mejorar-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Mejorar-";
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará sus ganancias en un 25%";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introducción al artículo :";
							    food_items_name[0] = "Lavado a mano";
								food_items_name[1] = "Perfume";
								food_items_name[2] = "Gel para el cabello";
								food_items_name[3] = "Lavado de cara";
								food_items_name[4] = "Crema";
								food_items_name[5] = "Parte";	
								food_items_name[6] = "Crema facial";
								food_items_name[7] = "pastel de fresa";
								food_items_name[8] = "café";
								food_items_name[9] = "Pastel de Choco";
								food_items_name[10] = "pastel de fruta";
								
								
								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC congelará la barra de espera del cliente y Obtendrá tiempo extra para llenar los contadores de alimentos.";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV detener los delitos como robos y bromas.";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Comprar TV y Obtener bono de la espera del cliente en el contador de facturación.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Termina ahora";
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "¿Quieres terminar ahora?";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Aquí, usted necesita para actualizar este contador de pastel a 2 º nivel de lo contrario perderá algunos clientes.";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Aquí, es necesario actualizar este contador de torta a nivel 3 de lo contrario perderá algunos clientes.";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Jugar";
								
				break;
			// German values for the same set of labels and names.
			case "german"	:
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Eröffnungsmarkt...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Abfüllungslager...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Ladezähler...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Fertig werden...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht Ihren Gewinn um 25%";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Einführung Gegenstand :";
							    food_items_name[0] = "Handwäsche";
								food_items_name[1] = "Parfüm";
								food_items_name[2] = "Haargel";
								food_items_name[3] = "Gesichtswäsche";
								food_items_name[4] = "Sahne";
								food_items_name[5] = "Teil";	
								food_items_name[6] = "Gesichtscreme";
								food_items_name[7] = "Erdbeerkuchen";
								food_items_name[8] = "Kaffee";
								food_items_name[9] = "Choco Kuchen";
								food_items_name[10] = "Obstkuchen";
								
								
								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen";
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC wird die Warteleiste des Kunden einfrieren und Sie erhalten zusätzliche Zeit für das Abfüllen von Lebensmittelzählern.";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV wird Verbrechen wie Diebstähle und Streiche stoppen.";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Fernsehen kaufen und Bekomme Bonus vom Kunden warten auf Abrechnung Zähler.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Beende es jetzt";
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Willst du jetzt beenden ?";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Hier musst du diesen Kuchenzähler auf die 2. Stufe aktualisieren, sonst wirst du einige Kunden verloren.";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Hier musst du diesen Kuchenzähler auf die 3. Stufe aktualisieren, sonst wirst du einige Kunden verloren.";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Spielen";
								
				break;
			// Portuguese values for the same set of labels and names.
			case "portuguese"	:
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Mercado de abertura...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Loja de enchimento...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Contadores de carregamento...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Preparando-se...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Atualizações";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Atualizar-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Atualizar-";
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade irá aumentar o seu lucro em 25%";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introduzindo Item :";
							    food_items_name[0] = "Lavar as mãos";
								food_items_name[1] = "Perfume";
								food_items_name[2] = "Gel de cabelo";
								food_items_name[3] = "Lavagem do rosto";
								food_items_name[4] = "Creme";
								food_items_name[5] = "Parte";	
								food_items_name[6] = "Creme facial";
								food_items_name[7] = "bolo de morango";
								food_items_name[8] = "Café";
								food_items_name[9] = "Bolo de Choco";
								food_items_name[10] = "bolo de frutas";
								
								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "O AC congelará a barra de espera do cliente e Você terá tempo extra para preencher contadores de alimentos.";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV vai parar crimes como furtos e brincadeiras.";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Comprar TV e  Obter bônus de espera do cliente no balcão de faturamento.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Termina agora";
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Você quer terminar agora?";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Aqui, você precisa atualizar este contador de bolo para 2 º nível caso contrário você vai perder alguns clientes.";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Aqui, você precisa atualizar este contador de bolo para o 3º nível caso contrário você perderá alguns clientes.";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Toque";
								
				break;
			// Italian values, the last case; any other stored language keeps the scene's default
			// text.
			case "italian"	:
								//Loading Scene
								GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "mercato di apertura...";
								GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "negozio di riempimento...";
								GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Caricamento contatori...";
								GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Prepararsi...";
								
								//upgrade prompt
								upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "aggiornamenti";
								upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "aggiornamento-";
								upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "aggiornamento-";
								upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Aggiornare aumenterà il vostro profitto del 25%";
								
								//briefing prompt
								briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
								briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
								briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
								briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";
								
								//briefing with extra prompt 
								briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
								briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";
								briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
								briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
								briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Articolo Introduzione :";
							    food_items_name[0] = "Lavaggio delle mani";
								food_items_name[1] = "Profumo";
								food_items_name[2] = "Gel per capelli";
								food_items_name[3] = "Lavare la faccia";
								food_items_name[4] = "Crema";
								food_items_name[5] = "parte";	
								food_items_name[6] = "Crema per il viso";
								food_items_name[7] = "torta di fragole";
								food_items_name[8] = "caffè";
								food_items_name[9] = "Torta al cioccolato";
								food_items_name[10] = "torta alla frutta";
								
								//BUY AC prompt
								buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare";
								buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC si blocca barra di attesa del cliente e si otterrà più tempo per il riempimento banchi alimentari.";
				
								//BUY CCTV prompt
								buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare";
								buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV fermare crimini come furti e scherzi.";
				
								//BUY TV prompt
								buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare";
								buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Acquistare TV e  ottenere bonus da attesa del cliente sul contatore di fatturazione.";
								
								//finish now prompt
								finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Finisci ora";
								finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Vuoi Finire Ora ?";
								
								//tutorial
								tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Qui, è necessario aggiornare questo contatore torta di 2 ° livello altrimenti si sarà perso alcuni clienti.";
								tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Qui, è necessario aggiornare questo contatore torta al 3 ° livello altrimenti si sarà perso alcuni clienti.";
								
								//play btn
								start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Giocare";
								
				break;
		
		}
	}
	
}
