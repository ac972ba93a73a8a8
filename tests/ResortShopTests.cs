/*
 * Tests for the resort upgrade shop. ResortShopScene builds the objects that scene's scripts
 * expect, as a hierarchy of named children. ResortShopTests seeds prefs and static flags, builds
 * the scene and drives it through taps, SendMessage calls and simulated time. It then checks
 * labels, prefs, shown children and the recorded Android calls. The static flags and prefs are set
 * before the scene is built because its scripts read them when they start.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static ShopScreen;

/// <summary>
/// The objects the resort_store scene holds for its scripts: Engine (kept from the engine scene) with
/// store_resort, Level_manager_resort and Loading_root, the scene object resort_upgrade, play_loading,
/// all_counters with a floor counter (counter4, Food4), a room (counter7, room1) and a decoration
/// (counter13, carpet), the floor counters and rooms still locked at level 1, the rooms for sale,
/// the carpet's art (resort_dec_upgrade), and UI Root with upgrade_resort_ui, store_notifyChk_resort,
/// its panels and the in-app shop.
/// </summary>
public class ResortShopScene
{
	/// <summary>
	/// References the tests read after construction; root, upgradePanel, finishPanel, notifyPanel
	/// and inAppPrompt are the panels whose activeSelf shows whether they are open.
	/// </summary>
	public GameObject root, food, room, carpet, carpetArt, upgradePanel, finishPanel, notifyPanel, inAppPrompt;
	public UILabel money, gems, amount, finishGems;
	/// <summary>
	/// Ten notice sprites named notice1 to notice10, handed to store_notifyChk_resort; the notice
	/// test checks by reference that the first one is shown.
	/// </summary>
	public Sprite[] notices = Enumerable.Range(1, 10).Select(i => new Sprite("notice" + i)).ToArray();

	/// <summary>
	/// Walks the slash-separated path from parent, creating any segment that is missing, and reuses
	/// segments already made. Only the last segment gets the requested active state, so an
	/// intermediate object that must be hidden has to be deactivated separately, as Counter does
	/// for timer_on.
	/// </summary>
	static GameObject Child(GameObject parent, string path, bool active = true)
	{
		Transform t = parent.transform;
		foreach (var part in path.Split('/')) t = t.Find(part) ?? GameObject.Create(part, t).transform;
		t.gameObject.SetActive(active);
		return t.gameObject;
	}
	/// <summary>
	/// Creates or finds the child at path and attaches a new component of type C to it, returning
	/// the component so a field can be wired in one expression.
	/// </summary>
	static C Add<C>(GameObject parent, string path, bool active = true) where C : Component, new() => Child(parent, path, active).AddComponent<C>();
	static UILabel[] Labels(GameObject parent, params string[] paths) => paths.Select(p => Add<UILabel>(parent, p)).ToArray();
	/// <summary>
	/// Twenty-one sprites named name1 to name21, used for the three per-level image arrays.
	/// </summary>
	static Sprite[] Sprites(string name) => Enumerable.Range(1, 21).Select(i => new Sprite(name + i)).ToArray();

	public ResortShopScene()
	{
		Application.StartScene("resort_store");
		// Engine is created inactive and only activated once Loading_root and its scripts are
		// attached, so those scripts start with the hierarchy they look up already present.
		var engine = GameObject.Create("Engine", null, false);
		Child(engine, "Loading_root/LoadingPanel");
		engine.AddComponent<store_resort>();
		engine.AddComponent<Level_manager_resort>();
		engine.SetActive(true);
		GameObject.Create("resort_upgrade");
		// Only the labels are needed here; the returned array is dropped because the tests never
		// read them.
		Labels(GameObject.Create("play_loading"), "Label1", "Label2", "Label3", "Label4", "no_touch");

		var counters = GameObject.Create("all_counters");
		// Each counter gets its number, counter_name, maximum level, and per-level price and
		// minute arrays, e.g. Food4 costs 200 at level 1 and 600 at level 2, with 3 then 6
		// minutes.
		food = Counter(counters, 4, "Food4", 3, new[] { 200, 600, 0, 0 }, new[] { 3, 6, 0, 0 });
		room = Counter(counters, 7, "room1", 3, new[] { 500, 1500, 0, 0 }, new[] { 4, 8, 0, 0 });
		carpet = Counter(counters, 13, "carpet", 2, new[] { 800, 0, 0, 0 }, new[] { 5, 0, 0, 0 });
		// Floor counters that only need a collider; at mode 3 level 1 the first test expects
		// counter1 and counter9 to be gone after the scene starts.
		foreach (int n in new[] { 1, 2, 3, 5, 9, 10, 11, 12 }) Add<BoxCollider2D>(counters, "counter" + n);
		// Unbought rooms, each with a collider on a child named GameObject; room14 is expected to
		// remain.
		foreach (int n in new[] { 14, 16, 18, 19 }) Add<BoxCollider2D>(GameObject.Create("room" + n), "GameObject");
		// The carpet's art is built inactive so resort_dec_upgrade sees its name, max_upgrade and
		// both upgrade children when it activates.
		carpetArt = GameObject.Create("carpet_art", null, false);
		var art = carpetArt.AddComponent<resort_dec_upgrade>();
		art.name = "carpet"; art.max_upgrade = 2;
		Child(carpetArt, "upgrade1"); Child(carpetArt, "upgrade2");
		carpetArt.SetActive(true);

		root = GameObject.Create("UI Root", null, false);
		var ui = root.AddComponent<upgrade_resort_ui>();
		// The same label objects go to the UI script and to the test fields, so the tests read
		// exactly what the scripts write.
		ui.money_label = money = Add<UILabel>(root, "base_ui/money_bg/value");
		ui.gem_label = gems = Add<UILabel>(root, "base_ui/diamond_bg/value");
		ui.home_btn = Child(root, "base_ui/home_btn");
		ui.money_bg = Child(root, "base_ui/money_bg");
		ui.diamond_bg = Child(root, "base_ui/diamond_bg");
		ui.start_btn = Child(root, "base_ui/start_btn");
		Labels(ui.start_btn, "Label");
		ui.briefing_panel = Child(root, "briefing_panel", false);
		Add<Animator>(ui.briefing_panel, "Panel");
		Labels(ui.briefing_panel, "Panel/level_no", "Panel/target_value", "Panel/customer_value", "Panel/Briefing_text", "Panel/Target_text", "Panel/customer_text", "Panel/level_text");
		ui.upgrade_panel = upgradePanel = Child(root, "upgrade_panel", false);
		Add<Animator>(upgradePanel, "Panel");
		Child(upgradePanel, "Panel/type2");
		for (int i = 1; i <= 3; i++) Add<UI2DSprite>(upgradePanel, "Panel/type3/star" + i);
		Labels(upgradePanel, "Panel/upgrade", "Panel/utt1", "Panel/utt2", "Panel/up_text");
		ui.upgrade_amount_label = amount = Add<UILabel>(upgradePanel, "Panel/amount");
		ui.upgrade_img1 = Add<UI2DSprite>(upgradePanel, "Panel/img1");
		ui.upgrade_img2 = Add<UI2DSprite>(upgradePanel, "Panel/img2");
		ui.Upgrade_Text1 = Add<UILabel>(upgradePanel, "Panel/text1");
		ui.Upgrade_Text2 = Add<UILabel>(upgradePanel, "Panel/text2");
		ui.finish_now_panel = finishPanel = Child(root, "Finish_now", false);
		Add<UI2DSprite>(finishPanel, "Panel/counter_img");
		Labels(finishPanel, "Panel/finish_text", "Panel/text");
		ui.finish_time_label = Add<UILabel>(finishPanel, "Panel/time");
		ui.finish_gem_val = finishGems = Add<UILabel>(finishPanel, "Panel/gems");
		ui.sprite_no_touch = Child(root, "sprite_no_touch", false);
		ui.star_enable = new Sprite("star_on");
		ui.star_disable = new Sprite("star_off");
		ui.First_upgrade = Sprites("first");
		ui.second_upgrade = Sprites("second");
		ui.third_upgrade = Sprites("third");
		// Looks up counters 1, 2, 3 and 5 by name, so the loop that creates them must run before
		// this line or Find returns null.
		ui.foodCounter = new[] { 1, 2, 3, 5 }.Select(n => counters.transform.Find("counter" + n).gameObject).ToArray();
		ui.notify_panel = notifyPanel = Child(root, "notify_panel");
		Add<Animator>(notifyPanel, "Panel");
		Add<UI2DSprite>(notifyPanel, "Panel/img");
		// The notice checker sits on UI Root beside upgrade_resort_ui and shares the same
		// notify_panel.
		var notify = root.AddComponent<store_notifyChk_resort>();
		notify.notify_panel = notifyPanel;
		notify.all_img = notices;

		// The in-app shop that the "not enough" paths open.
		var inApp = Child(root, "INAppHandler");
		var shop = inApp.AddComponent<inAppScript>();
		ui.INAppHandler = inApp;
		shop.money_label = money; shop.gem_label = gems;
		shop.In_appPrompt = inAppPrompt = Child(inApp, "In_appPrompt");
		Add<Animator>(inAppPrompt, "Panel");
		Labels(inAppPrompt, "Panel/text");
		Child(inAppPrompt, "Panel/nextBtn"); Child(inAppPrompt, "Panel/backBtn");
		// Six coin and six gem buy buttons, each with an amount label under buy_btn.
		for (int i = 1; i <= 6; i++) Labels(inAppPrompt, "Panel/CoinInApp/Coin" + i + "/buy_btn/amount", "Panel/GemsInApp/Gems" + i + "/buy_btn/amount");
		shop.In_appConfirmationPrompt = Child(inApp, "In_appConfirmationPrompt");
		Labels(shop.In_appConfirmationPrompt, "Panel/Label", "Panel/shop");
		shop.item_ownedPrompt = Child(inApp, "item_ownedPrompt");
		Labels(shop.item_ownedPrompt, "Panel/Label", "Panel/Label2");
		shop.ad_colony_btn = Add<UI2DSprite>(inApp, "ad_colony_btn").gameObject;

		root.SetActive(true);
		// One frame runs so the scripts' start-up work is done before the constructor returns.
		Host.Step();
	}

	// A counter in the shop: collider, price bars, tick, "already" animation, timer, per-level images.
	static GameObject Counter(GameObject parent, int no, string name, int max, int[] prices, int[] minutes)
	{
		// The counter is built inactive and activated at the end, so resort_upgrade_detail starts
		// with its children and arrays already set.
		var go = Child(parent, "counter" + no, false);
		go.AddComponent<BoxCollider2D>();
		Child(go, "upgrade_anim", false);
		for (int i = 1; i <= 4; i++) Add<SpriteRenderer>(go, "upgrade_anim/New Sprite" + i);
		Child(go, "tick", false);
		Child(go, "already_anim/anim1", false); Child(go, "already_anim/anim2", false);
		Add<TextMesh>(go, "timer_on/timer_value");
		// Child left timer_on active because it was only an intermediate segment; it starts hidden
		// until timed work begins.
		go.transform.Find("timer_on").gameObject.SetActive(false);
		Child(go, "upgrade_effect_particle", false);
		for (int i = 1; i <= max; i++) Child(go, "upgrade" + i, false);
		var d = go.AddComponent<resort_upgrade_detail>();
		// The minutes array is stored in gems_arr; Food4's first entry, 3, matches the 180 seconds
		// the timer tests expect at level 1.
		d.counter_name = name; d.max_upgrade = max; d.upgrade_amount_arr = prices; d.gems_arr = minutes;
		(d.green_bar, d.green_bar2, d.green_bar3, d.green_bar4) = (new Sprite("green"), new Sprite("green"), new Sprite("green"), new Sprite("green"));
		(d.yellow_bar, d.yellow_bar2, d.yellow_bar3, d.yellow_bar4) = (new Sprite("yellow"), new Sprite("yellow"), new Sprite("yellow"), new Sprite("yellow"));
		// Every bar sprite is named green or yellow, so tests can tell from the sprite name alone
		// which colour a counter's price bar was given.
		go.SetActive(true);
		return go;
	}

	/// <summary>Closes the briefing as its button does; the counters become touchable.</summary>
	public ResortShopScene CloseBriefing()
	{
		// Closing the briefing runs through an animation; half a second of simulated time lets it
		// finish before counters are tapped.
		root.SendMessage("close_brief1");
		Host.Run(0.5f);
		return this;
	}
}

// Job 16: the resort upgrade shop (resort_store) and its timed work.
public class ResortShopTests : HostTest
{
	ResortShopScene s;

	public ResortShopTests()
	{
		// The game's flags are static and outlive each test, so every test starts from mode 3
		// level 1 with notifications allowed.
		home_script.mode_no = 3;
		home_script.mode3_level_no = 1;
		gamelogic_engine.isnotification_block = false;
		StoreManagerScript.isOnceUpdateValue = false;
		StoreManagerScript.isRemoveAds = false;
	}

	ResortShopScene Open(int money, int gems = 0)
	{
		// Coins and gems are written before the scene is built so the labels and price bars are
		// computed from them.
		PlayerPrefs.SetInt("Total_money", money);
		PlayerPrefs.SetInt("Total_gem", gems);
		return s = new ResortShopScene().CloseBriefing();
	}

	/// <summary>
	/// Tapping the counter opens its upgrade panel; buy_yes is the panel's confirm button.
	/// </summary>
	void BuyFood()
	{
		Tap(s.food);
		s.root.SendMessage("buy_yes");
	}

	[Fact]
	public void The_shop_lists_rooms_counters_and_decorations_with_their_levels_and_prices()
	{
		PlayerPrefs.SetString("language_select", "english");
		// With Food4 at level 2 the next price is the second entry, 600, more than the 500 held,
		// so its bar is yellow; room1 costs 500 and is green.
		PlayerPrefs.SetInt("Food4_upgrade", 2);
		// carpet_upgrade equals the carpet's max of 2, so the counter shows its tick and the art
		// shows upgrade2 only.
		PlayerPrefs.SetInt("carpet_upgrade", 2);
		Open(500, 5);

		Assert.Equal("500", s.money.text);
		Assert.Equal("5", s.gems.text);
		var brief = s.root.transform.Find("briefing_panel/Panel");
		Assert.Equal("1", brief.Find("level_no").GetComponent<UILabel>().text);
		Assert.Equal(GameObject.Find("Engine").GetComponent<Level_manager_resort>().level_target.ToString(), brief.Find("target_value").GetComponent<UILabel>().text);
		Assert.Equal("3", brief.Find("customer_value").GetComponent<UILabel>().text);
		// At level 1 the later floor counters are locked, and unbought rooms stand for their counters.
		Assert.Null(GameObject.Find("counter1"));
		Assert.Null(GameObject.Find("counter9"));
		Assert.NotNull(GameObject.Find("room14"));
		Assert.True(Shown(s.food, "upgrade2") && !Shown(s.food, "upgrade1"));
		Assert.Equal("yellow", s.food.transform.Find("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite.name);   // 600, 500 held
		Assert.Equal("green", s.room.transform.Find("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite.name);    // 500
		Assert.True(Shown(s.carpet, "tick"));
		Assert.True(Shown(s.carpetArt, "upgrade2") && !Shown(s.carpetArt, "upgrade1"));

		Tap(s.food);
		Assert.True(s.upgradePanel.activeSelf);
		Assert.Equal("600", s.amount.text);
		var stars = Enumerable.Range(1, 3).Select(i => s.upgradePanel.transform.Find("Panel/type3/star" + i).GetComponent<UI2DSprite>().sprite2D.name);
		// Level 2 of 3 gives two lit stars and one dark.
		Assert.Equal(new[] { "star_on", "star_on", "star_off" }, stars);
		Assert.Equal("Upgrade will increase capacity by 2", s.upgradePanel.transform.Find("Panel/up_text").GetComponent<UILabel>().text);

		s.root.SendMessage("close_upgrade");
		Host.Run(0.2f);
		Tap(s.room);
		Assert.Equal("500", s.amount.text);
		// The room's panel text differs from the floor counter's, showing that the panel text
		// depends on the tapped object.
		Assert.Equal("Upgrade will increase your profit by 25%", s.upgradePanel.transform.Find("Panel/up_text").GetComponent<UILabel>().text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_upgrade_bought_with_enough_coins_takes_the_price_and_starts_its_timed_work()
	{
		// Food4 is at level 1, so buying costs the first price, 200: 1000 - 200 = 800.
		Open(1000);
		BuyFood();

		Assert.Equal(800, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal("800", s.money.text);
		Assert.False(s.upgradePanel.activeSelf);
		var set = AndroidActivity.calls.Last(c => c.method == "setupNotification");
		// The notification is set up with id 104 and a delay of 180 seconds, three minutes from
		// the first minutes entry; flag index 3 of counter_timer_on_resort marks the food counter
		// as working.
		Assert.Equal(104, set.args[3]);
		Assert.Equal(180L, set.args[2]);
		Assert.True(PlayerPrefsX.GetBoolArray("counter_timer_on_resort")[3]);

		// After just over one second the countdown reads 2:59, and the level stays 1 until the
		// work ends.
		Host.Run(1.05f);
		Assert.Equal("2:59", s.food.transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text);
		Assert.True(Shown(s.food, "timer_on"));
		Assert.Equal(1, PlayerPrefs.GetInt("Food4_upgrade"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_upgrade_refused_for_want_of_coins_opens_the_coin_shop()
	{
		// 100 coins is below the 200 price, so nothing is charged, no timer starts and the coin
		// page of the in-app shop opens.
		Open(100);
		BuyFood();

		Assert.Equal(100, PlayerPrefs.GetInt("Total_money"));
		Assert.True(s.inAppPrompt.activeSelf);
		Assert.True(Shown(s.inAppPrompt, "Panel/CoinInApp"));
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "setupNotification");
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on_resort")[3]);
		Assert.Equal(1, PlayerPrefs.GetInt("Food4_upgrade"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Timed_work_completes_once_its_time_has_passed()
	{
		Open(1000);
		BuyFood();
		Host.Run(1.05f);

		// Moving the activity clock 181 s ahead passes the 180-second work time; the focus message
		// makes the engine check the timer again.
		AndroidActivity.clockOffset = TimeSpan.FromSeconds(181);
		GameObject.Find("Engine").SendMessage("OnApplicationFocus", true);
		Host.Run(1.05f);

		Assert.Equal(2, PlayerPrefs.GetInt("Food4_upgrade"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("resort_upgrade_value_key")[3]);
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on_resort")[3]);
		Assert.True(Shown(s.food, "upgrade2") && !Shown(s.food, "upgrade1"));
		Assert.False(Shown(s.food, "timer_on"));
		// Completion cancels notification 104, and the level, the saved level array and the timer
		// flag agree on level 2.
		Assert.Equal(104, AndroidActivity.calls.Last(c => c.method == "cancleNotification").args[3]);

		// The shop stayed open: the next upgrade is offered and charged at level 3's price.
		Tap(s.food);
		Assert.Equal("600", s.amount.text);
		s.root.SendMessage("buy_yes");
		// The level 2 price of 600 is taken from the remaining 800, leaving 200.
		Assert.Equal(200, PlayerPrefs.GetInt("Total_money"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void With_notifications_blocked_timed_work_counts_from_its_saved_start()
	{
		gamelogic_engine.isnotification_block = true;
		Open(1000);
		BuyFood();
		// With notifications blocked the store saves the work time under key 104 instead of asking
		// the activity for a notification.
		Assert.Equal("180", PlayerPrefs.GetString("104"));
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "setupNotification");

		// Closed and opened again 100 s after the start: 80 s are left.
		PlayerPrefs.SetString("Date_3104", DateTime.Now.AddSeconds(-100).ToBinary().ToString());
		PlayerPrefs.Save();
		Host.Reset(dataPath);
		Open(800);
		Host.Run(1.05f);
		Assert.Equal("1:19", s.food.transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("Food4_upgrade"));

		// After the remaining 80 s in simulated time the work completes locally, both saved keys
		// are removed, and no notification call is made.
		Host.Run(80f, 0.5f);
		Assert.Equal(2, PlayerPrefs.GetInt("Food4_upgrade"));
		Assert.True(Shown(s.food, "upgrade2"));
		Assert.False(PlayerPrefs.HasKey("104") || PlayerPrefs.HasKey("Date_3104"));
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "cancleNotification" || c.method == "getCallBackOfNotification");
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Timed_work_finished_early_with_gems_reaches_the_next_level(bool blocked)
	{
		gamelogic_engine.isnotification_block = blocked;
		Open(1000, 10);
		BuyFood();
		Host.Run(1.05f);

		// Tapping a counter that is working opens the finish-now panel instead of the upgrade
		// panel; the extra step lets it appear.
		Tap(s.food);
		Host.Step();
		Assert.True(s.finishPanel.activeSelf);
		Assert.Equal("3", s.finishGems.text);   // two minutes and some left: 2 + 1 gems
		// Paying 3 of the 10 gems leaves 7 and completes the upgrade at once, clearing the timer
		// flag and both saved keys.
		s.root.SendMessage("finish_gem_fn");

		Assert.Equal(7, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("7", s.gems.text);
		Assert.Equal(2, PlayerPrefs.GetInt("Food4_upgrade"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("resort_upgrade_value_key")[3]);
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on_resort")[3]);
		Assert.False(s.finishPanel.activeSelf);
		Assert.False(PlayerPrefs.HasKey("104") || PlayerPrefs.HasKey("Date_3104"));
		// A cancel call with id 104 and a zero delay is expected only when notifications are not
		// blocked.
		Assert.Equal(!blocked, AndroidActivity.calls.Any(c => c.method == "cancleNotification" && (int)c.args[3] == 104 && (long)c.args[2] == 0));
		Host.Run(2f);
		Assert.Equal(2, PlayerPrefs.GetInt("Food4_upgrade"));   // the store does not finish it again
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_new_level_notice_shows_once_after_the_briefing()
	{
		// Level 6 is the level whose notice is the first sprite; while the notice is open, the
		// counters' colliders are off.
		home_script.mode3_level_no = 6;
		Open(0);
		Assert.True(s.notifyPanel.activeSelf);
		Assert.Same(s.notices[0], s.notifyPanel.transform.Find("Panel/img").GetComponent<UI2DSprite>().sprite2D);
		Assert.False(s.food.GetComponent<BoxCollider2D>().enabled);

		s.root.SendMessage("close_notifyPanel");
		Host.Run(0.5f);
		Assert.False(s.notifyPanel.activeSelf);
		Assert.True(s.food.GetComponent<BoxCollider2D>().enabled);

		// The notice is recorded as seen in the saved prefs, so the same level opened again after
		// a reset shows no notice.
		Host.Reset(dataPath);
		Open(0);
		Assert.False(s.notifyPanel.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData("start_game", "resort_gameplay")]
	[InlineData("home_back", "home")]
	public void Play_and_home_load_their_scenes(string button, string scene)
	{
		Open(0);
		// Each button loads its scene after a delay; the Engine object, with store_resort,
		// survives the scene change.
		s.root.SendMessage(button);
		Host.Run(1f);

		Assert.Equal(scene, Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Engine").GetComponent<store_resort>());
		Assert.Empty(Host.errors);
	}
}
