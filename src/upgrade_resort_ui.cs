/*
 * Runs the resort mode's pre-level screen. On load it unlocks rooms and food counters from the
 * player's mode-3 level, fills the briefing panel and localizes the labels. set_details_in_prompt
 * and finish_now_fn are public entry points that take a 1-based counter number. They open the
 * coin-upgrade prompt or the gem finish-now prompt, whose confirm handlers are buy_yes and
 * finish_gem_fn. Each modal is paired with the sprite_no_touch blocker and
 * set_counter_collider_false, and each close restores input with set_counter_collider_true. Money,
 * gems, unlock flags and the per-counter timer and upgrade arrays held by store_resort are
 * persisted in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class upgrade_resort_ui : MonoBehaviour
{
	public UILabel money_label;

	public UILabel gem_label;

	public GameObject briefing_panel;

	public GameObject upgrade_panel;

	public GameObject finish_now_panel;

	public GameObject sprite_no_touch;

	public Sprite star_enable;

	public Sprite star_disable;

	public UILabel upgrade_amount_label;

	public UILabel finish_time_label;

	public UILabel finish_gem_val;

	public UI2DSprite upgrade_img1;

	public UI2DSprite upgrade_img2;

	public UILabel Upgrade_Text1;

	public UILabel Upgrade_Text2;

	/// <summary>
	/// Sprites for upgrade levels 1, 2 and 3, one array per level, indexed by counter number minus
	/// one. For example, counter5 uses element 4. With the default size of 16, counter numbers
	/// above 16 fall outside these arrays.
	/// </summary>
	public Sprite[] First_upgrade = new Sprite[16];

	public Sprite[] second_upgrade = new Sprite[16];

	public Sprite[] third_upgrade = new Sprite[16];

	/// <summary>
	/// Coin cost of the upgrade shown in the open prompt. set_details_in_prompt captures it and
	/// buy_yes charges it.
	/// </summary>
	private int local_upgrade_amount;

	/// <summary>
	/// Name of the counter the open prompt refers to, always "counter" followed by its number.
	/// buy_yes and finish_gem_fn recover the number with Substring(7), because "counter" is seven
	/// characters long, so "counter12" yields 12.
	/// </summary>
	private string counter_name_pressed;

	/// <summary>
	/// Gem value handed in with the prompt. buy_yes passes it on to
	/// store_resort.NotificationCalling.
	/// </summary>
	private int local_gems_amount;

	/// <summary>
	/// Level numbers in two public static lists. The room thresholds hard-coded in Awake (5, 25,
	/// 12, 19) are the last four entries of rooms_intro_level_no. The food thresholds in
	/// chk_counters (4, 9, 15, 21) all appear in floor_food_item_intro_level_no.
	/// </summary>
	public static List<int> floor_food_item_intro_level_no;

	public static List<int> rooms_intro_level_no;

	/// <summary>
	/// Taken from the "Engine" object in Start, so buy_yes and finish_gem_fn rely on Start having
	/// run. It owns the shared per-counter arrays: timer flags, upgrade levels and stored times.
	/// </summary>
	private store_resort store_mode_obj;

	/// <summary>
	/// While true, Update copies the chosen counter's countdown text and gem price into the
	/// finish-now panel every frame. finish_now_fn sets it only after assigning go_obj and
	/// go_parent, and the finish-now close paths clear it.
	/// </summary>
	public bool timer_show;

	public GameObject home_btn;

	public GameObject money_bg;

	public GameObject diamond_bg;

	public GameObject start_btn;

	public GameObject INAppHandler;

	private Level_manager_resort Level_manager_resort_obj;

	/// <summary>
	/// Food counter objects toggled by chk_counters. Elements 0 to 3 follow the food1, food2, food3
	/// and food5 flags in that order, so the array needs at least four entries.
	/// </summary>
	public GameObject[] foodCounter;

	public GameObject notify_panel;

	/// <summary>
	/// The "timer_on/timer_value" TextMesh object of the counter picked in finish_now_fn. go_parent
	/// holds that counter object itself.
	/// </summary>
	private GameObject go_obj;

	private GameObject go_parent;

	/// <summary>
	/// Fills the two static level lists once, before any instance or static member of the class is
	/// used.
	/// </summary>
	static upgrade_resort_ui()
	{
		List<int> list = new List<int>();
		list.Add(4);
		list.Add(15);
		list.Add(9);
		list.Add(1);
		list.Add(21);
		list.Add(1);
		floor_food_item_intro_level_no = list;
		list = new List<int>();
		list.Add(1);
		list.Add(1);
		list.Add(5);
		list.Add(25);
		list.Add(12);
		list.Add(19);
		rooms_intro_level_no = list;
	}

	/// <summary>
	/// Runs before Start. It writes first-run PlayerPrefs defaults and marks rooms ready by level.
	/// It then shows or hides room and counter objects according to the purchase flags. Finally it
	/// loads this level's data into Level_manager_resort and opens the briefing panel with the
	/// level number, target and customer count.
	/// </summary>
	private void Awake()
	{
		Level_manager_resort_obj = GameObject.Find("Engine").GetComponent<Level_manager_resort>();
		// Each HasKey guard writes a default only when the key is missing, so a value saved
		// earlier is never reset here.
		if (!PlayerPrefs.HasKey("isVIPTutorial"))
		{
			PlayerPrefsX.SetBool("isVIPTutorial", true);
		}
		if (!PlayerPrefs.HasKey("isVIPTutorial_store"))
		{
			PlayerPrefsX.SetBool("isVIPTutorial_store", true);
		}
		if (!PlayerPrefs.HasKey("room14_buy"))
		{
			PlayerPrefsX.SetBool("room14_buy", false);
		}
		if (!PlayerPrefs.HasKey("room16_buy"))
		{
			PlayerPrefsX.SetBool("room16_buy", false);
		}
		if (!PlayerPrefs.HasKey("room18_buy"))
		{
			PlayerPrefsX.SetBool("room18_buy", false);
		}
		if (!PlayerPrefs.HasKey("room19_buy"))
		{
			PlayerPrefsX.SetBool("room19_buy", false);
		}
		if (!PlayerPrefs.HasKey("room14_ready_tobuy"))
		{
			PlayerPrefsX.SetBool("room14_ready_tobuy", false);
		}
		if (!PlayerPrefs.HasKey("room16_ready_tobuy"))
		{
			PlayerPrefsX.SetBool("room16_ready_tobuy", false);
		}
		if (!PlayerPrefs.HasKey("room18_ready_tobuy"))
		{
			PlayerPrefsX.SetBool("room18_ready_tobuy", false);
		}
		if (!PlayerPrefs.HasKey("room19_ready_tobuy"))
		{
			PlayerPrefsX.SetBool("room19_ready_tobuy", false);
		}
		// A room becomes ready to buy once the mode-3 level reaches its threshold. These lines
		// only ever set the flag to true, so a ready room stays ready. Example: at level 12,
		// room14 (5) and room18 (12) are marked ready, while room16 (25) and room19 (19) are not.
		if (home_script.mode3_level_no >= 5)
		{
			PlayerPrefsX.SetBool("room14_ready_tobuy", true);
		}
		if (home_script.mode3_level_no >= 25)
		{
			PlayerPrefsX.SetBool("room16_ready_tobuy", true);
		}
		if (home_script.mode3_level_no >= 12)
		{
			PlayerPrefsX.SetBool("room18_ready_tobuy", true);
		}
		if (home_script.mode3_level_no >= 19)
		{
			PlayerPrefsX.SetBool("room19_ready_tobuy", true);
		}
		// An unbought room shows its room object and hides the counter in its place: room14 with
		// counter9, room16 with counter10, room18 with counter11 and room19 with counter12. A
		// bought room hides its room object and leaves the counter. GameObject.Find returns only
		// active objects, so all of these must be active in the scene when Awake runs.
		if (!PlayerPrefsX.GetBool("room14_buy"))
		{
			GameObject.Find("counter9").SetActive(false);
			GameObject.Find("room14").SetActive(true);
		}
		else
		{
			GameObject.Find("room14").SetActive(false);
		}
		if (!PlayerPrefsX.GetBool("room16_buy"))
		{
			GameObject.Find("counter10").SetActive(false);
			GameObject.Find("room16").SetActive(true);
		}
		else
		{
			GameObject.Find("room16").SetActive(false);
		}
		if (!PlayerPrefsX.GetBool("room18_buy"))
		{
			GameObject.Find("counter11").SetActive(false);
			GameObject.Find("room18").SetActive(true);
		}
		else
		{
			GameObject.Find("room18").SetActive(false);
		}
		if (!PlayerPrefsX.GetBool("room19_buy"))
		{
			GameObject.Find("counter12").SetActive(false);
			GameObject.Find("room19").SetActive(true);
		}
		else
		{
			GameObject.Find("room19").SetActive(false);
		}
		// Counters and rooms ignore taps until the briefing panel closes; close_brief_anim turns
		// them back on.
		set_counter_collider_false();
		// level_details must run before level_target and total_customer are read on the next
		// lines.
		Level_manager_resort_obj.level_details(home_script.mode3_level_no);
		briefing_panel.transform.FindChild("Panel/level_no").GetComponent<UILabel>().text = home_script.mode3_level_no.ToString();
		briefing_panel.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text = Level_manager_resort_obj.level_target.ToString();
		briefing_panel.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text = Level_manager_resort_obj.total_customer.ToString();
		briefing_panel.SetActive(true);
		gamelogic_engine.UnHide_Ads();
		lang_change();
		SoundHandler.SoundChange = false;
		// Runs after the briefing is set up, so the food counters' visibility is settled before
		// the first frame.
		chk_counters();
	}

	/// <summary>
	/// Uses the same first-run-default and level-threshold pattern as the rooms, but for four food
	/// items. Each flag is then mirrored onto its foodCounter entry. A flag that is already true is
	/// never cleared here, so a food counter stays visible once unlocked.
	/// </summary>
	private void chk_counters()
	{
		if (!PlayerPrefs.HasKey("food1_buy"))
		{
			PlayerPrefsX.SetBool("food1_buy", false);
		}
		if (!PlayerPrefs.HasKey("food2_buy"))
		{
			PlayerPrefsX.SetBool("food2_buy", false);
		}
		if (!PlayerPrefs.HasKey("food3_buy"))
		{
			PlayerPrefsX.SetBool("food3_buy", false);
		}
		if (!PlayerPrefs.HasKey("food5_buy"))
		{
			PlayerPrefsX.SetBool("food5_buy", false);
		}
		// Example: at level 15, food1 (4), food3 (9) and food2 (15) are unlocked, and food5 (21)
		// stays locked.
		if (home_script.mode3_level_no >= 4)
		{
			PlayerPrefsX.SetBool("food1_buy", true);
		}
		if (home_script.mode3_level_no >= 9)
		{
			PlayerPrefsX.SetBool("food3_buy", true);
		}
		if (home_script.mode3_level_no >= 15)
		{
			PlayerPrefsX.SetBool("food2_buy", true);
		}
		if (home_script.mode3_level_no >= 21)
		{
			PlayerPrefsX.SetBool("food5_buy", true);
		}
		if (PlayerPrefsX.GetBool("food1_buy"))
		{
			foodCounter[0].SetActive(true);
		}
		else
		{
			foodCounter[0].SetActive(false);
		}
		if (PlayerPrefsX.GetBool("food2_buy"))
		{
			foodCounter[1].SetActive(true);
		}
		else
		{
			foodCounter[1].SetActive(false);
		}
		if (PlayerPrefsX.GetBool("food3_buy"))
		{
			foodCounter[2].SetActive(true);
		}
		else
		{
			foodCounter[2].SetActive(false);
		}
		if (PlayerPrefsX.GetBool("food5_buy"))
		{
			foodCounter[3].SetActive(true);
		}
		else
		{
			foodCounter[3].SetActive(false);
		}
	}

	/// <summary>
	/// Turns off the tap colliders of counter1 to counter21 and of the four room buttons, so the
	/// map ignores touches while a panel is open. GameObject.Find skips inactive objects, so hidden
	/// counters and hidden rooms are passed over. The null checks keep unused counter numbers from
	/// throwing.
	/// </summary>
	public void set_counter_collider_false()
	{
		for (int i = 1; i <= 21; i++)
		{
			// Each matching object must carry a BoxCollider2D, or the next line throws.
			if (GameObject.Find("counter" + i) != null)
			{
				GameObject.Find("counter" + i).GetComponent<BoxCollider2D>().enabled = false;
			}
		}
		if (GameObject.Find("room14/GameObject") != null)
		{
			GameObject.Find("room14/GameObject").GetComponent<BoxCollider2D>().enabled = false;
		}
		if (GameObject.Find("room16/GameObject") != null)
		{
			GameObject.Find("room16/GameObject").GetComponent<BoxCollider2D>().enabled = false;
		}
		if (GameObject.Find("room18/GameObject") != null)
		{
			GameObject.Find("room18/GameObject").GetComponent<BoxCollider2D>().enabled = false;
		}
		if (GameObject.Find("room19/GameObject") != null)
		{
			GameObject.Find("room19/GameObject").GetComponent<BoxCollider2D>().enabled = false;
		}
	}

	/// <summary>
	/// Mirrors set_counter_collider_false, except that a room button is enabled only when its
	/// ready_tobuy flag is set. Rooms below their unlock level therefore stay untappable.
	/// </summary>
	public void set_counter_collider_true()
	{
		for (int i = 1; i <= 21; i++)
		{
			if (GameObject.Find("counter" + i) != null)
			{
				GameObject.Find("counter" + i).GetComponent<BoxCollider2D>().enabled = true;
			}
		}
		if (PlayerPrefsX.GetBool("room14_ready_tobuy") && GameObject.Find("room14/GameObject") != null)
		{
			GameObject.Find("room14/GameObject").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (PlayerPrefsX.GetBool("room16_ready_tobuy") && GameObject.Find("room16/GameObject") != null)
		{
			GameObject.Find("room16/GameObject").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (PlayerPrefsX.GetBool("room18_ready_tobuy") && GameObject.Find("room18/GameObject") != null)
		{
			GameObject.Find("room18/GameObject").GetComponent<BoxCollider2D>().enabled = true;
		}
		if (PlayerPrefsX.GetBool("room19_ready_tobuy") && GameObject.Find("room19/GameObject") != null)
		{
			GameObject.Find("room19/GameObject").GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	/// <summary>
	/// Calls upgrade_amount_set on every active counter that has a resort_upgrade_detail. buy_yes
	/// and finish_gem_fn call it after changing the coin or gem balance.
	/// </summary>
	public void set_counter_anim_up_true()
	{
		for (int i = 1; i <= 21; i++)
		{
			if (GameObject.Find("counter" + i) != null && GameObject.Find("counter" + i).GetComponent<resort_upgrade_detail>() != null)
			{
				GameObject.Find("counter" + i).GetComponent<resort_upgrade_detail>().upgrade_amount_set();
			}
		}
	}

	private void Start()
	{
		// Reaches the Android activity context stored as a static field on the named Java class
		// and calls a method on it through JNI with the argument true. The using blocks release
		// both Java references afterwards.
		using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("ctx"))
			{
				androidJavaObject.Call("hideplusOneButton", new object[1] { true });
			}
		}
		// Hides the LoadingPanel child under Loading_root, which must exist in the scene.
		GameObject.Find("Loading_root").transform.FindChild("LoadingPanel").gameObject.SetActive(false);
		set_counter_collider_false();
		// Awake has already run, so store_mode_obj is available only from here on, never during
		// Awake.
		store_mode_obj = GameObject.Find("Engine").GetComponent<store_resort>();
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new player sees 0 coins and 0 gems.
		money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
		gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
		home_btn.SetActive(false);
		money_bg.SetActive(false);
		diamond_bg.SetActive(false);
		start_btn.SetActive(false);
		// The four header buttons start hidden and the coroutine reveals them. StartCoroutine is
		// given the method name as a string, so renaming the coroutine makes this fail at run
		// time, not at compile time.
		StartCoroutine("btn_anin_start");
	}

	/// <summary>
	/// Reveals the home, money, gems and start buttons one at a time, 0.1 s apart (about 0.4 s in
	/// total). It raises the popup sound flag for each one.
	/// </summary>
	private IEnumerator btn_anin_start()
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
	/// Fills and opens the upgrade prompt for one counter. counter_no is 1-based and indexes the
	/// sprite arrays. max_upgrade picks the two-level or three-level layout, and current_upgrade
	/// picks which pair of levels is shown. istextChange picks the capacity wording or the profit
	/// wording. The cost and gem value are stored for buy_yes, and other input is blocked while the
	/// panel is open.
	/// </summary>
	public void set_details_in_prompt(int upgrade_amount, int counter_no, int max_upgrade, int current_upgrade, int gems_amount, bool istextChange)
	{
		SoundHandler.isopen_prompt = true;
		// The stored name must keep the "counter" prefix, because buy_yes parses the number back
		// out and looks the object up by this name.
		counter_name_pressed = "counter" + counter_no;
		local_upgrade_amount = upgrade_amount;
		local_gems_amount = gems_amount;
		upgrade_amount_label.text = upgrade_amount.ToString();
		// A max_upgrade other than 2 or 3 switches neither layout and changes no images. Only the
		// cost label and the wording are updated in that case.
		switch (max_upgrade)
		{
		// Two-level counters always show the step from level 1 to level 2, whatever
		// current_upgrade is.
		case 2:
			upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(true);
			upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(false);
			upgrade_img1.sprite2D = First_upgrade[counter_no - 1];
			upgrade_img2.sprite2D = second_upgrade[counter_no - 1];
			Upgrade_Text1.text = "1";
			Upgrade_Text2.text = "2";
			break;
		// Three-level counters light one star per completed level. Example: current_upgrade 2
		// lights star1 and star2 and dims star3.
		case 3:
			upgrade_panel.transform.FindChild("Panel/type2").gameObject.SetActive(false);
			upgrade_panel.transform.FindChild("Panel/type3").gameObject.SetActive(true);
			for (int i = 1; i <= 3; i++)
			{
				if (i <= current_upgrade)
				{
					upgrade_panel.transform.FindChild("Panel/type3/star" + i).GetComponent<UI2DSprite>().sprite2D = star_enable;
				}
				else
				{
					upgrade_panel.transform.FindChild("Panel/type3/star" + i).GetComponent<UI2DSprite>().sprite2D = star_disable;
				}
			}
			// Only values 1 and 2 change the images and numbers. Any other current_upgrade leaves
			// the sprites and texts from the previous prompt in place.
			switch (current_upgrade)
			{
			case 1:
				upgrade_img1.sprite2D = First_upgrade[counter_no - 1];
				upgrade_img2.sprite2D = second_upgrade[counter_no - 1];
				Upgrade_Text1.text = "1";
				Upgrade_Text2.text = "2";
				break;
			case 2:
				upgrade_img1.sprite2D = second_upgrade[counter_no - 1];
				upgrade_img2.sprite2D = third_upgrade[counter_no - 1];
				Upgrade_Text1.text = "2";
				Upgrade_Text2.text = "3";
				break;
			}
			break;
		}
		// Runs after the images are set and before the panel is shown, so the wording is updated
		// before the panel appears.
		upgrade_prompt_text(istextChange);
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		gamelogic_engine.UnHide_Ads();
		upgrade_panel.SetActive(true);
	}

	/// <summary>
	/// Sets the prompt's up_text in the saved language. istextChange true gives the capacity-by-2
	/// sentence, and false gives the profit-by-25% sentence. A language value that matches no case
	/// leaves the current text unchanged. For the supported languages, lang_change has already set
	/// that text to the profit sentence.
	/// </summary>
	private void upgrade_prompt_text(bool istextChange)
	{
		switch (PlayerPrefs.GetString("language_select"))
		{
		case "english":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase capacity by 2";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase your profit by 25%";
			}
			break;
		case "france":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera la capacité de 2";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera votre bénéfice de 25%";
			}
			break;
		case "russian":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Модернизация увеличит мощность на 2";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Обновление повысит вашу прибыль на 25%";
			}
			break;
		case "korean":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "업그레이드하면 용량이 2 씩 증가합니다.";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "업그레이드하면 수익이 25 % 증가합니다.";
			}
			break;
		case "japenese":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより容量が2増加します";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより利益が25％増加します";
			}
			break;
		case "spanish":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará la capacidad en 2";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará sus ganancias en un 25%";
			}
			break;
		case "german":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht die Kapazität um 2";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht Ihren Gewinn um 25%";
			}
			break;
		case "portuguese":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "O upgrade aumentará a capacidade em 2";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade irá aumentar o seu lucro em 25%";
			}
			break;
		case "italian":
			if (istextChange)
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "L'aggiornamento aumenta la capacità di 2";
			}
			else
			{
				upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Aggiornare aumenterà il vostro profitto del 25%";
			}
			break;
		}
	}

	/// <summary>
	/// Confirms a coin upgrade. If the balance covers the cost (an exact balance is enough), it
	/// deducts the cost and starts the counter's upgrade timer both in store_resort and on the
	/// counter. It then schedules the completion notification, closes the prompt and restores
	/// input. Otherwise it opens the coin purchase flow and leaves the prompt open.
	/// </summary>
	private void buy_yes()
	{
		if (PlayerPrefs.GetInt("Total_money") >= local_upgrade_amount)
		{
			SoundHandler.isamount_transfer = true;
			int @int = PlayerPrefs.GetInt("Total_money");
			// Example: 500 coins and a cost of 300 leave 200, which is saved and shown at once.
			int num = @int - local_upgrade_amount;
			PlayerPrefs.SetInt("Total_money", num);
			money_label.text = num.ToString();
			// The timer-flag array is 0-based, so counter12 sets element 11. The whole array is
			// saved right away so the flag persists in PlayerPrefs.
			store_mode_obj.counter_timer_check[int.Parse(counter_name_pressed.Substring(7)) - 1] = true;
			PlayerPrefsX.SetBoolArray("counter_timer_on_resort", store_mode_obj.counter_timer_check);
			if (GameObject.Find(counter_name_pressed).GetComponent<resort_upgrade_detail>() != null)
			{
				GameObject.Find(counter_name_pressed).GetComponent<resort_upgrade_detail>().timer_on = true;
			}
			else
			{
				GameObject.Find(counter_name_pressed).GetComponent<resort_upgrade_detail>().timer_on = true;
			}
			// The notification id is the counter number plus 100, so counter12 uses 112.
			// finish_gem_fn cancels this same id when the player pays gems to finish early.
			store_mode_obj.NotificationCalling(int.Parse(counter_name_pressed.Substring(7)) + 100, counter_name_pressed, local_gems_amount);
			store_mode_obj.CallBackTimer();
			sprite_no_touch.SetActive(false);
			// Runs after the deduction, so counters are refreshed against the new coin balance.
			set_counter_anim_up_true();
			gamelogic_engine.Hide_Ads();
			upgrade_panel.SetActive(false);
			SoundHandler.isclose_prompt = true;
			set_counter_collider_true();
		}
		else
		{
			// On this path the blocker, the panel and the disabled colliders all stay as they are.
			INAppHandler.GetComponent<inAppScript>().moneyBuy_fn_call();
		}
	}

	/// <summary>
	/// Closes the prompt without buying. Input returns at once and the panel's Animator receives
	/// its exit flag. close_upgrade_anim then deactivates the panel 0.1 s later.
	/// </summary>
	private void close_upgrade()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		upgrade_panel.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_upgrade_anim");
	}

	/// <summary>
	/// Waits for the exit animation, hides ads and the panel, then enables the colliders a second
	/// time after the wait.
	/// </summary>
	private IEnumerator close_upgrade_anim()
	{
		yield return new WaitForSeconds(0.1f);
		gamelogic_engine.Hide_Ads();
		upgrade_panel.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Dismisses the briefing panel with its exit animation. Counter input returns only in
	/// close_brief_anim, after the 0.3 s wait.
	/// </summary>
	private void close_brief1()
	{
		SoundHandler.isclose_prompt = true;
		gamelogic_engine.Hide_Ads();
		sprite_no_touch.SetActive(false);
		briefing_panel.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_brief_anim");
	}

	/// <summary>
	/// After the briefing closes, input returns. At level 25, the VIP room tutorial is shown if the
	/// store flag is still set. The flag is cleared before the tutorial is shown, so it appears at
	/// most once per install. Finally, the store_notifyChk_resort on this same object runs its
	/// notification check.
	/// </summary>
	private IEnumerator close_brief_anim()
	{
		yield return new WaitForSeconds(0.3f);
		briefing_panel.SetActive(false);
		set_counter_collider_true();
		if (home_script.mode3_level_no == 25 && PlayerPrefsX.GetBool("isVIPTutorial_store"))
		{
			Debug.Log("in tututut");
			PlayerPrefsX.SetBool("isVIPTutorial_store", false);
			// A "tutorial" object must exist and be active for GameObject.Find to succeed. The
			// FindChild null check only guards against a missing tut_vipRoom child.
			if (GameObject.Find("tutorial").transform.FindChild("tut_vipRoom") != null)
			{
				GameObject.Find("tutorial").transform.FindChild("tut_vipRoom").gameObject.SetActive(true);
			}
		}
		GetComponent<store_notifyChk_resort>().chkForNotify();
	}

	/// <summary>
	/// Uses the same exit-animation-then-hide pattern as the briefing panel, with a 0.3 s delay
	/// before the notify panel is deactivated and input returns.
	/// </summary>
	private void close_notifyPanel()
	{
		SoundHandler.isclose_prompt = true;
		gamelogic_engine.Hide_Ads();
		sprite_no_touch.SetActive(false);
		notify_panel.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit", true);
		StartCoroutine("close_notify_anim");
	}

	private IEnumerator close_notify_anim()
	{
		yield return new WaitForSeconds(0.3f);
		notify_panel.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Updates the finish-now labels every frame so they track the live countdown shown on the
	/// counter.
	/// </summary>
	private void Update()
	{
		if (timer_show)
		{
			finish_time_label.text = go_obj.GetComponent<TextMesh>().text;
			if (go_parent.GetComponent<resort_upgrade_detail>() != null)
			{
				// The gem price is min_remaining plus one, so min_remaining 4 costs 5 gems and
				// min_remaining 0 still costs 1. Counters without resort_upgrade_detail keep the
				// last price shown.
				finish_gem_val.text = (go_parent.GetComponent<resort_upgrade_detail>().min_remaining + 1).ToString();
			}
		}
	}

	/// <summary>
	/// Opens the finish-now prompt for a counter whose upgrade timer is running. It records the
	/// counter and its timer object, shows the image of the level the counter will move to, and
	/// starts the per-frame label refresh. Input to the rest of the screen is blocked.
	/// </summary>
	public void finish_now_fn(int current_upgrade, int counter_no)
	{
		SoundHandler.isopen_prompt = true;
		counter_name_pressed = "counter" + counter_no;
		// The counter must have an active "timer_on/timer_value" child with a TextMesh, or this
		// lookup and the next line fail.
		go_obj = GameObject.Find("counter" + counter_no).transform.FindChild("timer_on/timer_value").gameObject;
		finish_time_label.text = go_obj.GetComponent<TextMesh>().text;
		go_parent = GameObject.Find("counter" + counter_no);
		// current_upgrade 1 shows the second_upgrade image and 2 shows the third_upgrade image,
		// matching the increment finish_gem_fn applies. Other values keep the previous image.
		switch (current_upgrade)
		{
		case 1:
			finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = second_upgrade[counter_no - 1];
			break;
		case 2:
			finish_now_panel.transform.FindChild("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = third_upgrade[counter_no - 1];
			break;
		}
		// Set only after go_obj and go_parent are assigned, because Update dereferences both as
		// soon as this is true.
		timer_show = true;
		gamelogic_engine.UnHide_Ads();
		finish_now_panel.SetActive(true);
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
	}

	/// <summary>
	/// Closes the finish-now panel. Clearing timer_show first stops Update from reading the counter
	/// objects any further.
	/// </summary>
	public void finish_now_stop_prompt()
	{
		SoundHandler.isclose_prompt = true;
		timer_show = false;
		gamelogic_engine.Hide_Ads();
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Performs the same close as finish_now_stop_prompt, then also turns on the BoxColliders of
	/// the coin, gem, start and home buttons under base_ui.
	/// </summary>
	public void upgrade_tut_false()
	{
		SoundHandler.isclose_prompt = true;
		timer_show = false;
		gamelogic_engine.Hide_Ads();
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		base.transform.FindChild("base_ui/money_bg/buy_coin").GetComponent<BoxCollider>().enabled = true;
		base.transform.FindChild("base_ui/diamond_bg/buy_gems").GetComponent<BoxCollider>().enabled = true;
		base.transform.FindChild("base_ui/start_btn").GetComponent<BoxCollider>().enabled = true;
		base.transform.FindChild("base_ui/home_btn").GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Closes the finish-now panel and restores the blocker and counter input. It does not change
	/// timer_show.
	/// </summary>
	private void close_finish_now()
	{
		SoundHandler.isclose_prompt = true;
		set_counter_collider_true();
		gamelogic_engine.Hide_Ads();
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}

	/// <summary>
	/// Pays gems to finish a running upgrade immediately. It does nothing if the chosen counter has
	/// no resort_upgrade_detail. When the balance covers min_remaining plus one, it cancels the
	/// pending notification, raises the counter's upgrade level, saves both per-counter arrays and
	/// resets the timer display. Otherwise it opens the gem purchase flow.
	/// </summary>
	private void finish_gem_fn()
	{
		if (!(go_parent.GetComponent<resort_upgrade_detail>() != null))
		{
			return;
		}
		// Uses the same price formula as Update, so the charge matches the price shown in the
		// panel. An exact balance is enough.
		if (go_parent.GetComponent<resort_upgrade_detail>().min_remaining + 1 <= PlayerPrefs.GetInt("Total_gem"))
		{
			SoundHandler.isamount_transfer = true;
			timer_show = false;
			int @int = PlayerPrefs.GetInt("Total_gem");
			int num = @int - (go_parent.GetComponent<resort_upgrade_detail>().min_remaining + 1);
			PlayerPrefs.SetInt("Total_gem", num);
			gem_label.text = num.ToString();
			// Same parsing as buy_yes: counter12 gives num2 12 and key 112.
			int num2 = int.Parse(counter_name_pressed.Substring(7));
			int key = num2 + 100;
			// With notifications blocked, the stored timer entries for this id are deleted
			// directly, for example keys "112" and "Date_3112". The stored time in
			// get_previous_time is zeroed at index key - 1 - 100, which equals num2 - 1. Otherwise
			// store_resort cancels the scheduled notification.
			if (gamelogic_engine.isnotification_block)
			{
				PlayerPrefs.DeleteKey(key.ToString());
				PlayerPrefs.DeleteKey("Date_3" + key);
				store_mode_obj.get_previous_time[key - 1 - 100] = 0;
			}
			else
			{
				store_mode_obj.stop_notification(key);
			}
			// The counter's state is reset before current_upgrade is raised and the counter is
			// redrawn, so show_effect and set_updated_counter see the finished state.
			go_parent.GetComponent<resort_upgrade_detail>().min_remaining = 0;
			go_parent.GetComponent<resort_upgrade_detail>().timer_on = false;
			go_parent.GetComponent<resort_upgrade_detail>().current_upgrade++;
			go_parent.GetComponent<resort_upgrade_detail>().show_effect();
			go_parent.GetComponent<resort_upgrade_detail>().set_updated_counter();
			// Keeps store_resort's per-counter level array in step with the counter component and
			// saves it under resort_upgrade_value_key.
			store_mode_obj.upgrade_value[num2 - 1]++;
			PlayerPrefsX.SetIntArray("resort_upgrade_value_key", store_mode_obj.upgrade_value);
			// Clears the timer flag set by buy_yes and saves the array, so the upgrade is not
			// treated as still running later.
			store_mode_obj.counter_timer_check[num2 - 1] = false;
			PlayerPrefsX.SetBoolArray("counter_timer_on_resort", store_mode_obj.counter_timer_check);
			finish_now_stop_prompt();
			// Resets the visible countdown before its parent "timer_on" object is hidden.
			go_obj.GetComponent<TextMesh>().text = "0:00";
			go_parent.transform.FindChild("timer_on").gameObject.SetActive(false);
			// Sets a static flag in SaveData after the local saves.
			SaveData.isSaveDataOnServer = true;
			set_counter_anim_up_true();
			set_counter_collider_true();
		}
		else
		{
			INAppHandler.GetComponent<inAppScript>().gemsBuy_fun_call();
		}
	}

	/// <summary>
	/// Handles the play button. It blocks input, hides the start button, shows the loading
	/// overlay's no_touch child and starts the label sequence before the scene change.
	/// </summary>
	private void start_game()
	{
		sprite_no_touch.SetActive(true);
		SoundHandler.isButtonClick = true;
		GameObject.Find("UI Root").transform.FindChild("base_ui/start_btn").gameObject.SetActive(false);
		GameObject.Find("play_loading").transform.FindChild("no_touch").gameObject.SetActive(true);
		StartCoroutine("anim_play_before_start");
	}

	/// <summary>
	/// Shows Label1 to Label4 of play_loading in turn, 0.15 s each, then loads the gameplay scene.
	/// The whole sequence takes about 0.6 s. lang_change has already set the text of these labels.
	/// </summary>
	private IEnumerator anim_play_before_start()
	{
		set_counter_collider_false();
		yield return new WaitForSeconds(0f);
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
		// LoadLevel loads by scene name, so "resort_gameplay" must be a scene included in the
		// build.
		Application.LoadLevel("resort_gameplay");
	}

	/// <summary>
	/// Returns to the "home" scene by name. No state on this screen is saved first.
	/// </summary>
	private void home_back()
	{
		Application.LoadLevel("home");
	}

	/// <summary>
	/// Hides the no_enough_coins child of this object, which must exist.
	/// </summary>
	private void close_enough_coin()
	{
		base.transform.FindChild("no_enough_coins").gameObject.SetActive(false);
	}

	/// <summary>
	/// Hides the no_enough_gems child of this object, which must exist.
	/// </summary>
	private void close_enough_gems()
	{
		base.transform.FindChild("no_enough_gems").gameObject.SetActive(false);
	}

	/// <summary>
	/// Writes localized text into the loading labels, the upgrade, briefing and finish-now panels,
	/// and the play button, according to the saved language_select value. The case strings must
	/// match the saved value exactly, including "japenese". Any other value leaves every label as
	/// authored in the scene.
	/// </summary>
	private void lang_change()
	{
		switch (PlayerPrefs.GetString("language_select"))
		{
		case "english":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Opening Market...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Filling store...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Loading counters...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Getting Ready...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
			// This up_text is only a default. upgrade_prompt_text rewrites it each time the prompt
			// opens.
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase your profit by 25%";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Level";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Finish Now";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Do You Want To Finish Now ?";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Play";
			break;
		case "france":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Marché d'ouverture...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Magasin de remplissage...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Chargement des compteurs...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Se préparer...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Mises à jour";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Surclassement-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Surclassement-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera votre bénéfice de 25%";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "les clients :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "terminer à présent";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Voulez-vous finir maintenant?";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Jouer";
			break;
		case "russian":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Открытие рынка...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Заполнение магазина...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Счетчики загрузки...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Готовиться...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Обновления";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Обновить-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Обновить-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Обновление повысит вашу прибыль на 25%";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Конец Теперь";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Вы хотите закончить сейчас?";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Играть";
			break;
		case "korean":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "시장 개방...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "충진 저장소...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "로딩 카운터...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "준비하기...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "업그레이드";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "업그레이드-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "업그레이드-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "업그레이드하면 수익이 25 % 증가합니다.";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객 :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "수평";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "끝 지금";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "지금 끝내시겠습니까?";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "놀이";
			break;
		case "japenese":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "開店市場...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "充填店...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "カウンターの読み込み...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "準備をする...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "アップグレード";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "アップグレード-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "アップグレード-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより利益が25％増加します";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "顧客 :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "レベル";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "今すぐ終了";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "あなたは今終了するのですか？";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "遊びます";
			break;
		case "spanish":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Apertura del mercado...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Tienda de relleno...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Contadores de carga...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Preparándose...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Actualizaciones";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Mejorar-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Mejorar-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará sus ganancias en un 25%";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Termina ahora";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "¿Quieres terminar ahora?";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Jugar";
			break;
		case "german":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Eröffnungsmarkt...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Abfüllungslager...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Ladezähler...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Fertig werden...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht Ihren Gewinn um 25%";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Beende es jetzt";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Willst du jetzt beenden ?";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Spielen";
			break;
		case "portuguese":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "Mercado de abertura...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "Loja de enchimento...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Contadores de carregamento...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Preparando-se...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "Atualizações";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "Atualizar-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "Atualizar-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Upgrade irá aumentar o seu lucro em 25%";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clientes :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Nível";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Termina agora";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Você quer terminar agora?";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Toque";
			break;
		case "italian":
			GameObject.Find("play_loading").transform.FindChild("Label1").GetComponent<UILabel>().text = "mercato di apertura...";
			GameObject.Find("play_loading").transform.FindChild("Label2").GetComponent<UILabel>().text = "negozio di riempimento...";
			GameObject.Find("play_loading").transform.FindChild("Label3").GetComponent<UILabel>().text = "Caricamento contatori...";
			GameObject.Find("play_loading").transform.FindChild("Label4").GetComponent<UILabel>().text = "Prepararsi...";
			upgrade_panel.transform.FindChild("Panel/upgrade").GetComponent<UILabel>().text = "aggiornamenti";
			upgrade_panel.transform.FindChild("Panel/utt1").GetComponent<UILabel>().text = "aggiornamento-";
			upgrade_panel.transform.FindChild("Panel/utt2").GetComponent<UILabel>().text = "aggiornamento-";
			upgrade_panel.transform.FindChild("Panel/up_text").GetComponent<UILabel>().text = "Aggiornare aumenterà il vostro profitto del 25%";
			briefing_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
			briefing_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
			briefing_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clienti :";
			briefing_panel.transform.FindChild("Panel/level_text").GetComponent<UILabel>().text = "Livello";
			finish_now_panel.transform.FindChild("Panel/finish_text").GetComponent<UILabel>().text = "Finisci ora";
			finish_now_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Vuoi Finire Ora ?";
			start_btn.transform.FindChild("Label").GetComponent<UILabel>().text = "Giocare";
			break;
		}
	}

	/// <summary>
	/// Hides the VIP room tutorial if it is present. A "tutorial" object must be active in the
	/// scene for GameObject.Find to return it.
	/// </summary>
	private void tut_vipRoom_false()
	{
		if (GameObject.Find("tutorial").transform.FindChild("tut_vipRoom") != null)
		{
			GameObject.Find("tutorial").transform.FindChild("tut_vipRoom").gameObject.SetActive(false);
		}
	}
}
