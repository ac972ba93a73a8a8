/*
 * Builds the modeN_upgrade scene for mode 2 or 4 by hand and runs the same purchase, timer and
 * finish-early checks on both. ModeTwoFourShopScene creates every object inactive, assigns the
 * fields of the store, UI, in-app and counter scripts through dynamic or reflection, then
 * activates them and steps one frame. Each test seeds PlayerPrefs and calls Open, which builds the
 * scene and closes the briefing. It then drives the scene with ShopScreen.Tap, SendMessage and
 * Host.Run, and checks saved prefs, labels and the notification calls. Open must run first,
 * because it assigns the scene field s.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The objects the modeN_upgrade scene (N = 2 or 4) holds for its scripts: Engine with store_modeN and
/// Loading_root, the scene's marker object, play_loading, UI Root with upgrade_modeN_ui, its panels and
/// the in-app shop, and three counters: a food counter with three levels (upgrade_detail_modeN), CCTV
/// (upgrade_buy_items_modeN, counter 17) and the player (upgrade_detail_modeN, counter 20).
/// Shared by ModeTwoShopTests and ModeFourShopTests.
/// </summary>
public class ModeTwoFourShopScene
{
	/// <summary>
	/// The tests expect a timer of minutes × 60 seconds. With FoodMinutes = 3, buying food passes
	/// 180 to setupNotification.
	/// </summary>
	public const int FoodPrice = 500, FoodPrice2 = 1500, FoodMinutes = 3, PlayerPrice = 800, PlayerMinutes = 2;
	public GameObject root, food, cctv, player, upgradePanel, finishPanel, inAppPrompt;
	public UILabel money, gems, amount, finishGems;

	/// <summary>
	/// Looks up a type by name in the assembly that holds store_mode2, so the mode number picks
	/// store_mode2 or store_mode4 at run time.
	/// </summary>
	static Type T(string name) => typeof(store_mode2).Assembly.GetType(name);

	/// <summary>The child at path below parent, created (active unless told) where missing.</summary>
	public static GameObject Child(GameObject parent, string path, bool active = true)
	{
		Transform t = parent.transform;
		// Walks the path one segment at a time, reusing a child that exists and creating one that
		// does not.
		foreach (var part in path.Split('/')) t = t.Find(part) ?? GameObject.Create(part, t).transform;
		// Only the last object on the path gets the active flag. Calling Child again on an
		// existing path re-applies the flag, as the second call for briefing_panel1 does.
		t.gameObject.SetActive(active);
		return t.gameObject;
	}
	/// <summary>
	/// Every call adds a new component, even when the object at that path already has one.
	/// </summary>
	static C Add<C>(GameObject parent, string path, bool active = true) where C : Component, new() => Child(parent, path, active).AddComponent<C>();
	/// <summary>
	/// Names run from 1 to n, so Sprites("item", 14) yields item1 through item14.
	/// </summary>
	static Sprite[] Sprites(string name, int n) => Enumerable.Range(1, n).Select(i => new Sprite(name + i)).ToArray();

	public ModeTwoFourShopScene(int mode, string foodName, int foodNo)
	{
		Application.StartScene("mode" + mode + "_upgrade");
		// Engine stays inactive until its Loading_root child and store component are in place, so
		// the store script never starts on a half-built object.
		var engine = GameObject.Create("Engine", null, false);
		Child(engine, "Loading_root/LoadingPanel");
		engine.AddComponent(T("store_mode" + mode));
		engine.SetActive(true);
		GameObject.Create("mode" + mode + "_upgrade");
		var loading = GameObject.Create("play_loading");
		foreach (var n in new[] { "Label1", "Label2", "Label3", "Label4", "no_touch" }) Add<UILabel>(loading, n, false);

		// UI Root stays inactive until every ui field below is assigned. It is switched on near
		// the end of the constructor.
		root = GameObject.Create("UI Root", null, false);
		// dynamic lets fields be set by name on a type known only at run time. A name that does
		// not match a field fails only when that line runs.
		dynamic ui = root.AddComponent(T("upgrade_mode" + mode + "_ui"));
		ui.money_label = money = Add<UILabel>(root, "base_ui/money_bg/value");
		ui.gem_label = gems = Add<UILabel>(root, "base_ui/diamond_bg/value");
		ui.home_btn = Child(root, "base_ui/home_btn");
		ui.money_bg = Child(root, "base_ui/money_bg");
		ui.diamond_bg = Child(root, "base_ui/diamond_bg");
		ui.start_btn = Child(root, "base_ui/start_btn");
		// Both briefing panels get identical children. The first test reads target_value from
		// briefing_panel1.
		foreach (var b in new[] { "briefing_panel1", "briefing_panel2" })
		{
			var panel = Child(root, b, false);
			Add<Animator>(panel, "Panel");
			foreach (var l in new[] { "target_value", "customer_value", "level_no", "item_name" }) Add<UILabel>(panel, "Panel/" + l);
			Add<UI2DSprite>(panel, "Panel/introduce_item");
		}
		ui.briefing_panel1 = Child(root, "briefing_panel1", false);
		ui.briefing_panel2 = Child(root, "briefing_panel2", false);
		ui.upgrade_panel = upgradePanel = Child(root, "upgrade_panel", false);
		Add<Animator>(upgradePanel, "Panel");
		Child(upgradePanel, "Panel/type2"); Child(upgradePanel, "Panel/type4");
		// Only type3 has star sprites, and the first test reads their names after a tap.
		for (int i = 1; i <= 3; i++) Add<UI2DSprite>(upgradePanel, "Panel/type3/star" + i);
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
		// One price label per buy panel. The first test checks the CCTV price on buy_cctv_panel's
		// label.
		foreach (var p in new[] { "buy_ac_panel", "buy_cctv_panel", "buy_tv_panel" }) Add<UILabel>(Child(root, p, false), "Panel/buy_btn/Label");
		ui.buy_ac_panel = Child(root, "buy_ac_panel", false);
		ui.buy_cctv_panel = Child(root, "buy_cctv_panel", false);
		ui.buy_tv_panel = Child(root, "buy_tv_panel", false);
		Child(root, "no_enough_coins", false); Child(root, "no_enough_gems", false);
		Child(root, "tutorial/tut1", false); Child(root, "tutorial/tut2", false);
		ui.tutorail_go = Child(root, "tutorial");
		ui.star_enable = new Sprite("star_on");
		ui.star_disable = new Sprite("star_off");
		// Twenty sprites per level array, the same count as the value array the first test seeds.
		ui.First_upgrade = Sprites("first", 20);
		ui.second_upgrade = Sprites("second", 20);
		ui.third_upgrade = Sprites("third", 20);
		ui.food_items = Sprites("item", 14);
		ui.food_items_name = new string[14];

		// The in-app shop that the "not enough" path opens.
		var inApp = Child(root, "InApp");
		var shop = inApp.AddComponent<inAppScript>();
		ui.INAppHandler = inApp;
		// The shop writes to the same money and gem labels as the upgrade UI, so both show one
		// balance.
		shop.money_label = money; shop.gem_label = gems;
		shop.In_appPrompt = inAppPrompt = Child(inApp, "In_appPrompt");
		Add<Animator>(inAppPrompt, "Panel");
		Add<UILabel>(inAppPrompt, "Panel/text");
		Child(inAppPrompt, "Panel/nextBtn"); Child(inAppPrompt, "Panel/backBtn");
		// Six coin packs and six gem packs, each with an amount label under its buy button.
		for (int i = 1; i <= 6; i++)
		{
			Add<UILabel>(inAppPrompt, "Panel/CoinInApp/Coin" + i + "/buy_btn/amount");
			Add<UILabel>(inAppPrompt, "Panel/GemsInApp/Gems" + i + "/buy_btn/amount");
		}
		shop.In_appConfirmationPrompt = Child(inApp, "In_appConfirmationPrompt");
		shop.item_ownedPrompt = Child(inApp, "item_ownedPrompt");
		shop.ad_colony_btn = Add<UI2DSprite>(inApp, "ad_colony_btn").gameObject;

		string detail = "upgrade_detail_mode" + mode;
		// The food costs 500 to reach level 2 and 1500 to reach level 3. The first time slot holds
		// FoodMinutes.
		food = Counter(detail, foodNo, foodName, 3, c => { c.upgrade_amount_arr = new[] { FoodPrice, FoodPrice2, 0, 0 }; c.gems_arr = new[] { FoodMinutes, 6, 0, 0 }; });
		// CCTV has one fixed price and no per-level arrays.
		cctv = Counter("upgrade_buy_items_mode" + mode, 17, "CCTV" + mode, 2, c => c.upgrade_amount = 105410);
		player = Counter(detail, 20, "Player" + mode, 2, c => { c.upgrade_amount_arr = new[] { PlayerPrice, 0, 0, 0 }; c.gems_arr = new[] { PlayerMinutes, 0, 0, 0 }; });
		root.SetActive(true);
		// Counters are switched on after UI Root. Host.Step then runs the first frame with
		// everything present.
		foreach (var c in new[] { food, cctv, player }) c.SetActive(true);
		Host.Step();
	}

	// A counter: collider, sprite, price bars, tick, "already" animation, timer, per-level images.
	static GameObject Counter(string script, int no, string name, int max, Action<dynamic> prices)
	{
		// Every counter is named Food_counterN, CCTV and player included (Food_counter17 and
		// Food_counter20).
		var go = GameObject.Create("Food_counter" + no, null, false);
		go.AddComponent<BoxCollider2D>();
		go.AddComponent<SpriteRenderer>();
		Child(go, "upgrade_anim", false);
		for (int i = 1; i <= 4; i++) Add<SpriteRenderer>(go, "upgrade_anim/New Sprite" + i);
		Child(go, "tick", false);
		Child(go, "already_anim/anim1", false); Child(go, "already_anim/anim2", false);
		Child(go, "timer_on", false);
		Add<TextMesh>(go, "timer_on/timer_value");
		Child(go, "upgrade_effect_particle", false);
		// Only food counters get the upgrade_1 to upgrade_max children that ShopScreen.Shown
		// checks for level display.
		if (!name.StartsWith("Player") && script.StartsWith("upgrade_detail"))
			for (int i = 1; i <= max; i++) Child(go, "upgrade_" + i, false);
		var c = go.AddComponent(T(script));
		dynamic d = c;
		d.counter_name = name;
		d.max_upgrade = max;
		// Sets green_bar, green_bar2 to green_bar4 and the matching yellow_bar fields through
		// reflection, because the names are built as strings. Each script type must declare all
		// eight.
		foreach (var f in new[] { "", "2", "3", "4" })
		{
			c.GetType().GetField("green_bar" + f).SetValue(c, new Sprite("green"));
			c.GetType().GetField("yellow_bar" + f).SetValue(c, new Sprite("yellow"));
		}
		// Prices are applied last, after the fields common to every counter.
		prices(d);
		return go;
	}

	/// <summary>Closes the briefing as its button does and lets the buttons appear.</summary>
	public ModeTwoFourShopScene CloseBriefing()
	{
		// Sends the briefing's close message, then runs half a second so the buttons have time to
		// appear.
		root.SendMessage("close_brief1");
		Host.Run(0.5f);
		return this;
	}
}

/// <summary>
/// Jobs 12 and 14: the mode 2 and mode 4 upgrade shops take the same tests, each with its own keys
/// and notification numbers (counter N is notification N+50 in mode 2, N+200 in mode 4).
/// </summary>
public abstract class ModeTwoFourShopTests : HostTest
{
	/// <summary>
	/// notices is the offset from counter number to notification id: 50 for mode 2, 200 for mode 4.
	/// </summary>
	readonly int mode, food_no, notices;
	readonly string food, target;
	readonly string[] linked;
	protected ModeTwoFourShopScene s;

	/// <param name="target">the briefing's one-star target at level 1</param>
	/// <param name="linked">the foods sold from the same counter, upgraded with it</param>
	protected ModeTwoFourShopTests(int mode, string food, int food_no, string target, int notices, params string[] linked)
	{
		(this.mode, this.food, this.food_no, this.target, this.notices, this.linked) = (mode, food, food_no, target, notices, linked);
		// xUnit makes a new instance per test. This constructor resets the static game state that
		// would otherwise carry over from an earlier test.
		home_script.mode_no = mode;
		if (mode == 2) home_script.mode2_level_no = 1;
		else home_script.mode4_level_no = 1;
		gamelogic_engine.isnotification_block = false;
		StoreManagerScript.isOnceUpdateValue = false;
	}

	string ValueKey => "upgrade_value_key" + mode;
	string TimerKey => "counter_timer_on" + mode;

	/// <summary>
	/// Prefs are written before the scene is built, so the shop reads these balances when it
	/// starts.
	/// </summary>
	protected ModeTwoFourShopScene Open(int money, int gems = 0)
	{
		PlayerPrefs.SetInt("Total_money", money);
		PlayerPrefs.SetInt("Total_gem", gems);
		return s = new ModeTwoFourShopScene(mode, food, food_no).CloseBriefing();
	}

	/// <summary>
	/// Tapping the food counter opens its upgrade panel. buy_yes then confirms the purchase.
	/// </summary>
	protected void BuyFood()
	{
		ShopScreen.Tap(s.food);
		s.root.SendMessage("buy_yes");
	}

	[Fact]
	public void The_shop_opens_with_saved_levels_and_the_next_price()
	{
		PlayerPrefs.SetInt(food + "_upgrade", 2);
		// A 20-entry level array with 2 at the food's slot and 1 elsewhere. For baguette (counter
		// 9) that is index 8.
		PlayerPrefsX.SetIntArray(ValueKey, Enumerable.Range(0, 20).Select(i => i == food_no - 1 ? 2 : 1).ToArray());
		Open(1000, 5);

		Assert.Equal("1000", s.money.text);
		Assert.Equal("5", s.gems.text);
		Assert.Equal(target, s.root.transform.Find("briefing_panel1/Panel/target_value").GetComponent<UILabel>().text);
		Assert.True(ShopScreen.Shown(s.food, "upgrade_2"));
		Assert.False(ShopScreen.Shown(s.food, "upgrade_1"));
		// Level 3 costs 1500 and the player holds 1000, so the bar is yellow. The player's 800 is
		// affordable, so its bar is green.
		Assert.Equal("yellow", ShopScreen.Bar(s.food));   // 1500 for level 3, 1000 held
		Assert.Equal("green", ShopScreen.Bar(s.player));  // 800
		Assert.Equal("yellow", ShopScreen.Bar(s.cctv));
		Assert.NotNull(GameObject.Find("UI Root/base_ui/start_btn"));

		ShopScreen.Tap(s.food);
		Assert.True(s.upgradePanel.activeSelf);
		Assert.Equal("1500", s.amount.text);
		var stars = Enumerable.Range(1, 3).Select(i => s.upgradePanel.transform.Find("Panel/type3/star" + i).GetComponent<UI2DSprite>().sprite2D.name);
		Assert.Equal(new[] { "star_on", "star_on", "star_off" }, stars);
		// The counter's collider is off while its panel is open, so it cannot be tapped again.
		Assert.False(s.food.GetComponent<BoxCollider2D>().enabled);

		// The upgrade panel must be closed before another counter is tapped.
		s.root.SendMessage("close_upgrade");
		ShopScreen.Tap(s.cctv);
		Assert.Equal("105410", s.root.transform.Find("buy_cctv_panel/Panel/buy_btn/Label").GetComponent<UILabel>().text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_upgrade_bought_with_enough_coins_takes_the_price_and_starts_its_timer()
	{
		Open(1000);
		BuyFood();

		Assert.Equal(500, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal("500", s.money.text);
		Assert.False(s.upgradePanel.activeSelf);
		var set = ShopScreen.LastCall("setupNotification");
		// The id is counter plus offset: 9 + 50 = 59 in mode 2 and 1 + 200 = 201 in mode 4.
		Assert.Equal(food_no + notices, set.args[3]);
		Assert.Equal(180L, set.args[2]);
		Assert.True(PlayerPrefsX.GetBoolArray(TimerKey)[food_no - 1]);

		Host.Run(1.05f);
		// About one second into a 180-second timer, the display shows 2:59. The level stays at 1
		// until the timer ends.
		Assert.Equal("2:59", ShopScreen.Timer(s.food));
		Assert.True(ShopScreen.Shown(s.food, "timer_on"));
		Assert.Equal(1, PlayerPrefs.GetInt(food + "_upgrade"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_upgrade_refused_for_want_of_coins_opens_the_coin_shop()
	{
		// 100 coins is below the 500 price, so nothing is spent, no notification is set and the
		// timer flag stays false.
		Open(100);
		BuyFood();

		Assert.Equal(100, PlayerPrefs.GetInt("Total_money"));
		Assert.True(s.inAppPrompt.activeSelf);
		Assert.True(ShopScreen.Shown(s.inAppPrompt, "Panel/CoinInApp"));
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "setupNotification");
		Assert.False(PlayerPrefsX.GetBoolArray(TimerKey)[food_no - 1]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Timed_work_completes_once_its_time_has_passed()
	{
		Open(1000);
		BuyFood();
		Host.Run(1.05f);

		// Moving the clock 170 seconds ahead and refocusing leaves about ten seconds. After one
		// more second the display reads 0:09.
		AndroidActivity.clockOffset = TimeSpan.FromSeconds(170);
		ShopScreen.Focus();
		Host.Run(1.05f);
		Assert.Equal("0:09", ShopScreen.Timer(s.food));
		Assert.Equal(1, PlayerPrefs.GetInt(food + "_upgrade"));

		// At 181 seconds the 180-second timer has run out. The level, value array and timer flag
		// are updated and the notification is cancelled.
		AndroidActivity.clockOffset = TimeSpan.FromSeconds(181);
		ShopScreen.Focus();
		Host.Run(1.05f);
		Assert.Equal(2, PlayerPrefs.GetInt(food + "_upgrade"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray(ValueKey)[food_no - 1]);
		Assert.False(PlayerPrefsX.GetBoolArray(TimerKey)[food_no - 1]);
		Assert.True(ShopScreen.Shown(s.food, "upgrade_2"));
		Assert.False(ShopScreen.Shown(s.food, "timer_on"));
		Assert.Equal(food_no + notices, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Timed_work_that_ran_out_while_the_game_was_closed_completes_at_the_next_start()
	{
		Open(1000);
		BuyFood();
		// Prefs are saved so they survive Relaunch. The timer then ends while no scene is running.
		PlayerPrefs.Save();

		AndroidActivity.clockOffset = TimeSpan.FromSeconds(181);
		Relaunch();
		Open(500);

		Assert.Equal(2, PlayerPrefs.GetInt(food + "_upgrade"));
		// Foods sold from the same counter must reach the same level. For mode 4 the linked list
		// is empty, so this loop checks nothing.
		foreach (var l in linked) Assert.Equal(2, PlayerPrefs.GetInt(l + "_upgrade"));
		Assert.True(ShopScreen.Shown(s.food, "upgrade_2"));
		Assert.Equal(food_no + notices, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_player_upgrade_finished_early_with_gems_reaches_the_level()
	{
		// Ten gems against a two-minute player timer.
		Open(1000, 10);
		ShopScreen.Tap(s.player);
		Assert.Equal("800", s.amount.text);
		s.root.SendMessage("buy_yes");
		Host.Run(1.05f);

		ShopScreen.Tap(s.player);
		// One extra frame lets the finish-now panel open after the second tap.
		Host.Step();
		Assert.True(s.finishPanel.activeSelf);
		Assert.Equal("2", s.finishGems.text);   // a minute and some left: 1 + 1 gems
		s.root.SendMessage("finish_gem_fn");

		// 10 − 2 = 8 gems remain.
		Assert.Equal(8, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("8", s.gems.text);
		Assert.Equal(2, PlayerPrefs.GetInt("player" + mode + "_upgrade"));   // what Player_script_modeN reads
		// The player is counter 20, so its level sits at index 19.
		Assert.Equal(2, PlayerPrefsX.GetIntArray(ValueKey)[19]);
		Assert.True(ShopScreen.Shown(s.player, "tick"));
		Assert.False(s.finishPanel.activeSelf);
		Assert.Equal(20 + notices, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_bought_item_finished_early_with_gems_is_owned_and_shows_the_gems_left()
	{
		Open(200000, 200);
		ShopScreen.Tap(s.cctv);
		s.root.SendMessage("buy_yes");
		// The CCTV price is taken in full as soon as buy_yes is sent.
		Assert.Equal(200000 - 105410, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(17 + notices, ShopScreen.LastCall("setupNotification").args[3]);
		Host.Run(1.05f);
		ShopScreen.Tap(s.cctv);
		s.root.SendMessage("finish_gem_fn");

		Assert.Equal(95, PlayerPrefs.GetInt("Total_gem"));   // 104 minutes and some left of 105: 105 gems
		Assert.Equal("95", s.gems.text);
		Assert.Equal(2, PlayerPrefs.GetInt("CCTV" + mode + "_upgrade"));   // what cctv_script_modeN reads
		Assert.True(ShopScreen.Shown(s.cctv, "tick"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Finishing_early_with_too_few_gems_opens_the_gem_shop()
	{
		// One gem is below the 2 needed. The balance is unchanged and the player's timer at index
		// 19 stays on.
		Open(1000, 1);
		ShopScreen.Tap(s.player);
		s.root.SendMessage("buy_yes");
		Host.Run(1.05f);
		ShopScreen.Tap(s.player);
		s.root.SendMessage("finish_gem_fn");

		Assert.Equal(1, PlayerPrefs.GetInt("Total_gem"));
		Assert.True(ShopScreen.Shown(s.inAppPrompt, "Panel/GemsInApp"));
		Assert.True(PlayerPrefsX.GetBoolArray(TimerKey)[19]);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData("start_game", "supermarket{0}")]
	[InlineData("home_back", "home")]
	public void Play_and_home_load_their_scenes(string button, string scene)
	{
		Open(0);
		s.root.SendMessage(button);
		Host.Run(1f);

		// start_game loads supermarket2 or supermarket4. home_back loads home.
		Assert.Equal(string.Format(scene, mode), Application.loadedLevelName);
		// Engine and its store component are still present after the new scene loads.
		Assert.NotNull(GameObject.Find("Engine").GetComponent("store_mode" + mode));
		Assert.Empty(Host.errors);
	}
}

// Job 12: the mode 2 upgrade shop (mode2_upgrade). Baguette's counter also sells bun bread.
public class ModeTwoShopTests : ModeTwoFourShopTests
{
	/// <summary>
	/// The linked food bun_bread is checked in the relaunch test.
	/// </summary>
	public ModeTwoShopTests() : base(2, "baguette", 9, "2419", 50, "bun_bread") { }   // one star at 90% of 2688

	[Fact]
	public void An_upgrade_refused_for_want_of_coins_says_not_enough_and_closes_the_upgrade()
	{
		Open(100);
		BuyFood();

		// The mode 2 shop also writes the coins message into the prompt and closes the upgrade
		// panel.
		Assert.Equal("You don't have enough coins", s.inAppPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text);
		Assert.False(s.upgradePanel.activeSelf);
	}
}

// Job 14: the mode 4 upgrade shop (mode4_upgrade).
public class ModeFourShopTests : ModeTwoFourShopTests
{
	public ModeFourShopTests() : base(4, "deo", 1, "2815", 200) { }   // one star at 90% of 3128
}
