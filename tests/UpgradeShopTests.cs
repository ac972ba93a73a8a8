/*
 * UpgradeShopMode1Scene builds the mode1_upgrade objects in code and wires upgrade_mode1_ui,
 * inAppScript, the counter components and upgrade_mode1 before activating them, so their start-up
 * sees every field filled. UpgradeShopTests sets the static mode and level, seeds PlayerPrefs with
 * coins and gems, builds the scene and closes the briefing. Each test then taps counters and sends
 * the button messages by name. It checks PlayerPrefs, the labels, which children are shown, the
 * timer text and the notification calls that AndroidActivity records. Time passes through
 * Host.Run, or through AndroidActivity.clockOffset followed by ShopScreen.Focus.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The objects the mode1_upgrade scene holds for its scripts: Engine (kept from the engine scene) with
/// store_mode1 and Loading_root, the scene object mode1_upgrade with upgrade_mode1 and the entries it
/// reveals, play_loading, UI Root with upgrade_mode1_ui, its panels and the in-app shop, and four
/// entries: microwave (counter 1) and cabbage (counter 10) with four levels, CCTV (an item, counter
/// 18) and the player (staff, counter 21).
/// </summary>
public class UpgradeShopMode1Scene
{
	/// <summary>
	/// The tests reuse these values for their expected results, e.g. 1000 coins minus
	/// MicrowavePrice 300 gives the 700 asserted after a purchase.
	/// </summary>
	public const int MicrowavePrice = 300, MicrowaveMinutes = 5, PlayerPrice = 400, PlayerMinutes = 2, CctvPrice = 15000;
	public GameObject root, microwave, cabbage, cctv, player, entry4, blank, upgradePanel, finishPanel, alertPrompt, inAppPrompt;
	public UILabel money, gems, amount, finishGems;

	/// <summary>
	/// Walks each '/'-separated segment and finds it under the current transform or creates it, so
	/// a second call with the same path returns the same object. Only the last object's active flag
	/// is set; created intermediate objects keep their default.
	/// </summary>
	public static GameObject Child(GameObject parent, string path, bool active = true)
	{
		Transform t = parent.transform;
		foreach (var part in path.Split('/')) t = t.Find(part) ?? GameObject.Create(part, t).transform;
		t.gameObject.SetActive(active);
		return t.gameObject;
	}
	/// <summary>
	/// Each call adds a new component, so calling it twice for one path leaves two components
	/// there.
	/// </summary>
	static C Add<C>(GameObject parent, string path, bool active = true) where C : Component, new() => Child(parent, path, active).AddComponent<C>();
	/// <summary>
	/// Builds sprites named name1 to name21, so the array has 21 entries at indexes 0 to 20.
	/// </summary>
	static Sprite[] Sprites(string name) => Enumerable.Range(1, 21).Select(i => new Sprite(name + i)).ToArray();

	public UpgradeShopMode1Scene()
	{
		Application.StartScene("mode1_upgrade");
		// Engine starts inactive so store_mode1 is added while inactive. The
		// Loading_root/LoadingPanel child therefore already exists when the object is activated on
		// the next lines.
		var engine = GameObject.Create("Engine", null, false);
		Child(engine, "Loading_root/LoadingPanel");
		engine.AddComponent<store_mode1>();
		engine.SetActive(true);
		var loading = GameObject.Create("play_loading");
		foreach (var n in new[] { "Label1", "Label2", "Label3", "Label4", "no_touch" }) Add<UILabel>(loading, n, false);

		// UI Root stays inactive until every upgrade_mode1_ui field below is assigned, and is
		// activated only near the end of the constructor.
		root = GameObject.Create("UI Root", null, false);
		var ui = root.AddComponent<upgrade_mode1_ui>();
		ui.money_label = money = Add<UILabel>(root, "base_ui/money_bg/value");
		ui.gem_label = gems = Add<UILabel>(root, "base_ui/diamond_bg/value");
		ui.home_btn = Child(root, "base_ui/home_btn");
		ui.money_bg = Child(root, "base_ui/money_bg");
		ui.diamond_bg = Child(root, "base_ui/diamond_bg");
		ui.start_btn = Child(root, "base_ui/start_btn");
		// Four inactive briefing panels, each with an animated Panel holding the five labels and
		// two sprites the briefing fills in.
		var briefings = Enumerable.Range(1, 4).Select(i =>
		{
			var panel = Child(root, "briefing_panel" + i, false);
			Add<Animator>(panel, "Panel");
			foreach (var l in new[] { "level_no", "target_value", "customer_value", "item_name", "customer_type" }) Add<UILabel>(panel, "Panel/" + l);
			foreach (var s in new[] { "introduce_item", "introduce_customer" }) Add<UI2DSprite>(panel, "Panel/" + s);
			return panel;
		}).ToArray();
		(ui.briefing_panel1, ui.briefing_panel2, ui.briefing_panel3, ui.briefing_panel4) = (briefings[0], briefings[1], briefings[2], briefings[3]);
		ui.upgrade_alert_prompt = alertPrompt = Child(root, "upgrade_alert_prompt", false);
		Add<Animator>(alertPrompt, "Panel");
		ui.upgrade_panel = upgradePanel = Child(root, "upgrade_panel", false);
		Add<Animator>(upgradePanel, "Panel");
		Child(upgradePanel, "Panel/type2");
		for (int i = 1; i <= 3; i++) Add<UI2DSprite>(upgradePanel, "Panel/type3/star" + i);
		for (int i = 1; i <= 4; i++) Add<UI2DSprite>(upgradePanel, "Panel/type4/star" + i);
		ui.upgrade_amount_label = amount = Add<UILabel>(upgradePanel, "Panel/amount");
		ui.upgrade_img1 = Add<UI2DSprite>(upgradePanel, "Panel/img1");
		ui.upgrade_img2 = Add<UI2DSprite>(upgradePanel, "Panel/img2");
		ui.Upgrade_Text1 = Add<UILabel>(upgradePanel, "Panel/text1");
		ui.Upgrade_Text2 = Add<UILabel>(upgradePanel, "Panel/text2");
		ui.finish_now_panel = finishPanel = Child(root, "Finish_now", false);
		Add<UI2DSprite>(finishPanel, "Panel/counter_img");
		ui.finish_time_label = Add<UILabel>(finishPanel, "Panel/time");
		ui.finish_gem_val = finishGems = Add<UILabel>(finishPanel, "Panel/gems");
		ui.sprite_no_touch = Child(root, "sprite_no_touch", false);
		// These calls create the buy panels with their button labels; the next three lines find
		// the same objects again rather than create new ones.
		foreach (var p in new[] { "buy_ac_panel", "buy_cctv_panel", "buy_tv_panel" }) Add<UILabel>(Child(root, p, false), "Panel/buy_btn/Label");
		ui.buy_ac_panel = Child(root, "buy_ac_panel", false);
		ui.buy_cctv_panel = Child(root, "buy_cctv_panel", false);
		ui.buy_tv_panel = Child(root, "buy_tv_panel", false);
		Child(root, "no_enough_coins", false); Child(root, "no_enough_gems", false);
		foreach (var t in new[] { "tut_upgrade_1", "tut_upgrade_2", "tut_upgrade_3", "tut_upgrade_4", "tut_start_play" }) Child(root, "tutorial/" + t, false);
		ui.tutorial_go = Child(root, "tutorial");
		ui.star_enable = new Sprite("star_on");
		ui.star_disable = new Sprite("star_off");
		ui.First_upgrade = Sprites("first");
		ui.second_upgrade = Sprites("second");
		ui.third_upgrade = Sprites("third");
		ui.forth_upgrade = Sprites("forth");

		// The in-app shop that the "not enough" paths open.
		var inApp = Child(root, "INAppHandler");
		var shop = inApp.AddComponent<inAppScript>();
		ui.INAppHandler = inApp;
		shop.money_label = money; shop.gem_label = gems;
		shop.In_appPrompt = inAppPrompt = Child(inApp, "In_appPrompt");
		Add<Animator>(inAppPrompt, "Panel");
		Add<UILabel>(inAppPrompt, "Panel/text");
		Child(inAppPrompt, "Panel/nextBtn"); Child(inAppPrompt, "Panel/backBtn");
		for (int i = 1; i <= 6; i++)
		{
			Add<UILabel>(inAppPrompt, "Panel/CoinInApp/Coin" + i + "/buy_btn/amount");
			Add<UILabel>(inAppPrompt, "Panel/GemsInApp/Gems" + i + "/buy_btn/amount");
		}
		shop.In_appConfirmationPrompt = Child(inApp, "In_appConfirmationPrompt");
		shop.item_ownedPrompt = Child(inApp, "item_ownedPrompt");
		shop.ad_colony_btn = Add<UI2DSprite>(inApp, "ad_colony_btn").gameObject;

		// Prices and minutes are indexed by current level minus one: at level 1 the microwave
		// costs 300 for 5 minutes, and at level 2 it costs 900. The trailing 0 belongs to the top
		// level.
		microwave = Detail(1, "microwave", 4, new[] { MicrowavePrice, 900, 2000, 0 }, new[] { MicrowaveMinutes, 10, 15, 0 });
		cabbage = Detail(10, "cabbage", 4, new[] { 250, 700, 1500, 0 }, new[] { 2, 4, 6, 0 });
		// The name "Player" makes Counter skip the upgrade_N level children, so the player entry
		// has only the common parts.
		player = Detail(21, "Player", 2, new[] { PlayerPrice, 0, 0, 0 }, new[] { PlayerMinutes, 0, 0, 0 });
		cctv = Counter(18, false);
		var item = cctv.AddComponent<upgrade_buy_items>();
		item.counter_name = "CCTV"; item.max_upgrade = 2; item.upgrade_amount = CctvPrice;
		Bars(item);
		// Only the three upgrade_detail_1 entries go into upgrade_counter; CCTV uses
		// upgrade_buy_items and is left out.
		ui.upgrade_counter.AddRange(new[] { microwave, cabbage, player }.Select(c => c.GetComponent<upgrade_detail_1>()));

		// The entries upgrade_mode1 reveals by level; only some are counters built here.
		var marker = GameObject.Create("mode1_upgrade", null, false);
		var reveal = marker.AddComponent<upgrade_mode1>();
		// Fifteen inactive slots; the four built counters take slots 0, 1, 2 and 14. entry4 is
		// kept so a test can check it stays hidden below level 5.
		var entries = Enumerable.Range(0, 15).Select(i => Child(marker, "entry" + i, false)).ToArray();
		(entries[0], entries[1], entries[2], entries[14]) = (microwave, cabbage, cctv, player);
		entry4 = entries[4];
		reveal.counters_up = entries;
		// Three placeholders, each with a blank1 child that the first test expects to be shown.
		reveal.blank_category = Enumerable.Range(0, 3).Select(i => { var b = Child(marker, "blank" + i, false); Child(b, "blank1"); return b; }).ToArray();
		blank = reveal.blank_category[0];

		// The UI root is activated before the reveal marker, and the two host steps advance the
		// frames before any test acts.
		root.SetActive(true);
		marker.SetActive(true);
		Host.Step();
		Host.Step();
	}

	// An entry in the shop: collider, sprite, price bars, tick, "already" animation and timer.
	static GameObject Counter(int no, bool levelImages, int max = 0)
	{
		var go = GameObject.Create("Food_counter" + no, null, false);
		go.AddComponent<BoxCollider2D>();
		go.AddComponent<SpriteRenderer>();
		Child(go, "upgrade_anim", false);
		for (int i = 1; i <= 4; i++) Add<SpriteRenderer>(go, "upgrade_anim/New Sprite" + i);
		Child(go, "tick", false);
		Child(go, "already_anim/anim1", false); Child(go, "already_anim/anim2", false);
		Add<TextMesh>(go, "timer_on/timer_value");
		go.transform.Find("timer_on").gameObject.SetActive(false);
		Child(go, "upgrade_effect_particle", false);
		if (levelImages) for (int i = 1; i <= max; i++) Child(go, "upgrade_" + i, false);
		return go;
	}

	static GameObject Detail(int no, string name, int max, int[] prices, int[] minutes)
	{
		// The level images are built only for counters other than "Player", up to max of them.
		var go = Counter(no, name != "Player", max);
		var d = go.AddComponent<upgrade_detail_1>();
		d.counter_name = name; d.max_upgrade = max; d.upgrade_amount_arr = prices; d.gems_arr = minutes;
		Bars(d);
		return go;
	}

	/// <summary>
	/// Sets green_bar, green_bar2 to green_bar4 and the matching yellow fields by reflection. Both
	/// component types must therefore declare all eight as public instance fields, or GetField
	/// returns null and SetValue throws.
	/// </summary>
	static void Bars(MonoBehaviour c)
	{
		foreach (var f in new[] { "", "2", "3", "4" })
		{
			c.GetType().GetField("green_bar" + f).SetValue(c, new Sprite("green"));
			c.GetType().GetField("yellow_bar" + f).SetValue(c, new Sprite("yellow"));
		}
	}

	/// <summary>Closes the briefing as its button does; the counters become touchable.</summary>
	public UpgradeShopMode1Scene CloseBriefing()
	{
		// The half-second run lets the close complete before a test taps any counter.
		root.SendMessage("close_brief1");
		Host.Run(0.5f);
		return this;
	}
}

// Job 10: the mode 1 upgrade shop (mode1_upgrade).
public class UpgradeShopTests : HostTest
{
	UpgradeShopMode1Scene s;

	public UpgradeShopTests()
	{
		// These statics outlive a single test and are set again each time. Level 4 is what the
		// first test reads back as level_no and customer_value.
		home_script.mode_no = 1;
		home_script.mode1_level_no = 4;
		gamelogic_engine.isnotification_block = false;
		StoreManagerScript.isOnceUpdateValue = false;
		StoreManagerScript.isRemoveAds = false;
	}

	/// <summary>
	/// The prefs are written before the scene is built so the UI labels read them at start.
	/// </summary>
	UpgradeShopMode1Scene Open(int money, int gems = 0)
	{
		PlayerPrefs.SetInt("Total_money", money);
		PlayerPrefs.SetInt("Total_gem", gems);
		return s = new UpgradeShopMode1Scene().CloseBriefing();
	}

	/// <summary>
	/// The tap opens the upgrade panel for the counter, and buy_yes confirms it as the panel's yes
	/// button would.
	/// </summary>
	void Buy(GameObject counter)
	{
		ShopScreen.Tap(counter);
		s.root.SendMessage("buy_yes");
	}

	[Fact]
	public void The_shop_lists_counters_items_and_staff_with_their_levels_and_prices()
	{
		// Starting the microwave at level 2 selects the second price, 900, and two lit stars.
		PlayerPrefs.SetInt("microwave_upgrade", 2);
		Open(500, 5);

		Assert.Equal("500", s.money.text);
		Assert.Equal("5", s.gems.text);
		var brief = s.root.transform.Find("briefing_panel1/Panel");
		Assert.Equal("4", brief.Find("level_no").GetComponent<UILabel>().text);
		Assert.Equal("366", brief.Find("target_value").GetComponent<UILabel>().text);   // half of level 4's 733
		Assert.Equal("4", brief.Find("customer_value").GetComponent<UILabel>().text);
		// Below level 5: the first four entries and the last, with the first placeholder.
		Assert.True(s.microwave.activeSelf && s.cctv.activeSelf && s.player.activeSelf);
		Assert.False(s.entry4.activeSelf);
		Assert.True(s.blank.activeSelf && ShopScreen.Shown(s.blank, "blank1"));
		Assert.True(ShopScreen.Shown(s.microwave, "upgrade_2"));
		Assert.False(ShopScreen.Shown(s.microwave, "upgrade_1"));
		Assert.Equal("yellow", ShopScreen.Bar(s.microwave));   // 900 for level 3, 500 held
		Assert.Equal("green", ShopScreen.Bar(s.player));       // 400
		Assert.Equal("yellow", ShopScreen.Bar(s.cctv));

		ShopScreen.Tap(s.microwave);
		Assert.True(s.upgradePanel.activeSelf);
		Assert.Equal("900", s.amount.text);
		var stars = Enumerable.Range(1, 4).Select(i => s.upgradePanel.transform.Find("Panel/type4/star" + i).GetComponent<UI2DSprite>().sprite2D.name);
		Assert.Equal(new[] { "star_on", "star_on", "star_off", "star_off" }, stars);
		// The tapped counter's collider is disabled while its panel is open.
		Assert.False(s.microwave.GetComponent<BoxCollider2D>().enabled);

		// Each close is followed by a short run before the next tap.
		s.root.SendMessage("close_upgrade");
		Host.Run(0.2f);
		ShopScreen.Tap(s.player);
		Assert.Equal("400", s.amount.text);
		Assert.True(ShopScreen.Shown(s.upgradePanel, "Panel/type2"));

		s.root.SendMessage("close_upgrade");
		Host.Run(0.2f);
		ShopScreen.Tap(s.cctv);
		Assert.True(ShopScreen.Shown(s.root, "buy_cctv_panel"));
		Assert.Equal("15000", s.root.transform.Find("buy_cctv_panel/Panel/buy_btn/Label").GetComponent<UILabel>().text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_upgrade_bought_with_enough_coins_takes_the_price_and_starts_its_timed_work()
	{
		Open(1000);
		Buy(s.microwave);

		Assert.Equal(700, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal("700", s.money.text);
		Assert.False(s.upgradePanel.activeSelf);
		// The notification carries the work time in seconds and the counter number: 5 minutes
		// becomes 300, for counter 1.
		var set = ShopScreen.LastCall("setupNotification");
		Assert.Equal(1, set.args[3]);
		Assert.Equal(300L, set.args[2]);
		// Index 0 of counter_timer_on belongs to counter 1. During the work the stored level is
		// still 1, as checked below.
		Assert.True(PlayerPrefsX.GetBoolArray("counter_timer_on")[0]);

		Host.Run(1.05f);
		// After just over a second, 5:00 has counted down to 4:59.
		Assert.Equal("4:59", ShopScreen.Timer(s.microwave));
		Assert.True(ShopScreen.Shown(s.microwave, "timer_on"));
		Assert.Equal(1, PlayerPrefs.GetInt("microwave_upgrade"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_upgrade_refused_for_want_of_coins_opens_the_not_enough_prompt()
	{
		Open(100);
		Buy(s.microwave);

		Assert.Equal(100, PlayerPrefs.GetInt("Total_money"));
		Assert.True(s.inAppPrompt.activeSelf);
		Assert.Equal("You don't have enough coins", s.inAppPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text);
		Assert.True(ShopScreen.Shown(s.inAppPrompt, "Panel/CoinInApp"));
		Assert.False(s.upgradePanel.activeSelf);
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "setupNotification");
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on")[0]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Timed_work_completes_once_its_time_has_passed()
	{
		Open(1000);
		Buy(s.microwave);
		Host.Run(1.05f);

		// With 290 of 300 seconds gone, ten remain, and after another second the timer shows 0:09
		// and the level is unchanged.
		AndroidActivity.clockOffset = TimeSpan.FromSeconds(290);
		ShopScreen.Focus();
		Host.Run(1.05f);
		Assert.Equal("0:09", ShopScreen.Timer(s.microwave));
		Assert.Equal(1, PlayerPrefs.GetInt("microwave_upgrade"));

		// At 301 seconds the work time is passed, so the level rises to 2, the timer flag clears
		// and the notification for counter 1 is cancelled.
		AndroidActivity.clockOffset = TimeSpan.FromSeconds(301);
		ShopScreen.Focus();
		Host.Run(1.05f);
		Assert.Equal(2, PlayerPrefs.GetInt("microwave_upgrade"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("upgrade_value_key")[0]);
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on")[0]);
		Assert.True(ShopScreen.Shown(s.microwave, "upgrade_2"));
		Assert.False(ShopScreen.Shown(s.microwave, "timer_on"));
		Assert.Equal(1, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Timed_work_that_ran_out_while_the_game_was_closed_completes_at_the_next_start()
	{
		Open(1000);
		// Cabbage level 1 costs 250 for 2 minutes, leaving the 750 that the second Open passes in
		// again.
		Buy(s.cabbage);
		// Saving before Host.Reset keeps the running timer across the restart.
		PlayerPrefs.Save();

		// Three minutes exceed the cabbage's two, so the upgrade completes while the scene starts
		// again.
		AndroidActivity.clockOffset = TimeSpan.FromMinutes(3);
		Host.Reset(dataPath);
		Open(750);

		Assert.Equal(2, PlayerPrefs.GetInt("cabbage_upgrade"));
		Assert.Equal(2, PlayerPrefs.GetInt("banana_upgrade"));   // sold from the same counter
		Assert.True(ShopScreen.Shown(s.cabbage, "upgrade_2"));
		Assert.Equal(10, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_item_bought_is_owned_after_its_time_and_cannot_be_bought_again()
	{
		Open(20000);
		ShopScreen.Tap(s.cctv);
		s.root.SendMessage("buy_yes");
		// 20000 minus CctvPrice 15000 leaves 5000, and the notification names counter 18.
		Assert.Equal(5000, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(18, ShopScreen.LastCall("setupNotification").args[3]);

		// The item is expected to be finished once 16 minutes have passed, shown by the tick and
		// CCTV_upgrade at 2.
		AndroidActivity.clockOffset = TimeSpan.FromMinutes(16);
		ShopScreen.Focus();
		Host.Run(1.05f);
		Assert.Equal(2, PlayerPrefs.GetInt("CCTV_upgrade"));
		Assert.True(ShopScreen.Shown(s.cctv, "tick"));

		// Tapping an owned item plays the "already" animation instead of opening the buy panel,
		// and the animation is hidden again after about three seconds.
		ShopScreen.Tap(s.cctv);
		Assert.True(ShopScreen.Shown(s.cctv, "already_anim/anim1"));
		Assert.False(ShopScreen.Shown(s.root, "buy_cctv_panel"));
		Host.Run(3.05f);
		Assert.False(ShopScreen.Shown(s.cctv, "already_anim/anim1"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_player_upgrade_finished_early_with_gems_reaches_the_level_the_player_reads()
	{
		Open(1000, 10);
		// The player upgrade costs 400 coins for 2 minutes, and the run leaves just under two
		// minutes.
		Buy(s.player);
		Host.Run(1.05f);

		ShopScreen.Tap(s.player);
		Host.Step();
		Assert.True(s.finishPanel.activeSelf);
		Assert.Equal("2", s.finishGems.text);   // a minute and some left: 1 + 1 gems
		s.root.SendMessage("finish_gem_fn");

		// Finishing early takes the 2 gems from 10, leaving 8. Index 20 of the stored arrays
		// belongs to counter 21.
		Assert.Equal(8, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("8", s.gems.text);
		Assert.Equal(2, PlayerPrefs.GetInt("player_upgrade"));   // what Player_script reads
		Assert.Equal(2, PlayerPrefsX.GetIntArray("upgrade_value_key")[20]);
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on")[20]);
		Assert.True(ShopScreen.Shown(s.player, "tick"));
		Assert.False(s.finishPanel.activeSelf);
		Assert.Equal(21, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Finishing_early_with_too_few_gems_opens_the_gem_shop_and_the_work_goes_on()
	{
		// One gem is below the 2 needed, so the gem prompt opens and the level, gem total and
		// timer stay as they were.
		Open(1000, 1);
		Buy(s.player);
		Host.Run(1.05f);
		ShopScreen.Tap(s.player);
		s.root.SendMessage("finish_gem_fn");

		Assert.Equal(1, PlayerPrefs.GetInt("Total_gem"));
		Assert.True(s.inAppPrompt.activeSelf);
		Assert.True(ShopScreen.Shown(s.inAppPrompt, "Panel/GemsInApp"));
		Assert.True(PlayerPrefsX.GetBoolArray("counter_timer_on")[20]);
		Assert.Equal(1, PlayerPrefs.GetInt("player_upgrade"));
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData("start_game", "supermarket1")]
	[InlineData("home_back", "home")]
	public void Play_and_home_load_their_scenes(string button, string scene)
	{
		Open(0);
		s.root.SendMessage(button);
		Host.Run(1f);

		Assert.Equal(scene, Application.loadedLevelName);
		// The Engine object and its store_mode1 are still found after the new scene loads.
		Assert.NotNull(GameObject.Find("Engine").GetComponent<store_mode1>());
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Play_while_an_upgrade_runs_warns_first_then_plays_on()
	{
		// With the microwave's work running, the first start_game only shows the alert.
		// start_game2 then loads the play scene.
		Open(1000);
		Buy(s.microwave);
		s.root.SendMessage("start_game");
		Host.Run(1f);
		Assert.True(s.alertPrompt.activeSelf);
		Assert.Equal("mode1_upgrade", Application.loadedLevelName);

		s.root.SendMessage("start_game2");
		Host.Run(1f);
		Assert.Equal("supermarket1", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}
}
