using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 11: the host's part of the supermarket2 scene, built by the names the mode 2 scripts look up.
/// Level 1 has the foods cake_pastry 3, chicken_sandwich 4, egg_sandwich 6, fruit_cookies 7 and
/// pastry 12 (level 4 adds baguette 9); its first shopper asks for 3, 4 and 6. Aisle rows 1 and 2
/// are always entered by their first point, as are the service rows (18 outsider window, 1000 cash,
/// 2000 store, 3000 baskets, 4000 bin, 5000 cleaner).
/// </summary>
public class ModeTwoLevelScene
{
	public GameObject uiRoot, player, manager, imgManager, holder, customerWays, movein, moveout;
	public readonly Dictionary<int, GameObject> counters = new Dictionary<int, GameObject>();
	public readonly GameObject prefabs = GameObject.Create("prefabs", null, false);
	readonly List<GameObject> extras = new List<GameObject>();

	// The aisles, rows 1 and 2: their food counters in walking order. Row 3 holds the counters later
	// levels bring in (counter, level), from challah bread at 8 to the cake stand at 32 and coffee at
	// 36; the scene of an earlier level has no such row.
	static readonly int[][] rows = { new[] { 3, 4 }, new[] { 6, 7, 12, 9 } };
	static readonly (int counter, int level)[] row3 = { (10, 8), (5, 12), (8, 16), (11, 20), (1, 24), (2, 28), (14, 32), (13, 36) };
	static readonly string[] foods = { "", "doughnut", "cranberry_pie", "cake_pastry", "chicken_sandwich", "jar_cake", "egg_sandwich",
		"fruit_cookies", "tuna_fish_can", "baguette", "challah_bread", "hotdog", "pastry", "coffee", "cake", "bun_bread", "cookies", "lofa_bread" };

	public static GameObject Go(string name, Transform parent = null, bool active = true, float x = 0, float y = 0)
	{
		var go = GameObject.Create(name, parent, active);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	public static GameObject Sprite(string name, Transform parent, bool active = true)
	{
		var go = Go(name, parent, active);
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	// What the scene fills in a script's inspector: a placeholder for each unset sprite, an object of
	// the field's name under 'under' for each unset GameObject, TextMesh or UILabel.
	static void Wire(MonoBehaviour mb, Transform under)
	{
		foreach (var f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(mb) != null) continue;
			if (f.FieldType == typeof(Sprite)) f.SetValue(mb, new Sprite(f.Name));
			else if (f.FieldType == typeof(GameObject)) f.SetValue(mb, Sprite(f.Name, under));
			else if (f.FieldType == typeof(TextMesh)) f.SetValue(mb, Go(f.Name, under).AddComponent<TextMesh>());
			else if (f.FieldType == typeof(UILabel)) f.SetValue(mb, Go(f.Name, under).AddComponent<UILabel>());
		}
		Lists(mb);
	}

	// A public list or string the scene leaves empty is serialized as an empty one.
	static void Lists(MonoBehaviour mb)
	{
		foreach (var f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.GetValue(mb) == null && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
				f.SetValue(mb, System.Activator.CreateInstance(f.FieldType));
			else if (f.GetValue(mb) == null && f.FieldType == typeof(string))
				f.SetValue(mb, string.Empty);
	}

	static wayPoint Way(string name, Transform parent, float x, float y, string fn = "")
	{
		var w = Go(name, parent, true, x, y).AddComponent<wayPoint>();
		w.callFunction = fn;
		return w;
	}

	// A root object Food_counter<n> with its badge, effects and the children its code switches.
	public GameObject Counter<T>(int n, float x, float y, params string[] children) where T : MonoBehaviour, new()
	{
		var go = Go("Food_counter" + n, null, false, x, y);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<BoxCollider2D>();
		Go("orderNumber", go.transform).AddComponent<TextMesh>();
		foreach (var c in new[] { "order_img", "fill_effect", "outsider_effect" }.Concat(children))
			Sprite(c, go.transform);
		Lists(go.AddComponent<T>());
		counters[n] = go;
		return go;
	}

	GameObject FoodCounter(int n, string food, float x, float y)
	{
		var go = Counter<Food_counter_mode2>(n, x, y, "upgrade_1", "upgrade_2", "dust");
		var fc = go.GetComponent<Food_counter_mode2>();
		fc.food_name = food;
		fc.food_item_load = Sprite("food_item", prefabs.transform);
		var dust = go.transform.Find("dust").gameObject;
		dust.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		dust.AddComponent<BoxCollider2D>();
		dust.AddComponent<mask_dust_mode2>();
		Sprite("prank_spray", go.transform);
		var wet = Sprite("prank_wet_floor", go.transform);
		wet.AddComponent<BoxCollider2D>();
		wet.AddComponent<wet_floor_mode2>();
		// The coffee machine's taps, cup and light.
		if (food == "coffee")
		{
			foreach (var part in new[] { "tap_anim", "cup1", "machine_anim", "blink" }) Sprite(part, go.transform.Find("upgrade_1"), false);
			fc.coffee_load = Sprite("coffee_cup", prefabs.transform);
		}
		return go;
	}

	/// <summary>Builds the level's scene for home_script.mode2_level_no and activates it as a load would.</summary>
	public ModeTwoLevelScene Build()
	{
		Go("LoadingPanel", Go("Loading_root").transform);
		Go("particle_show", Go("excellent_particle").transform, false);

		// Counters: the aisles' food counters (inactive until counter_img_manager shows them), the cash
		// counter 1000, the store 2000, the basket trolley 3000, the dustbin 4000, the cleaner 5000.
		var aisles = rows.ToList();
		var later = row3.Where(c => c.level <= home_script.mode2_level_no).Select(c => c.counter).ToArray();
		if (later.Length > 0) aisles.Add(later);
		var all = new GameObject[18];
		for (int r = 0; r < aisles.Count; r++)
			for (int i = 0; i < aisles[r].Length; i++)
				all[aisles[r][i] - 1] = FoodCounter(aisles[r][i], foods[aisles[r][i]], 1 + i, 1.5f - 3 * r);
		all[17] = Counter<outsider_touch_mode2>(18, -5, 3);
		var outsider = Go("outsider_base");
		Sprite("plate", outsider.transform, false);
		Sprite("outsider_effect", outsider.transform, false);
		Counter<cash_counter_script_mode2>(1000, -1, -3).GetComponent<cash_counter_script_mode2>().counter_number = 1000;
		Counter<Food_counter_mode2>(2000, -3, 2).GetComponent<Food_counter_mode2>().food_name = "store";
		Counter<trolly_script_mode2>(3000, -3, -1).GetComponent<trolly_script_mode2>().counter_number = 3000;
		Counter<dustbin_mode2>(4000, -1, 3, "on_dustbin").transform.Find("on_dustbin").gameObject.SetActive(false);
		var cleanerGo = Counter<cleaner_mode2>(5000, -4, 0, "upgrade_1", "upgrade_2");
		Sprite("wiper", cleanerGo.transform.Find("upgrade_1"));
		Sprite("wiper", cleanerGo.transform.Find("upgrade_2"));
		var anim = Go("counter_anim", cleanerGo.transform);
		foreach (var a in new[] { "anim_price1", "anim_price2" }) Go(a, anim.transform, false).AddComponent<TextMesh>();
		movein = Sprite("movein_basket", null, false);
		moveout = Sprite("moveout_basket", null, false);
		foreach (var c in new[] { "layer1_inn", "layer1_inn_2" }) Sprite(c, movein.transform);
		foreach (var c in new[] { "layer1_out", "layer1_out_2" }) Sprite(c, moveout.transform);
		var baskets = movein.AddComponent<basket_entry_counter_mode2>();
		baskets.basket_entry_load = Sprite("basket", prefabs.transform);
		baskets.basket_layer = Sprite("basket_layer", prefabs.transform);
		Lists(baskets);

		// The player's rows ("waypoint N" in "waypoint_holderR") and the shoppers' rows ("way N" in
		// "way_holderR") have the same layout: the row's two ends (named "_1", "_2", with the layer
		// function the movers read off them) around the counters' points.
		holder = Go("WaypointsHolder", null, false);
		customerWays = Go("customer_ways", null, false);
		for (int r = 0; r < aisles.Count; r++)
		{
			float y = 1 - 3 * r;
			var prow = Go("waypoint_holder" + (r + 1), holder.transform).transform;
			var crow = Go("way_holder" + (r + 1), customerWays.transform).transform;
			Way("waypoint " + (r + 1) + "_1", prow, 0, y, "waypoint_3_fn");
			Way("way " + (r + 1) + "_1", crow, 0, y - 0.2f, "way_3_fn");
			for (int i = 0; i < aisles[r].Length; i++)
			{
				Way("waypoint " + aisles[r][i], prow, 1 + i, y);
				Way("way " + aisles[r][i], crow, 1 + i, y - 0.2f);
			}
			Way("waypoint " + (r + 1) + "_2", prow, 1 + aisles[r].Length, y, "waypoint_3_fn");
			Way("way " + (r + 1) + "_2", crow, 1 + aisles[r].Length, y - 0.2f, "way_3_fn");
		}
		// The cash row: a hired cashier takes "waypoint 1000"; the player then stands at 1000_1.
		var row1000 = Go("waypoint_holder1000", holder.transform).transform;
		Way("waypoint 999", row1000, -0.5f, -2.5f); Way("waypoint 1000", row1000, -1, -2.5f);
		Way("waypoint 1000_1", row1000, -1.5f, -2.5f, "waypoint_1_fn"); Way("waypoint 1000_2", row1000, -2, -2.5f, "waypoint_1_fn");
		Way("waypoint 2000", Go("waypoint_holder2000", holder.transform).transform, -3, 1.5f);
		var row3000 = Go("waypoint_holder3000", holder.transform).transform;
		Way("waypoint 3000", row3000, -3, -0.5f); Way("waypoint 30002", row3000, -3.5f, -0.5f);
		Way("waypoint 30003", row3000, -3.5f, 0); Way("waypoint 3000_2", row3000, -3, 0, "waypoint_3_fn");
		Way("waypoint 18", Go("waypoint_holder18", holder.transform).transform, -5, 2.5f);
		Way("waypoint 4000", Go("waypoint_holder4000", holder.transform).transform, -1, 2.5f);
		Way("waypoint 5000", Go("waypoint_holder5000", holder.transform).transform, -4, -0.5f);
		holder.AddComponent<wayPointHolder_mode2>();

		// The shoppers' route points outside the rows: in from the street to the baskets, to the
		// aisles, to the cash counter and out.
		var cw = customerWays.transform;
		Way("way 0_1L", cw, -1.7f, 6); Way("way 0_1L2", cw, -1.7f, 5);
		Way("way 0_1R", cw, 9, 0); Way("way 0_1R2", cw, 8, 1);
		Way("way 0_100", cw, 6, 3); Way("way 0_10", cw, 5, 3);
		Way("way 0_10_22", cw, 4, 3); Way("way 0_11", cw, 3, 2.5f);
		Way("way 0_12", cw, 0, -2); Way("way 0_13", cw, -0.5f, -2); Way("way 0", cw, -1, -2);
		Way("way 0_15", cw, -1.5f, -2.5f); Way("way 0_16", cw, -1, -3.5f); Way("way 0_17", cw, 0, -4);
		Way("way 0_18", cw, 2, -4); Way("way 0_18_11", cw, 3, -4); Way("way 0_19", cw, 4, -4);
		Way("way 0_20", cw, 1, -4); Way("way 0_22", cw, 6, -4); Way("way 0_21", cw, 8, -4);
		Way("way 0_b_out", cw, 6, 2); Way("way 0_back", cw, 6, 5);
		Way("way in_01", cw, -9, 3); Way("way in_02", cw, -7.5f, 3); Way("way in_03", cw, -6, 3);
		Way("way 0_back_thief", cw, 6, 4); Way("way 0_10_thief", cw, 5.5f, 3.5f);
		var thiefAnim = Go("thief_amount_anim");
		foreach (var a in new[] { "anim_price1", "anim_price2" }) Go(a, thiefAnim.transform, false).AddComponent<TextMesh>();

		// The TV, the CCTV camera and the air conditioner, shown once bought at the upgrade screen.
		Go("DisplayTV");
		foreach (var (name, type) in new[] { ("TV", typeof(tv_script_mode2)), ("CCTV", typeof(cctv_script_mode2)), ("AC", typeof(ac_script_mode2)) })
		{
			var go = Sprite(name, null, false);
			go.AddComponent<BoxCollider2D>();
			Wire((MonoBehaviour)go.AddComponent(type), go.transform);
			extras.Add(go);
		}

		// counter_img_manager: the counters it shows for the level and the shoppers' route.
		imgManager = Go("counter_img_manager", null, false);
		var img = imgManager.AddComponent<counter_img_manager_mode2>();
		img.all_counters = all;
		img.all_Way_customer = new[] { customerWays };
		Wire(img, imgManager.transform);

		// The player: cart, plate, wiper and request bubbles, its image with an animator, its parts.
		player = Sprite("Player", null, false);
		player.AddComponent<BoxCollider2D>();
		var pimg = Sprite("p_img", player.transform);
		pimg.AddComponent<Animator>();
		var bg1 = Sprite("request_bg_1", player.transform);
		Sprite("img_request", bg1.transform);
		Go("orderNumber", bg1.transform).AddComponent<TextMesh>();
		var bg2 = Sprite("request_bg_2", player.transform);
		for (int i = 1; i <= 3; i++) Sprite("check", Sprite(i.ToString(), bg2.transform).transform, false);
		Go("orderNumber", Sprite("request_bg_3", player.transform).transform).AddComponent<TextMesh>();
		foreach (var p in new[] { "hand_full_anim", "cart_empty_anim" })
		{
			var g = Go(p, player.transform);
			foreach (var a in new[] { "anim_1", "anim_2" }) Go(a, g.transform, false).AddComponent<Animator>();
		}
		var bin = Go("dustbin_anim", player.transform);
		foreach (var a in new[] { "anim_1", "anim_2" })
		{
			var g = Go(a, bin.transform, false);
			g.AddComponent<TextMesh>();
			g.AddComponent<Animator>();
		}
		var parts = Enumerable.Range(0, 9).Select(i => Sprite("part" + i, pimg.transform)).ToArray();
		var ps = player.AddComponent<Player_script_mode2>();
		ps.p_img = pimg;
		ps.player_child = parts;
		ps.hand_full_anim = player.transform.Find("hand_full_anim").gameObject;
		ps.cart_empty_anim = player.transform.Find("cart_empty_anim").gameObject;
		ps.front_filling = new[] { new Sprite("fill_full"), new Sprite("fill_half"), new Sprite("fill_low") };
		ps.back_filling = new[] { new Sprite("back_full"), new Sprite("back_half"), new Sprite("back_low") };
		Wire(ps, player.transform);
		var mover = player.AddComponent<waypointMover_mode2>();
		mover.waypointsHolder = holder.GetComponent<wayPointHolder_mode2>();
		mover.MoveOnWayImmediately = true;
		mover.p_img_plus_child = parts;

		// The shoppers' prefab: body, image (eye, basket, shadow), request bubbles (the invoice is
		// tapped on request_item) and thief icon.
		var cust = Sprite("customer", prefabs.transform);
		cust.tag = "customer";
		cust.AddComponent<BoxCollider2D>();
		var cimg = Sprite("img", cust.transform);
		cimg.AddComponent<Animator>();
		foreach (var c in new[] { "eye", "basket_in_hand", "shadow" }) Sprite(c, cimg.transform);
		var invoice = Sprite("request_item", cust.transform);
		invoice.AddComponent<BoxCollider>().enabled = false;
		invoice.AddComponent<invoice_script>();
		Sprite("request_bg", cust.transform);
		var rbg2 = Sprite("request_bg_2", cust.transform);
		for (int i = 1; i <= 3; i++) Sprite(i.ToString(), rbg2.transform);
		Sprite("thief_icon", cust.transform, false);
		var wh = cust.AddComponent<wayHolder_mode2>();
		wh.img_go = cimg;
		wh.CustomerBar = Sprite("CustomerBar", prefabs.transform);
		Sprite("FrontBar", wh.CustomerBar.transform);
		wh.basket_counter = Go("bask_counter", prefabs.transform);
		Go("orderNumber", wh.basket_counter.transform).AddComponent<TextMesh>();
		Sprite("order_img", wh.basket_counter.transform);
		wh.basket_counter.AddComponent<basket_on_way_mode2>();
		Wire(wh, prefabs.transform);
		var cc = cust.AddComponent<customer_mode2>();
		cc.img_go = cimg;
		Wire(cc, cust.transform);
		var wm = cust.AddComponent<wayMover_mode2>();
		wm.wayHolder = wh; wm.img_go = cimg; wm.movementSpeed = 3;
		wm.bask_go = cimg.transform.Find("basket_in_hand").gameObject;
		wm.eye_go = cimg.transform.Find("eye").gameObject;
		wm.enabled = false;

		manager = Go("customer_manager", null, false);
		var cm = manager.AddComponent<customer_manager_mode2>();
		cm.cashier_obj = Sprite("cashier", null, false);
		Wire(cm, manager.transform);
		for (int i = 0; i < 4; i++) { cm.slow_customer.Add(cust); cm.normal_customer.Add(cust); cm.fast_customer.Add(cust); }
		for (int i = 0; i < 3; i++) cm.prank_customer.Add(cust);
		for (int n = 1; n < foods.Length; n++) cm.total_food_sprite.Add(new Sprite(foods[n]));

		// UI Root: HUD, prompts and panels of UIManager.
		uiRoot = Go("UI Root", null, false);
		var ui = uiRoot.AddComponent<UIManager>();
		ui.tutorial_arr = new GameObject[0];
		foreach (var p in new[] { "comp_prompt1", "comp_prompt2", "comp_prompt3" }) Go(p, uiRoot.transform, false);
		var fail = Go("fail_prompt", uiRoot.transform, false);
		Go("ops_time_out", Go("Panel", fail.transform).transform, false);
		ui.level_comp_prompt = ResultPanel("level_comp_prompt", true);
		ui.level_fail_panel = ResultPanel("level_fail_panel", false);
		ui.cleaning_touch = Go("cleaning_touch", uiRoot.transform);
		Go("text", ui.cleaning_touch.transform).AddComponent<UILabel>();
		Go("amount", ui.cleaning_touch.transform).AddComponent<UILabel>();
		ui.time_label = Go("time_label", uiRoot.transform);
		ui.time_label.AddComponent<UILabel>();
		ui.coin_animation = Go("coin_animation", prefabs.transform);
		ui.close_board = Go("close_board", uiRoot.transform, false);
		Wire(ui, uiRoot.transform);
		ui.cart_icon_go.AddComponent<UI2DSprite>();

		// As a load: every root wakes, the managers first, as the scene's Awake order needs.
		foreach (var go in new[] { imgManager, manager, uiRoot, holder, player, moveout, movein }.Concat(extras)
			.Concat(new[] { 1000, 2000, 3000, 4000, 5000 }.Select(n => counters[n])))
			go.SetActive(true);
		return this;
	}

	GameObject ResultPanel(string name, bool stars)
	{
		var go = Go(name, uiRoot.transform, false);
		var panel = Go("Panel", go.transform);
		foreach (var l in new[] { "earning_value", "bonus_value", "lost_value", "served_value" }) Go(l, panel.transform).AddComponent<UILabel>();
		Go("next_level", panel.transform);
		if (stars)
			for (int i = 1; i <= 3; i++)
			{
				var s = Go("star" + i, panel.transform);
				s.AddComponent<UI2DSprite>();
				s.AddComponent<Animator>().enabled = false;
			}
		return go;
	}

	public Player_script_mode2 Player => player.GetComponent<Player_script_mode2>();
	public Food_counter_mode2 Food(int n) => counters[n].GetComponent<Food_counter_mode2>();
	public UIManager UI => uiRoot.GetComponent<UIManager>();
	public static GameObject Shopper(int k = 1) => GameObject.Find("Customer" + k);
}

public class ModeTwoLevelTests : HostTest, System.IDisposable
{
	readonly int[] savedCustomers = (int[])upgrade_mode2_ui.Level_total_customer.Clone();
	readonly int[][] savedStars = { (int[])upgrade_mode2_ui.one_star_money.Clone(), (int[])upgrade_mode2_ui.two_star_money.Clone(), (int[])upgrade_mode2_ui.three_star_money.Clone() };

	public ModeTwoLevelTests()
	{
		home_script.mode_no = 2;
		home_script.mode2_level_no = 1;
		home_script.mode2_level_star_value = new int[70];
		home_script.mode2_level_unlock = new bool[70];
		customer_manager_mode2.cashier_on_counter = false;
		cctv_script_mode2.cctv_on = false;
		ac_script_mode2.ac_on = false;
		gamelogic_engine.scene_load_name = string.Empty;
		// The tutorial of mode 1 is behind the player, the upgrade screen has saved the level-1 kit.
		PlayerPrefsX.SetBool("play_how_tutorial", true);
		PlayerPrefs.SetInt("player2_upgrade", 1);
		PlayerPrefs.SetInt("cleaner2_upgrade", 1);
		// A short level 1: one shopper, and the star thresholds the upgrade screen would compute for a
		// target of 190.
		upgrade_mode2_ui.Level_total_customer[0] = 1;
		upgrade_mode2_ui.one_star_money[0] = 171;
		upgrade_mode2_ui.two_star_money[0] = 180;
		upgrade_mode2_ui.three_star_money[0] = 190;
	}

	public new void Dispose()
	{
		savedCustomers.CopyTo(upgrade_mode2_ui.Level_total_customer, 0);
		savedStars[0].CopyTo(upgrade_mode2_ui.one_star_money, 0);
		savedStars[1].CopyTo(upgrade_mode2_ui.two_star_money, 0);
		savedStars[2].CopyTo(upgrade_mode2_ui.three_star_money, 0);
		base.Dispose();
	}

	[Fact]
	public void A_shopper_who_slips_on_a_pranksters_wet_floor_drops_the_basket_there_and_leaves()
	{
		// Level 3 with four shoppers, the second a prankster; the player stocks every counter and
		// takes every payment.
		home_script.mode2_level_no = 3;
		upgrade_mode2_ui.Level_total_customer[2] = 4;
		var s = Level();
		foreach (int n in new[] { 3000, 2000, 3, 4, 6, 7, 12, 1000 }) Host.Click(s.counters[n]);
		GameObject fallen = null;
		for (float t = 0; t < 40 && !fallen; t += 0.05f)
		{
			Host.Step();
			for (int k = 1; k <= 4 && !fallen; k++)
			{
				var c = ModeTwoLevelScene.Shopper(k);
				if (c && c.transform.Find("request_item").GetComponent<BoxCollider>().enabled) Host.Click(c.transform.Find("request_item").gameObject);
				if (c && c.transform.Find("img").GetComponent<Animator>().current == "fall_anim") fallen = c;
			}
		}
		Assert.NotNull(fallen);
		var wet = new[] { 3, 4, 6, 7, 12 }.Single(n => s.Food(n).prank_type == "prank_wet_floor");
		var holder = fallen.GetComponent<wayHolder_mode2>();
		int lost = customer_manager_mode2.customer_lost, lostMoney = s.Player.player_lost_money + holder.total_money_given;
		Assert.NotEqual("prank", holder.customer_type);
		Assert.NotEmpty(fallen.GetComponent<customer_mode2>().food_req_list);

		// Two seconds on the floor, then the basket stays at the wet counter and the shopper leaves.
		Host.Run(2.1f);
		Assert.True(GameObject.Find("bask_counter" + wet));
		Assert.Empty(fallen.GetComponent<customer_mode2>().food_req_list);
		Assert.True(holder.exit_without_cash_bool);
		Assert.Equal(lost + 1, customer_manager_mode2.customer_lost);
		Assert.Equal(lostMoney, s.Player.player_lost_money);

		// A cleaning round takes the wiper past the wet counter and dries it.
		Host.Click(s.counters[5000]);
		RunUntil(() => !s.Food(wet).prank_on, 30f);
		Assert.False(s.counters[wet].transform.Find("prank_wet_floor").gameObject.activeSelf);
		Assert.Empty(Host.errors);
	}

	// Steps until the condition holds or the seconds run out.
	static void RunUntil(System.Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds && !done(); t += 0.05f) Host.Step();
	}

	// Builds the level and lets its Start run (the counters counter_img_manager shows wake a frame later).
	static ModeTwoLevelScene Level()
	{
		var s = new ModeTwoLevelScene().Build();
		Host.Step(); Host.Step();
		return s;
	}

	static bool HasBar(GameObject shopper) => shopper && shopper.transform.Find("CustomerBar(Clone)") != null;

	[Fact]
	public void A_short_level_with_one_shopper_served_and_paid_is_won_with_its_stars_and_money_saved()
	{
		var s = Level();
		// Baskets to the door, the cart filled at the store, the shopper's three counters restocked,
		// then the cash counter.
		foreach (int n in new[] { 3000, 2000, 6, 4, 3, 1000 }) Host.Click(s.counters[n]);
		GameObject shopper = null;
		RunUntil(() => (shopper ??= ModeTwoLevelScene.Shopper()) && shopper.transform.Find("request_item").GetComponent<BoxCollider>().enabled, 40f);

		// Each counter got 4 from the cart of 25 and gave one to the shopper, who never waited.
		Assert.Equal(13, s.Player.Player_cart_health);
		Assert.Equal(new[] { 3, 3, 3 }, new[] { 3, 4, 6 }.Select(n => s.Food(n).counter_health[0]));
		Assert.Empty(shopper.GetComponent<customer_mode2>().food_req_list);
		Assert.Equal(180, shopper.GetComponent<wayHolder_mode2>().total_money_given);
		Assert.False(HasBar(shopper));

		// The player taps the invoice: three items at 60 and the bonus of 5 for no waiting.
		Host.Click(shopper.transform.Find("request_item").gameObject);
		Assert.Equal("185", s.UI.cash_amount_label.text);
		Assert.Equal(1, customer_manager_mode2.customer_served);
		// The last shopper done ends the level; nobody cleaned, which costs 5: 180 is two stars.
		Assert.Equal(180, s.Player.player_collect_money);
		Assert.True(s.uiRoot.transform.Find("comp_prompt2").gameObject.activeSelf);
		Assert.Equal("-5", s.UI.cleaning_touch.transform.Find("amount").GetComponent<UILabel>().text);

		// A tap on the banner (its button) shows the results at once.
		s.UI.SendMessage("comp2_img_false");
		var panel = s.UI.level_comp_prompt.transform.Find("Panel");
		Assert.True(s.UI.level_comp_prompt.activeSelf);
		Assert.Equal(new[] { "175", "5", "0", "1" }, new[] { "earning_value", "bonus_value", "lost_value", "served_value" }
			.Select(l => panel.Find(l).GetComponent<UILabel>().text));
		Assert.Equal(new[] { s.UI.yellow_star2, s.UI.yellow_star2, s.UI.brown_star1 }, new[] { "star1", "star2", "star3" }
			.Select(n => panel.Find(n).GetComponent<UI2DSprite>().sprite2D));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("mode2_level_star_key")[0]);
		Assert.True(PlayerPrefsX.GetBoolArray("mode2_level_unlock_key")[1]);
		Assert.Equal(2, PlayerPrefs.GetInt("current_level_mode2"));
		Assert.Equal(180, PlayerPrefs.GetInt("Total_money"));
		Assert.Empty(Host.errors);
	}

	// Baskets to the door and the cart filled; the shopper then walks to the empty egg_sandwich
	// counter 6 and waits there with a patience bar.
	static GameObject ShopperWaitingAtEmptyCounter(ModeTwoLevelScene s)
	{
		Host.Click(s.counters[3000]);
		Host.Click(s.counters[2000]);
		GameObject shopper = null;
		RunUntil(() => HasBar(shopper ??= ModeTwoLevelScene.Shopper()), 20f);
		Assert.True(HasBar(shopper));
		return shopper;
	}

	[Fact]
	public void The_player_turning_from_back_to_front_stacks_its_parts_in_the_front_order()
	{
		var s = Level();
		int layer = s.Player.GetComponent<SpriteRenderer>().sortingOrder;
		s.Player.change_img_to_2();
		s.Player.change_img_to_1();
		Assert.Equal(layer + 2, s.Player.player_child[1].GetComponent<SpriteRenderer>().sortingOrder);
	}

	[Fact]
	public void A_hired_cashier_takes_the_payment_without_the_player()
	{
		customer_manager_mode2.cashier_on_counter = true;
		var s = Level();
		Assert.True(GameObject.Find("cashier"));
		// The cashier's place at the cash counter is no longer the player's.
		Assert.Equal(-1.5f, GameObject.Find("waypoint 1000").transform.position.x);
		Assert.False(GameObject.Find("waypoint 999"));
		foreach (int n in new[] { 3000, 2000, 6, 4, 3 }) Host.Click(s.counters[n]);
		RunUntil(() => customer_manager_mode2.customer_served == 1, 40f);
		// The shopper waited for the cashier's bill, so no bonus: 180, less 5 for no cleaning, one star.
		Assert.Equal("180", s.UI.cash_amount_label.text);
		Assert.Equal(175, s.Player.player_collect_money);
		Assert.True(s.uiRoot.transform.Find("comp_prompt3").gameObject.activeSelf);
		Assert.Empty(s.Player.Food_counter_name_list);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_shopper_who_slips_while_its_bar_runs_is_counted_lost_once()
	{
		var s = Level();
		var shopper = ShopperWaitingAtEmptyCounter(s);
		var front = shopper.transform.Find("CustomerBar(Clone)/FrontBar");
		RunUntil(() => front.localScale.y >= 0.98f, 20f);
		int check = customer_manager_mode2.level_com_check;

		shopper.GetComponent<wayHolder_mode2>().slipped_customer_go_back("6");
		Host.Run(3f);
		Assert.Equal(1, customer_manager_mode2.customer_lost);
		Assert.Equal(check - 1, customer_manager_mode2.level_com_check);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_shopper_at_an_empty_counter_waits_for_the_player_and_pays_less_for_the_wait()
	{
		var s = Level();
		var shopper = ShopperWaitingAtEmptyCounter(s);
		var holder = shopper.GetComponent<wayHolder_mode2>();
		Assert.Equal(0, s.Food(6).counter_health[0]);
		Assert.Equal(new[] { shopper.name }, s.Food(6).waiting_customer_name);
		Assert.Equal("egg_sandwich", shopper.GetComponent<customer_mode2>().food_req_list[0]);
		Assert.Equal(GameObject.Find("way 6").transform.position, shopper.transform.position);
		// Patience: 5, plus 10 for the egg sandwich, so the bar runs 15 s.
		Assert.Equal(15f, holder.wait_time);

		// Restocked when the bar is about half full: the price of 60 less 2 for the middle band.
		Host.Run(6f);
		Host.Click(s.counters[6]);
		RunUntil(() => holder.total_money_given > 0, 5f);
		Assert.Equal(58, holder.total_money_given);
		Host.Run(1f);
		Assert.Equal(3, s.Food(6).counter_health[0]);
		Assert.Equal("chicken_sandwich", shopper.GetComponent<customer_mode2>().food_req_list[0]);
		Assert.False(HasBar(shopper));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void The_air_conditioner_holds_the_shoppers_patience_while_it_runs()
	{
		PlayerPrefs.SetInt("AC2_upgrade", 2);
		var s = Level();
		var shopper = ShopperWaitingAtEmptyCounter(s);
		var ac = GameObject.Find("AC").GetComponent<ac_script_mode2>();
		Host.Click(ac.gameObject);
		Assert.True(ac_script_mode2.ac_on);
		Assert.True(ac.on_img.activeSelf);

		// The 15 s bar stands still for the 9 s the air conditioner runs.
		Host.Run(20f);
		Assert.False(ac_script_mode2.ac_on);
		Assert.False(ac.on_img.activeSelf);
		Assert.True(HasBar(shopper));
		Assert.Equal(new[] { shopper.name }, s.Food(6).waiting_customer_name);
		Host.Run(5f);
		Assert.False(HasBar(shopper));
		Assert.True(shopper.GetComponent<wayHolder_mode2>().exit_without_cash_bool);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_shopper_who_waits_too_long_at_an_empty_counter_drops_the_basket_and_leaves_angry()
	{
		var s = Level();
		var shopper = ShopperWaitingAtEmptyCounter(s);
		Host.Run(15.5f);
		// Nothing bought: the basket lies at counter 6 and the shopper walks out and is gone.
		var dropped = GameObject.Find("bask_counter6");
		Assert.NotNull(dropped);
		Assert.Equal("6", dropped.GetComponent<basket_on_way_mode2>().parent_food_counter_num);
		Assert.Equal(0, s.Food(6).waiting_customer_count);
		Assert.Empty(s.Food(6).waiting_customer_name);
		Assert.True(shopper.GetComponent<wayHolder_mode2>().exit_without_cash_bool);
		Assert.Equal(1, customer_manager_mode2.customer_lost);
		RunUntil(() => !shopper, 10f);
		Assert.False(shopper);

		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_shopper_leaves_dirt_at_the_counter_and_the_player_wipes_it_for_a_bonus()
	{
		var s = Level();
		ShopperWaitingAtEmptyCounter(s);
		var dust = s.counters[6].transform.Find("dust").GetComponent<SpriteRenderer>();
		Assert.Equal(0.25f, dust.color.a);
		Assert.Equal(0f, s.counters[3].transform.Find("dust").GetComponent<SpriteRenderer>().color.a);

		// The player takes the wiper at the cleaner, walks past the dirty counter and brings it back.
		Host.Click(s.counters[5000]);
		RunUntil(() => customer_manager_mode2.wiper_cleaner_amount > 0, 10f);
		Assert.Equal(0f, dust.color.a);
		Assert.Equal(1f, dust.material.GetFloat("_Fill"));
		Assert.Equal(5, customer_manager_mode2.wiper_cleaner_amount);
		Assert.Equal(5, s.Player.player_collect_money);
		Assert.Equal("+5", s.counters[5000].transform.Find("counter_anim/anim_price1").GetComponent<TextMesh>().text);
		Assert.True(s.counters[5000].transform.Find("upgrade_1/wiper").gameObject.activeSelf);
		Assert.False(s.Player.player_start_cleaning);
		Assert.Empty(s.Player.Food_counter_name_list);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_thief_caught_while_robbing_a_counter_pays_a_quarter_of_what_he_stole()
	{
		// Level 2 brings one thief, two seconds after its first shopper.
		home_script.mode2_level_no = 2;
		upgrade_mode2_ui.Level_total_customer[1] = 1;
		var s = Level();
		foreach (int n in new[] { 3000, 2000, 3, 4, 1000 }) Host.Click(s.counters[n]);
		GameObject thief = null;
		wayHolder_mode2 robber = null;
		// He robs counter 3 (the player has left it for the cash counter), then starts on counter 4.
		RunUntil(() => (thief ??= GameObject.Find("Customer_thief1")) && (robber = thief.GetComponent<wayHolder_mode2>()).thief_on_process
			&& robber.destination_point_value == 4, 30f);
		Assert.Equal(60, robber.total_money_given);
		Assert.Equal(3, s.Food(3).counter_health[0]);
		Assert.True(thief.transform.Find("thief_icon").gameObject.activeSelf);

		Host.Click(thief);
		Assert.False(robber.thief_on_process);
		Assert.Equal(15, s.Player.player_collect_money);
		Assert.Equal(15, customer_manager_mode2.bonus_amount);
		var shown = GameObject.Find("thief_amount_anim").transform.Find("anim_price1");
		Assert.True(shown.gameObject.activeSelf);
		Assert.Equal("15", shown.GetComponent<TextMesh>().text);
		Assert.Equal("15", s.UI.cash_amount_label.text);
		// He leaves at once without the goods of counter 4, and is no shopper lost.
		Assert.True(robber.exit_without_cash_bool);
		Assert.False(thief.transform.Find("thief_icon").gameObject.activeSelf);
		Assert.Equal(0, s.Food(4).waiting_customer_count);
		Host.Run(6f);
		Assert.Equal(4, s.Food(4).counter_health[0]);
		Assert.Equal(0, s.Player.player_lost_money);
		Assert.Equal(0, customer_manager_mode2.customer_lost);
		Assert.False(thief);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_pranksters_spray_closes_a_counter_until_the_player_cleans_it_on_a_restock()
	{
		// Level 3 brings a prankster; with two shoppers he is the second.
		home_script.mode2_level_no = 3;
		upgrade_mode2_ui.Level_total_customer[2] = 2;
		var s = Level();
		foreach (int n in new[] { 3000, 2000, 3, 4, 6, 1000 }) Host.Click(s.counters[n]);
		RunUntil(() => s.Food(3).prank_on, 30f);
		var prankster = ModeTwoLevelScene.Shopper(2);
		Assert.Equal("prank", prankster.GetComponent<wayHolder_mode2>().customer_type);
		Assert.Equal("prank_spray", s.Food(3).prank_type);
		Assert.True(s.counters[3].transform.Find("prank_spray").gameObject.activeSelf);
		// He wetted the floor at counter 6 before.
		Assert.True(s.Food(6).prank_on);
		Assert.True(s.counters[6].transform.Find("prank_wet_floor").gameObject.activeSelf);
		int stock3 = s.Food(3).counter_health[0], cart = s.Player.Player_cart_health;

		Host.Click(s.counters[3]);
		RunUntil(() => s.Player.Food_counter_name_list.Count == 0, 15f);
		Assert.False(s.Food(3).prank_on);
		Assert.False(s.counters[3].transform.Find("prank_spray").gameObject.activeSelf);
		Assert.Equal(4, s.Food(3).counter_health[0]);
		Assert.Equal(cart - (4 - stock3), s.Player.Player_cart_health);
		Assert.Empty(Host.errors);
	}

	// Level 6 brings one outsider; with two shoppers he is the first. He waits with his bar.
	static (ModeTwoLevelScene s, GameObject outsider) OutsiderWaiting()
	{
		home_script.mode2_level_no = 6;
		upgrade_mode2_ui.Level_total_customer[5] = 2;
		var s = Level();
		Host.Click(s.counters[2000]);
		GameObject outsider = null;
		RunUntil(() => (outsider ??= GameObject.Find("Customer_out1")) && HasBar(outsider), 30f);
		Host.Step();
		return (s, outsider);
	}

	[Fact]
	public void An_outsider_at_the_window_gets_three_foods_on_a_plate_and_pays_for_them()
	{
		var (s, outsider) = OutsiderWaiting();
		var window = s.counters[18];
		Assert.True(window.activeSelf);
		Assert.Equal(new[] { "pastry", "egg_sandwich", "fruit_cookies" }, new[] { "1", "2", "3" }
			.Select(n => outsider.transform.Find("request_bg_2/" + n).GetComponent<SpriteRenderer>().sprite.name));

		// At the window the player takes the order on a plate, then fetches the three foods.
		Host.Click(window);
		RunUntil(() => s.Player.player_move_for_outside, 10f);
		Assert.True(s.Player.Player_hand_full);
		Assert.Equal(new[] { 12, 6, 7 }, s.Player.player_outside_counter_number);
		foreach (int n in new[] { 12, 6, 7 }) Host.Click(s.counters[n]);
		RunUntil(() => s.Player.Food_counter_name_list.Count == 0, 20f);
		// Each empty counter was filled from the cart (4 each) and gave one to the plate.
		Assert.Equal(new[] { 3, 3, 3 }, new[] { 12, 6, 7 }.Select(n => s.Food(n).counter_health[0]));
		Assert.Equal(25 - 12, s.Player.Player_cart_health);
		Assert.True(new[] { "1", "2", "3" }.All(n => s.player.transform.Find("request_bg_2/" + n + "/check").gameObject.activeSelf));
		Assert.True(window.GetComponent<BoxCollider2D>().enabled);

		Host.Click(window);
		RunUntil(() => s.Player.Food_counter_name_list.Count == 0, 10f);
		Assert.Equal(180, s.Player.player_collect_money);
		Assert.Equal("180", s.UI.outsider_anim_price1.text);
		Assert.Equal(1, customer_manager_mode2.customer_served);
		Assert.False(s.Player.Player_hand_full);
		Assert.True(outsider.GetComponent<wayHolder_mode2>().outsider_served);
		RunUntil(() => !outsider, 10f);
		Assert.False(outsider);
		Assert.Equal(0, customer_manager_mode2.customer_lost);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_level_whose_only_shopper_finds_no_basket_at_the_door_is_lost_and_saves_nothing()
	{
		var s = Level();
		GameObject shopper = null;
		RunUntil(() => HasBar(shopper ??= ModeTwoLevelScene.Shopper()), 20f);
		// No basket was carried to the door: the shopper waits 5 + 5 s there, then turns back.
		Assert.Equal(10f, shopper.GetComponent<wayHolder_mode2>().wait_time);
		Assert.Equal(new[] { shopper.name }, s.movein.GetComponent<basket_entry_counter_mode2>().waiting_customer_name);
		Host.Run(10.5f);

		Assert.Equal(1, customer_manager_mode2.customer_lost);
		Assert.True(UIManager.customer_stopped);
		Assert.True(s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf);
		Assert.False(s.uiRoot.transform.Find("fail_prompt/Panel/ops_time_out").gameObject.activeSelf);
		Assert.Equal(0, s.Player.player_collect_money);
		// Untapped, the banner gives way to the results after 5 s.
		Host.Run(5.1f);
		Assert.False(s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf);
		Assert.True(s.UI.level_fail_panel.activeSelf);
		Assert.False(s.UI.level_comp_prompt.activeSelf);
		var panel = s.UI.level_fail_panel.transform.Find("Panel");
		Assert.Equal(new[] { "0", "0", "1", "0" }, new[] { "earning_value", "bonus_value", "lost_value", "served_value" }
			.Select(l => panel.Find(l).GetComponent<UILabel>().text));
		Assert.False(PlayerPrefs.HasKey("mode2_level_star_key"));
		Assert.False(PlayerPrefs.HasKey("mode2_level_unlock_key"));
		Assert.False(PlayerPrefs.HasKey("Total_money"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_basket_dropped_by_a_shopper_is_carried_back_to_the_door_by_the_player()
	{
		// More shoppers keep the level going after the first leaves.
		upgrade_mode2_ui.Level_total_customer[0] = 5;
		var s = Level();
		var first = ShopperWaitingAtEmptyCounter(s).GetComponent<wayHolder_mode2>();
		RunUntil(() => first.exit_without_cash_bool, 20f);
		Host.Step();
		var dropped = GameObject.Find("bask_counter" + first.destination_point_value);
		var entry = s.movein.GetComponent<basket_entry_counter_mode2>();
		int stacked = entry.movein_basket_health;

		Host.Click(dropped);
		Assert.Equal(dropped.name, s.Player.Food_counter_name_list[0]);
		RunUntil(() => entry.movein_basket_health == stacked + 1, 20f);
		Assert.Equal(stacked + 1, entry.movein_basket_health);
		Assert.False(dropped);
		Assert.Equal(0, entry.transfer_basket_amount);
		RunUntil(() => s.Player.Food_counter_name_list.Count == 0, 5f);
		Assert.Empty(s.Player.Food_counter_name_list);
		Assert.False(s.Player.Player_hand_full);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Binning_an_outsiders_plate_charges_a_quarter_of_the_foods_on_it_and_gives_the_order_back_to_the_window()
	{
		var (s, _) = OutsiderWaiting();
		var window = s.counters[18];
		Host.Click(window);
		RunUntil(() => s.Player.player_move_for_outside, 10f);
		Host.Click(s.counters[12]);
		var check = s.player.transform.Find("request_bg_2/1/check").gameObject;
		RunUntil(() => check.activeSelf && s.Player.Food_counter_name_list.Count == 0, 20f);
		Assert.True(check.activeSelf);

		// The pastry on the plate (price 60) goes in the bin: the charge shown is 24 % of it, 14.
		Host.Click(s.counters[4000]);
		var charge = s.player.transform.Find("dustbin_anim/anim_1").gameObject;
		RunUntil(() => charge.activeSelf, 10f);
		Assert.True(charge.activeSelf);
		Assert.Equal("-14", charge.GetComponent<TextMesh>().text);
		// The bin's lid opens for half a second.
		var lid = s.counters[4000].transform.Find("on_dustbin").gameObject;
		Host.Step();
		Assert.True(lid.activeSelf);
		Assert.Equal(0, s.Player.player_lost_money);
		Assert.False(s.Player.Player_hand_full);
		Assert.False(s.Player.player_move_for_outside);
		Assert.Empty(s.Player.player_outside_counter_number);
		Assert.False(check.activeSelf);
		// The order waits at the window again for the player.
		Assert.True(GameObject.Find("outsider_base").transform.Find("plate").gameObject.activeSelf);
		Assert.True(window.GetComponent<BoxCollider2D>().enabled);
		Host.Run(1f);
		Assert.Empty(s.Player.Food_counter_name_list);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void When_the_clock_runs_out_the_level_fails_once_the_shoppers_inside_have_left()
	{
		// More shoppers than the 2:26 of level 1 can bring in; the player does nothing, so they
		// queue at the door for baskets.
		upgrade_mode2_ui.Level_total_customer[0] = 40;
		var s = Level();
		RunUntil(() => s.UI.close_board.activeSelf, 200f);
		Assert.Equal("0:00", s.UI.time_label.GetComponent<UILabel>().text);
		Assert.True(customer_manager_mode2.isTimeOut);
		var inside = GameObject.FindGameObjectsWithTag("customer");
		Assert.True(inside.Length > 1);
		// Those already walking out have counted themselves off.
		Assert.Equal(inside.Count(c => !c.GetComponent<wayHolder_mode2>().end_customer), UIManager.customer_leftAfterTime);
		Assert.False(s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf);

		RunUntil(() => s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf, 120f);
		Assert.True(UIManager.customer_stopped_fail_level);
		Assert.Equal(0, UIManager.customer_leftAfterTime);
		Assert.True(s.uiRoot.transform.Find("fail_prompt/Panel/ops_time_out").gameObject.activeSelf);
		// Not all forty came in.
		Assert.True(customer_manager_mode2.customer_lost < 40);
		Assert.False(PlayerPrefs.HasKey("mode2_level_star_key"));
		Assert.Empty(Host.errors);
	}

	// A shopper patient enough to outlast the clock at the door or the till.
	static ModeTwoLevelScene PatientLevel()
	{
		var s = Level();
		s.prefabs.transform.Find("customer").GetComponent<wayHolder_mode2>().wait_time = 200f;
		return s;
	}

	// Taps each shopper's invoice as soon as it can be tapped, while the condition does not hold.
	static void TakePayments(System.Func<bool> done, float seconds)
	{
		for (float t = 0; t < seconds && !done(); t += 0.05f)
		{
			Host.Step();
			foreach (var c in GameObject.FindGameObjectsWithTag("customer"))
				if (c.transform.Find("request_item").GetComponent<BoxCollider>().enabled) Host.Click(c.transform.Find("request_item").gameObject);
		}
	}

	[Fact]
	public void A_level_whose_last_shopper_pays_after_the_clock_ran_out_ends_once_with_its_stars()
	{
		// The only shopper still waits at the door when the 2:26 are over; the player starts then.
		var s = PatientLevel();
		Host.Run(150f);
		Assert.True(customer_manager_mode2.isTimeOut);
		Assert.Equal(1, UIManager.customer_leftAfterTime);
		foreach (int n in new[] { 3000, 2000, 6, 4, 3, 1000 }) Host.Click(s.counters[n]);
		TakePayments(() => UIManager.customer_stopped, 60f);

		Assert.Equal(1, customer_manager_mode2.customer_served);
		// Three foods at 60, no bonus after a patience bar, less the cleaning penalty of 5, taken once.
		Assert.Equal(175, s.Player.player_collect_money);
		Assert.True(s.uiRoot.transform.Find("comp_prompt3").gameObject.activeSelf);
		Assert.False(s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf);
		Host.Run(5.5f);
		Assert.True(s.UI.level_comp_prompt.activeSelf);
		Assert.Equal(175, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(1, PlayerPrefsX.GetIntArray("mode2_level_star_key")[0]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_shopper_walking_out_at_0_00_does_not_keep_the_level_from_ending()
	{
		// More shoppers than the level brings in; the first is served and pays a second before 0:00.
		upgrade_mode2_ui.Level_total_customer[0] = 40;
		var s = PatientLevel();
		foreach (int n in new[] { 3000, 2000, 6, 4, 3, 1000 }) Host.Click(s.counters[n]);
		RunUntil(() => s.UI.time_label.GetComponent<UILabel>().text == "0:01", 150f);
		var first = ModeTwoLevelScene.Shopper(1);
		var invoice = first.transform.Find("request_item").gameObject;
		Assert.True(invoice.GetComponent<BoxCollider>().enabled);
		Host.Click(invoice);
		RunUntil(() => s.UI.close_board.activeSelf, 2f);

		var inside = GameObject.FindGameObjectsWithTag("customer");
		// The first, still walking out, has counted itself off; the four others are still to leave.
		Assert.Equal(5, inside.Length);
		Assert.True(first.GetComponent<wayHolder_mode2>().end_customer);
		Assert.Equal(4, UIManager.customer_leftAfterTime);

		// The player takes the payments of those who reach the till; the last one out ends the level.
		TakePayments(() => UIManager.customer_stopped, 300f);
		Assert.True(UIManager.customer_stopped);
		Assert.True(UIManager.customer_stopped_fail_level);
		Assert.Equal(0, UIManager.customer_leftAfterTime);
		Assert.Equal(3, customer_manager_mode2.customer_served);
		Assert.Equal(2, customer_manager_mode2.customer_lost);
		Assert.True(s.uiRoot.transform.Find("comp_prompt1").gameObject.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void The_cake_stand_is_stocked_from_the_cart_and_the_coffee_machine_brews_without_it()
	{
		// Level 36 has both, at the end of row 3. Its shoppers (enough for its outsider's three
		// distinct foods) find no basket at the door.
		home_script.mode2_level_no = 36;
		upgrade_mode2_ui.Level_total_customer[35] = 6;
		var s = Level();
		Assert.True(s.counters[14].activeSelf && s.counters[13].activeSelf);
		foreach (int n in new[] { 2000, 14, 13 }) Host.Click(s.counters[n]);

		// Three cakes at upgrade 1 go from the cart onto the stand, its first layer shown.
		RunUntil(() => s.Food(14).counter_health[0] > 0, 40f);
		Assert.Equal(3, s.Food(14).counter_health[0]);
		Assert.Equal(25 - 3, s.Player.Player_cart_health);
		Assert.Equal(s.manager.GetComponent<customer_manager_mode2>().cake1, s.counters[14].transform.Find("cake1").GetComponent<SpriteRenderer>().sprite);
		Assert.Null(s.counters[14].transform.Find("cake2"));

		// The machine brews its one cup; the player walks on at once and the cart is not touched.
		var machine = s.counters[13].GetComponent<BoxCollider2D>();
		RunUntil(() => !machine.enabled, 20f);
		Assert.True(s.counters[13].transform.Find("upgrade_1/tap_anim").gameObject.activeSelf);
		Assert.Equal(0, s.Food(13).counter_health[0]);
		Assert.Empty(s.Player.Food_counter_name_list);
		Host.Run(4.9f);
		Assert.False(s.counters[13].transform.Find("upgrade_1/tap_anim").gameObject.activeSelf);
		Assert.Equal(0, s.Food(13).counter_health[0]);
		Host.Run(0.2f);
		Assert.Equal(1, s.Food(13).counter_health[0]);
		Assert.True(machine.enabled);
		Assert.Equal(25 - 3, s.Player.Player_cart_health);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Pause_stops_time_and_the_counters_and_resume_starts_them_again()
	{
		var s = Level();
		Host.Run(4f);
		var shopper = ModeTwoLevelScene.Shopper();
		string clock = s.UI.time_label.GetComponent<UILabel>().text;
		Vector3 at = shopper.transform.position;

		s.UI.SendMessage("pause", s.UI.pause_btn);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(s.UI.pause_pmpt.activeSelf);
		Assert.False(s.counters[6].GetComponent<BoxCollider2D>().enabled);
		Assert.False(s.counters[1000].GetComponent<BoxCollider2D>().enabled);
		Host.Run(5f);
		Assert.Equal(clock, s.UI.time_label.GetComponent<UILabel>().text);
		Assert.Equal(at, shopper.transform.position);

		s.UI.SendMessage("resume", s.UI.pause_btn);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(s.UI.pause_pmpt.activeSelf);
		Assert.True(s.counters[6].GetComponent<BoxCollider2D>().enabled);
		Host.Run(1.1f);
		Assert.NotEqual(clock, s.UI.time_label.GetComponent<UILabel>().text);
		Assert.NotEqual(at, shopper.transform.position);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData("next_level", "mode2_upgrade", 2)]
	[InlineData("restart", "mode2_upgrade", 1)]
	[InlineData("home", "home", 1)]
	public void The_level_buttons_go_through_the_loading_scene(string button, string scene, int level)
	{
		var s = Level();
		s.UI.SendMessage("pause", s.UI.pause_btn);
		s.UI.SendMessage(button, s.UI.pause_btn);
		Assert.Equal(scene, gamelogic_engine.scene_load_name);
		Assert.True(loadingScript.loading_bar_anim);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(level, home_script.mode2_level_no);
		if (button != "home") Assert.Equal(level, PlayerPrefs.GetInt("current_level_mode2"));
		Host.Step();
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}
}
