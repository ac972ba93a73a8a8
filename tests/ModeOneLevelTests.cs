/*
 * Builds in code the objects, names and component links that the mode 1 level scripts look up,
 * then plays level 1 through clicks and timed steps on the host and checks money, counts, UI
 * objects and saved PlayerPrefs. ModeOneScene.Build creates nearly every root inactive, sets the
 * references it needs, fills the rest with Wire, and wakes the roots in a fixed order at the end.
 * ModeOneHostTest puts the game's static state and PlayerPrefs into level-1 shape in its
 * constructor and restores the static arrays and flags on Dispose. The tests share helpers that
 * queue counters (PlayUntilTheLevelEnds), serve the till (ServeCheckout), wait on a condition
 * (RunUntil), bring in a thief (SendThief) and set up the juice counter (Juice).
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 9: the host's part of the supermarket1 scene, built by the names the mode 1 scripts look up.
/// Level 1 (after its tutorial) has the foods cheese 4, fish 5, meat 7, salami 8 and milk 16.
/// </summary>
public class ModeOneScene
{
	/// <summary>
	/// Build assigns all of these, so a test must call Build before reading any of them; holder is
	/// the first of the four route holders, and cash, store and trolley are counters 1000, 2000 and
	/// 3000.
	/// </summary>
	public GameObject uiRoot, player, manager, imgManager, holder, customerWays, cash, store, trolley;
	/// <summary>
	/// Every counter made by Counter&lt;T&gt;, keyed by its number: the aisle counters that have a
	/// food, counter 18, and 1000 to 5000. A repeated number overwrites the earlier entry.
	/// </summary>
	public readonly Dictionary<int, GameObject> counters = new Dictionary<int, GameObject>();
	/// <summary>
	/// Created inactive, so every template parented here (customer, food item, cup, basket, bars)
	/// stays asleep; only copies made from them during play take part.
	/// </summary>
	public readonly GameObject prefabs = GameObject.Create("prefabs", null, false);

	// Food counter numbers by the row of the aisles they stand in.
	static readonly int[][] rows = { new[] { 4, 5 }, new[] { 7, 8 }, new[] { 16 } };

	/// <summary>
	/// Every scene object is made here. The position is set as localPosition after creation, so x
	/// and y are relative to the parent, or to the world when parent is null.
	/// </summary>
	public static GameObject Go(string name, Transform parent = null, bool active = true, float x = 0, float y = 0)
	{
		var go = GameObject.Create(name, parent, active);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// The SpriteRenderer lets code that reads the renderer of a named child find one.
	/// </summary>
	public static GameObject Sprite(string name, Transform parent, bool active = true)
	{
		var go = Go(name, parent, active);
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	// The scene's references of a script: every public sprite still unset gets a placeholder, every
	// GameObject and TextMesh/UILabel reference still unset gets an object of that name under 'under',
	// and a public list is an empty list, as Unity serializes it.
	public static void Wire(MonoBehaviour mb, Transform under)
	{
		// Only public instance fields are visited, so private and static references of the script
		// keep whatever they hold.
		foreach (var f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// A field that is already set is skipped, so a reference a caller assigns before Wire
			// is kept. The one exception is a GameObject array with a null slot: it goes on, and
			// its holes are filled one by one. A null array, and a null field of any type not
			// handled below, stays null. Example: player_child set to new GameObject[9] comes back
			// with player_child0 to player_child8 under 'under'.
			if (f.GetValue(mb) != null && !(f.GetValue(mb) is GameObject[] ga && ga.Any(g => g == null))) continue;
			// Each object made below carries the field's name, so a Find by that name under
			// 'under' reaches it. A non-null list is skipped above, so only null lists become
			// empty ones.
			if (f.FieldType == typeof(Sprite)) f.SetValue(mb, new Sprite(f.Name));
			else if (f.FieldType == typeof(GameObject)) f.SetValue(mb, Sprite(f.Name, under));
			else if (f.FieldType == typeof(TextMesh)) f.SetValue(mb, Go(f.Name, under).AddComponent<TextMesh>());
			else if (f.FieldType == typeof(UILabel)) f.SetValue(mb, Go(f.Name, under).AddComponent<UILabel>());
			else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
				f.SetValue(mb, System.Activator.CreateInstance(f.FieldType));
			else if (f.FieldType == typeof(GameObject[]) && f.GetValue(mb) is GameObject[] arr)
				for (int i = 0; i < arr.Length; i++) arr[i] ??= Sprite(f.Name + i, under);
		}
	}

	/// <summary>
	/// One route point; fn2 goes into callFunction_2, and in this scene only the shoppers' point
	/// "way in_03" passes one.
	/// </summary>
	static wayPoint Way(string name, Transform parent, float x, float y, string fn2 = "")
	{
		var w = Go(name, parent, true, x, y).AddComponent<wayPoint>();
		w.callFunction_2 = fn2;
		return w;
	}

	// A counter as the scene holds it: a root object named Food_counter<n> with its badge, effects and
	// the children its code switches.
	public GameObject Counter<T>(int n, float x, float y, bool active, params string[] children) where T : MonoBehaviour, new()
	{
		// The root is created inactive so the badge, effects and named children all exist before T
		// is added; Unity holds back Awake of a component on an inactive object until it is
		// activated.
		var go = Go("Food_counter" + n, null, false, x, y);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<BoxCollider2D>();
		// Every counter gets the orderNumber text and the four children below before the ones its
		// type names in children. The tests read order_img and orderNumber as the counter's queue
		// badge.
		Go("orderNumber", go.transform).AddComponent<TextMesh>();
		foreach (var c in new[] { "order_img", "fill_effect", "outsider_effect", "sticker" }.Concat(children))
			Sprite(c, go.transform);
		// T is added last, while the root is still inactive, so its start-up code finds every
		// child above.
		go.AddComponent<T>();
		counters[n] = go;
		// Counters passed active=false stay asleep until Build's last step, or until a test turns
		// them on.
		if (active) go.SetActive(true);
		return go;
	}

	/// <summary>
	/// Builds on Counter&lt;Food_counter&gt; and adds the upgrade, partition and prank children, a
	/// dust overlay and a wet floor; the food values are set while the root is still inactive.
	/// </summary>
	GameObject FoodCounter(int n, string food, float x, float y)
	{
		var go = Counter<Food_counter>(n, x, y, false, "inner_partition1", "inner_partition2", "inner_partition3",
			"upgrade_1", "upgrade_2", "upgrade_3", "top", "mid", "prank_spray");
		var dust = Sprite("dust", go.transform);
		// The dust starts fully transparent. The tests read this alpha: 0.25 after a customer has
		// stood at the counter, 0 after a cleaning round.
		dust.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		dust.GetComponent<SpriteRenderer>().material.shader = Shader.Find("Sprites/Fill");
		// The dust and the wet floor get trigger colliders, unlike the counter's own solid
		// BoxCollider2D.
		dust.AddComponent<BoxCollider2D>().isTrigger = true;
		dust.AddComponent<mask_dust>();
		var wet = Sprite("prank_wet_floor", go.transform);
		wet.AddComponent<BoxCollider2D>().isTrigger = true;
		wet.AddComponent<wet_floor>();
		// food_name and food_item_load are assigned before the counter is activated, so its
		// start-up code already sees them.
		var fc = go.GetComponent<Food_counter>();
		fc.food_name = food;
		// The food item template sits under the inactive prefabs root rather than under the
		// counter.
		fc.food_item_load = Sprite("food_item", prefabs.transform);
		return go;
	}

	// A juice or drink counter's brewing parts: per upgrade the taps and each flavour's jug and cups
	// under upgrade_N/base, the two- and three-flavour panels, and the cup prefab.
	void JuiceParts(GameObject counter, params string[] flavours)
	{
		// The counter must come from FoodCounter: these Finds rely on its upgrade_1 and upgrade_2
		// children, and Find returns null on a counter that lacks them.
		foreach (var u in new[] { "upgrade_1", "upgrade_2" })
		{
			var b = Go("base", counter.transform.Find(u)).transform;
			// Taps and flavour parts start hidden. For orange, kiwi and berry, each base holds
			// three taps and twelve parts such as kiwi-juice, kiwi-cup, kiwi-cup_1 and kiwi-cup_2;
			// the juice test expects upgrade_1/base/kiwi-juice to show while a kiwi brews.
			foreach (var t in new[] { "tap_anim", "tap_anim_1", "tap_anim_2" }) Go(t, b, false);
			foreach (var f in flavours)
				foreach (var part in new[] { "-juice", "-cup", "-cup_1", "-cup_2" }) Go(f + part, b, false);
		}
		// selection_2 gets the first two flavours and selection_3 the first three, so orange,
		// kiwi, berry puts orange and kiwi on selection_2. Each choice has a collider and
		// juice_drink_select, so a test can tap it by name.
		for (int n = 2; n <= 3; n++)
		{
			var panel = Go("selection_" + n, counter.transform, false);
			foreach (var f in flavours.Take(n))
			{
				var choice = Sprite(f, panel.transform);
				choice.AddComponent<BoxCollider2D>();
				choice.AddComponent<juice_drink_select>();
			}
		}
		// The cup template is wired under itself, so its missing references become its own
		// children. It is then handed to the counter as juice_load.
		var cup = Sprite("cup", prefabs.transform);
		Wire(cup.AddComponent<juice_cup_gen>(), cup.transform);
		counter.GetComponent<Food_counter>().juice_load = cup;
	}

	/// <summary>Builds the level's scene for home_script.mode1_level_no and activates it as a load would.</summary>
	public ModeOneScene Build()
	{
		// Scene objects the level scripts look up by name at start-up; most need only a name and a
		// parent.
		Go("LoadingPanel", Go("Loading_root").transform);
		var particle = Go("excellent_particle");
		Go("particle_show", particle.transform, false);
		var stars = Go("level_comp_stars");
		for (int i = 1; i <= 3; i++) Go("level_star" + i, stars.transform, false);

		// Counters: the aisles' food counters (inactive until counter_img_manager shows them), the
		// cash counter 1000, the store 2000, the basket trolley 3000, the dustbin 4000, the cleaner 5000.
		var all = new GameObject[19];
		// Indexed by counter number, with index 0 unused; an empty entry means no counter of that
		// number. The request lists at the end reuse this table, so foods[n] lines up with sprite
		// "food"+n.
		string[] foods = { "", "microwave", "bakery", "chips", "cheese", "fish", "dew", "meat", "salami", "icecream", "", "cabbage", "", "pumpkin", "", "carrot", "milk", "juice", "outsider", "drink" };
		// Counter 18 is skipped here and built as outsider_touch below. A food counter n stands at
		// x = n, y = -1 - n/5 in integer division: counter 7 at (7, -2), counter 16 at (16, -4).
		// Since all[n-1] holds counter n, all[9], all[11] and all[13] stay null.
		for (int n = 1; n <= 19; n++)
			if (n != 18 && foods[n] != "") all[n - 1] = FoodCounter(n, foods[n], n, -1 - n / 5);
		// all[16] and all[18] are counters 17 and 19, which the foods table names juice and drink.
		JuiceParts(all[16], "orange", "kiwi", "berry");
		JuiceParts(all[18], "tea", "coffee", "shake");
		all[17] = Counter<outsider_touch>(18, -6, 3, false);
		// counter_number is set before Wire, and Wire leaves set fields alone, so the number
		// survives.
		cash = Counter<cash_counter_script>(1000, 6, 0, false);
		cash.GetComponent<cash_counter_script>().counter_number = 1000;
		Wire(cash.GetComponent<cash_counter_script>(), cash.transform);
		// The store is a Food_counter as well, with food "store", so it shows the same badge and
		// enters the player's queue as Food_counter2000.
		store = FoodCounter(2000, "store", -6, 0);
		trolley = Counter<trolly_script>(3000, 0, 5, false);
		trolley.GetComponent<trolly_script>().counter_number = 3000;
		// The dustbin's on_dustbin child starts hidden. The juice test waits for it to show while
		// the bin takes a cup, and then to hide again.
		Counter<dustbin>(4000, 6, -5, false, "on_dustbin").transform.Find("on_dustbin").gameObject.SetActive(false);
		// The cleaner gets its own upgrade_1 and upgrade_2, each with a wiper. Its
		// counter_anim/anim_price1 is where the cleaning test reads "+5".
		var cleanerGo = Counter<cleaner>(5000, -6, -5, false, "upgrade_1", "upgrade_2");
		Sprite("wiper", cleanerGo.transform.Find("upgrade_1"));
		Sprite("wiper", cleanerGo.transform.Find("upgrade_2"));
		var counterAnim = Go("counter_anim", cleanerGo.transform);
		foreach (var a in new[] { "anim_price1", "anim_price2" }) Go(a, counterAnim.transform, false).AddComponent<TextMesh>();
		// movein_basket starts inactive; its basket_entry_counter gets both templates before Wire,
		// so Wire keeps them. moveout_basket is active from the start.
		var movein = Sprite("movein_basket", null, false);
		var moveout = Sprite("moveout_basket", null);
		foreach (var l in new[] { "layer1_inn", "layer1_inn_2" }) Sprite(l, movein.transform);
		foreach (var l in new[] { "layer1_out", "layer1_out_2" }) Sprite(l, moveout.transform);
		var baskets = movein.AddComponent<basket_entry_counter>();
		baskets.basket_entry_load = Sprite("basket", prefabs.transform);
		baskets.basket_layer = Sprite("basket_layer", prefabs.transform);
		Wire(baskets, movein.transform);

		// The player's routes: four holders by level band, the first one used up to level 4. Its rows
		// mirror the shoppers' rows ("waypoint N" beside "way N"), then the service rows.
		var holders = new GameObject[4];
		// Four holders share the name WaypointsHolder and start inactive; only holders[0] receives
		// routes below, the other three hold just blank1 and blank2.
		for (int h = 0; h < 4; h++)
		{
			holders[h] = Go("WaypointsHolder", null, false);
			Go("blank1", holders[h].transform, false);
			Go("blank2", holders[h].transform, false);
		}
		holder = holders[0];
		customerWays = Go("customer_ways", null, false);
		var otherWays = Go("customer_ways_2", null, false);
		// Each row r makes the player's point 0.3 below the shopper's. For the second row (7 and
		// 8): waypoint 7 at (7, -2.5) under waypoint_holder2, way 7 at (7, -2.2) under
		// way_holder2.
		for (int r = 0; r < rows.Length; r++)
		{
			var prow = Go("waypoint_holder" + (r + 1), holder.transform).transform;
			var crow = Go("way_holder" + (r + 1), customerWays.transform).transform;
			foreach (int n in rows[r])
			{
				Way("waypoint " + n, prow, n, -1.5f - r);
				Way("way " + n, crow, n, -1.2f - r);
			}
		}
		// Counter 17's points join the third row, found by name, so they must come after the loop
		// has built it; y -3.5 and -3.2 match what the loop gives that row.
		Way("waypoint 17", holder.transform.Find("waypoint_holder3"), 17, -3.5f);
		Way("way 17", customerWays.transform.Find("way_holder3"), 17, -3.2f);
		var row1000 = Go("waypoint_holder1000", holder.transform).transform;
		// The till row has four points. With a hired cashier, the cashier test expects only
		// "waypoint 1000" left in waypoint_holder1000.
		Way("waypoint 999", row1000, 5, 0.5f); Way("waypoint 1000", row1000, 6, 0.5f);
		Way("waypoint 1000_1", row1000, 6.5f, 0.5f); Way("waypoint 1000_2", row1000, 7, 0.5f);
		Way("waypoint 2000", Go("waypoint_holder2000", holder.transform).transform, -6, 0.5f);
		var row3000 = Go("waypoint_holder3000", holder.transform).transform;
		Way("waypoint 3000", row3000, 0, 5.5f); Way("waypoint 30002", row3000, 0.5f, 5.5f);
		Way("waypoint 30003", row3000, 1, 5.5f); Way("waypoint 3000_2", row3000, 1, 4.5f);
		Way("waypoint 4000", Go("waypoint_holder4000", holder.transform).transform, 6, -4.5f);
		Way("waypoint 5000", Go("waypoint_holder5000", holder.transform).transform, -6, -4.5f);
		// wayPointHolder is added after every row exists; the holder is still inactive and wakes
		// with the other roots at the end.
		holder.AddComponent<wayPointHolder>();

		// The shoppers' route points outside the rows.
		var cw = customerWays.transform;
		// The shoppers' own points, each a fixed position directly under customer_ways; the scene
		// reaches them only by these names.
		Way("way 0_1L", cw, -1.7f, 7); Way("way 0_1L2", cw, -1, 6.5f);
		Way("way 0_1R", cw, 11, 0); Way("way 0_1R2", cw, 10, 3);
		Way("way 0_100", cw, 0.5f, 5); Way("way 0_10", cw, 1, 4);
		Way("way 0_back_thief", cw, 3, 4); Way("way 0_10_thief", cw, 2, 4);
		Way("way 0_10_22", cw, 1, 3); Way("way 0_11", cw, 1.5f, 0);
		Way("way 0_12", cw, 3, 0); Way("way 0_13", cw, 4.5f, 0); Way("way 0", cw, 6, -0.5f);
		Way("way 0_15", cw, 6, -1.5f); Way("way 0_16", cw, 7, -2); Way("way 0_17", cw, 8, -2);
		Way("way 0_18", cw, 9, -2); Way("way 0_18_11", cw, 9.5f, -1.5f); Way("way 0_19", cw, 10, -1);
		Way("way 0_20", cw, 8.5f, -3); Way("way 0_b_out", cw, 3, 5); Way("way 0_back", cw, 0, 8); Way("way 0_22", cw, 11, 0); Way("way 0_21", cw, 12, 0);
		// way in_03 is the only point with a callFunction_2, set to "outsider_layer".
		Way("way in_01", cw, -9, 1.5f); Way("way in_02", cw, -8, 2.5f); Way("way in_03", cw, -7, 3, "outsider_layer");
		// The upgrades' devices; each hides itself unless bought.
		var cctv = Sprite("CCTV", null, false);
		// CCTV, AC and TV start inactive and are collected in devices, so the last step wakes them
		// with the other roots. DisplayTV is active at once and is not in that list. TV's script
		// is not wired.
		cctv.AddComponent<BoxCollider2D>();
		Wire(cctv.AddComponent<cctv_script>(), cctv.transform);
		var ac = Sprite("AC", null, false);
		ac.AddComponent<BoxCollider2D>();
		Wire(ac.AddComponent<ac_script>(), ac.transform);
		Sprite("DisplayTV", null);
		var tv = Sprite("TV", null, false);
		tv.AddComponent<BoxCollider2D>();
		tv.AddComponent<tv_script>();
		var devices = new[] { cctv, ac, tv };
		// thief_amount_anim gets the same pair of hidden price texts as the cleaner's
		// counter_anim.
		var thiefAnim = Go("thief_amount_anim");
		foreach (var a in new[] { "anim_price1", "anim_price2" }) Go(a, thiefAnim.transform, false).AddComponent<TextMesh>();
		var outsider = Go("outsider_base");
		Sprite("plate", outsider.transform, false);
		Sprite("outsider_effect", outsider.transform, false);

		// counter_img_manager: the counters and the holders it shows for the level.
		imgManager = Go("counter_img_manager", null, false);
		var img = imgManager.AddComponent<counter_img_manager>();
		// all keeps null entries for counters 10, 12 and 14, while Food_counter11, 13 and 15 point
		// at all[10], all[12] and all[14].
		img.all_counters = all;
		img.all_WaypointsHolder = holders;
		img.all_Way_customer = new[] { customerWays, otherWays };
		img.Food_counter11 = all[10]; img.Food_counter13 = all[12]; img.Food_counter15 = all[14];
		// These six fields are set by name through reflection, each to a new inactive object of
		// that name; Wire then finds them set and leaves them.
		foreach (var u in new[] { "uFood_counter10", "uFood_counter11", "uFood_counter12", "uFood_counter13", "uFood_counter14", "uFood_counter15" })
			typeof(counter_img_manager).GetField(u).SetValue(img, Go(u, null, false));
		img.bakery_board = Go("bakery_board");
		// Wire comes last, so only fields still null at this point get objects.
		Wire(img, imgManager.transform);

		// The player: cart, plate, wiper and request bubbles, its image with an animator.
		player = Sprite("Player", null, false);
		player.AddComponent<BoxCollider2D>();
		// p_img gets an Animator and is assigned to the script before Wire, so Wire keeps it.
		var pimg = Sprite("p_img", player.transform);
		pimg.AddComponent<Animator>();
		foreach (var b in new[] { "request_bg_1", "request_bg_2", "request_bg_3" }) Sprite(b, player.transform);
		// Only request_bg_1 and request_bg_3 get an orderNumber text. request_bg_2 instead gets
		// the children "1", "2" and "3", each with a "check" child.
		foreach (var b in new[] { "request_bg_1", "request_bg_3" }) Go("orderNumber", player.transform.Find(b)).AddComponent<TextMesh>();
		Sprite("img_request", player.transform.Find("request_bg_1"));
		// The cups in hand: one in request_bg_1, two in request_bg_3.
		Sprite("img_request1", player.transform.Find("request_bg_1"));
		foreach (var r in new[] { "img_request1", "img_request2" }) Sprite(r, player.transform.Find("request_bg_3"));
		var bin = Go("dustbin_anim", player.transform);
		foreach (var a in new[] { "anim_1", "anim_2" })
		{
			var g = Go(a, bin.transform, false);
			g.AddComponent<TextMesh>();
			g.AddComponent<Animator>();
		}
		for (int i = 1; i <= 3; i++) Go("check", Sprite(i.ToString(), player.transform.Find("request_bg_2")).transform);
		var ps = player.AddComponent<Player_script>();
		ps.p_img = pimg;
		// A nine-slot array is assigned before Wire, so Wire fills its empty slots with
		// player_child0 to player_child8. The turning test reads player_child[1]'s sortingOrder.
		ps.player_child = new GameObject[9];
		Wire(ps, player.transform);
		// hand_full_anim and cart_empty_anim come from Wire, so this line must follow it; before
		// Wire they would be null.
		foreach (var g in new[] { ps.hand_full_anim, ps.cart_empty_anim }) g.AddComponent<Animator>();
		var mover = player.AddComponent<waypointMover>();
		Wire(mover, player.transform);

		// The shoppers' prefab: body, image (eye, basket, shadow), request bubbles and thief icon.
		var cust = Sprite("customer", prefabs.transform);
		// The turning test doesn't use it, but the time-out test does: it counts shoppers in the
		// store with FindGameObjectsWithTag("customer").
		cust.tag = "customer";
		cust.AddComponent<BoxCollider2D>();
		var cimg = Sprite("img", cust.transform);
		cimg.AddComponent<Animator>();
		foreach (var c in new[] { "eye", "basket_in_hand", "shadow" }) Sprite(c, cimg.transform);
		foreach (var c in new[] { "request_item", "request_bg", "request_bg_2", "thief_icon" }) Sprite(c, cust.transform);
		for (int i = 1; i <= 3; i++) Sprite(i.ToString(), cust.transform.Find("request_bg_2"));
		var invoice = cust.transform.Find("request_item").gameObject;
		// The invoice has a 3D BoxCollider, disabled at start; ServeCheckout taps request_item
		// only once that collider is enabled.
		invoice.AddComponent<BoxCollider>().enabled = false;
		invoice.AddComponent<invoice_script>();
		// img_go is set before Wire so it stays the img child.
		var cc = cust.AddComponent<customer>();
		cc.img_go = cimg;
		Wire(cc, cust.transform);
		// wayHolder's bar and basket templates sit under prefabs. The tests later find
		// "CustomerBar(Clone)" under a customer, and a dropped basket as "bask_counter" plus a
		// counter number.
		var wh = cust.AddComponent<wayHolder>();
		wh.img_go = cimg;
		wh.CustomerBar = Sprite("CustomerBar", prefabs.transform);
		Sprite("FrontBar", wh.CustomerBar.transform);
		wh.basket_counter = Go("bask_counter", prefabs.transform);
		foreach (var c in new[] { "black_screen", "order_img" }) Go(c, wh.basket_counter.transform, false);
		Go("orderNumber", wh.basket_counter.transform).AddComponent<TextMesh>();
		wh.basket_counter.AddComponent<BoxCollider2D>();
		wh.basket_counter.AddComponent<basket_on_way>();
		// wayHolder is wired under prefabs, so its missing references land beside the templates,
		// not inside the customer.
		Wire(wh, prefabs.transform);
		var wm = cust.AddComponent<wayMover>();
		// bask_go and eye_go are found by name inside img, so these Finds depend on the children
		// made a few lines above.
		wm.wayHolder = wh; wm.img_go = cimg; wm.bask_go = cimg.transform.Find("basket_in_hand").gameObject;
		wm.eye_go = cimg.transform.Find("eye").gameObject;
		// The template's wayMover is switched off.
		wm.enabled = false;

		manager = Go("customer_manager", null, false);
		// Wire must come before the Adds below: a null List<> field only becomes an empty list
		// through Wire.
		var cm = manager.AddComponent<customer_manager>();
		Wire(cm, manager.transform);
		// The one customer template goes into all four lists.
		cm.slow_customer.Add(cust); cm.normal_customer.Add(cust); cm.fast_customer.Add(cust); cm.prank_customer.Add(cust);
		// For n from 1 to 19, entry n-1 of both lists describes counter n, empty foods included,
		// so the lists stay aligned with counter numbers; index 3 holds sprite "food4" and
		// "cheese".
		for (int n = 1; n <= 19; n++) { cm.total_food_sprite.Add(new Sprite("food" + n)); cm.total_food_items.Add(foods[n]); }

		// UI Root: HUD, prompts and panels of UIManager.
		uiRoot = Go("UI Root", null, false);
		var ui = uiRoot.AddComponent<UIManager>();
		// Thirty inactive objects tut0 to tut29. A second tut24 and tut25 are made under
		// "tutorial" below, so those names exist twice.
		ui.tutorial_arr = Enumerable.Range(0, 30).Select(i => Go("tut" + i, uiRoot.transform, false)).ToArray();
		foreach (var p in new[] { "comp_prompt1", "comp_prompt2", "comp_prompt3" }) Go(p, uiRoot.transform, false);
		var tuts = Go("tutorial", uiRoot.transform);
		foreach (var t in new[] { "tut24", "tut25" }) Go(t, tuts.transform, false);
		// fail_prompt/Panel/ops_time_out is the child the time-out test expects to be shown.
		var fail = Go("fail_prompt", uiRoot.transform, false);
		Go("ops_time_out", Go("Panel", fail.transform).transform, false);
		// ResultPanel parents under uiRoot, so it needs uiRoot assigned above. Only the completion
		// panel gets stars.
		ui.level_comp_prompt = ResultPanel("level_comp_prompt", true);
		ui.level_fail_panel = ResultPanel("level_fail_panel", false);
		ui.cleaning_touch = Go("cleaning_touch", uiRoot.transform);
		Go("text", ui.cleaning_touch.transform).AddComponent<UILabel>();
		Go("amount", ui.cleaning_touch.transform).AddComponent<UILabel>();
		ui.time_label = Go("time_label", uiRoot.transform);
		ui.time_label.AddComponent<UILabel>();
		Wire(ui, uiRoot.transform);
		// close_board comes from Wire and starts active; it is hidden here, and the time-out test
		// waits for it to show again.
		ui.close_board.SetActive(false);
		// cart_icon_go exists only after Wire, so its UI2DSprite is added here.
		ui.cart_icon_go.AddComponent<UI2DSprite>();

		// As a load: every root wakes, the managers first, as the scene's Awake order needs.
		foreach (var go in new[] { imgManager, manager, uiRoot, player, holder, movein, cash, store, trolley, counters[4000], counters[5000] }.Concat(devices))
			go.SetActive(true);
		// Returning this allows new ModeOneScene().Build() in one expression.
		return this;
	}

	GameObject ResultPanel(string name, bool stars)
	{
		// Each result panel holds a Panel with four UILabels, which the tests read through Label,
		// and a next_level object.
		var go = Go(name, uiRoot.transform, false);
		var panel = Go("Panel", go.transform);
		foreach (var l in new[] { "earning_value", "bonus_value", "lost_value", "served_value" }) Go(l, panel.transform).AddComponent<UILabel>();
		Go("next_level", panel.transform);
		if (stars)
			for (int i = 1; i <= 3; i++)
			{
				var s = Go("star" + i, panel.transform);
				s.AddComponent<UI2DSprite>();
				// Each star's Animator starts disabled.
				s.AddComponent<Animator>().enabled = false;
			}
		return go;
	}

	public Player_script Player => player.GetComponent<Player_script>();
	/// <summary>
	/// The dictionary lookup throws KeyNotFoundException for a number never built, such as 10.
	/// </summary>
	public Food_counter Food(int n) => counters[n].GetComponent<Food_counter>();
}

/// <summary>Level 1 of mode 1 after its tutorial, with one customer and the targets the upgrade screen left.</summary>
public abstract class ModeOneHostTest : HostTest, System.IDisposable
{
	/// <summary>
	/// Field initializers run before the constructor body, so this copy holds the values from
	/// before the test changes them.
	/// </summary>
	readonly int[] customers = (int[])upgrade_mode1_ui.Level_total_customer.Clone();
	/// <summary>
	/// These are the live arrays themselves, not copies; Dispose writes the saved copies back into
	/// them.
	/// </summary>
	readonly int[][] stars = { upgrade_mode1_ui.one_star_money, upgrade_mode1_ui.two_star_money, upgrade_mode1_ui.three_star_money };
	readonly int[][] savedStars;
	readonly bool loadingBar = loadingScript.loading_bar_anim;
	readonly string sceneToLoad = gamelogic_engine.scene_load_name;
	protected ModeOneScene s;

	protected ModeOneHostTest()
	{
		// Each star array is cloned before the constructor overwrites index 0 below.
		savedStars = stars.Select(a => (int[])a.Clone()).ToArray();
		home_script.mode_no = 1;
		home_script.mode1_level_no = 1;
		// Fresh arrays of 100 entries, so no unlock or star from an earlier test is carried over.
		home_script.mode1_level_unlock = new bool[100];
		home_script.mode1_level_star_value = new int[100];
		// These statics outlive a single test, so each one is reset before the scene is built.
		customer_manager.cashier_on_counter = false;
		tv_script.tv_on = false;
		ac_script.ac_on = false;
		cctv_script.cctv_on = false;
		wayPointHolder_mode2.cleaning_check_remove_dust = wayPointHolder_mode4.cleaning_check_remove_dust = false;
		// Index 0 is level 1: one customer and targets of 100, 140 and 200, so the 145 earned in
		// the winning tests lands between the two- and three-star targets.
		upgrade_mode1_ui.Level_total_customer[0] = 1;
		upgrade_mode1_ui.one_star_money[0] = 100;
		upgrade_mode1_ui.two_star_money[0] = 140;
		upgrade_mode1_ui.three_star_money[0] = 200;
		// Each of these PlayerPrefs keys is set to 1 before any scene is built.
		foreach (var key in new[] { "play_how_tutorial", "player_upgrade", "dustbin_tutorial", "customer_wait_bar_define", "cust_on_counter", "basket_on_floor_tutorial", "thief_tutorial" })
			PlayerPrefs.SetInt(key, 1);
	}

	/// <summary>
	/// The explicit implementation restores the saved arrays, the time scale, the loading and scene
	/// names, and the dust flags.
	/// </summary>
	void System.IDisposable.Dispose()
	{
		System.Array.Copy(customers, upgrade_mode1_ui.Level_total_customer, customers.Length);
		// 100 entries are copied back into each star array, so each array is taken to hold at
		// least 100.
		for (int i = 0; i < 3; i++) System.Array.Copy(savedStars[i], stars[i], 100);
		Time.timeScale = 1f;
		loadingScript.loading_bar_anim = loadingBar;
		gamelogic_engine.scene_load_name = sceneToLoad;
		wayPointHolder_mode2.cleaning_check_remove_dust = wayPointHolder_mode4.cleaning_check_remove_dust = false;
		// The explicit implementation can't be called by name, so this call binds to a public
		// Dispose of the class or its base, which runs last.
		Dispose();
	}
}

public class ModeOneLevelTests : ModeOneHostTest
{
	/// <summary>
	/// Looked up afresh on every read. Unity's bool conversion makes a missing object false, which
	/// ServeCheckout's "c &amp;&amp;" relies on.
	/// </summary>
	GameObject Customer => GameObject.Find("Customer1");
	UIManager UI => s.uiRoot.GetComponent<UIManager>();

	// The player's part: baskets from the trolley to the entrance, the cart filled at the store,
	// the level's counters restocked, then the checkout served and the invoice taken.
	void PlayUntilTheLevelEnds(bool restock = true, float seconds = 90f)
	{
		// The trolley is queued first, then the store and level 1's five food counters, in click
		// order.
		Host.Click(s.trolley);
		if (restock)
		{
			Host.Click(s.store);
			foreach (int n in new[] { 4, 5, 7, 8, 16 }) Host.Click(s.counters[n]);
		}
		ServeCheckout(seconds);
	}

	void ServeCheckout(float seconds)
	{
		// Half-second steps up to 'seconds', stopping early once UIManager.customer_stopped is
		// set; the default 90 allows at most 180 steps.
		for (float t = 0; t < seconds && !UIManager.customer_stopped; t += 0.5f)
		{
			Host.Run(0.5f);
			var c = Customer;
			// The till is tapped only while the customer is at it and counter 1000 isn't already
			// in the player's queue, so repeated passes don't queue it again.
			if (c && c.GetComponent<wayHolder>().customer_on_counter && !s.Player.Food_counter_name_list.Contains("Food_counter1000"))
				Host.Click(s.cash);
			// Once the invoice's collider is enabled, the invoice is tapped.
			if (c && c.transform.Find("request_item").GetComponent<BoxCollider>().enabled)
				Host.Click(c.transform.Find("request_item").gameObject);
		}
	}

	/// <summary>
	/// Reads the text of Panel/&lt;name&gt; under a result panel.
	/// </summary>
	string Label(GameObject panel, string name) => panel.transform.Find("Panel/" + name).GetComponent<UILabel>().text;

	[Fact]
	public void A_customer_served_and_paid_ends_the_level_won_with_its_stars_and_money_saved()
	{
		s = new ModeOneScene().Build();
		// One second lets the scene start before anything is queued.
		Host.Run(1f);

		PlayUntilTheLevelEnds();

		Assert.Empty(Host.errors);
		// Three goods at 50, no tip after a patience bar, less the 5 of the cleaning penalty.
		Assert.Equal(145, s.Player.player_collect_money);
		Assert.Equal(1, customer_manager.customer_served);
		// The till label shows 150, the three goods, while the collected money is 145.
		Assert.Equal("150", UI.cash_amount_label.text);
		Assert.True(s.uiRoot.transform.Find("comp_prompt2").gameObject.activeSelf);
		Assert.Equal("-5", UI.cleaning_touch.transform.Find("amount").GetComponent<UILabel>().text);

		// The completion panel is expected 5.5 seconds later, with comp_prompt2 gone by then.
		Host.Run(5.5f);

		var panel = UI.level_comp_prompt;
		Assert.True(panel.activeSelf);
		Assert.False(s.uiRoot.transform.Find("comp_prompt2").gameObject.activeSelf);
		// 145 reaches the 140 target but not 200, so stars one and two show yellow_star2 and the
		// third brown_star1.
		Assert.Equal(new[] { UI.yellow_star2, UI.yellow_star2, UI.brown_star1 },
			new[] { 1, 2, 3 }.Select(i => panel.transform.Find("Panel/star" + i).GetComponent<UI2DSprite>().sprite2D));
		Assert.Equal(new[] { "145", "0", "0", "1" }, new[] { "earning_value", "bonus_value", "lost_value", "served_value" }.Select(l => Label(panel, l)));
		// The win saves the money, 2 stars in level 1's slot, level 2 unlocked at index 1, and
		// current level 2.
		Assert.Equal(145, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("mode1_level_star_key")[0]);
		Assert.True(PlayerPrefsX.GetBoolArray("mode1_level_unlock_key")[1]);
		Assert.Equal(2, PlayerPrefs.GetInt("current_level_mode1"));

		// next_level is sent with the panel's button; Host.Step lets the scene switch go through.
		s.uiRoot.SendMessage("next_level", panel.transform.Find("Panel/next_level").gameObject);
		Host.Step();
		Assert.Equal(2, home_script.mode1_level_no);
		Assert.Equal("mode1_upgrade", gamelogic_engine.scene_load_name);
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
	}

	[Fact]
	public void A_customer_at_an_empty_counter_waits_until_the_player_restocks_it()
	{
		s = new ModeOneScene().Build();
		Host.Run(1f);
		Host.Click(s.trolley);
		// Only the trolley is served, so every counter stays empty. After 15 seconds the customer
		// waits at its first counter, with its bar shown.
		Host.Run(15f);
		var c = Customer.GetComponent<customer>();
		// The counter number of the customer's first wish, one of 4, 5, 7, 8 and 16.
		int first = c.food_counter_list[0];
		Assert.Equal(3, c.food_req_list.Count);
		Assert.NotNull(Customer.transform.Find("CustomerBar(Clone)"));
		Assert.Equal(0, s.Food(first).counter_health[0]);
		Assert.Equal(new List<string> { Customer.name }, s.Food(first).waiting_customer_name);

		Host.Click(s.store);
		Host.Click(s.counters[first]);
		// At most 40 half-second steps, until one of the three wishes is taken.
		for (int i = 0; i < 40 && c.food_req_list.Count == 3; i++) Host.Run(0.5f);

		Assert.Equal(2, c.food_req_list.Count);
		Assert.Equal(5, s.Food(first).counter_health[0]);
		// The bar is gone once the customer has its good.
		Assert.Null(Customer.transform.Find("CustomerBar(Clone)"));
		// Taken past two thirds of its patience: 50 less 1.
		Assert.Equal(49, Customer.GetComponent<wayHolder>().total_money_given);
		// The player walked over the dust the customer left: out of a cleaning round it stays.
		Assert.Equal(0.25f, s.counters[first].transform.Find("dust").GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void A_customer_who_waits_too_long_leaves_angry_and_the_level_is_lost()
	{
		s = new ModeOneScene().Build();
		Host.Run(1f);

		// Without restocking the counters stay empty, so the customer leaves angry; ServeCheckout
		// ends on customer_stopped.
		PlayUntilTheLevelEnds(restock: false);

		Assert.Empty(Host.errors);
		Assert.Equal(1, customer_manager.customer_lost);
		Assert.Equal(0, customer_manager.customer_served);
		// The dropped basket is named "bask_counter" plus the customer's destination_point_value.
		Assert.NotNull(GameObject.Find("bask_counter" + Customer.GetComponent<wayHolder>().destination_point_value));
		Assert.True(Customer.GetComponent<wayHolder>().exit_without_cash_bool);
		Assert.True(s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf);

		Host.Run(5.5f);
		Assert.True(UI.level_fail_panel.activeSelf);
		Assert.False(UI.level_comp_prompt.activeSelf);
		Assert.Equal(new[] { "0", "0", "1", "0" }, new[] { "earning_value", "bonus_value", "lost_value", "served_value" }.Select(l => Label(UI.level_fail_panel, l)));
		// A loss writes neither the unlock key nor the money key.
		Assert.False(PlayerPrefs.HasKey("mode1_level_unlock_key"));
		Assert.False(PlayerPrefs.HasKey("Total_money"));

		// After restart the saved current level is still 1.
		s.uiRoot.SendMessage("restart", UI.level_fail_panel);
		Host.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("current_level_mode1"));
		Assert.Equal("mode1_upgrade", gamelogic_engine.scene_load_name);
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
	}

	[Fact]
	public void A_customer_who_slips_while_its_bar_runs_is_lost_once_and_earlier_losses_stay()
	{
		s = new ModeOneScene().Build();
		Host.Run(1f);
		Host.Click(s.trolley);
		Host.Run(15f);
		var c = Customer.GetComponent<wayHolder>();
		int first = c.GetComponent<customer>().food_counter_list[0];
		var front = Customer.transform.Find("CustomerBar(Clone)/FrontBar");
		// Waits up to 30 seconds until the customer's FrontBar reaches a y scale of 0.98.
		RunUntil(() => front.localScale.y >= 0.98f, 30f);
		s.Player.player_lost_money = 10;	// earlier losses not yet charged at the bin

		// slipped_customer_go_back takes the counter number as a string.
		c.slipped_customer_go_back(first.ToString());
		// The earlier 10 stays as it was after the slip.
		Assert.Equal(10, s.Player.player_lost_money);
		Host.Run(3f);
		Assert.Equal(1, customer_manager.customer_lost);
		// level_com_check is still 0 after the lost customer.
		Assert.Equal(0, customer_manager.level_com_check);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_win_while_signed_in_sends_the_total_money_once()
	{
		AndroidActivity.signedIn = true;
		PlayerPrefs.SetInt("Total_money", 1000);
		// Starting from 1000 saved, the win adds 145, so 1145 is expected both in the last
		// submitScoreOnGBoard call and in submit_score_key.
		PlayerPrefs.SetInt("submit_score_key", 1000);
		s = new ModeOneScene().Build();
		Host.Run(1f);

		PlayUntilTheLevelEnds();
		Host.Run(5.5f);

		// Only the last submitScoreOnGBoard call is checked.
		Assert.Equal(1145, (int)AndroidActivity.calls.Last(c => c.method == "submitScoreOnGBoard").args[0]);
		Assert.Equal(1145, PlayerPrefs.GetInt("submit_score_key"));
	}

	[Fact]
	public void The_player_turning_from_back_to_front_stacks_its_parts_in_the_front_order()
	{
		s = new ModeOneScene().Build();
		Host.Run(1f);
		int layer = s.Player.GetComponent<SpriteRenderer>().sortingOrder;
		// Turned to image 2 and back to 1; player_child[1] must end two above the root's
		// sortingOrder.
		s.Player.change_img_to_2();
		s.Player.change_img_to_1();
		Assert.Equal(layer + 2, s.Player.player_child[1].GetComponent<SpriteRenderer>().sortingOrder);
	}

	[Fact]
	public void Pause_stops_time_and_the_customers_and_resume_restarts_them()
	{
		s = new ModeOneScene().Build();
		// Six seconds lets the customer start walking, so its position can be compared.
		Host.Run(6f);
		var at = Customer.transform.position;

		s.uiRoot.SendMessage("pause", UI.pause_btn);
		// Three seconds at time scale 0: the customer hasn't moved and counter 4's collider is
		// off.
		Host.Run(3f);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(UI.pause_pmpt.activeSelf);
		Assert.Equal(at, Customer.transform.position);
		Assert.False(s.counters[4].GetComponent<BoxCollider2D>().enabled);

		s.uiRoot.SendMessage("resume", UI.pause_pmpt);
		// One second after resume the customer has moved again.
		Host.Run(1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(UI.pause_pmpt.activeSelf);
		Assert.NotEqual(at, Customer.transform.position);

		// Going to the background pauses the same way.
		s.uiRoot.SendMessage("OnApplicationPause", true);
		// OnApplicationPause(true) gives the same time scale and prompt as the pause button.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(UI.pause_pmpt.activeSelf);

		// From the pause prompt, home sets scene_load_name to "home".
		s.uiRoot.SendMessage("home", UI.pause_pmpt);
		Host.Step();
		Assert.Equal("home", gamelogic_engine.scene_load_name);
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
	}

	[Fact]
	public void The_player_sent_to_the_cleaner_wipes_dust_and_wet_floor_and_earns_the_cleaning_bonus()
	{
		s = new ModeOneScene().Build();
		Host.Run(1f);
		Host.Click(s.trolley);
		// After 12 seconds the customer has stood at its first counter and left dust at alpha
		// 0.25.
		Host.Run(12f);
		int first = Customer.GetComponent<customer>().food_counter_list[0];
		var dust = s.counters[first].transform.Find("dust").GetComponent<SpriteRenderer>();
		Assert.Equal(0.25f, dust.color.a);

		// A prankster's wet floor at counter 5, as one leaves it.
		s.Food(5).prank_on = true;
		s.Food(5).prank_type = "prank_wet_floor";
		var wet = s.counters[5].transform.Find("prank_wet_floor").gameObject;
		// A prank is set up by its flag, its type and its shown child together.
		wet.SetActive(true);
		// The cleaner is tapped, then ServeCheckout runs up to 60 seconds so the level goes on
		// while the player cleans.
		Host.Click(s.counters[5000]);
		ServeCheckout(60f);

		Assert.Empty(Host.errors);
		Assert.Equal(0f, dust.color.a);
		Assert.False(s.Food(5).prank_on);
		Assert.False(wet.activeSelf);
		Assert.True(s.counters[5000].transform.Find("upgrade_2/wiper").gameObject.activeSelf);
		// The cleaning round pays 5, shown as wiper_cleaner_amount, as the player's money and on
		// both "+5" texts.
		Assert.Equal(5, customer_manager.wiper_cleaner_amount);
		Assert.Equal(5, s.Player.player_collect_money);
		Assert.Equal("+5", s.counters[5000].transform.Find("counter_anim/anim_price1").GetComponent<TextMesh>().text);
		Assert.Equal("+5", UI.cleaning_touch.transform.Find("amount").GetComponent<UILabel>().text);
	}

	// Counters restocked, then the thief customer_manager sends in two seconds after a customer at
	// a thief's entry; it goes for every counter but juice and drink.
	wayHolder SendThief()
	{
		s = new ModeOneScene().Build();
		Host.Run(1f);
		Host.Click(s.trolley);
		Host.Click(s.store);
		foreach (int n in new[] { 4, 5, 7, 8, 16 }) Host.Click(s.counters[n]);
		// Twenty seconds with restocked counters, then set_customer_thief is started by name on
		// the manager; three seconds later Customer_thief1 exists.
		Host.Run(20f);
		s.manager.GetComponent<customer_manager>().StartCoroutine("set_customer_thief");
		Host.Run(3f);
		return GameObject.Find("Customer_thief1").GetComponent<wayHolder>();
	}

	[Fact]
	public void A_thief_caught_in_the_act_leaves_and_pays_back_a_quarter_of_what_it_stole()
	{
		var thief = SendThief();
		int cheese = s.Food(4).counter_health[0];
		Assert.Equal(new[] { "cheese", "fish", "meat", "salami", "milk" }, thief.GetComponent<customer>().food_req_list);

		// At most 200 steps of 0.2 seconds (40 seconds), until the thief is at work and has taken
		// something.
		for (int i = 0; i < 200 && !(thief.thief_on_process && thief.total_money_given > 0); i++) Host.Run(0.2f);
		// It got away with the cheese and is at the fish now.
		Assert.Equal(50, thief.total_money_given);
		Assert.Equal(cheese - 1, s.Food(4).counter_health[0]);
		Assert.Equal("fish", thief.GetComponent<customer>().food_req_list[0]);

		Host.Click(thief.gameObject);
		Host.Run(1f);

		Assert.Empty(Host.errors);
		// 12 is a quarter of the 50 taken, in integer terms: 50 / 4 = 12.
		Assert.Equal(12, s.Player.player_collect_money);
		Assert.Equal(12, customer_manager.bonus_amount);
		Assert.Equal("12", UI.cash_amount_label.text);
		Assert.True(thief.exit_without_cash_bool);
		Assert.False(thief.thief_on_process);
		Assert.Equal(5f, thief.GetComponent<wayMover>().movementSpeed);
	}

	[Fact]
	public void A_thief_under_the_running_cctv_takes_nothing()
	{
		// CCTV upgrade 2 and the CCTV tutorial flag are saved before the scene is built.
		PlayerPrefs.SetInt("CCTV_upgrade", 2);
		PlayerPrefs.SetInt("start_cctv_tut", 1);
		var thief = SendThief();
		int cheese = s.Food(4).counter_health[0];
		// Waits only until the thief is at work, before it can take anything.
		for (int i = 0; i < 200 && !thief.thief_on_process; i++) Host.Run(0.2f);

		// Tapping the camera sets cctv_on; 5.5 seconds later the cheese count is unchanged.
		Host.Click(GameObject.Find("CCTV"));
		Host.Run(5.5f);

		Assert.Empty(Host.errors);
		Assert.True(cctv_script.cctv_on);
		Assert.Equal(0, thief.total_money_given);
		Assert.Equal(cheese, s.Food(4).counter_health[0]);
		Assert.Equal("fish", thief.GetComponent<customer>().food_req_list[0]);
	}

	[Fact]
	public void With_a_hired_cashier_the_customer_pays_without_the_player_at_the_till()
	{
		// Set before Build so the scene's start-up sees a hired cashier.
		customer_manager.cashier_on_counter = true;
		s = new ModeOneScene().Build();
		Host.Run(1f);
		Assert.True(s.manager.GetComponent<customer_manager>().cashier_obj.activeSelf);
		Assert.Null(s.holder.transform.Find("waypoint_holder1000/waypoint 1000_1"));
		Assert.Equal(new[] { "waypoint 1000" }, s.holder.transform.Find("waypoint_holder1000").Cast<Transform>().Select(t => t.name));

		Host.Click(s.trolley);
		Host.Click(s.store);
		foreach (int n in new[] { 4, 5, 7, 8, 16 }) Host.Click(s.counters[n]);
		// At most 180 half-second steps (90 seconds), and the till is never tapped.
		for (int i = 0; i < 180 && !UIManager.customer_stopped; i++) Host.Run(0.5f);

		Assert.Empty(Host.errors);
		Assert.Equal(1, customer_manager.customer_served);
		Assert.Equal(145, s.Player.player_collect_money);
		// Counter 1000 never enters the player's queue.
		Assert.DoesNotContain("Food_counter1000", s.Player.Food_counter_name_list);
	}

	[Fact]
	public void A_customer_who_slips_on_a_wet_floor_drops_the_basket_there_and_leaves()
	{
		s = new ModeOneScene().Build();
		Host.Run(1f);
		// The wet floor a prankster left at the meat counter, on the customer's way to its first good.
		s.Food(7).prank_on = true;
		s.Food(7).prank_type = "prank_wet_floor";
		// The wet floor is set before the trolley click, so it is already there when the customer
		// comes.
		s.counters[7].transform.Find("prank_wet_floor").gameObject.SetActive(true);
		Host.Click(s.trolley);
		// At most 120 half-second steps, until the first customer is lost.
		for (int i = 0; i < 120 && customer_manager.customer_lost == 0; i++) Host.Run(0.5f);

		Assert.Empty(Host.errors);
		// The wet floor holds the counter number as the string "7".
		Assert.Equal("7", s.counters[7].transform.Find("prank_wet_floor").GetComponent<wet_floor>().food_counter_name);
		var c = Customer.GetComponent<wayHolder>();
		Assert.True(c.exit_without_cash_bool);
		Assert.Equal(7, c.destination_point_value);
		Assert.Empty(c.GetComponent<customer>().food_req_list);
		Assert.NotNull(GameObject.Find("bask_counter7"));
		Assert.True(UIManager.customer_stopped);
	}

	// The juice counter as counter_img_manager shows it from level 40, with the flavours the level
	// unlocks (counter_details: orange from 40, kiwi from 55); with no shoppers the level runs on.
	Food_counter Juice(int customers, params string[] flavours)
	{
		// The customer count is set before Build. Counter 17 is turned on before the first run so
		// its scripts wake with the scene, and the flavours are added after that run.
		upgrade_mode1_ui.Level_total_customer[0] = customers;
		s = new ModeOneScene().Build();
		s.counters[17].SetActive(true);
		Host.Run(1f);
		// types_juice_unlock exists as a list because Wire made it during Build.
		s.manager.GetComponent<customer_manager>().types_juice_unlock.AddRange(flavours);
		return s.Food(17);
	}

	void RunUntil(System.Func<bool> done, float seconds)
	{
		// done is checked before each 0.1-second step, and the loop stops silently at the limit,
		// so callers assert the condition themselves; 10 seconds allows at most 100 steps.
		for (float t = 0; t < seconds && !done(); t += 0.1f) Host.Run(0.1f);
	}

	[Fact]
	public void With_two_flavours_the_juice_counter_asks_which_and_brews_a_cup_of_the_flavour_tapped()
	{
		PlayerPrefs.SetInt("juice_selection_tutorial", 1);
		var juice = Juice(0, "orange", "kiwi");
		var counter = s.counters[17];
		Assert.Equal(3, juice.counter_max_health);
		Assert.Equal(0, juice.counter_health[0]);

		// The tap queues Food_counter17, and RunUntil waits up to 10 seconds for the two-flavour
		// panel.
		Host.Click(counter);
		var panel = counter.transform.Find("selection_2").gameObject;
		RunUntil(() => panel.activeSelf, 10f);
		Assert.True(panel.activeSelf);
		Assert.False(counter.transform.Find("selection_3").gameObject.activeSelf);
		Assert.False(counter.GetComponent<BoxCollider2D>().enabled);
		Assert.Equal(new[] { "Food_counter17" }, s.Player.Food_counter_name_list);

		// One step before tapping kiwi; afterwards only the kiwi jug shows and the player's queue
		// is empty.
		Host.Step();
		Host.Click(panel.transform.Find("kiwi").gameObject);
		Assert.False(panel.activeSelf);
		var jug = counter.transform.Find("upgrade_1/base/kiwi-juice").gameObject;
		Assert.True(jug.activeSelf);
		Assert.False(counter.transform.Find("upgrade_1/base/orange-juice").gameObject.activeSelf);
		// The player is free while it brews.
		Assert.Empty(s.Player.Food_counter_name_list);

		// After 4.5 seconds the cup is a child named kiwi with sprite kiwi_img in slot 1, health
		// is 1 and the counter's collider is back on.
		Host.Run(4.5f);
		Assert.Empty(Host.errors);
		Assert.False(jug.activeSelf);
		var cup = counter.transform.Find("kiwi");
		Assert.Equal("kiwi_img", cup.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1, cup.GetComponent<juice_cup_gen>().position_number);
		Assert.Equal(-1099, cup.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal(1, juice.counter_health[0]);
		Assert.True(counter.GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void A_full_juice_counter_hands_a_cup_to_the_player_who_bins_it_at_the_dustbin_for_a_charge()
	{
		var juice = Juice(0, "orange");
		var counter = s.counters[17];
		// One flavour: each visit brews an orange at once, until the counter holds its three.
		for (int i = 0; i < 100 && juice.counter_health[0] < 3; i++)
		{
			// The counter is tapped only when its collider is on and the player's queue is empty,
			// so no second visit is queued while one is under way; at most 100 half-second steps.
			if (counter.GetComponent<BoxCollider2D>().enabled && s.Player.Food_counter_name_list.Count == 0) Host.Click(counter);
			Host.Run(0.5f);
		}
		Assert.False(counter.transform.Find("selection_2").gameObject.activeSelf);
		// The three cups fill slots 1, 2 and 3, all orange.
		Assert.Equal(new[] { 1, 2, 3 }, counter.GetComponentsInChildren<juice_cup_gen>().Select(c => c.position_number).OrderBy(n => n));
		Assert.All(counter.GetComponentsInChildren<juice_cup_gen>(), c => Assert.Equal("orange_img", c.GetComponent<SpriteRenderer>().sprite.name));

		Host.Click(counter);
		// Waits until the player's hand is full, then one more step before reading the hand and
		// the bubble.
		RunUntil(() => s.Player.Player_hand_full, 10f);
		Host.Step();
		Assert.Equal("juice", s.Player.player_hand_counter_name);
		Assert.Equal(1, s.Player.player_hand_counter_count);
		Assert.Equal(2, juice.counter_health[0]);
		Assert.Equal(2, counter.GetComponentsInChildren<juice_cup_gen>().Length);
		var bubble = s.player.transform.Find("request_bg_1");
		Assert.True(bubble.gameObject.activeSelf);
		Assert.Same(s.manager.GetComponent<customer_manager>().orange, bubble.Find("img_request1").GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("1", bubble.Find("orderNumber").GetComponent<TextMesh>().text);

		// While the bin takes the cup, the lid shows and the player's dustbin_anim/anim_1 reads
		// "-4"; one second later the lid hides again.
		Host.Click(s.counters[4000]);
		var lid = s.counters[4000].transform.Find("on_dustbin").gameObject;
		RunUntil(() => lid.activeSelf, 10f);
		Assert.True(lid.activeSelf);
		Assert.False(s.Player.Player_hand_full);
		Assert.Equal(0, s.Player.player_hand_counter_count);
		Assert.False(bubble.gameObject.activeSelf);
		Assert.Equal("-4", s.player.transform.Find("dustbin_anim/anim_1").GetComponent<TextMesh>().text);
		Host.Run(1f);
		Assert.False(lid.activeSelf);
		Assert.Empty(s.Player.Food_counter_name_list);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void When_the_clock_runs_out_no_more_shoppers_come_and_the_last_one_out_ends_the_level_lost_on_time()
	{
		// More shoppers than three minutes bring in, and no baskets: each gives up at the entrance.
		upgrade_mode1_ui.Level_total_customer[0] = 100;
		s = new ModeOneScene().Build();
		// Up to 200 seconds until close_board shows; by then the clock label reads 0:00.
		RunUntil(() => UI.close_board.activeSelf, 200f);
		var there = GameObject.FindGameObjectsWithTag("customer").Select(c => c.GetComponent<wayHolder>()).ToList();
		Assert.Equal("0:00", UI.time_label.GetComponent<UILabel>().text);
		Assert.False(UI.open_board.activeSelf);
		Assert.True(customer_manager.isTimeOut);
		// One is already walking out and has counted itself off; the others are still to leave.
		Assert.Equal(new[] { true, false, false, false }, there.Select(c => c.end_customer));
		// The three shoppers not yet walking out are the ones counted in customer_leftAfterTime.
		Assert.Equal(3, UIManager.customer_leftAfterTime);
		int lost = customer_manager.customer_lost;
		Assert.False(s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf);

		// Up to 120 seconds more, until fail_prompt shows with ops_time_out.
		RunUntil(() => s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf, 120f);
		Assert.Empty(Host.errors);
		Assert.True(UIManager.customer_stopped_fail_level);
		Assert.True(s.uiRoot.transform.Find("fail_prompt/Panel/ops_time_out").gameObject.activeSelf);
		// The three who were still in the store are added to the lost count.
		Assert.Equal(lost + 3, customer_manager.customer_lost);
		Host.Run(5.5f);
		// No customer after the last one present is ever created.
		Assert.Null(GameObject.Find("Customer" + (lost + 4)));
		Assert.True(UI.level_fail_panel.activeSelf);
		// Those who never came count as lost too.
		Assert.Equal("100", Label(UI.level_fail_panel, "lost_value"));
		Assert.False(PlayerPrefs.HasKey("mode1_level_unlock_key"));
	}

	[Fact]
	public void A_basket_an_angry_customer_dropped_is_picked_up_by_the_player_and_stacked_back_at_the_entrance()
	{
		// More shoppers to come, so the level goes on after the first leaves.
		upgrade_mode1_ui.Level_total_customer[0] = 100;
		s = new ModeOneScene().Build();
		Host.Run(1f);
		Host.Click(s.trolley);
		// The condition checks Customer for null first, since no customer may exist yet.
		RunUntil(() => Customer != null && Customer.GetComponent<wayHolder>().exit_without_cash_bool, 120f);
		var floor = GameObject.Find("bask_counter" + Customer.GetComponent<wayHolder>().destination_point_value);
		Assert.NotNull(floor);
		var entry = GameObject.Find("movein_basket").GetComponent<basket_entry_counter>();

		// The first tap queues the floor basket with badge 1.
		Host.Click(floor);
		Assert.True(floor.transform.Find("order_img").gameObject.activeSelf);
		Assert.Equal("1", floor.transform.Find("orderNumber").GetComponent<TextMesh>().text);
		// A second tap does not take it off the queue while the player is on the way to it.
		Host.Click(floor);
		Assert.Equal(new[] { floor.name }, s.Player.Food_counter_name_list);

		// Once the basket is in transfer, one more step; the floor basket is gone and the player's
		// bubble reads 1.
		RunUntil(() => entry.transfer_basket_amount > 0, 20f);
		Host.Step();
		Assert.Null(GameObject.Find(floor.name));
		Assert.Equal(1, entry.transfer_basket_amount);
		Assert.Equal("1", s.player.transform.Find("request_bg_1/orderNumber").GetComponent<TextMesh>().text);
		int stacked = entry.movein_basket_health;

		// When the transfer is over, movein_basket_health is one higher than before.
		RunUntil(() => entry.transfer_basket_amount == 0, 20f);
		Assert.Equal(stacked + 1, entry.movein_basket_health);
		Assert.False(s.player.transform.Find("request_bg_1").gameObject.activeSelf);
		Assert.Empty(s.Player.Food_counter_name_list);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_second_tap_takes_the_trolley_or_the_dustbin_off_the_queue_and_renumbers_the_rest_but_not_the_item_under_way()
	{
		s = new ModeOneScene().Build();
		Host.Run(1f);
		Host.Click(s.store);
		// The store is tapped first, so it is the item under way when the others are queued.
		foreach (var go in new[] { s.trolley, s.counters[4000], s.counters[4] }) Host.Click(go);
		// Returns "-" when the badge's order_img is hidden, else the badge number.
		string Badge(GameObject go) => go.transform.Find("order_img").gameObject.activeSelf ? go.transform.Find("orderNumber").GetComponent<TextMesh>().text : "-";
		Assert.Equal(new[] { "1", "2", "3", "4" }, new[] { s.store, s.trolley, s.counters[4000], s.counters[4] }.Select(Badge));

		Host.Click(s.trolley);
		// The trolley leaves the queue, and the dustbin and counter 4 move up from 3 and 4 to 2
		// and 3.
		Assert.Equal(new[] { "1", "-", "2", "3" }, new[] { s.store, s.trolley, s.counters[4000], s.counters[4] }.Select(Badge));
		Host.Click(s.counters[4000]);
		// Tapping the store again leaves it queued with badge 1, because it is already under way.
		Host.Click(s.store);
		Assert.Equal(new[] { "1", "-", "-", "2" }, new[] { s.store, s.trolley, s.counters[4000], s.counters[4] }.Select(Badge));
		Assert.Equal(new[] { "Food_counter2000", "Food_counter4" }, s.Player.Food_counter_name_list);
		// The filling list holds the counter numbers as strings.
		Assert.Equal(new[] { "2000", "4" }, s.Player.Food_counter_filling_list);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_level_whose_last_customer_pays_after_the_clock_ran_out_ends_once_with_its_stars()
	{
		// A patient customer, still at the entrance with no basket when the player starts late.
		s = new ModeOneScene().Build();
		// wait_time is set on the template before any customer is copied from it, so the customer
		// waits up to 200.
		s.prefabs.transform.Find("customer").GetComponent<wayHolder>().wait_time = 200f;
		// 165 seconds pass before the player starts, then up to 120 seconds of play.
		Host.Run(165f);
		PlayUntilTheLevelEnds(seconds: 120f);

		Assert.Empty(Host.errors);
		Assert.True(customer_manager.isTimeOut);
		Assert.Equal(1, customer_manager.customer_served);
		// Three goods at 50 less the cleaning penalty of 5, taken once.
		Assert.Equal(145, s.Player.player_collect_money);
		Assert.True(s.uiRoot.transform.Find("comp_prompt2").gameObject.activeSelf);
		Assert.False(s.uiRoot.transform.Find("fail_prompt").gameObject.activeSelf);
		Host.Run(5.5f);
		Assert.True(UI.level_comp_prompt.activeSelf);
		Assert.Equal(145, PlayerPrefs.GetInt("Total_money"));
	}

	[Fact]
	public void A_customer_asking_for_a_juice_takes_a_cup_of_its_flavour_and_pays_its_price()
	{
		var juice = Juice(1, "orange");
		// The customer's first wish is a juice, as the level's request list gives it from level 40.
		var cm = s.manager.GetComponent<customer_manager>();
		// Index 0 of the request lists is overwritten after the scene has started, before the
		// trolley brings the customer in.
		cm.total_requested_item[0] = "juice";
		cm.total_food_counter_number[0] = 17;
		cm.types_juice_counting[0] = 1;
		// The trolley and counter 17 are queued, so a cup brews while the customer walks in.
		Host.Click(s.trolley);
		Host.Click(s.counters[17]);
		RunUntil(() => Customer != null, 10f);
		var c = Customer.GetComponent<customer>();
		var wh = Customer.GetComponent<wayHolder>();
		Assert.Equal("orange", c.juice_drink_request_type);
		Assert.Equal(0, cm.types_juice_counting[0]);

		// It waits at the counter until the player's cup is brewed, then takes it.
		RunUntil(() => c.food_req_list[0] != "juice", 30f);
		Host.Step();
		Assert.Empty(Host.errors);
		Assert.False(wh.exit_without_cash_bool);
		Assert.DoesNotContain("juice", c.food_req_list);
		// The juice pays 17, and the cup named orange is gone from counter 17.
		Assert.Equal(17, wh.total_money_given);
		Assert.Equal(0, juice.counter_health[0]);
		Assert.Null(s.counters[17].transform.Find("orange"));
	}
}
