/*
 * Drives the pre-level screen of the second game mode. On load it computes star money thresholds
 * for all 70 levels, localizes every label, and shows a briefing for home_script.mode2_level_no; a
 * level that introduces a food item gets a special variant the first time it is opened. While the
 * screen is open it raises prompts to upgrade a food counter, buy one of three fixed items, or pay
 * gems to finish a running upgrade timer. Each prompt records the chosen counter in
 * counter_name_pressed and a price, and buy_yes or finish_gem_fn later act on that record. Opening
 * a prompt activates sprite_no_touch and disables the counters' BoxCollider2D; closing it reverses
 * both. Money, gems, timer flags and upgrade levels live in PlayerPrefs and are mirrored into the
 * store_mode2 component on the Engine object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// Fields are set in the inspector. The private handlers that nothing in this class calls (buy_yes,
/// close_upgrade, start_game and the like) can only run when invoked by name, as Unity messages do,
/// so renaming them cuts them off.
/// </summary>
public class upgrade_mode2_ui : MonoBehaviour
{

	/// <summary>
	/// Show the persisted Total_money and Total_gem counts. Start fills them, and buy_yes and
	/// finish_gem_fn rewrite them after each spend so they match PlayerPrefs.
	/// </summary>
	public UILabel money_label;
	public UILabel gem_label;
	/// <summary>
	/// Awake activates one of the two briefing panels. briefing_panel2 appears only the first time
	/// a level that introduces a food item is opened; briefing_panel1 appears otherwise.
	/// close_brief_anim hides both together.
	/// </summary>
	public GameObject briefing_panel1;
	public GameObject briefing_panel2;
	public GameObject upgrade_panel;
	/// <summary>
	/// Offers to end a running upgrade timer for gems. While it is open, Update refreshes its time
	/// and cost labels from the counter chosen in finish_now_fn.
	/// </summary>
	public GameObject finish_now_panel;
	/// <summary>
	/// Activated whenever a prompt or the start sequence begins, and deactivated when a prompt
	/// closes, alongside the counter collider toggles.
	/// </summary>
	public GameObject sprite_no_touch;
	/// <summary>
	/// Filled and empty sprites for the three-star row in the type3 layout.
	/// </summary>
	public Sprite star_enable;
	public Sprite star_disable;
	/// <summary>
	/// Price shown in the upgrade prompt. The amount actually charged is the copy kept in
	/// local_upgrade_amount.
	/// </summary>
	public UILabel upgrade_amount_label;
	public UILabel finish_time_label;
	public UILabel finish_gem_val;
	/// <summary>
	/// The image and number pair compares the counter's present level (img1 and Text1) with the
	/// level it would reach (img2 and Text2).
	/// </summary>
	public UI2DSprite upgrade_img1;
	public UI2DSprite upgrade_img2;
	public UILabel Upgrade_Text1;
	public UILabel Upgrade_Text2;
	
	/// <summary>
	/// Per-counter images for upgrade levels 1, 2 and 3, indexed by counter number minus one, so
	/// Food_counter5 uses slot 4. set_detail_player reads slot 19 for counter 20, so the inspector
	/// sizes of these arrays must reach at least 20 elements.
	/// </summary>
	public Sprite[] First_upgrade=new Sprite[16];
	public Sprite[] second_upgrade=new Sprite[16];
	public Sprite[] third_upgrade=new Sprite[16];
	/// <summary>
	/// Image and localized name of each introduced item, indexed by the level's position in
	/// food_item_intro_level_no. lang_change overwrites names 0 to 13 in place.
	/// </summary>
	public Sprite[] food_items;
	public string[] food_items_name;
	
	/// <summary>
	/// Price of the pending purchase. The prompt opened most recently sets it, and buy_yes charges
	/// it.
	/// </summary>
	private int local_upgrade_amount;
	/// <summary>
	/// Name of the counter the pending prompt is about: "Food_counter" followed by its number.
	/// buy_yes and finish_gem_fn recover the number with Substring(12), which skips exactly the
	/// twelve characters of that prefix, so "Food_counter17" gives 17.
	/// </summary>
	private string counter_name_pressed;
	/// <summary>
	/// Gem figure passed to store_mode2.NotificationCalling when a purchase goes through. The
	/// prompts set it, but nothing in this class spends it.
	/// </summary>
	private int local_gems_amount;
	
	/// <summary>
	/// One flag per introduction level. A flag is 0 until that level's new-item briefing has been
	/// shown and 1 afterwards, and the array is saved under food_item_mode2_intro_key. When loaded,
	/// the array takes whatever length was saved.
	/// </summary>
	private int[] food_item_intro_key_arr=new int[16];
	/// <summary>
	/// Levels that introduce a new food item: every fourth level from 4 to 56, 14 in all. A level's
	/// position here selects its flag, image and name; level 12 is position 2.
	/// </summary>
	private List<int> food_item_intro_level_no=new List<int>(){4,8,12,16,20,24,28,32,36,40,44,48,52,56};
	
	/// <summary>
	/// Buy prompts for the three fixed items. buy_yes closes all three and the upgrade panel,
	/// because it serves each of them.
	/// </summary>
	public GameObject buy_ac_panel;
	public GameObject buy_cctv_panel;
	public GameObject buy_tv_panel;
	
	
	//variable for level
	public static int[] Level_target_money=new int[] 
	{2688,2619,2800,2993,2536,2384,3170,2836 ,3120,2579 ,3273,2889 ,3001,3441,3413,3375 ,3360,3550,//18
		3700,4087 ,3792,4296, 3996,3915, 4137,4520 ,3447,4015, 4275,3920, 4293,4528, 4560, 4035, 4818,//35
		4667, 5455,4832, 4944, 4565, 5050, 4685,4787, 5436,5640, 5993, 5599, 5600,6392, 7500, 6941, 
		6199,  6809, 6981, 7667, 7710, 6794, 7136,6749,
		7848, 8300,6916, 7616,8135, 7731, 8514,9220, 8003, 8912,8817                       
		//70
		
	}; 
	/// <summary>
	/// Customers per level, 70 entries like Level_target_money, read at level number minus one.
	/// Both tables are static, so they are shared across instances and reachable without a
	/// reference to this component.
	/// </summary>
	public static int[] Level_total_customer=new int[] {8, 8,7, 8,8, 9,9,8,10,9,10,10,11,12,11,12,
		12,13,13,14,13,14,14,15,15,16,15,16,17,16,17,17,17,15,18,18,19,
		20,18,18,20,19,20,21,21,22,21,22,23,24,23,22,24,25,26,25,25,26,25,27,28,26,28,27,28,28,30,29,28,29};
	
	/// <summary>
	/// Star thresholds derived in Awake from Level_target_money: one star at 90 percent, two stars
	/// at 95 percent and three stars at the full target, each truncated to int. Level 1, with a
	/// target of 2688, gives 2419, 2553 and 2688. The arrays are static and rebuilt on every Awake.
	/// </summary>
	public static int[] one_star_money=new int[70];
	public static int[] two_star_money=new int[70];
	public static int[] three_star_money=new int[70];
	/// <summary>
	/// The store_mode2 on the Engine object, looked up in Start. It holds the timer flags, upgrade
	/// levels and notification bookkeeping that purchases update.
	/// </summary>
	store_mode2 store_mode_obj;
	
	/// <summary>
	/// Runs before Start, so the briefing is already filled and active when the header buttons
	/// begin to appear.
	/// </summary>
	void Awake()
	{
		// Runs first so food_items_name holds the chosen language before the new-item briefing
		// reads a name from it.
		lang_change ();
		
		// On the first run the fresh array of zero flags is saved so later runs can load it.
		// Otherwise the saved flags replace the fresh array.
		if (!PlayerPrefs.HasKey ("food_item_mode2_intro_key"))
		{
			PlayerPrefsX.SetIntArray ("food_item_mode2_intro_key" , food_item_intro_key_arr);
		}
		else
		{
			food_item_intro_key_arr = PlayerPrefsX.GetIntArray ("food_item_mode2_intro_key");
		}
		// Fills all 70 threshold slots. Both level tables must keep at least 70 entries, or the
		// indexing fails.
		for( int i=0 ; i<70 ; i++)
		{
			one_star_money[i] = (int)(Level_target_money[i] * 0.9f);
			two_star_money[i] = (int)(Level_target_money[i] * 0.95f);
			three_star_money[i]= Level_target_money[i];
		}
		
		// An introduction level whose flag is still 0 gets briefing_panel2 and has its flag set.
		// Any other level, including an introduction level already seen, gets briefing_panel1.
		// Example: on a first visit to level 8, position 1 has flag 0, so panel2 shows item 1 and
		// the flag becomes 1.
		if(food_item_intro_level_no.Contains (home_script.mode2_level_no))
		{
			if(food_item_intro_key_arr[food_item_intro_level_no.IndexOf (home_script.mode2_level_no)] == 0)
			{
				// The flag is saved before the panel is filled, so the new-item briefing appears
				// only once per level even if the scene is left at once.
				food_item_intro_key_arr[food_item_intro_level_no.IndexOf (home_script.mode2_level_no)] = 1;
				PlayerPrefsX.SetIntArray ("food_item_mode2_intro_key" , food_item_intro_key_arr);
				
				// The target displayed is the one-star threshold, not the full Level_target_money
				// value. mode2_level_no must be between 1 and 70 for these lookups.
				briefing_panel2.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text=one_star_money[home_script.mode2_level_no-1].ToString();
				briefing_panel2.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text=Level_total_customer[home_script.mode2_level_no-1].ToString();
				briefing_panel2.transform.FindChild("Panel/introduce_item").GetComponent<UI2DSprite>().sprite2D=food_items[food_item_intro_level_no.IndexOf (home_script.mode2_level_no)];
				briefing_panel2.transform.FindChild("Panel/item_name").GetComponent<UILabel>().text = food_items_name[food_item_intro_level_no.IndexOf (home_script.mode2_level_no)];			
				briefing_panel2.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text=home_script.mode2_level_no.ToString();
				briefing_panel2.SetActive(true);
			}
			else
			{
				// Regular briefing for an introduction level seen before: the same target,
				// customers and level number, but no item image or name.
				briefing_panel1.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text=one_star_money[home_script.mode2_level_no-1].ToString();
				briefing_panel1.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text=Level_total_customer[home_script.mode2_level_no-1].ToString();
				briefing_panel1.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text=home_script.mode2_level_no.ToString();
				briefing_panel1.SetActive(true);
			}
			
		}
		else
		{
			// Regular briefing for every level that introduces no item.
			briefing_panel1.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text=one_star_money[home_script.mode2_level_no-1].ToString();
			briefing_panel1.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text=Level_total_customer[home_script.mode2_level_no-1].ToString();
			briefing_panel1.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text=home_script.mode2_level_no.ToString();
			briefing_panel1.SetActive(true);
		}
		SoundHandler.SoundChange = false;
	}

	/// <summary>
	/// Disables the BoxCollider2D on Food_counter1 to Food_counter20 so counters ignore taps while
	/// a prompt, briefing or tutorial is up. GameObject.Find returns only active objects, so hidden
	/// or absent counters are skipped.
	/// </summary>
	public void set_counter_collider_false()
	{
		for(int i=1;i<=20;i++)
		{
			if(GameObject.Find("Food_counter"+i) != null)
			{
				GameObject.Find("Food_counter"+i).GetComponent<BoxCollider2D>().enabled=false;
			}
		}
	}
	/// <summary>
	/// Reverse of set_counter_collider_false, run when a prompt closes. The same active-only lookup
	/// applies.
	/// </summary>
	public void set_counter_collider_true()
	{
		for(int i=1;i<=20;i++)
		{
			if(GameObject.Find("Food_counter"+i) != null)
			{
				GameObject.Find("Food_counter"+i).GetComponent<BoxCollider2D>().enabled=true;
			}
		}
	}
	/// <summary>
	/// Calls upgrade_amount_set on every active counter. It tries upgrade_detail_mode2 first and
	/// upgrade_buy_items_mode2 second, and counters with neither are passed over. buy_yes and
	/// finish_gem_fn call it after a completed purchase or timer finish.
	/// </summary>
	public void set_counter_anim_up_true()
	{
		for(int i=1;i<=20;i++)
		{
			if(GameObject.Find("Food_counter"+i) != null)
			{
				if(GameObject.Find("Food_counter"+i).GetComponent<upgrade_detail_mode2>() != null)
				{
					GameObject.Find("Food_counter"+i).GetComponent<upgrade_detail_mode2>().upgrade_amount_set();
				}
				else if(GameObject.Find("Food_counter"+i).GetComponent<upgrade_buy_items_mode2>() != null)
				{
					GameObject.Find("Food_counter"+i).GetComponent<upgrade_buy_items_mode2>().upgrade_amount_set();
				}
			}
		}
	}
	// Use this for initialization
	void Start ()
	{
		// Calls hideplusOneButton on the activity object held in the Java class's static ctx field
		// through JNI. The using blocks dispose both Java references once the call returns.
		using (var pluginClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		using (var obj_Activity = pluginClass.GetStatic<AndroidJavaObject>("ctx"))
		{
			obj_Activity.Call("hideplusOneButton",true);
		}

		gamelogic_engine.UnHide_Ads ();
		// The LoadingPanel child of Loading_root is switched off once this screen has started.
		GameObject.Find("Loading_root").transform.FindChild("LoadingPanel").gameObject.SetActive(false);
		
		// Counters start locked because a briefing is showing. close_brief_anim or a tutorial
		// closer unlocks them.
		set_counter_collider_false();
		// Start is the first place store_mode_obj is set, so buy_yes and finish_gem_fn depend on
		// Start having run.
		store_mode_obj = GameObject.Find("Engine").GetComponent<store_mode2>();

		// Absent keys read as 0, so a player with no saved balance sees 0 coins and 0 gems.
		money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
		gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();

		// The four header controls are hidden here and revealed one by one by btn_anin_start.
		home_btn.SetActive (false);
		money_bg.SetActive (false);
		diamond_bg.SetActive (false);
		start_btn.SetActive (false);
		// Started by its name string, so the coroutine method's name must stay in step with this
		// text.
		StartCoroutine ("btn_anin_start");
	}
	/// <summary>
	/// Shows the home, money, gem and start controls 0.1 seconds apart, about 0.4 seconds in all,
	/// and sets the popup sound flag with each one.
	/// </summary>
	IEnumerator btn_anin_start()
	{

		yield return new WaitForSeconds (0.1f);
		home_btn.SetActive (true);SoundHandler.isButton_popup = true;

		yield return new WaitForSeconds (0.1f);
		money_bg.SetActive (true);SoundHandler.isButton_popup = true;

		yield return new WaitForSeconds (0.1f);
		diamond_bg.SetActive (true);SoundHandler.isButton_popup = true;

		yield return new WaitForSeconds (0.1f);
		start_btn.SetActive (true);SoundHandler.isButton_popup = true;

	}
	/// <summary>
	/// Opens the upgrade prompt for a regular counter. counter_no is 1-based and indexes the sprite
	/// arrays at counter_no minus one. max_upgrade picks the layout and current_upgrade picks the
	/// images. Only the price, the gem figure and the counter name are kept; buy_yes does the
	/// charging.
	/// </summary>
	public void set_details_in_prompt(int upgrade_amount , int counter_no ,int max_upgrade , int current_upgrade , int gems_amount)
	{
		
		SoundHandler.isopen_prompt = true;
		// counter 7 becomes "Food_counter7", the exact object name buy_yes later finds and parses.
		counter_name_pressed="Food_counter"+counter_no.ToString();
		local_upgrade_amount=upgrade_amount;
		local_gems_amount = gems_amount;
		upgrade_amount_label.text=upgrade_amount.ToString();
		// max_upgrade 2 uses the two-step layout with a fixed 1-to-2 comparison, and 3 uses the
		// star layout. Any other value leaves both layouts and all images as the previous prompt
		// set them.
		switch (max_upgrade)
		{
			case 2:
			upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(true);
			upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(false);
			upgrade_img1.sprite2D= First_upgrade[counter_no-1];
			upgrade_img2.sprite2D= second_upgrade[counter_no-1];
			Upgrade_Text1.text="1";
			Upgrade_Text2.text="2";

			break;
			case 3:
			upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(false);
			upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(true);
			// Star i is filled when i is at most current_upgrade. At upgrade 2, stars 1 and 2 are
			// filled and star 3 is empty.
			for ( int i=1; i<=3;i++)
			{
				if(i<=current_upgrade)
				{
					upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D=star_enable;
				}
				else
				{
					upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D=star_disable;
				}
			}
			// Only levels 1 and 2 have a next level to show. At 3 or any other value, the images
			// and numbers keep what they held before.
			switch (current_upgrade)
			{
			case 1:
				upgrade_img1.sprite2D= First_upgrade[counter_no-1];
				upgrade_img2.sprite2D= second_upgrade[counter_no-1];
				Upgrade_Text1.text="1";
				Upgrade_Text2.text="2";
				break;
			case 2:
				upgrade_img1.sprite2D= second_upgrade[counter_no-1];
				upgrade_img2.sprite2D= third_upgrade[counter_no-1];
				Upgrade_Text1.text="2";
				Upgrade_Text2.text="3";
				break;
			}


			break;
		}

		// Locks the screen and the counters, then shows the panel. close_upgrade or buy_yes undoes
		// both locks.
		sprite_no_touch.SetActive(true);
		
		set_counter_collider_false();
		
		upgrade_panel.SetActive(true);
	}
	/// <summary>
	/// Same as the star-layout path of set_details_in_prompt, fixed to counter 16. The sprites come
	/// from slot 15, and buy_yes will act on Food_counter16.
	/// </summary>
	public void set_detail_basket_counter(int upgrade_amount , int max_upgrade , int current_upgrade , int gems_amount)
	{
		
		SoundHandler.isopen_prompt = true;
		counter_name_pressed="Food_counter16";
		local_upgrade_amount=upgrade_amount;
		local_gems_amount = gems_amount;
		upgrade_amount_label.text=upgrade_amount.ToString();

		upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(false);
		upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(true);
		for ( int i=1; i<=3;i++)
		{
			if(i<=current_upgrade)
			{
				upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D=star_enable;
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/type3/star"+i).GetComponent<UI2DSprite>().sprite2D=star_disable;
			}
		}
		switch (current_upgrade)
		{
		case 1:
			upgrade_img1.sprite2D= First_upgrade[16-1];
			upgrade_img2.sprite2D= second_upgrade[16-1];
			Upgrade_Text1.text="1";
			Upgrade_Text2.text="2";
			break;
		case 2:
			upgrade_img1.sprite2D= second_upgrade[16-1];
			upgrade_img2.sprite2D= third_upgrade[16-1];
			Upgrade_Text1.text="2";
			Upgrade_Text2.text="3";
			break;
		}

		
		sprite_no_touch.SetActive(true);
		
		set_counter_collider_false();
		
		upgrade_panel.SetActive(true);
	}
	/// <summary>
	/// Upgrade prompt for counter 20. It always uses the two-step layout showing levels 1 and 2,
	/// and it also hides a type4 layout that the other openers leave untouched.
	/// </summary>
	public void set_detail_player(int upgrade_amount , int gems_amount)
	{
		SoundHandler.isopen_prompt = true;
		counter_name_pressed="Food_counter20";
		local_gems_amount=gems_amount;
		local_upgrade_amount=upgrade_amount;
		upgrade_amount_label.text=upgrade_amount.ToString();
		upgrade_img1.sprite2D= First_upgrade[19];
		upgrade_img2.sprite2D= second_upgrade[19];
		Upgrade_Text1.text="1";
		Upgrade_Text2.text="2";

		upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(true);
		upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(false);
		upgrade_panel.transform.FindChild("Panel/type4").gameObject.SetActive(false);

		sprite_no_touch.SetActive(true);
		
		set_counter_collider_false();
		
		upgrade_panel.SetActive(true);
	}

	/// <summary>
	/// Completes whichever purchase prompt is open, using counter_name_pressed and
	/// local_upgrade_amount from its opener. On success it charges the coins, saves the new balance
	/// and marks the counter's timer as running in store_mode2 and on the counter itself. It then
	/// schedules a notification and closes every purchase panel.
	/// </summary>
	void buy_yes()
	{
		// Equality is enough: with 500 coins, a 500-coin upgrade goes through and leaves 0.
		if(PlayerPrefs.GetInt("Total_money") >= local_upgrade_amount)
		{
			SoundHandler.isamount_transfer = true;
			int current_amt;
			// The new balance is written to PlayerPrefs before the label, so the stored figure is
			// the one shown.
			current_amt=PlayerPrefs.GetInt("Total_money") - local_upgrade_amount;
			PlayerPrefs.SetInt("Total_money",current_amt);
			money_label.text=current_amt.ToString();

			// "Food_counter17" gives index 16. The whole flag array is saved straight after, so
			// the running timer is remembered across loads.
			store_mode_obj.counter_timer_check[int.Parse(counter_name_pressed.Substring(12))-1]=true;
			PlayerPrefsX.SetBoolArray("counter_timer_on2",store_mode_obj.counter_timer_check);
			
			// Each purchasable counter must carry upgrade_detail_mode2 or upgrade_buy_items_mode2,
			// and the first is preferred when both exist.
			if(GameObject.Find(counter_name_pressed).GetComponent<upgrade_detail_mode2>() != null)
			{
				GameObject.Find(counter_name_pressed).GetComponent<upgrade_detail_mode2>().timer_on=true;
			}
			else 
			{
				GameObject.Find(counter_name_pressed).GetComponent<upgrade_buy_items_mode2>().timer_on=true;
			}
			// Notification ids are the counter number plus 50, so counter 17 uses 67.
			// finish_gem_fn uses the same offset to cancel them.
			int n_c_no= int.Parse(counter_name_pressed.Substring(12)) + 50 ;
			store_mode_obj.NotificationCalling(n_c_no,counter_name_pressed,local_gems_amount);
			store_mode_obj.CallBackTimer();
			
			// Closing order: input unlocked, counters refreshed, then all four purchase panels
			// hidden, since any of them may have opened this purchase.
			sprite_no_touch.SetActive(false);
			
			set_counter_collider_true();
			set_counter_anim_up_true();
			upgrade_panel.SetActive(false);
			buy_ac_panel.SetActive(false);
			buy_cctv_panel.SetActive(false);
			buy_tv_panel.SetActive(false);
			SoundHandler.isclose_prompt = true;
		}
		else
		{
			// Not enough coins: nothing is deducted and the in-app coin shop opens, closing this
			// prompt.
			INAppHandler.GetComponent<inAppScript>().moneyBuy_fn_call();
		}
	}
	/// <summary>
	/// Cancels the upgrade prompt without charging. Colliders come back at once, while the panel
	/// stays up 0.1 seconds for its exit animation before close_upgrade_anim hides it.
	/// </summary>
	void close_upgrade()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		
		set_counter_collider_true();
		// The Animator on the Panel child must have a bool parameter named exit.
		upgrade_panel.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit",true);
		StartCoroutine("close_upgrade_anim");
	}
	IEnumerator close_upgrade_anim ()
	{
		yield return new WaitForSeconds(0.1f);
		upgrade_panel.SetActive(false);
	}
	/// <summary>
	/// Both briefing closers share close_brief_anim, which hides both panels, so it does not matter
	/// which panel is showing.
	/// </summary>
	void close_brief1()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		briefing_panel1.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit",true);
		StartCoroutine("close_brief_anim");
	}
	void close_brief2()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		briefing_panel2.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit",true);
		StartCoroutine("close_brief_anim");
	}
	/// <summary>
	/// After a 0.1 second delay for the exit animation, hides the briefing, then either shows a
	/// cake tutorial or unlocks the counters. tut1 shows for levels 44 to 47 when cake_upgrade is
	/// 1. tut2 shows from level 48 on while cake_upgrade is anything but 3. Example: level 50 with
	/// cake_upgrade 2 gets tut2, and its counters stay locked until tut2_false.
	/// </summary>
	IEnumerator close_brief_anim ()
	{
		yield return new WaitForSeconds(0.1f);
		briefing_panel1.SetActive(false);
		briefing_panel2.SetActive(false);
		
		//for cake
		if(PlayerPrefs.GetInt("cake_upgrade") == 1 && home_script.mode_no == 2 && (home_script.mode2_level_no>= 44 && home_script.mode2_level_no< 48))
		{
			// The tutorial branches leave the colliders disabled, so tut1_false or tut2_false must
			// run to unlock the counters.
			transform.FindChild("tutorial/tut1").gameObject.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("cake_upgrade") != 3 && home_script.mode_no == 2 && (home_script.mode2_level_no>= 48))
		{
			transform.FindChild("tutorial/tut2").gameObject.SetActive(true);
		}
		else
			set_counter_collider_true();

	}		
	/// <summary>
	/// Sets up the buy prompt for the item on counter 17 at a fixed 105410 coins, with a gem figure
	/// of 105; buy_yes performs the purchase. The button label is rewritten from the same constant,
	/// so it always shows what will be charged.
	/// </summary>
	public void CCTV2_buy()
	{
		SoundHandler.isopen_prompt = true;
		int cctv_price=105410 ;
		string counter_n = "Food_counter17" ;
		int given_gem = 105;
		local_gems_amount = given_gem;
		counter_name_pressed=counter_n;
		local_upgrade_amount=cctv_price;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_cctv_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = cctv_price.ToString();
		buy_cctv_panel.SetActive(true);
	}
	/// <summary>
	/// Same setup for counter 18, at 109340 coins and 110 gems.
	/// </summary>
	public void AC2_buy()
	{
		SoundHandler.isopen_prompt = true;
		int ac_price= 109340;
		string counter_n = "Food_counter18" ;
		int given_gem = 110;
		local_upgrade_amount=ac_price;
		local_gems_amount = given_gem;
		counter_name_pressed=counter_n;
		
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_ac_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = ac_price.ToString();
		buy_ac_panel.SetActive(true);
	}

	/// <summary>
	/// Same setup for counter 19, at 201340 coins and 200 gems.
	/// </summary>
	public void TV2_buy()
	{
		SoundHandler.isopen_prompt = true;
		int tv_price=201340;
		string counter_n = "Food_counter19" ;
		int given_gem = 200;
		local_upgrade_amount=tv_price;
		local_gems_amount = given_gem;
		counter_name_pressed=counter_n;

		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		buy_tv_panel.transform.FindChild("Panel/buy_btn/Label").GetComponent<UILabel>().text = tv_price.ToString();
		buy_tv_panel.SetActive(true);
	}
	/// <summary>
	/// Cancel handlers for the three buy prompts. Each leaves local_upgrade_amount and
	/// counter_name_pressed as they were, and the next opener overwrites them.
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
	/// Set by finish_now_fn and cleared by finish_now_stop_prompt. It gates Update, which reads
	/// go_obj and go_parent, so it must only be true after finish_now_fn has assigned them.
	/// </summary>
	public bool timer_show;
	public GameObject home_btn;
	public GameObject money_bg;
	public GameObject diamond_bg;
	public GameObject start_btn;
	/// <summary>
	/// Each frame while timer_show is set, mirrors the counter's timer text and shows the gem cost
	/// as min_remaining plus 1, the same figure finish_gem_fn charges. With 4 minutes remaining,
	/// the prompt shows 5 gems.
	/// </summary>
	void Update ()
	{
		if(timer_show)
		{
			finish_time_label.text=go_obj.GetComponent<TextMesh>().text;
			if(go_parent.GetComponent<upgrade_detail_mode2>() != null)
			{
				finish_gem_val.text=(go_parent.GetComponent<upgrade_detail_mode2>().min_remaining+1).ToString();
			}
			else 
			{
				finish_gem_val.text=(go_parent.GetComponent<upgrade_buy_items_mode2>().min_remaining+1).ToString();
			}
		}
	}
	/// <summary>
	/// Object carrying inAppScript. It is opened when coins or gems fall short.
	/// </summary>
	public GameObject INAppHandler ;
	/// <summary>
	/// go_obj is the timer text object and go_parent the counter object of the finish-now prompt.
	/// finish_now_fn sets both, and Update and finish_gem_fn read them.
	/// </summary>
	GameObject go_obj;
	GameObject go_parent;

	/// <summary>
	/// Opens the finish-now prompt for counter_no. The counter must be active and have a
	/// timer_on/timer_value child with a TextMesh. current_upgrade 1 shows the level 2 image and 2
	/// shows the level 3 image, the level being worked toward.
	/// </summary>
	public void finish_now_fn(int current_upgrade,int counter_no)
	{
		SoundHandler.isopen_prompt = true;
		
		counter_name_pressed="Food_counter"+counter_no;
		go_obj= GameObject.Find("Food_counter"+counter_no).transform.FindChild("timer_on/timer_value").gameObject;
		// The label is filled once here, so it is correct on the first frame, before Update starts
		// mirroring it.
		finish_time_label.text=go_obj.GetComponent<TextMesh>().text;
		go_parent=GameObject.Find("Food_counter"+counter_no);
		switch (current_upgrade)
		{
		case 1:
			finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D=second_upgrade[counter_no-1];
			break;
		case 2:
			finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D=third_upgrade[counter_no-1];
			break;
		}
		
		// Set only after go_obj and go_parent are assigned above, so Update never reads them unset
		// on this path.
		timer_show=true;
		
		finish_now_panel.SetActive(true);
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
	}

	/// <summary>
	/// Closes the finish-now prompt and clears timer_show so Update stops reading the counter.
	/// finish_gem_fn calls it after a successful payment.
	/// </summary>
	public void finish_now_stop_prompt()
	{
		SoundHandler.isclose_prompt = true;
		timer_show=false;
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}
	/// <summary>
	/// Closes the same prompt but leaves timer_show set. Update therefore keeps copying the timer
	/// into the hidden labels until finish_now_stop_prompt or finish_gem_fn clears it.
	/// </summary>
	void close_finish_now()
	{
		SoundHandler.isclose_prompt = true;
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}
	/// <summary>
	/// Pays gems to end the running timer at once. Both branches do the same steps on the counter's
	/// component type: charge min_remaining plus 1 gems, cancel or clear the scheduled
	/// notification, raise the counter one level, save upgrade_value and the timer flag, then close
	/// the prompt and reset the timer display.
	/// </summary>
	void finish_gem_fn()
	{
		if(go_parent.GetComponent<upgrade_detail_mode2>() != null)
		{
			// Equality is enough, as in buy_yes. A shortfall opens the gem shop and leaves the
			// prompt and timer_show as they are.
			if((go_parent.GetComponent<upgrade_detail_mode2>().min_remaining+1) <= PlayerPrefs.GetInt("Total_gem"))
			{
				SoundHandler.isamount_transfer = true;
				timer_show=false;
				int current_amt;
				current_amt=PlayerPrefs.GetInt("Total_gem") - (go_parent.GetComponent<upgrade_detail_mode2>().min_remaining+1);
				PlayerPrefs.SetInt("Total_gem",current_amt);
				gem_label.text=current_amt.ToString();
				int upg_counter_no = int.Parse(counter_name_pressed.Substring(12));
				// Counter 5 maps to notification 55. When notifications are blocked, the saved
				// keys "55" and "Date_255" are deleted and get_previous_time slot 4 is zeroed;
				// otherwise stop_notification is called instead.
				int notification_counter_no = upg_counter_no + 50;
				if(gamelogic_engine.isnotification_block)
				{
					PlayerPrefs.DeleteKey(notification_counter_no.ToString());
					PlayerPrefs.DeleteKey("Date_2"+notification_counter_no);
					// notification_counter_no minus 1 minus 50 equals the counter number minus
					// one, the same index used for the other per-counter arrays.
					store_mode_obj.get_previous_time[notification_counter_no-1-50]=0;
				}
				else
				{
					store_mode_obj.stop_notification(notification_counter_no);
				}
				
				// min_remaining, timer_on and current_upgrade are all changed before show_effect
				// and set_updated_counter run.
				go_parent.GetComponent<upgrade_detail_mode2>().min_remaining=0;
				go_parent.GetComponent<upgrade_detail_mode2>().timer_on=false;
				go_parent.GetComponent<upgrade_detail_mode2>().current_upgrade++;
				go_parent.GetComponent<upgrade_detail_mode2>().show_effect();
				
				go_parent.GetComponent<upgrade_detail_mode2>().set_updated_counter();
				// The store's copy of the level is raised separately and saved under
				// upgrade_value_key2, so it must stay in step with the component's
				// current_upgrade.
				store_mode_obj.upgrade_value[upg_counter_no-1]++;
				PlayerPrefsX.SetIntArray("upgrade_value_key2",store_mode_obj.upgrade_value);
				store_mode_obj.counter_timer_check[upg_counter_no-1]=false;
				PlayerPrefsX.SetBoolArray("counter_timer_on2",store_mode_obj.counter_timer_check);
				
				finish_now_stop_prompt();
				set_counter_anim_up_true();
				
				// The timer text is reset to 0:00 before its timer_on parent is hidden.
				go_obj.GetComponent<TextMesh>().text="0:00";
				
				go_parent.transform.FindChild("timer_on").gameObject.SetActive(false);	
		// Set after the local saves. The second branch sets the same flag before it closes the
		// prompt.
		SaveData.isSaveDataOnServer = true;
			}
			else
			{
				INAppHandler.GetComponent<inAppScript>().gemsBuy_fun_call();
			}
		}
		else
		{
			// Same steps for counters that carry upgrade_buy_items_mode2 instead; go_parent must
			// have one of the two components.
			if((go_parent.GetComponent<upgrade_buy_items_mode2>().min_remaining+1) <= PlayerPrefs.GetInt("Total_gem"))
			{
				SoundHandler.isamount_transfer = true;
				timer_show=false;
				
				int current_amt;
				current_amt=PlayerPrefs.GetInt("Total_gem") - (go_parent.GetComponent<upgrade_buy_items_mode2>().min_remaining+1);
				PlayerPrefs.SetInt("Total_gem",current_amt);
				gem_label.text=current_amt.ToString();
				
				// Parsed from counter_name_pressed, which finish_now_fn set to this same counter.
				int upg_counter_no = int.Parse(counter_name_pressed.Substring(12));
				int notification_counter_no = upg_counter_no + 50;
				if(gamelogic_engine.isnotification_block)
				{
					PlayerPrefs.DeleteKey(notification_counter_no.ToString());
					PlayerPrefs.DeleteKey("Date_2"+notification_counter_no);
					store_mode_obj.get_previous_time[notification_counter_no-1-50]=0;
				}
				else
				{
					store_mode_obj.stop_notification(notification_counter_no);
				}
				
				go_parent.GetComponent<upgrade_buy_items_mode2>().min_remaining=0;
				go_parent.GetComponent<upgrade_buy_items_mode2>().timer_on=false;
				go_parent.GetComponent<upgrade_buy_items_mode2>().current_upgrade++;
				go_parent.GetComponent<upgrade_buy_items_mode2>().show_effect();
				
				go_parent.GetComponent<upgrade_buy_items_mode2>().set_updated_counter();
				store_mode_obj.upgrade_value[upg_counter_no-1]++;
				PlayerPrefsX.SetIntArray("upgrade_value_key2",store_mode_obj.upgrade_value);
				store_mode_obj.counter_timer_check[upg_counter_no-1]=false;
				PlayerPrefsX.SetBoolArray("counter_timer_on2",store_mode_obj.counter_timer_check);
		SaveData.isSaveDataOnServer = true;
				finish_now_stop_prompt();
				set_counter_anim_up_true();
				
				go_obj.GetComponent<TextMesh>().text="0:00";
				
				go_parent.transform.FindChild("timer_on").gameObject.SetActive(false);	
			}
			else
			{
				// Not enough gems: nothing is deducted and the gem shop opens.
				INAppHandler.GetComponent<inAppScript>().gemsBuy_fun_call();
			}
		}
	}
	/// <summary>
	/// Starts the level. It locks input, hides the start button, cycles Label1 to Label4 of
	/// play_loading 0.15 seconds apart, then loads supermarket2 about 0.6 seconds after the tap.
	/// </summary>
	void start_game()
	{
		SoundHandler.isButtonClick = true;
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		// Reached by path from UI Root rather than through start_btn, so that path must lead to
		// the same button.
		GameObject.Find("UI Root").transform.FindChild("base_ui/start_btn").gameObject.SetActive(false);
		
		GameObject.Find("play_loading").transform.FindChild("no_touch").gameObject.SetActive(true);

		StartCoroutine("anim_play_before_start");
	}

	IEnumerator anim_play_before_start()
	{
		// A zero wait still yields, so Label1 appears a frame after start_game.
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
		// Application.LoadLevel by name; the scene must be included in the build.
		Application.LoadLevel("supermarket2");
	}

	void home_back()
	{

		// Loads the home scene immediately, whatever prompt is open.
		Application.LoadLevel("home");

		
	}
	/// <summary>
	/// Hide the not-enough-coins and not-enough-gems children of this object without touching the
	/// input locks.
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
	/// Tutorial closers. close_brief_anim left the counters locked while a tutorial showed, so
	/// these unlock them.
	/// </summary>
	void tut1_false()
	{
		transform.FindChild("tutorial/tut1").gameObject.SetActive(false);
		set_counter_collider_true();
	}
	void tut2_false()
	{

		transform.FindChild("tutorial/tut2").gameObject.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Root holding the tut1 and tut2 call-outs, whose labels lang_change fills.
	/// </summary>
	public GameObject tutorail_go;
	/// <summary>
	/// Fills every fixed label of the screen in the language stored under language_select. The case
	/// strings must match the stored values exactly; a value that matches no case leaves the
	/// scene's authored texts and the inspector's food_items_name. Awake calls it, so play_loading
	/// must be active by then, since GameObject.Find skips inactive objects.
	/// </summary>
	void lang_change()
	{
		switch(PlayerPrefs.GetString("language_select"))
		{
			
		// Every case writes the same set: play_loading Label1 to Label4, the upgrade_panel texts,
		// both briefing panels, names 0 to 13, the three buy panels, finish_now_panel, tut1, tut2
		// and the start button. A new language needs the full set, or some labels keep their
		// authored text.
		case "english":
			
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Opening Market...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Filling store...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Loading counters...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Getting Ready...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
			
			// The 25 percent figure is display text only; nothing in this class computes profit.
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase your profit by 25%";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introducing Item :";
			
			// Names are written in place, so food_items_name needs at least 14 elements. Index i
			// names the item introduced at level 4 × (i + 1); for example, index 2 belongs to
			// level 12.
			food_items_name[0] = "Baguette";
			food_items_name[1] = "Challah bread";
			food_items_name[2] = "Jar cake";
			food_items_name[3] = "Tuna Fish";
			food_items_name[4] = "Hot dog";
			food_items_name[5] = "Doughnuts";
			food_items_name[6] = "Cranberry pie";
			food_items_name[7] = "Strawberry cake";
			food_items_name[8] = "Coffee";
			food_items_name[9] = "Bun bread";
			food_items_name[10] = "Choco cake";
			food_items_name[11] = "fruit cake";
			food_items_name[12] = "Cookie";
			food_items_name[13] = "Lofa bread";
			
			
			// The three buy panels share the child layout Panel/upgrade for the title and
			// Panel/text for the description.
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC will freeze customer's waiting bar and you will get extra time for filling food counters.";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV will halt crimes like thefts and pranks.";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Buy";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Buy TV and  get bonus from customer's waiting  on billing counter.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Finish Now";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Do You Want To Finish Now ?";
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Here, you need to upgrade this cake counter to 2nd level otherwise you will lost some customers.";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Here, you need to upgrade this cake counter to 3rd level otherwise you will lost some customers.";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Play";
			
			break;
		// French texts for the same set of paths, selected by the exact stored string france.
		case "france":
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Marché d'ouverture...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Magasin de remplissage...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Chargement des compteurs...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Se préparer...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Mises à jour";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Surclassement-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Surclassement-";
			
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera votre bénéfice de 25%";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Présentation de l'article :";
			
			food_items_name[0] = "Baguette";
			food_items_name[1] = "Pain challah";
			food_items_name[2] = "Gâteau";
			food_items_name[3] = "Thon";
			food_items_name[4] = "Hot dog";
			food_items_name[5] = "Donuts";
			food_items_name[6] = "Canneberge tarte";
			food_items_name[7] = "fraise gâteau";
			food_items_name[8] = "café";
			food_items_name[9] = "bon Pain";
			food_items_name[10] = "Choco gâteau";
			food_items_name[11] = "fruit gâteau";
			food_items_name[12] = "Cookie";
			food_items_name[13] = "Pain Lofa";
			
			
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "L'AC va geler la barre d'attente du client et Vous aurez plus de temps pour remplir les comptoirs de nourriture.";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV arrêtera des crimes comme des vols et des farces.";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acheter";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Acheter TV et Obtenir un bonus de l'attente du client sur le compteur de facturation.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "terminer à présent";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Voulez-vous finir maintenant?";
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Ici, vous devez mettre à niveau ce compteur de gâteau au 2ème niveau sinon vous perdrez quelques clients.";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Ici, vous devez mettre à niveau ce compteur de gâteaux au 3ème niveau sinon vous perdrez quelques clients.";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Jouer";
			break;
		// Russian texts, with the same paths and the same name indices as the english case.
		case "russian":
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Открытие рынка...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Заполнение магазина...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Счетчики загрузки...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Готовиться...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Обновления";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Обновить-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Обновить-";
			
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Обновление повысит вашу прибыль на 25%";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Представляющий элемент :";
			
			food_items_name[0] = "Багет";
			food_items_name[1] = "Хлеб хала";
			food_items_name[2] = "Торт Jar";
			food_items_name[3] = "Тунец";
			food_items_name[4] = "Хотдог";
			food_items_name[5] = "Пончики";
			food_items_name[6] = "Клюквенный пирог";
			food_items_name[7] = "клубничный пирог";
			food_items_name[8] = "Кофе";
			food_items_name[9] = "Хлеб булочный";
			food_items_name[10] = "Чоко торт";
			food_items_name[11] = "Фруктовый пирог";
			food_items_name[12] = "Печенье";
			food_items_name[13] = "Хлеб Лофа";
			
			
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC заморозит ожидания клиента а также Вы получите дополнительное время для заполнения счетчиков продуктов";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV остановит такие преступления, как кражи и шалости.";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "купить";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "купить TV а также Получить бонус от ожидания клиента на биллинговой стойке.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Конец Теперь";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Вы хотите закончить сейчас?";
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Здесь вам нужно обновить этот счетчик пирога до 2-го уровня, иначе вы потеряете некоторых клиентов.";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Здесь вам нужно обновить этот счетчик пирогов до 3-го уровня, иначе вы потеряете некоторых клиентов.";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Играть";
			break;
		// Korean texts. Name index 13 is still the level 56 item, as in every other case.
		case "korean":
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "시장 개방...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "충진 저장소...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "로딩 카운터...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "준비하기...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "업그레이드";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "업그레이드-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "업그레이드-";
			
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "업그레이드하면 수익이 25 % 증가합니다.";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "아이템 소개 :";
			
			food_items_name[0] = "바게뜨";
			food_items_name[1] = "찰라 빵";
			food_items_name[2] = "항아리 케이크";
			food_items_name[3] = "참치";
			food_items_name[4] = "핫도그";
			food_items_name[5] = "도너츠";
			food_items_name[6] = "크랜베리 파이";
			food_items_name[7] = "딸기 케이크";
			food_items_name[8] = "커피";
			food_items_name[9] = "롤빵 빵";
			food_items_name[10] = "초코 케이크";
			food_items_name[11] = "과일 케이크";
			food_items_name[12] = "쿠키";
			food_items_name[13] = "로파 빵";
			
			
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC는 고객의 대기 바를 정지시킬 것입니다 과 음식 카운터를 채울 여분의 시간을 갖게됩니다.";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV는 절도와 장난 같은 범죄를 중지시킬 것입니다.";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "사다";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "TV 구매 과 고객이 청구서 수신 대기 중 보너스 받기.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "끝 지금";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "지금 끝내시겠습니까?";
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "여기에서이 케이크 카운터를 2 단계로 업그레이드해야합니다. 그렇지 않으면 일부 고객을 잃게됩니다.";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "여기에서이 케이크 카운터를 3 단계로 업그레이드해야합니다. 그렇지 않으면 일부 고객을 잃게됩니다.";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "놀이";
			break;
		// Japanese texts, selected only by the exact stored string japenese.
		case "japenese":
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "開店市場...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "充填店...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "カウンターの読み込み...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "準備をする...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "アップグレード";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "アップグレード-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "アップグレード-";
			
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより利益が25％増加します";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "アイテムの紹介 :";
			
			food_items_name[0] = "バゲット";
			food_items_name[1] = "カラパン";
			food_items_name[2] = "ジャーケーキ";
			food_items_name[3] = "マグロ";
			food_items_name[4] = "ホットドッグ";
			food_items_name[5] = "ドーナツ";
			food_items_name[6] = "クランベリーパイ";
			food_items_name[7] = "ストロベリーケーキ";
			food_items_name[8] = "コーヒー";
			food_items_name[9] = "パンのパン";
			food_items_name[10] = "チョコケーキ";
			food_items_name[11] = "フルーツケーキ";
			food_items_name[12] = "クッキー";
			food_items_name[13] = "ロファパン";
			
			
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "ACは顧客の待機バーをフリーズする そして あなたは食糧カウンターを充填する余分な時間を得るでしょう。";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTVは窃盗やいたずらのような犯罪を止めるでしょう。";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "購入";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "購入 TV そして  顧客が請求するカウンターでボーナスを得る.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "今すぐ終了";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "あなたは今終了するのですか？";
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "ここでは、このケーキカウンターを2番目のレベルにアップグレードする必要があります。そうしないと、一部の顧客を失います。";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "ここでは、このケーキカウンターを第3レベルにアップグレードする必要があります。そうしないと、顧客を失います。";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "遊びます";
			
			break;
		// Spanish texts for the same set of paths.
		case "spanish":
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Apertura del mercado...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Tienda de relleno...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Contadores de carga...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Preparándose...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Actualizaciones";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Mejorar-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Mejorar-";
			
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará sus ganancias en un 25%";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introducción al artículo :";
			
			food_items_name[0] = "Junquillo";
			food_items_name[1] = "Jalá Pan";
			food_items_name[2] = "Tarta de tarro";
			food_items_name[3] = "Atún";
			food_items_name[4] = "Pancho";
			food_items_name[5] = "Donuts";
			food_items_name[6] = "Pastel de arándano";
			food_items_name[7] = "pastel de fresa";
			food_items_name[8] = "café";
			food_items_name[9] = "Pan de pan";
			food_items_name[10] = "Pastel de chocolate";
			food_items_name[11] = "Pastel de frutas";
			food_items_name[12] = "Galleta";
			food_items_name[13] = "Pan Lofa";
			
			
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC congelará la barra de espera del cliente y Obtendrá tiempo extra para llenar los contadores de alimentos.";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV detener los delitos como robos y bromas.";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Comprar TV y Obtener bono de la espera del cliente en el contador de facturación.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Termina ahora";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "¿Quieres terminar ahora?";
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Aquí, usted necesita para actualizar este contador de pastel a 2 º nivel de lo contrario perderá algunos clientes.";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Aquí, es necesario actualizar este contador de torta a nivel 3 de lo contrario perderá algunos clientes.";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Jugar";
			break;
		// German texts for the same set of paths.
		case "german":
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Eröffnungsmarkt...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Abfüllungslager...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Ladezähler...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Fertig werden...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
			
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht Ihren Gewinn um 25%";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Einführung Gegenstand :";
			
			food_items_name[0] = "Stangenbrot";
			food_items_name[1] = "Challah Brot";
			food_items_name[2] = "Jar Kuchen";
			food_items_name[3] = "Thunfisch";
			food_items_name[4] = "Hotdog";
			food_items_name[5] = "Donuts";
			food_items_name[6] = "Cranberry-Torte";
			food_items_name[7] = "Erdbeerkuchen";
			food_items_name[8] = "Kaffee";
			food_items_name[9] = "Brötchen";
			food_items_name[10] = "Choco Kuchen";
			food_items_name[11] = "Obstkuchen";
			food_items_name[12] = "Plätzchen";
			food_items_name[13] = "Lofa Brot";
			
			
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC wird die Warteleiste des Kunden einfrieren und Sie erhalten zusätzliche Zeit für das Abfüllen von Lebensmittelzählern.";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV wird Verbrechen wie Diebstähle und Streiche stoppen.";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Kaufen";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Fernsehen kaufen und Bekomme Bonus vom Kunden warten auf Abrechnung Zähler.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Beende es jetzt";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Willst du jetzt beenden ?";
			
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Hier musst du diesen Kuchenzähler auf die 2. Stufe aktualisieren, sonst wirst du einige Kunden verloren.";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Hier musst du diesen Kuchenzähler auf die 3. Stufe aktualisieren, sonst wirst du einige Kunden verloren.";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Spielen";
			break;
		// Portuguese texts for the same set of paths.
		case "portuguese":
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Mercado de abertura...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Loja de enchimento...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Contadores de carregamento...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Preparando-se...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Atualizações";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Atualizar-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Atualizar-";
			
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade irá aumentar o seu lucro em 25%";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Introduzindo Item :";
			
			food_items_name[0] = "Baguette";
			food_items_name[1] = "Challah pão";
			food_items_name[2] = "Bolo de tarte";
			food_items_name[3] = "Atum";
			food_items_name[4] = "Cachorro quente";
			food_items_name[5] = "Rosquinhas";
			food_items_name[6] = "Torta cranberry";
			food_items_name[7] = "bolo morango";
			food_items_name[8] = "Café";
			food_items_name[9] = "bolo Pão";
			food_items_name[10] = "Choco Bolo";
			food_items_name[11] = "frutas bolo";
			food_items_name[12] = "Biscoito";
			food_items_name[13] = "Pão Lofa";
			
			
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "O AC congelará a barra de espera do cliente e Você terá tempo extra para preencher contadores de alimentos.";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV vai parar crimes como furtos e brincadeiras.";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Comprar";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Comprar TV e  Obter bônus de espera do cliente no balcão de faturamento.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Termina agora";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Você quer terminar agora?";
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Aqui, você precisa atualizar este contador de bolo para 2 º nível caso contrário você vai perder alguns clientes.";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Aqui, você precisa atualizar este contador de bolo para o 3º nível caso contrário você perderá alguns clientes.";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Toque";
			
			
			break;
		// Italian texts for the same set of paths. This is the last case; any other stored value
		// falls through and changes nothing.
		case "italian":
			//play_loading
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "mercato di apertura...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "negozio di riempimento...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Caricamento contatori...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Prepararsi...";
			
			//upgrade_panel 
			
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "aggiornamenti";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "aggiornamento-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "aggiornamento-";
			
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Aggiornare aumenterà il vostro profitto del 25%";
			
			//brief1_panel
			
			briefing_panel1.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
			briefing_panel1.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
			briefing_panel1.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
			briefing_panel1.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";
			
			//brief2_panel
			
			briefing_panel2.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
			briefing_panel2.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";
			briefing_panel2.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
			briefing_panel2.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
			briefing_panel2.transform.FindChild("Panel/introducing_text").GetComponent<UILabel>().text = "Articolo Introduzione :";
			
			food_items_name[0] = "Baguette";
			food_items_name[1] = "Challah pane";
			food_items_name[2] = "torta Jar";
			food_items_name[3] = "Tonno";
			food_items_name[4] = "Hot dog";
			food_items_name[5] = "Donuts";
			food_items_name[6] = "torta di mirtillo";
			food_items_name[7] = "torta di fragole";
			food_items_name[8] = "caffè";
			food_items_name[9] = "pane panino";
			food_items_name[10] = "Choco torta";
			food_items_name[11] = "torta di frutta";
			food_items_name[12] = "biscotto";
			food_items_name[13] = "pane Lofa";
			
			
			buy_ac_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare";
			buy_ac_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "AC si blocca barra di attesa del cliente e si otterrà più tempo per il riempimento banchi alimentari.";
			buy_cctv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare";
			buy_cctv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "CCTV fermare crimini come furti e scherzi.";
			buy_tv_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Acquistare";
			buy_tv_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Acquistare TV e  ottenere bonus da attesa del cliente sul contatore di fatturazione.";
			
			//finish_now_panel
			
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Finisci ora";
			
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Vuoi Finire Ora ?";
			
			//tutorial
			
			tutorail_go.transform.FindChild("tut1/call_out/Label").GetComponent<UILabel>().text = "Qui, è necessario aggiornare questo contatore torta di 2 ° livello altrimenti si sarà perso alcuni clienti.";
			
			tutorail_go.transform.FindChild("tut2/call_out/Label").GetComponent<UILabel>().text = "Qui, è necessario aggiornare questo contatore torta al 3 ° livello altrimenti si sarà perso alcuni clienti.";
			
			//start_btn
			
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Giocare";
			break;
		}
	}
}
