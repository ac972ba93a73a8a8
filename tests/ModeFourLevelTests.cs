/*
 * Builds a mode-4 supermarket level in the engine host object by object, then plays it with
 * Host.Step, Run, Click and Press and checks the outcome in the game's static counters, its
 * components and PlayerPrefs. Each test calls BuildLevel first. BuildLevel writes the level's
 * shopper count and star thresholds into the upgrade_mode4_ui tables, sets the home_script and
 * feature statics, and creates the UI Root, the player's waypoint rows, the shoppers' route, the
 * counters, the shop extras, the player and the customer manager. It switches them on last, so
 * their scripts start together. The counters dictionary lets taps and assertions reach any counter
 * by its number. RunUntil advances simulated time until a condition holds, and SendPlayerAround
 * queues the player's stops as taps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Job 13: the mode 4 level (supermarket4) played through its own scripts.
public class ModeFourLevelTests : HostTest, IDisposable
{
	// The aisle's goods in walking order: counter, goods, the level that brings them in. Level 1 sells
	// oil, cloth cleaner, floor cleaner, detergent and pastry; the cake stand comes at 32, coffee at 36.
	static readonly (int counter, string food, int level)[] goods = { (3, "oil", 1), (4, "cloth_cleaner", 1),
		(6, "floor_cleaner", 1), (7, "detergent", 1), (12, "pastry4", 1), (9, "handwash", 4), (10, "perfume", 8),
		(5, "hairgel", 12), (8, "facewash", 16), (11, "cream", 20), (1, "deo", 24), (2, "facecream", 28),
		(14, "cake4", 32), (13, "coffee4", 36) };

	/// <summary>
	/// Snapshot taken when the test object is built, before BuildLevel overwrites entry level - 1.
	/// Only the first 36 entries are kept, which covers every level the tests build (1, 2, 3, 6 and
	/// 36).
	/// </summary>
	readonly int[] savedCustomers = upgrade_mode4_ui.Level_total_customer.Take(36).ToArray();
	/// <summary>
	/// Star thresholds saved the same way, in the order one, two, three; Dispose copies them back
	/// by that index.
	/// </summary>
	readonly int[][] savedStars = { upgrade_mode4_ui.one_star_money.Take(36).ToArray(), upgrade_mode4_ui.two_star_money.Take(36).ToArray(), upgrade_mode4_ui.three_star_money.Take(36).ToArray() };

	/// <summary>
	/// Filled in by BuildLevel and null until it runs, so every helper and assertion that uses them
	/// needs BuildLevel called first.
	/// </summary>
	GameObject prefabs, uiRoot, player, customerRoute, holder;
	UIManager ui;
	customer_manager_mode4 manager;
	Player_script_mode4 playerScript;
	/// <summary>
	/// Keyed by counter number: aisle counters 1 to 14 and the service counters 1000, 2000, 3000,
	/// 4000 and 5000. The outsiders' window (18) is not added here; it is reached by name instead.
	/// </summary>
	readonly Dictionary<int, GameObject> counters = new Dictionary<int, GameObject>();
	/// <summary>
	/// Each is a UIButtonMessage on UI Root, so Host.Press delivers its function name to the
	/// UIManager there.
	/// </summary>
	GameObject nextButton, retryButton, homeButton, pauseButton, resumeButton;

	/// <summary>
	/// The class lists IDisposable again, so this explicit implementation is the one the test
	/// runner calls. The plain Dispose() inside it resolves to HostTest's public method, which
	/// relaunches and deletes the data folder; it does not call back into this method.
	/// </summary>
	void IDisposable.Dispose()
	{
		// The per-level tables are put back in place before the base relaunch, so the next test
		// starts with the first 36 entries as they were before this one.
		savedCustomers.CopyTo(upgrade_mode4_ui.Level_total_customer, 0);
		savedStars[0].CopyTo(upgrade_mode4_ui.one_star_money, 0);
		savedStars[1].CopyTo(upgrade_mode4_ui.two_star_money, 0);
		savedStars[2].CopyTo(upgrade_mode4_ui.three_star_money, 0);
		Dispose();
	}

	/// <summary>
	/// Every helper object hangs under a parent transform, so Transform.Find paths such as
	/// "Panel/earning_value" resolve. The active flag sets whether the object starts switched on.
	/// </summary>
	static GameObject Child(GameObject parent, string name, bool active = true) => GameObject.Create(name, parent.transform, active);
	/// <summary>
	/// The Sprite is named after the object, which lets assertions tell the sprites apart.
	/// </summary>
	static GameObject Sprite(GameObject parent, string name, bool active = true)
	{
		var go = Child(parent, name, active);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return go;
	}
	static UILabel Label(GameObject parent, string name, bool active = true) => Child(parent, name, active).AddComponent<UILabel>();
	/// <summary>
	/// Numbered from 1: Sprites("food_a", 14) gives food_a1 through food_a14.
	/// </summary>
	static List<Sprite> Sprites(string prefix, int n) => Enumerable.Range(1, n).Select(i => new Sprite(prefix + i)).ToList();

	// Unity serialises a scene script's public strings and lists it leaves unset as empty ones.
	static void Serialised(MonoBehaviour mb)
	{
		// Only public instance fields that are still null and are either a string or a List<T> are
		// touched: strings become "" and lists become a new empty list of the field's own type.
		// Other fields stay null. It runs before the player's fields are assigned by hand, so
		// those later assignments win.
		foreach (var f in mb.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
			if (f.GetValue(mb) == null && (f.FieldType == typeof(string) || f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
				f.SetValue(mb, f.FieldType == typeof(string) ? string.Empty : Activator.CreateInstance(f.FieldType));
	}

	// What every tappable thing shows: its place in the player's queue.
	static void Badge(GameObject go)
	{
		// The BoxCollider2D is what Host.Click hits. Without it a tap on the counter, pile or
		// window would not reach the object.
		Child(go, "orderNumber").AddComponent<TextMesh>();
		Child(go, "order_img");
		go.AddComponent<BoxCollider2D>();
	}

	/// <summary>
	/// The callFunction defaults to empty, so an ordinary point names no function; only the ends of
	/// rows pass one.
	/// </summary>
	static wayPoint Point(GameObject row, string name, float x, float y, string call = "")
	{
		var p = Child(row, name);
		p.transform.position = new Vector3(x, y, 0);
		var w = p.AddComponent<wayPoint>();
		w.callFunction = call;
		return w;
	}

	// A food counter with its shelf look, dust patch and prank puddle, as the scene holds it.
	GameObject FoodCounter(int n, string food, float x)
	{
		// Food counters start switched off and are not in the final activation list; as the
		// comment on the counter block says, counter_img_manager switches on the ones it is given.
		// The x comes from the aisle index, 2 + 2 * i, so it matches the waypoints of both rows.
		var c = GameObject.Create("Food_counter" + n, null, false);
		c.transform.position = new Vector3(x, -6.5f, 0);
		// The counter is drawn at sorting order -500.
		c.AddComponent<SpriteRenderer>().sortingOrder = -500;
		Badge(c);
		Child(c, "fill_effect", false);
		Child(c, "outsider_effect", false);
		var shelf = Child(c, "upgrade_1");
		// Four hidden shelf sprites under upgrade_1, all with the same name.
		for (int i = 0; i < 4; i++) Sprite(shelf, "New Sprite_1", false);
		Child(c, "upgrade_2", false);
		// The dust patch sits at y = -6 on the player's row and starts fully transparent (alpha
		// 0). The cleaning test expects alpha 0.25 on shelves shoppers took from and 0 after the
		// wiper passes.
		var dust = Sprite(c, "dust");
		dust.transform.position = new Vector3(x, -6, 0);
		dust.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		dust.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
		dust.AddComponent<mask_dust_mode4>();
		// The puddle sits at y = -5 on the shoppers' row, where they walk through it; it has a
		// collider so contact can be detected.
		var wet = Child(c, "prank_wet_floor");
		wet.transform.position = new Vector3(x, -5, 0);
		wet.AddComponent<BoxCollider2D>();
		wet.AddComponent<wet_floor_mode4>();
		Child(c, "prank_spray");
		var fc = c.AddComponent<Food_counter_mode4>();
		fc.food_name = food;
		// The coffee machine's taps, cup and light; the cake stand's layer, shown once stocked.
		if (food == "coffee4")
		{
			// These hidden parts go under upgrade_1; the brewing test watches upgrade_1/tap_anim
			// switch on and off.
			foreach (var part in new[] { "tap_anim", "cup1", "machine_anim", "blink" }) Child(shelf, part, false);
			// The cup is kept under the inactive prefabs root, like the other templates.
			fc.coffee_load = Sprite(prefabs, "coffee_cup");
		}
		if (food == "cake4") Sprite(shelf, "cake1_1", false);
		// Registered under its own number, so SendPlayerAround(3) and counters[3] find this
		// object.
		counters[n] = c;
		return c;
	}

	/// <summary>
	/// Service counters get a badge and a position but no goods. The callers add the script that
	/// defines what each one does.
	/// </summary>
	GameObject Service(int n, float x, float y)
	{
		var c = GameObject.Create("Food_counter" + n);
		c.transform.position = new Vector3(x, y, 0);
		Badge(c);
		counters[n] = c;
		return c;
	}

	/// <summary>
	/// The object is named fn + "_btn". Pressing it sends fn to UI Root, for example "restart" or
	/// "next_level".
	/// </summary>
	GameObject Button(string fn)
	{
		var b = Child(uiRoot, fn + "_btn");
		var m = b.AddComponent<UIButtonMessage>();
		m.target = uiRoot;
		m.functionName = fn;
		return b;
	}

	// A shopper prefab: body, image with basket and eyes, request bubbles and the invoice to tap.
	GameObject CustomerPrefab(string name, float patience)
	{
		// The prefab lives under the inactive prefabs root, so its scripts stay idle there. The
		// "customer" tag is what the Customer property and the FindGameObjectsWithTag loops use to
		// find live shoppers.
		var c = Child(prefabs, name);
		c.tag = "customer";
		c.AddComponent<SpriteRenderer>();
		c.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.6f);
		var img = Sprite(c, "img");
		img.AddComponent<Animator>();
		var basket = Sprite(img, "basket_in_hand");
		var eye = Sprite(img, "eye");
		Sprite(img, "shadow");
		Sprite(c, "request_bg");
		var request = Sprite(c, "request_item");
		// The invoice's BoxCollider starts disabled. The tests treat its being enabled as the sign
		// that the shopper is at the till and its invoice can be tapped.
		request.AddComponent<BoxCollider>().enabled = false;
		request.AddComponent<invoice_script>();
		var bubble3 = Sprite(c, "request_bg_2");
		// The three-slot request bubble has children named "1", "2" and "3".
		for (int i = 1; i <= 3; i++) Sprite(bubble3, i.ToString());
		Child(c, "thief_icon", false);

		// The patience bar template. Tests later find a copy of it as the shopper's child
		// "CustomerBar(Clone)" and read its FrontBar's scale and the bar's sprite.
		var bar = Sprite(prefabs, "CustomerBar");
		Sprite(bar, "FrontBar");
		// The basket pile template. Dropped baskets are found by the name "bask_counter" plus the
		// counter number, and by parent_food_counter_num.
		var pile = Child(prefabs, "basket_counter");
		Badge(pile);
		pile.AddComponent<basket_on_way_mode4>();

		var hold = c.AddComponent<wayHolder_mode4>();
		hold.img_go = img;
		hold.CustomerBar = bar;
		hold.basket_load = Sprite(prefabs, "basket_load");
		hold.basket_layer = Sprite(prefabs, "basket_layer");
		hold.basket_counter = pile;
		// The patience value passed by BuildLevel. The air-conditioner test waits wait_time + 0.5
		// s against it.
		hold.wait_time = patience;
		// The bar's sprites are compared by reference, for example the bar showing normal_smile
		// marks the middle band of patience.
		hold.happy_smile = new Sprite("happy");
		hold.normal_smile = new Sprite("normal");
		hold.sad_smile = new Sprite("sad");
		var cust = c.AddComponent<customer_mode4>();
		cust.img_go = img;
		cust.cust_name = "kari";
		cust.char_image2 = new Sprite("kari_pose");
		var mover = c.AddComponent<wayMover_mode4>();
		// The mover starts disabled on the template.
		mover.enabled = false;
		mover.wayHolder = hold;
		mover.movementSpeed = 2f;
		mover.img_go = img;
		mover.bask_go = basket;
		mover.eye_go = eye;
		return c;
	}

	// Levels 1 to 3 sell the same goods; thieves come from level 2, pranksters from level 3.
	void BuildLevel(int customers, float patience = 5f, int level = 1, float normalPatience = 0f, bool cashier = false)
	{
		// Statics read by the level scripts: mode 4, the level number, and star and unlock arrays
		// of 70 entries, all zero or false.
		home_script.mode_no = 4;
		home_script.mode4_level_no = level;
		home_script.mode4_level_star_value = new int[70];
		home_script.mode4_level_unlock = new bool[70];
		// Each feature flag starts off; only the cashier can be switched on through the parameter.
		customer_manager_mode4.cashier_on_counter = cashier;
		cctv_script_mode4.cctv_on = false;
		ac_script_mode4.ac_on = false;
		tv_script_mode4.tv_on = false;
		gamelogic_engine.scene_load_name = "";
		// Level n uses index n - 1. Thresholds of 100, 200 and 300 mean the 205 earned in the
		// first test falls in [200, 300), giving the 2 stars it asserts.
		upgrade_mode4_ui.Level_total_customer[level - 1] = customers;
		upgrade_mode4_ui.one_star_money[level - 1] = 100;
		upgrade_mode4_ui.two_star_money[level - 1] = 200;
		upgrade_mode4_ui.three_star_money[level - 1] = 300;
		PlayerPrefsX.SetBool("play_how_tutorial", true);
		// Upgrade level 1 for the player; the cake test relies on it to get three cakes per
		// stocking.
		PlayerPrefs.SetInt("player4_upgrade", 1);

		// Prefabs stay under this root, which is never switched on.
		prefabs = GameObject.Create("prefabs", null, false);
		// Goods are filtered by level and keep their walking order. Level 1 gives counters 3, 4,
		// 6, 7, 12; level 6 adds 9; level 36 gives all 14. The two arrays stay parallel, so
		// aisleFoods[i] is the goods of aisle[i].
		var aisle = goods.Where(g => g.level <= level).Select(g => g.counter).ToArray();
		var aisleFoods = goods.Where(g => g.level <= level).Select(g => g.food).ToArray();
		var loading = GameObject.Create("Loading_root");
		Child(loading, "LoadingPanel");
		Child(GameObject.Create("excellent_particle"), "particle_show", false);
		var thiefAnim = GameObject.Create("thief_amount_anim");
		// The thief-catch test reads anim_price1 here ("17").
		Child(thiefAnim, "anim_price1", false).AddComponent<TextMesh>();
		Child(thiefAnim, "anim_price2", false).AddComponent<TextMesh>();

		// UI Root with the level's prompts and buttons.
		uiRoot = GameObject.Create("UI Root", null, false);
		ui = uiRoot.AddComponent<UIManager>();
		// An empty tutorial list.
		ui.tutorial_arr = new GameObject[0];
		ui.cash_amount_label = Label(uiRoot, "cash");
		ui.time_label = Label(uiRoot, "time").gameObject;
		ui.cart_icon_go = Child(uiRoot, "cart_icon_img");
		ui.cart_icon_go.AddComponent<UI2DSprite>();
		ui.cart_icon1 = new Sprite("cart0"); ui.cart_icon2 = new Sprite("cart1"); ui.cart_icon3 = new Sprite("cart2"); ui.cart_icon4 = new Sprite("cart3");
		ui.cash_counter_anim_price1 = Child(uiRoot, "price1", false).AddComponent<TextMesh>();
		ui.cash_counter_anim_price2 = Child(uiRoot, "price2", false).AddComponent<TextMesh>();
		ui.outsider_anim_price1 = Child(uiRoot, "outsider_price1", false).AddComponent<TextMesh>();
		ui.outsider_anim_price2 = Child(uiRoot, "outsider_price2", false).AddComponent<TextMesh>();
		ui.coin_animation = Child(prefabs, "coin_animation");
		// Each name must be a public field of UIManager; GetField would otherwise return null and
		// SetValue would throw. sprite_no_touch, pause_pmpt, close_board and rate_us_prompt start
		// hidden, and the rest start shown.
		foreach (var f in new[] { "pause_btn", "money_bg", "time_bg", "cart_icon", "sprite_no_touch", "pause_pmpt", "open_board", "close_board", "rate_us_prompt" })
			typeof(UIManager).GetField(f).SetValue(ui, Child(uiRoot, f, f != "sprite_no_touch" && f != "pause_pmpt" && f != "close_board" && f != "rate_us_prompt"));
		ui.cleaning_touch = Child(uiRoot, "cleaning_touch");
		Label(ui.cleaning_touch, "text");
		Label(ui.cleaning_touch, "amount");
		ui.yellow_star1 = new Sprite("yellow1"); ui.yellow_star2 = new Sprite("yellow2");
		ui.brown_star1 = new Sprite("brown1"); ui.brown_star2 = new Sprite("brown2");
		ui.level_comp_prompt = Child(uiRoot, "level_comp");
		ui.level_fail_panel = Child(uiRoot, "level_fail");
		// Both the win and the loss panel get the same four labels, read as Panel/earning_value,
		// Panel/served_value and Panel/lost_value.
		foreach (var panel in new[] { ui.level_comp_prompt, ui.level_fail_panel })
		{
			var p = Child(panel, "Panel");
			foreach (var l in new[] { "earning_value", "bonus_value", "lost_value", "served_value" }) Label(p, l);
		}
		var compPanel = ui.level_comp_prompt.transform.Find("Panel").gameObject;
		Child(compPanel, "next_level");
		// Three stars, each with a UI2DSprite and a disabled Animator.
		for (int i = 1; i <= 3; i++)
		{
			var star = Child(compPanel, "star" + i);
			star.AddComponent<UI2DSprite>();
			star.AddComponent<Animator>().enabled = false;
		}
		// Hidden prompts comp_prompt1 to comp_prompt3; a won level is expected to show
		// comp_prompt2.
		for (int i = 1; i <= 3; i++) Child(uiRoot, "comp_prompt" + i, false);
		// The fail prompt with its time-out line, both hidden. Only the clock test expects
		// ops_time_out to show.
		Child(Child(Child(uiRoot, "fail_prompt", false), "Panel"), "ops_time_out", false);
		nextButton = Button("next_level");
		retryButton = Button("restart");
		homeButton = Button("home");
		pauseButton = Button("pause");
		resumeButton = Button("resume");

		// The player's routes: rows "waypoint_holder<row>" of "waypoint <counter>" points.
		holder = GameObject.Create("WaypointsHolder", null, false);
		// Row 1 runs from "waypoint 1_1" at x = 0, past one point per aisle counter at 2 + 2 * i,
		// to "waypoint 1_2" just past the last. At level 1 the points are at 2, 4, 6, 8, 10 and
		// the end at 12. Both ends name waypoint_1_fn.
		var row1 = Child(holder, "waypoint_holder1");
		Point(row1, "waypoint 1_1", 0, -6, "waypoint_1_fn");
		for (int i = 0; i < aisle.Length; i++) Point(row1, "waypoint " + aisle[i], 2 + 2 * i, -6);
		Point(row1, "waypoint 1_2", 2 + 2 * aisle.Length, -6, "waypoint_1_fn");
		// The till row. With a cashier hired, the tests expect "waypoint 999" gone and "waypoint
		// 1000" at the spot of 1000_1, (3.5, -1.5).
		var till = Child(holder, "waypoint_holder1000");
		Point(till, "waypoint 999", 2, -2);
		Point(till, "waypoint 1000", 3, -1);
		Point(till, "waypoint 1000_1", 3.5f, -1.5f, "waypoint_1_fn");
		Point(till, "waypoint 1000_2", 4, -2, "waypoint_1_fn");
		// Baskets left at the till are piled by the end of row 4.
		Point(Child(holder, "waypoint_holder4"), "waypoint 4_1", 4.5f, -0.5f, "waypoint_4_fn");
		// The store room; the tests visit it first to fill the cart.
		var store = Child(holder, "waypoint_holder2000");
		Point(store, "waypoint 2000_0", -4, -6);
		Point(store, "waypoint 2000", -6, -6);
		// The basket counter's points. After carrying a dropped basket back, the player is
		// expected to stand on "waypoint 3000_2".
		var baskets = Child(holder, "waypoint_holder3000");
		Point(baskets, "waypoint 3000", -2, -2);
		Point(baskets, "waypoint 30002", -2, -3);
		Point(baskets, "waypoint 30003", -1, -3);
		Point(baskets, "waypoint 3000_2", -1, -2, "waypoint_6_fn");
		// Single points for the bin (4000) and the cleaner (5000).
		Point(Child(holder, "waypoint_holder4000"), "waypoint 4000", -3, -8);
		Point(Child(holder, "waypoint_holder5000"), "waypoint 5000", -5, -8);
		// The holder script is added after all rows exist.
		holder.AddComponent<wayPointHolder_mode4>();

		// The shoppers' route: entrance, basket counter, the aisle row, till and exit.
		customerRoute = GameObject.Create("way_customer", null, false);
		// The shoppers' aisle row lies at y = -5, one unit above the player's row, with the same x
		// spacing.
		var c1 = Child(customerRoute, "way_holder1");
		Point(c1, "way 1_1", 0, -5, "way_1_fn");
		for (int i = 0; i < aisle.Length; i++) Point(c1, "way " + aisle[i], 2 + 2 * i, -5);
		Point(c1, "way 1_2", 2 + 2 * aisle.Length, -5, "way_1_fn");
		// Named points of the shoppers' route: entrance, exits, the basket counter and the thief's
		// way back. Each becomes "way " plus the suffix directly under way_customer.
		foreach (var (n, x, y) in new[] { ("0_1L", -2f, 8f), ("0_1L2", -2f, 4f), ("0_1R", 12f, 2f), ("0_1R2", 8f, 2f), ("0_100", -1f, 1f),
			("0_10", -1f, -1f), ("0_10_22", -1f, -3f), ("0_11", -1f, -4.5f), ("0_12", 1f, -3f), ("0_13", 2f, -1f), ("0", 3f, 0f),
			("0_15", 4f, 1f), ("0_16", 5f, 2f), ("0_17", 6f, 3f), ("0_18", 7f, 4f), ("0_18_11", 8f, 5f), ("0_19", 9f, 6f),
			("0_22", 10f, 7f), ("0_21", 11f, 8f), ("0_20", 1f, -4f), ("0_b_out", -3f, 0f), ("0_back", -3f, 6f),
			("0_back_thief", -3f, 3f), ("0_10_thief", -3f, 0.5f) })
			Point(customerRoute, "way " + n, x, y);

		// Counters: the level's goods (switched on by counter_img_manager), till, store, baskets, bin, cleaner.
		for (int i = 0; i < aisle.Length; i++) FoodCounter(aisle[i], aisleFoods[i], 2 + 2 * i);
		// The outsiders' window (from level 6): the counter, its plate, and the paths to it.
		var outsider = GameObject.Create("Food_counter18", null, false);
		// The window is kept out of the counters dictionary. It enters counter_img_manager's list
		// as index 17 (counter 18), and tests find it by name.
		outsider.transform.position = new Vector3(-8, -3, 0);
		Badge(outsider);
		outsider.AddComponent<outsider_touch_mode4>();
		var window = GameObject.Create("outsider_base");
		Child(window, "plate", false);
		Child(window, "outsider_effect", false);
		// The player's point for the window, and the outsiders' three inbound points at y = -3.
		Point(Child(holder, "waypoint_holder18"), "waypoint 18", -8, -4);
		foreach (var (n, x) in new[] { ("in_01", -12f), ("in_02", -10.5f), ("in_03", -9f) }) Point(customerRoute, "way " + n, x, -3);
		// Unity gives every serialised list of a scene object an empty list.
		var cash = Service(1000, 3, -1).AddComponent<cash_counter_script_mode4>();
		// The till's number, 1000, matches its name and its key in the counters dictionary.
		cash.counter_number = 1000;
		cash.waiting_customer_name = new List<string>();
		// The store room is a Food_counter_mode4 whose goods are "store".
		var storeRoom = Service(2000, -6, -6);
		storeRoom.AddComponent<SpriteRenderer>();
		storeRoom.AddComponent<Food_counter_mode4>().food_name = "store";
		// The basket counter, numbered 3000.
		Service(3000, -2, -2).AddComponent<trolly_script_mode4>().counter_number = 3000;
		var bin = Service(4000, -3, -8);
		Child(bin, "on_dustbin", false);
		bin.AddComponent<dustbin_mode4>();
		// The cleaner holds a wiper under both upgrade levels. The cleaning test expects
		// upgrade_2/wiper to be shown after a round.
		var cleaner = Service(5000, -5, -8);
		Child(Child(cleaner, "upgrade_1"), "wiper");
		Child(Child(cleaner, "upgrade_2"), "wiper");
		var anim = Child(cleaner, "counter_anim");
		Child(anim, "anim_price1", false).AddComponent<TextMesh>();
		Child(anim, "anim_price2", false).AddComponent<TextMesh>();
		cleaner.AddComponent<cleaner_mode4>();

		// moveout_basket is created active, while movein_basket is created inactive and is
		// switched on with the rest at the end.
		var moveout = GameObject.Create("moveout_basket");
		Child(moveout, "layer1_out"); Child(moveout, "layer1_out_2", false);
		var movein = GameObject.Create("movein_basket", null, false);
		Child(movein, "layer1_inn"); Child(movein, "layer1_inn_2", false);
		// The entry counter's movein_basket_health is the stack the basket test counts: 2 after
		// two shoppers each took one.
		var entry = movein.AddComponent<basket_entry_counter_mode4>();
		entry.waiting_customer_name = new List<string>();
		entry.basket_entry_load = Sprite(prefabs, "basket_entry");
		entry.basket_layer = Sprite(prefabs, "basket_entry_layer");

		// Extras of the shop, switched off unless upgraded.
		var tv = GameObject.Create("TV", null, false);
		tv.AddComponent<BoxCollider2D>();
		tv.AddComponent<tv_script_mode4>();
		GameObject.Create("DisplayTV");
		var cctv = GameObject.Create("CCTV", null, false);
		cctv.AddComponent<BoxCollider2D>();
		var cam = cctv.AddComponent<cctv_script_mode4>();
		cam.normal = Child(cctv, "normal"); cam.frame1 = Child(cctv, "f1", false); cam.frame2 = Child(cctv, "f2", false);
		cam.frame3 = Child(cctv, "f3", false); cam.frame4 = Child(cctv, "f4", false);
		var ac = GameObject.Create("AC", null, false);
		ac.AddComponent<BoxCollider2D>();
		var acs = ac.AddComponent<ac_script_mode4>();
		acs.on_img = Child(ac, "on", false); acs.an_ac_frame = Child(ac, "frame", false);
		var cup = GameObject.Create("juice_cup", null, false);
		cup.AddComponent<SpriteRenderer>();
		cup.AddComponent<juice_cup_gen_mode4>().coffee_img = new Sprite("coffee");

		// The player with its cart, plates, pop-ups and request bubbles.
		player = GameObject.Create("Player", null, false);
		player.transform.position = new Vector3(0, -6, 0);
		player.AddComponent<SpriteRenderer>();
		player.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
		var pimg = Child(player, "p_img");
		pimg.AddComponent<Animator>();
		// Nine body parts, p_img/part0 to part8. Index 1 is the cart, 2 and 3 the plates and 5 the
		// wiper, as assigned below.
		var parts = Enumerable.Range(0, 9).Select(i => Sprite(pimg, "part" + i)).ToArray();
		var bg1 = Child(player, "request_bg_1");
		Sprite(bg1, "img_request");
		Child(bg1, "orderNumber").AddComponent<TextMesh>();
		var bg2 = Child(player, "request_bg_2");
		for (int i = 1; i <= 3; i++) Child(Sprite(bg2, i.ToString()), "check", false);
		Child(Child(player, "request_bg_3"), "orderNumber").AddComponent<TextMesh>();
		foreach (var popup in new[] { "hand_full_anim", "cart_empty_anim", "dustbin_anim" })
		{
			var p = Child(player, popup);
			for (int i = 1; i <= 2; i++)
			{
				var a = Child(p, "anim_" + i, false);
				a.AddComponent<Animator>();
				a.AddComponent<TextMesh>();
			}
		}
		playerScript = player.AddComponent<Player_script_mode4>();
		playerScript.p_img = pimg;
		// Runs before the hand assignments below, so it only fills the strings and lists left
		// unset.
		Serialised(playerScript);
		playerScript.player_child = parts;
		playerScript.player_cart = parts[1];
		playerScript.front_fill_item = Sprite(pimg, "front_fill");
		playerScript.back_fill_item = Sprite(pimg, "back_fill");
		playerScript.plate_front = parts[2];
		playerScript.plate_back = parts[3];
		playerScript.wiper = parts[5];
		playerScript.hand_full_anim = player.transform.Find("hand_full_anim").gameObject;
		playerScript.cart_empty_anim = player.transform.Find("cart_empty_anim").gameObject;
		// Three fill sprites for each side of the cart.
		playerScript.front_filling = Sprites("front_fill", 3).ToArray();
		playerScript.back_filling = Sprites("back_fill", 3).ToArray();
		var pmover = player.AddComponent<waypointMover_mode4>();
		// The player's mover follows the WaypointsHolder rows built above.
		pmover.waypointsHolder = holder.GetComponent<wayPointHolder_mode4>();
		pmover.p_img_plus_child = parts;

		// The counter switcher and the customer manager with the level's shopper prefabs.
		var imgManager = GameObject.Create("counter_img_manager", null, false);
		var cim = imgManager.AddComponent<counter_img_manager_mode4>();
		// Eighteen slots indexed by counter number minus one. Only the level's aisle counters and
		// the window (index 17) are filled; the rest stay null.
		cim.all_counters = new GameObject[18];
		foreach (var n in aisle) cim.all_counters[n - 1] = counters[n];
		cim.all_counters[17] = outsider;
		cim.all_Way_customer = new[] { customerRoute };

		// The same prefab object is repeated four times in each kind's list, so every shopper kind
		// has this patience unless overridden.
		var shopper = CustomerPrefab("slow_customer", patience);
		var cm = GameObject.Create("customer_manager", null, false);
		manager = cm.AddComponent<customer_manager_mode4>();
		foreach (var list in new[] { manager.slow_customer, manager.normal_customer, manager.fast_customer, manager.prank_customer })
			list.AddRange(Enumerable.Repeat(shopper, 4));
		// With a positive normalPatience, the normal kind gets its own prefab with that patience.
		// This gives two shoppers with different tempers.
		if (normalPatience > 0)
		{
			manager.normal_customer.Clear();
			manager.normal_customer.AddRange(Enumerable.Repeat(CustomerPrefab("normal_customer", normalPatience), 4));
		}
		// Fourteen sprites in each food set, one per aisle good.
		manager.total_food_sprite = Sprites("food_a", 14);
		manager.total_food_sprite2 = Sprites("food_b", 14);
		manager.total_food_sprite3 = Sprites("food_c", 14);
		manager.cake1 = new Sprite("cake1"); manager.cake2 = new Sprite("cake2"); manager.cake3 = new Sprite("cake3");
		manager.cash_img = new Sprite("cash");
		manager.invoice_img = new Sprite("invoice");
		manager.basket_fill = new Sprite("basket_fill");
		manager.poly_bag = new Sprite("poly_bag");
		manager.forget_item_img = new Sprite("forget");
		// The cashier object starts hidden; the cashier test expects it shown when
		// cashier_on_counter is set.
		manager.cashier_obj = Child(cm, "cashier", false);

		// Everything built inactive is switched on here, in this order, so the scripts start only
		// after all references are wired. counters[2000] is the only service counter in the list.
		foreach (var go in new[] { uiRoot, holder, customerRoute, movein, tv, cctv, ac, cup, player, counters[2000], imgManager, cm })
			go.SetActive(true);
		// The counters switched on in the first frame start in the second.
		Host.Step();
		// Two frames pass before the test acts, so counters switched on in the first frame are
		// running.
		Host.Step();
	}

	/// <summary>
	/// Appended to failure messages: up to three host errors, each as its message plus the first
	/// line of its stack trace.
	/// </summary>
	static string State() => "; errors: " + string.Join(" | ", Host.errors.Take(3).Select(e => e.Message + e.StackTrace?.Split('\n')[0]));

	/// <summary>
	/// The first object tagged "customer", or null when none is live.
	/// </summary>
	GameObject Customer => GameObject.FindGameObjectsWithTag("customer").FirstOrDefault();

	/// <summary>
	/// Steps time by dt until done() holds or t reaches limit, then asserts done(). With limit 4
	/// and dt 0.05, that is about 80 frames, or about 4 s of game time.
	/// </summary>
	void RunUntil(Func<bool> done, float limit, float dt = 0.05f)
	{
		for (float t = 0; t < limit && !done(); t += dt) Host.Step(dt);
		Assert.True(done(), "condition not reached in " + limit + " s " + State());
	}

	// Taps, in order, the places the player is to go; the player works through them one by one.
	void SendPlayerAround(params int[] stops)
	{
		// Each stop is a tap on that counter's collider, so every number passed must be a key of
		// the counters dictionary.
		foreach (var n in stops) Host.Click(counters[n]);
	}

	[Fact]
	public void A_shopper_is_served_and_pays_and_the_level_is_won_with_its_stars_and_money_saved()
	{
		BuildLevel(1);
		// The full round: store (2000) for the cart, shelves 3, 4 and 6, the basket counter
		// (3000), then the till (1000).
		SendPlayerAround(2000, 3, 4, 6, 3000, 1000);

		RunUntil(() => Customer != null, 4f);
		var shopper = Customer;
		Assert.Equal("Customer1", shopper.name);
		var wants = shopper.GetComponent<customer_mode4>().food_counter_list;
		// The shopper wants exactly the three stocked shelves; the order is sorted away, since
		// only the set is checked.
		Assert.Equal(new[] { 3, 4, 6 }, wants.OrderBy(n => n).ToArray());

		var invoice = shopper.transform.Find("request_item").gameObject;
		RunUntil(() => invoice.GetComponent<BoxCollider>().enabled, 60f);
		Assert.Empty(Host.errors);
		// Every shelf the shopper took from lost one item of the 4 the player put there.
		foreach (var n in new[] { 3, 4, 6 }) Assert.Equal(3, counters[n].GetComponent<Food_counter_mode4>().counter_health[0]);
		// The cart starts at 25, and four items went onto each of three shelves: 25 - 12 = 13.
		Assert.Equal(25 - 3 * 4, playerScript.Player_cart_health);
		Assert.Equal(0, customer_manager_mode4.customer_served);

		Host.Click(invoice);
		Host.Step();
		// Three items at 70 each; the level then charges 5 for a floor never cleaned.
		Assert.Equal(205, playerScript.player_collect_money);
		Assert.True(ui.transform.Find("comp_prompt2").gameObject.activeSelf);
		Assert.Equal("-5", ui.cleaning_touch.transform.Find("amount").GetComponent<UILabel>().text);
		Assert.Equal(1, customer_manager_mode4.customer_served);

		// Stands in for the end of the prompt's animation, which hides comp_prompt2 and shows the
		// level-complete panel.
		ui.SendMessage("comp2_img_false");
		Assert.True(ui.level_comp_prompt.activeSelf);
		Assert.Equal("205", ui.level_comp_prompt.transform.Find("Panel/earning_value").GetComponent<UILabel>().text);
		Assert.Equal("1", ui.level_comp_prompt.transform.Find("Panel/served_value").GetComponent<UILabel>().text);
		Assert.Equal(205, PlayerPrefs.GetInt("Total_money"));
		// Index 0 is level 1. 205 is at least 200 but below 300, so 2 stars. Unlock index 1 is
		// level 2, and current_level_mode4 moves to 2.
		Assert.Equal(2, PlayerPrefsX.GetIntArray("mode4_level_star_key")[0]);
		Assert.True(PlayerPrefsX.GetBoolArray("mode4_level_unlock_key")[1]);
		Assert.Equal(2, PlayerPrefs.GetInt("current_level_mode4"));
		Assert.Empty(Host.errors);

		// The next-level button raises mode4_level_no and routes through blank_scene_switch to
		// mode4_upgrade.
		Host.Press(nextButton);
		Host.Step();
		Assert.Equal(2, home_script.mode4_level_no);
		Assert.Equal("mode4_upgrade", gamelogic_engine.scene_load_name);
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
	}

	// The level's one shopper at the shelf the player has not stocked, with its patience bar.
	(GameObject shopper, wayHolder_mode4 hold, int first, Transform bar) ShopperAtEmptyShelf()
	{
		BuildLevel(1);
		SendPlayerAround(2000, 3000);
		RunUntil(() => Customer != null && Customer.GetComponent<wayHolder_mode4>().destination_point_value != 0, 30f);
		var shopper = Customer;
		Transform bar = null;
		// The bar is assigned inside the lambda, so after RunUntil it holds the Transform found on
		// the last check.
		RunUntil(() => (bar = shopper.transform.Find("CustomerBar(Clone)")) != null, 20f);
		var hold = shopper.GetComponent<wayHolder_mode4>();
		return (shopper, hold, hold.destination_point_value, bar);
	}

	[Fact]
	public void The_worker_turning_from_back_to_front_stacks_its_parts_in_the_front_order()
	{
		BuildLevel(1);
		// Turning to the back and then to the front again must leave the cart two sorting orders
		// above the body.
		int layer = playerScript.GetComponent<SpriteRenderer>().sortingOrder;
		playerScript.change_img_to_2();
		playerScript.change_img_to_1();
		Assert.Equal(layer + 2, playerScript.player_child[1].GetComponent<SpriteRenderer>().sortingOrder);
	}

	[Fact]
	public void A_shopper_at_an_empty_shelf_waits_with_a_patience_bar_and_pays_less_when_served_late()
	{
		var (shopper, hold, first, bar) = ShopperAtEmptyShelf();
		var shelf = counters[first].GetComponent<Food_counter_mode4>();

		// The shelf is empty: the shopper queues there, still wanting it, and the bar fills.
		Assert.Equal(0, shelf.counter_health[0]);
		Assert.Equal(new[] { shopper.name }, shelf.waiting_customer_name);
		Assert.Equal(first, shopper.GetComponent<customer_mode4>().food_counter_list[0]);
		// The bar switching to normal_smile marks the middle band of patience. Nothing has been
		// paid yet.
		RunUntil(() => bar.GetComponent<SpriteRenderer>().sprite == hold.normal_smile, 30f);
		Assert.Equal(0, hold.total_money_given);

		// Restocked in the bar's middle band, the item sells for 2 less.
		Host.Click(counters[first]);
		RunUntil(() => shopper.GetComponent<customer_mode4>().food_counter_list[0] != first, 10f);
		// 70 less the 2 for the middle band is 68. The shelf, refilled with 4, is left with 3
		// after the shopper takes one, and the bar is removed.
		Assert.Equal(70 - 2, hold.total_money_given);
		Assert.Equal(3, shelf.counter_health[0]);
		Assert.Null(shopper.transform.Find("CustomerBar(Clone)"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_shopper_whose_patience_runs_out_empty_handed_drops_the_basket_leaves_angry_and_the_level_is_lost()
	{
		BuildLevel(1);
		SendPlayerAround(3000);
		RunUntil(() => Customer != null && Customer.GetComponent<wayHolder_mode4>().destination_point_value != 0, 30f);
		int first = Customer.GetComponent<wayHolder_mode4>().destination_point_value;
		// Cleared first, so the later assertion shows the flag was set during this test.
		SoundHandler.isfemale_angry = false;

		RunUntil(() => customer_manager_mode4.customer_lost == 1, 60f);
		// The basket is left on the floor by that shelf, for the player to pick up.
		var pile = GameObject.Find("bask_counter" + first);
		Assert.NotNull(pile);
		Assert.Equal(first.ToString(), pile.GetComponent<basket_on_way_mode4>().parent_food_counter_num);
		Assert.True(SoundHandler.isfemale_angry);
		Assert.Equal(0, customer_manager_mode4.customer_served);
		Assert.True(ui.transform.Find("fail_prompt").gameObject.activeSelf);
		Assert.False(ui.transform.Find("fail_prompt/Panel/ops_time_out").gameObject.activeSelf);
		RunUntil(() => Customer == null, 30f);

		ui.SendMessage("fail_img_false");
		Assert.True(ui.level_fail_panel.activeSelf);
		Assert.False(ui.level_comp_prompt.activeSelf);
		Assert.Equal("1", ui.level_fail_panel.transform.Find("Panel/lost_value").GetComponent<UILabel>().text);
		Assert.Equal("0", ui.level_fail_panel.transform.Find("Panel/served_value").GetComponent<UILabel>().text);
		// A lost level writes no stars, no unlock and no money.
		Assert.False(PlayerPrefs.HasKey("mode4_level_star_key"));
		Assert.False(PlayerPrefs.HasKey("mode4_level_unlock_key"));
		Assert.False(PlayerPrefs.HasKey("Total_money"));
		Assert.Empty(Host.errors);

		Host.Press(retryButton);
		Host.Step();
		// Retrying leaves the current level at 1 and goes back through the upgrade scene.
		Assert.Equal(1, PlayerPrefs.GetInt("current_level_mode4"));
		Assert.Equal("mode4_upgrade", gamelogic_engine.scene_load_name);
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
	}

	[Fact]
	public void When_the_clock_runs_out_the_level_fails_once_the_shoppers_inside_have_left()
	{
		// More shoppers than the level brings in; none gets a basket at the entrance.
		BuildLevel(40);
		RunUntil(() => Customer != null, 4f);
		// A coarser 0.1 s step for the long run to the closing board.
		RunUntil(() => ui.close_board.activeSelf, 200f, 0.1f);
		Assert.Equal("0:00", ui.time_label.GetComponent<UILabel>().text);
		Assert.True(customer_manager_mode4.isTimeOut);
		// One is already walking out and has counted itself off; the six others are still to leave.
		var inside = GameObject.FindGameObjectsWithTag("customer").Select(c => c.GetComponent<wayHolder_mode4>().end_customer);
		// The shopper that has already counted itself off is expected to come first in the tag
		// search's order.
		Assert.Equal(new[] { true, false, false, false, false, false, false }, inside);
		Assert.Equal(6, UIManager.customer_leftAfterTime);
		Assert.False(ui.transform.Find("fail_prompt").gameObject.activeSelf);

		RunUntil(() => ui.transform.Find("fail_prompt").gameObject.activeSelf, 120f, 0.1f);
		Assert.True(UIManager.customer_stopped_fail_level);
		Assert.True(ui.transform.Find("fail_prompt/Panel/ops_time_out").gameObject.activeSelf);
		Assert.Equal(0, UIManager.customer_leftAfterTime);
		// At the end, 20 shoppers are counted as lost, and the six inside have all left.
		Assert.Equal(20, customer_manager_mode4.customer_lost);
		Assert.Empty(Host.errors);
	}

	// Taps each shopper's invoice as soon as it can be tapped, until the level has ended.
	void TakePaymentsUntilTheLevelEnds(float limit)
	{
		// Each pass steps one frame and then taps every invoice whose collider is enabled. It ends
		// when UIManager.customer_stopped is set, and t counts 0.05 per pass against the limit.
		for (float t = 0; t < limit && !UIManager.customer_stopped; t += 0.05f)
		{
			Host.Step();
			foreach (var c in GameObject.FindGameObjectsWithTag("customer"))
				if (c.transform.Find("request_item").GetComponent<BoxCollider>().enabled) Host.Click(c.transform.Find("request_item").gameObject);
		}
		Assert.True(UIManager.customer_stopped, "the level did not end in " + limit + " s" + State());
	}

	[Fact]
	public void A_level_whose_last_shopper_pays_after_the_clock_ran_out_ends_once_with_its_stars()
	{
		// The only shopper still waits at the entrance when the 2:26 are over; the player starts then.
		BuildLevel(1, patience: 200f);
		// 150 s is past the 2:26 of the clock, so the time-out is set while the lone shopper still
		// waits.
		Host.Run(150f);
		Assert.True(customer_manager_mode4.isTimeOut);
		Assert.Equal(1, UIManager.customer_leftAfterTime);
		SendPlayerAround(2000, 3, 4, 6, 3000, 1000);
		TakePaymentsUntilTheLevelEnds(90f);

		Assert.Equal(1, customer_manager_mode4.customer_served);
		// Three items at 70, less the cleaning penalty of 5, taken once.
		Assert.Equal(205, playerScript.player_collect_money);
		Assert.True(ui.transform.Find("comp_prompt2").gameObject.activeSelf);
		Assert.False(ui.transform.Find("fail_prompt").gameObject.activeSelf);
		// Long enough for the prompt to give way to the level-complete panel.
		Host.Run(5.5f);
		Assert.True(ui.level_comp_prompt.activeSelf);
		Assert.Equal(205, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("mode4_level_star_key")[0]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Pause_stops_time_and_the_shoppers_and_resume_starts_them_again()
	{
		BuildLevel(1);
		RunUntil(() => Customer != null, 4f);
		Host.Run(1f);
		Host.Press(pauseButton);
		// While paused, timeScale is 0 and the till's collider is off. Over 3 s neither the
		// shopper's position nor the clock text changes.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(ui.pause_pmpt.activeSelf);
		Assert.False(counters[1000].GetComponent<BoxCollider2D>().enabled);
		var at = Customer.transform.position;
		string clock = ui.time_label.GetComponent<UILabel>().text;
		Host.Run(3f);
		Assert.Equal(at, Customer.transform.position);
		Assert.Equal(clock, ui.time_label.GetComponent<UILabel>().text);

		Host.Press(resumeButton);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(ui.pause_pmpt.activeSelf);
		Assert.True(counters[1000].GetComponent<BoxCollider2D>().enabled);
		Host.Run(1.5f);
		// After resuming, 1.5 s is enough for both to move on.
		Assert.NotEqual(at, Customer.transform.position);
		Assert.NotEqual(clock, ui.time_label.GetComponent<UILabel>().text);

		Host.Press(homeButton);
		Host.Step();
		Assert.Equal("home", gamelogic_engine.scene_load_name);
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Cleaning_the_dirt_shoppers_left_earns_the_cleaning_bonus_instead_of_the_penalty()
	{
		BuildLevel(1);
		SendPlayerAround(2000, 3, 4, 6, 3000);
		RunUntil(() => Customer != null && Customer.GetComponent<wayHolder_mode4>().customer_on_counter, 60f);
		// A local helper reading the alpha of the dust on counter n.
		SpriteRenderer Dust(int n) => counters[n].transform.Find("dust").GetComponent<SpriteRenderer>();
		// Shelves the shopper took from show alpha 0.25. Counter 7, untouched, stays at 0.
		foreach (var n in new[] { 3, 4, 6 }) Assert.Equal(0.25f, Dust(n).color.a);
		Assert.Equal(0f, Dust(7).color.a);

		SendPlayerAround(5000, 1000);
		var invoice = Customer.transform.Find("request_item").gameObject;
		RunUntil(() => invoice.GetComponent<BoxCollider>().enabled, 60f);
		foreach (var n in new[] { 3, 4, 6 }) Assert.Equal(0f, Dust(n).color.a);
		// The cleaner round sets the wiper amount to 5, so the payment gets +5 instead of -5.
		Assert.Equal(5, customer_manager_mode4.wiper_cleaner_amount);
		Assert.True(counters[5000].transform.Find("upgrade_2/wiper").gameObject.activeSelf);

		Host.Click(invoice);
		Host.Step();
		// Three items at 70 plus the cleaning bonus: 210 + 5 = 215.
		Assert.Equal(210 + 5, playerScript.player_collect_money);
		Assert.Equal("+5", ui.cleaning_touch.transform.Find("amount").GetComponent<UILabel>().text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_shopper_who_slips_while_its_bar_runs_is_lost_once_and_earlier_losses_stay()
	{
		var (_, hold, first, bar) = ShopperAtEmptyShelf();
		var front = bar.Find("FrontBar");
		// Waits until the front bar is nearly full (scale y of at least 0.98) before the slip.
		RunUntil(() => front.localScale.y >= 0.98f, 60f);
		// Earlier losses are set to 10, so the assertion shows the slip adds the shopper's money
		// to them.
		playerScript.player_lost_money = 10;
		int check = customer_manager_mode4.level_com_check;

		hold.slipped_customer_go_back(first.ToString());
		// A slip costs what the shopper would have paid.
		Assert.Equal(10 + hold.total_money_given, playerScript.player_lost_money);
		Host.Run(3f);
		Assert.Equal(1, customer_manager_mode4.customer_lost);
		// After 3 s the shopper counts as lost exactly once, and level_com_check drops by one.
		Assert.Equal(check - 1, customer_manager_mode4.level_com_check);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_thief_comes_as_a_customer_kind_the_level_has()
	{
		BuildLevel(1, patience: 160f, level: 2);
		var fast = CustomerPrefab("fast_customer", 160f);
		fast.GetComponent<customer_mode4>().cust_name = "fast";
		manager.fast_customer.Clear();
		manager.fast_customer.AddRange(Enumerable.Repeat(fast, 4));
		// Zeroing the first two customer_introduced entries sets up the thief to come from the
		// fast kind, which the assertion checks by cust_name.
		manager.customer_introduced[0] = 0;
		manager.customer_introduced[1] = 0;
		RunUntil(() => GameObject.Find("Customer_thief1") != null, 10f);
		Assert.Equal("fast", GameObject.Find("Customer_thief1").GetComponent<customer_mode4>().cust_name);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_thief_caught_while_robbing_pays_a_quarter_of_his_loot_and_runs_out()
	{
		// The level's one shopper waits at the empty basket counter; the thief walks straight in.
		BuildLevel(1, patience: 160f, level: 2);
		// The store, shelves 3 and 4, then the till; the basket counter is skipped, so the level's
		// one shopper waits at the entrance.
		SendPlayerAround(2000, 3, 4, 1000);
		RunUntil(() => GameObject.Find("Customer_thief1") != null, 10f);
		var thief = GameObject.Find("Customer_thief1");
		var hold = thief.GetComponent<wayHolder_mode4>();
		// The thief's list is every level-1 counter in walking order.
		Assert.Equal(new[] { 3, 4, 6, 7, 12 }, thief.GetComponent<customer_mode4>().food_counter_list);

		// He takes one oil unseen, then starts on the cloth cleaner.
		RunUntil(() => hold.thief_on_process && hold.destination_point_value == 4, 60f);
		// One oil has gone from the four stocked, and the thief holds 70 in loot.
		Assert.Equal(3, counters[3].GetComponent<Food_counter_mode4>().counter_health[0]);
		Assert.Equal(70, hold.total_money_given);

		Host.Click(thief);
		// A quarter of the 70 loot is 17.5; the 17 asserted drops the fraction. It is shown as the
		// bonus, on the thief animation and in the cash label.
		Assert.Equal(17, playerScript.player_collect_money);
		Assert.Equal(17, customer_manager_mode4.bonus_amount);
		Assert.Equal("17", GameObject.Find("thief_amount_anim/anim_price1").GetComponent<TextMesh>().text);
		Assert.Equal("17", ui.cash_amount_label.text);
		Assert.True(hold.end_customer);
		Host.Run(6f);
		// The cloth cleaner he was robbing keeps all 4.
		Assert.Equal(4, counters[4].GetComponent<Food_counter_mode4>().counter_health[0]);
		RunUntil(() => GameObject.Find("Customer_thief1") == null, 30f);
		// A caught thief is not counted as a lost shopper and does not fail the level.
		Assert.Equal(0, customer_manager_mode4.customer_lost);
		Assert.False(ui.transform.Find("fail_prompt").gameObject.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Shoppers_come_in_batches_of_five_with_the_level_s_list_sizes_and_the_sixth_waits_for_the_third_to_leave()
	{
		BuildLevel(6);
		// Records each shopper's request-list size when first seen. thirdGone is set once
		// Customer3 is gone or leaving, and sixthBeforeThird flags Customer6 showing up before
		// that.
		var seen = new Dictionary<string, int>();
		bool thirdGone = false, sixthBeforeThird = false;
		for (float t = 0; t < 120 && seen.Count < 6; t += 0.05f)
		{
			Host.Step();
			foreach (var c in GameObject.FindGameObjectsWithTag("customer"))
				if (!seen.ContainsKey(c.name)) seen[c.name] = c.GetComponent<customer_mode4>().food_req_list.Count;
			var third = GameObject.Find("Customer3");
			if (seen.ContainsKey("Customer3") && (third == null || third.GetComponent<wayHolder_mode4>().end_customer)) thirdGone = true;
			if (seen.ContainsKey("Customer6") && !thirdGone) sixthBeforeThird = true;
			// While exactly five are seen within the first 20 s, Customer3 must hold
			// gen_next_customer_seq.
			if (seen.Count == 5 && t < 20) Assert.True(GameObject.Find("Customer3").GetComponent<wayHolder_mode4>().gen_next_customer_seq);
		}
		Assert.Equal(new[] { "Customer1", "Customer2", "Customer3", "Customer4", "Customer5", "Customer6" }, seen.Keys.OrderBy(k => k));
		Assert.False(sixthBeforeThird);
		// Six shoppers of level 1 ask for 3, 5, 7, 4, 6 and 8 items, in a shuffled order.
		Assert.Equal(new[] { 3, 4, 5, 6, 7, 8 }, seen.Values.OrderBy(v => v));
		// The first three, never given a basket, have given up and gone.
		Assert.True(customer_manager_mode4.customer_lost >= 3);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_basket_dropped_by_a_shopper_is_carried_back_to_the_entrance_by_the_player()
	{
		// A quick-tempered shopper with three items and a patient one with five.
		BuildLevel(2, patience: 5f, normalPatience: 100f);
		var entry = GameObject.Find("movein_basket").GetComponent<basket_entry_counter_mode4>();
		SendPlayerAround(3000);
		RunUntil(() => customer_manager_mode4.customer_lost == 1, 60f);
		Host.Step();
		// The pile's name ends in an unknown counter number, so it is searched among untagged
		// objects by prefix.
		var pile = GameObject.FindGameObjectsWithTag("Untagged").First(g => g.name.StartsWith("bask_counter"));
		string counter = pile.GetComponent<basket_on_way_mode4>().parent_food_counter_num;
		// Both shoppers took one of the four baskets.
		int stacked = entry.movein_basket_health;
		// Four baskets less one each for two shoppers leaves 2.
		Assert.Equal(2, stacked);

		Host.Click(pile);
		// Tapping the pile queues its name first, "bask_counter" plus the counter.
		Assert.Equal("bask_counter" + counter, playerScript.Food_counter_name_list[0]);
		RunUntil(() => entry.movein_basket_health == stacked + 1, 20f);
		Assert.Null(GameObject.Find("bask_counter" + counter));
		Assert.Equal(0, entry.transfer_basket_amount);
		// Once the basket is stacked and the player stops, the queue is empty and the player
		// stands on "waypoint 3000_2".
		RunUntil(() => !waypointMover_mode4.isStartMoving, 5f);
		Assert.Empty(playerScript.Food_counter_name_list);
		Assert.Equal(player.transform.position, GameObject.Find("waypoint 3000_2").transform.position);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void With_a_hired_cashier_the_shopper_pays_at_the_till_without_the_player()
	{
		BuildLevel(1, cashier: true);
		Assert.True(manager.cashier_obj.activeSelf);
		// The cashier's desk takes the till's place on the player's row.
		Assert.Null(GameObject.Find("waypoint 999"));
		Assert.Equal(new Vector3(3.5f, -1.5f, 0), GameObject.Find("waypoint 1000").transform.position);
		SendPlayerAround(2000, 3, 4, 6, 3000);

		RunUntil(() => customer_manager_mode4.customer_served == 1, 60f);
		// Paid 210 at the till; the level, over, then took 5 for the floor.
		Assert.Equal("210", ui.cash_amount_label.text);
		Assert.Equal(205, playerScript.player_collect_money);
		// The shopper leaves the till queue, and the till never enters the player's queue.
		Assert.Empty(counters[1000].GetComponent<cash_counter_script_mode4>().waiting_customer_name);
		Assert.False(playerScript.Food_counter_name_list.Contains("Food_counter1000"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_prankster_s_wet_floor_makes_a_shopper_slip_and_leave_until_the_player_mops_it_up()
	{
		// Level 3 brings a prankster (and a thief) besides the shopper.
		BuildLevel(2, level: 3);
		// Every level-1 shelf is stocked, so a shopper's path runs past shelf 6.
		SendPlayerAround(2000, 3, 4, 6, 7, 12, 3000);
		var six = counters[6].GetComponent<Food_counter_mode4>();
		var puddle = counters[6].transform.Find("prank_wet_floor").gameObject;
		RunUntil(() => six.prank_on, 40f);
		Assert.Equal("prank_wet_floor", six.prank_type);
		Assert.True(puddle.activeSelf);

		// The shopper walking through it falls, drops the basket there and goes home.
		RunUntil(() => customer_manager_mode4.customer_lost == 1, 10f);
		Assert.NotNull(GameObject.Find("bask_counter6"));
		var slipped = GameObject.Find("Customer1").GetComponent<wayHolder_mode4>();
		// The Animator records played states, and fall_anim must be among them. The shopper leaves
		// without paying and with an empty request list.
		Assert.Contains("fall_anim", slipped.img_go.GetComponent<Animator>().played);
		Assert.True(slipped.exit_without_cash_bool);
		Assert.Empty(slipped.GetComponent<customer_mode4>().food_req_list);

		// A cleaning round takes the wiper past the wet counter and dries it.
		SendPlayerAround(5000);
		RunUntil(() => !six.prank_on, 30f);
		Assert.False(puddle.activeSelf);
		RunUntil(() => customer_manager_mode4.wiper_cleaner_amount == 5, 30f);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void The_air_conditioner_holds_a_waiting_shoppers_patience_while_it_runs()
	{
		// Set before BuildLevel so the AC is available when the level starts.
		PlayerPrefs.SetInt("AC4_upgrade", 2);
		BuildLevel(1);
		SendPlayerAround(2000, 3000);
		var shopper = (GameObject)null;
		RunUntil(() => (shopper = Customer) != null && shopper.transform.Find("CustomerBar(Clone)") != null, 40f);
		var hold = shopper.GetComponent<wayHolder_mode4>();
		var ac = GameObject.Find("AC").GetComponent<ac_script_mode4>();
		Host.Click(ac.gameObject);
		Assert.True(ac_script_mode4.ac_on);
		Assert.True(ac.on_img.activeSelf);
		Assert.True(ac.an_ac_frame.activeSelf);

		// The bar stands still for the 9 s the air conditioner runs, then runs its course.
		Host.Run(hold.wait_time + 0.5f);
		Assert.False(ac_script_mode4.ac_on);
		Assert.False(ac.on_img.activeSelf);
		Assert.NotNull(shopper.transform.Find("CustomerBar(Clone)"));
		Assert.Equal(0, customer_manager_mode4.customer_lost);
		RunUntil(() => customer_manager_mode4.customer_lost == 1, 10f);
		Assert.True(hold.exit_without_cash_bool);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_thief_robbing_while_the_cctv_sweeps_takes_nothing_and_moves_on()
	{
		// Set before BuildLevel so the CCTV is available.
		PlayerPrefs.SetInt("CCTV4_upgrade", 2);
		BuildLevel(1, patience: 160f, level: 2);
		SendPlayerAround(2000, 3, 4, 1000);
		GameObject thief = null;
		RunUntil(() => (thief = GameObject.Find("Customer_thief1")) != null && thief.GetComponent<wayHolder_mode4>().thief_on_process, 60f);
		var hold = thief.GetComponent<wayHolder_mode4>();
		// The thief is caught robbing the first shelf, oil (3).
		Assert.Equal(3, hold.destination_point_value);
		var cam = GameObject.Find("CCTV").GetComponent<cctv_script_mode4>();
		Host.Click(cam.gameObject);
		Host.Step();
		Assert.True(cctv_script_mode4.cctv_on);
		Assert.False(cam.normal.activeSelf);
		Assert.True(cam.frame1.activeSelf);

		// Seen on camera, he leaves the oil on the shelf and goes on to the cloth cleaner.
		RunUntil(() => hold.destination_point_value == 4, 10f);
		// The oil stays at 4, and the thief holds no loot and drops 3 from his list.
		Assert.Equal(4, counters[3].GetComponent<Food_counter_mode4>().counter_health[0]);
		Assert.Equal(0, hold.total_money_given);
		Assert.DoesNotContain(3, thief.GetComponent<customer_mode4>().food_counter_list);
		// The sweep ends after 12 s.
		RunUntil(() => !cctv_script_mode4.cctv_on, 13f);
		Assert.True(cam.normal.activeSelf);
		Assert.False(cam.frame2.activeSelf);
		Assert.Empty(Host.errors);
	}

	// Level 6 brings an outsider; with two shoppers he is the first. The player has the cart filled.
	GameObject OutsiderAtTheWindow()
	{
		// Two shoppers at level 6; the player only fills the cart.
		BuildLevel(2, level: 6);
		SendPlayerAround(2000);
		GameObject outsider = null;
		RunUntil(() => (outsider = GameObject.Find("Customer_out1")) != null && outsider.transform.Find("CustomerBar(Clone)") != null, 40f);
		// One more frame after the bar appears before the caller taps the window.
		Host.Step();
		return outsider;
	}

	[Fact]
	public void An_outsider_at_the_window_gets_three_goods_on_a_plate_and_pays_for_them()
	{
		var outsider = OutsiderAtTheWindow();
		var window = GameObject.Find("Food_counter18");
		Assert.True(window.activeSelf);
		var wants = outsider.GetComponent<customer_mode4>().food_counter_list.ToArray();
		Assert.Equal(3, wants.Length);

		// At the window the player takes the order on a plate, then fetches the three goods.
		Host.Click(window);
		RunUntil(() => playerScript.player_move_for_outside, 10f);
		Assert.True(playerScript.Player_hand_full);
		// The plate's order is the outsider's list, in the same order.
		Assert.Equal(wants, playerScript.player_outside_counter_number);
		Assert.False(GameObject.Find("outsider_base").transform.Find("plate").gameObject.activeSelf);
		foreach (int n in wants) Host.Click(counters[n]);
		RunUntil(() => playerScript.Food_counter_name_list.Count == 0, 30f);
		// Each empty shelf was filled from the cart (4 each) and gave one to the plate.
		Assert.All(wants, n => Assert.Equal(3, counters[n].GetComponent<Food_counter_mode4>().counter_health[0]));
		// Each of the three empty shelves got 4 from the cart and gave 1 to the plate: 3 left
		// each, and 25 - 12 = 13 in the cart.
		Assert.Equal(25 - 12, playerScript.Player_cart_health);
		Assert.True(new[] { "1", "2", "3" }.All(n => player.transform.Find("request_bg_2/" + n + "/check").gameObject.activeSelf));
		// With all three checks shown, the window's collider is on again for the hand-over.
		Assert.True(window.GetComponent<BoxCollider2D>().enabled);

		Host.Click(window);
		RunUntil(() => playerScript.Food_counter_name_list.Count == 0, 20f);
		// Three goods at 70 each; the other shopper found no basket, so the level is over and took 5
		// for the floor.
		Assert.Equal("210", ui.outsider_anim_price1.text);
		Assert.Equal(205, playerScript.player_collect_money);
		Assert.Equal(1, customer_manager_mode4.customer_served);
		Assert.False(playerScript.Player_hand_full);
		Assert.True(outsider.GetComponent<wayHolder_mode4>().outsider_served);
		// The outsider walking off afterwards must not add to the lost count.
		int lost = customer_manager_mode4.customer_lost;
		RunUntil(() => outsider == null, 20f);
		Assert.Equal(lost, customer_manager_mode4.customer_lost);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Binning_an_outsiders_plate_charges_a_quarter_of_the_goods_on_it_and_gives_the_order_back_to_the_window()
	{
		OutsiderAtTheWindow();
		var window = GameObject.Find("Food_counter18");
		Host.Click(window);
		RunUntil(() => playerScript.player_move_for_outside, 10f);
		// The player fetches only the first of the outsider's goods.
		Host.Click(counters[playerScript.player_outside_counter_number[0]]);
		var check = player.transform.Find("request_bg_2/1/check").gameObject;
		RunUntil(() => check.activeSelf && playerScript.Food_counter_name_list.Count == 0, 30f);

		// One good at 70 on the plate: the charge shown is 24 % of it, 16.
		Host.Click(counters[4000]);
		var charge = player.transform.Find("dustbin_anim/anim_1").gameObject;
		RunUntil(() => charge.activeSelf, 20f);
		// 24 % of 70 is 16.8, shown with the fraction dropped as -16.
		Assert.Equal("-16", charge.GetComponent<TextMesh>().text);
		// The bin's lid opens for half a second.
		var lid = counters[4000].transform.Find("on_dustbin").gameObject;
		// One frame later the lid is open. player_lost_money stays 0, and the hand, the outside
		// flag, the counter list and the check are all cleared.
		Host.Step();
		Assert.True(lid.activeSelf);
		Assert.Equal(0, playerScript.player_lost_money);
		Assert.False(playerScript.Player_hand_full);
		Assert.False(playerScript.player_move_for_outside);
		Assert.Empty(playerScript.player_outside_counter_number);
		Assert.False(check.activeSelf);
		// The order waits at the window again for the player.
		Assert.True(GameObject.Find("outsider_base").transform.Find("plate").gameObject.activeSelf);
		// The plate is back on the window, and its collider is on.
		Assert.True(window.GetComponent<BoxCollider2D>().enabled);
		RunUntil(() => playerScript.Food_counter_name_list.Count == 0, 5f);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void The_cake_stand_is_stocked_from_the_cart_and_the_coffee_machine_brews_without_it()
	{
		// Level 36 has both; the cake stand stands before the coffee machine. Its shoppers (enough for
		// its outsider's three distinct goods) find no basket at the door.
		BuildLevel(6, level: 36);
		// Level 36 has all 14 counters switched on, including cake (14) and coffee (13).
		var cake = counters[14].GetComponent<Food_counter_mode4>();
		var coffee = counters[13].GetComponent<Food_counter_mode4>();
		Assert.True(cake.gameObject.activeSelf && coffee.gameObject.activeSelf);
		// The store, then the cake stand, then the coffee machine, in walking order.
		SendPlayerAround(2000, 14, 13);

		// Three cakes at upgrade 1 go from the cart onto the stand, its layer shown.
		RunUntil(() => cake.counter_health[0] > 0, 30f);
		Assert.Equal(3, cake.counter_health[0]);
		// Three cakes came from the cart: 25 - 3 = 22.
		Assert.Equal(25 - 3, playerScript.Player_cart_health);
		var layer = counters[14].transform.Find("upgrade_1/cake1");
		Assert.True(layer.gameObject.activeSelf);
		// The stand's cake1 layer shows manager.cake1.
		Assert.Equal(manager.cake1, layer.GetComponent<SpriteRenderer>().sprite);

		// The machine brews its one cup; the player walks on at once and the cart is not touched.
		var machine = counters[13].GetComponent<BoxCollider2D>();
		// The machine's collider goes off while it brews. The tap animation shows, no cup is
		// ready, and the player has already left it.
		RunUntil(() => !machine.enabled, 20f);
		Assert.True(counters[13].transform.Find("upgrade_1/tap_anim").gameObject.activeSelf);
		Assert.Equal(0, coffee.counter_health[0]);
		Assert.Empty(playerScript.Food_counter_name_list);
		// At 4.9 s after the collider went off, brewing is still running. Within another 0.2 s the
		// cup is stocked and the collider is back.
		Host.Run(4.9f);
		Assert.False(counters[13].transform.Find("upgrade_1/tap_anim").gameObject.activeSelf);
		Assert.Equal(0, coffee.counter_health[0]);
		Host.Run(0.2f);
		Assert.Equal(1, coffee.counter_health[0]);
		Assert.True(machine.enabled);
		// The brew took nothing from the cart; it still holds 22.
		Assert.Equal(25 - 3, playerScript.Player_cart_health);
		Assert.Empty(Host.errors);
	}
}
