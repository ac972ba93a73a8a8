/*
 * Builds a resort_gameplay scene out of plain GameObjects, then plays it through Host.Step,
 * Host.Run and Host.Click, checking money, guest counts, saved PlayerPrefs keys, lift doors and UI
 * panels. BuildLevel first writes the saved keys and resets the static fields the level reads,
 * then creates every root, wires the components' references, and switches all roots on together
 * before one step. CheckIn and Serve chain taps with RunUntil waits that poll game state between
 * steps, so each test reads as one guest's visit after another. The fields filled by BuildLevel
 * are shared by all helpers, and vipTurns must be set before BuildLevel for it to take effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Job 15: the resort level (resort_gameplay) played through: guests check in, are served, pay and
// leave, the player walks by clicks (and the lift), the level ends won or lost.
public class ResortLevelTests : HostTest
{
	/// <summary>
	/// Set by BuildLevel; every test calls BuildLevel before any helper that reads these fields.
	/// </summary>
	resort_UIManager ui;
	resort_player player;
	resort_customer_manager manager;
	GameObject blackScreen, dustbin, carpet;
	/// <summary>
	/// Scene rooms keyed by object name, room11 to room19, filled as BuildLevel creates them;
	/// CheckIn and Serve look rooms up here by name.
	/// </summary>
	readonly Dictionary<string, GameObject> rooms = new Dictionary<string, GameObject>();
	/// <summary>
	/// Null by default, which gives the manager two references to the one guest template; a test
	/// sets it before BuildLevel to choose vip or normal per guest.
	/// </summary>
	bool[] vipTurns;

	/// <summary>
	/// Adds the given component types in order. The third argument to GameObject.Create is true
	/// only when there is a parent; roots go through BuildLevel's Root instead.
	/// </summary>
	static GameObject Make(string name, Transform parent, params Type[] comps)
	{
		var go = GameObject.Create(name, parent, parent != null);
		foreach (var t in comps) go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// Walks a slash-separated path down from root, reusing any child that already exists and
	/// creating the missing ones. Only a newly created last segment gets the components;
	/// intermediate objects get none. An existing object is returned unchanged, so asking for
	/// "money_bg" after "money_bg/cash" returns the holder made by the first call.
	/// </summary>
	static GameObject Path(GameObject root, string path, params Type[] comps)
	{
		var t = root.transform;
		var parts = path.Split('/');
		for (int i = 0; i < parts.Length; i++)
		{
			var next = t.Find(parts[i]);
			if (next == null) next = Make(parts[i], t, i == parts.Length - 1 ? comps : new Type[0]).transform;
			t = next;
		}
		return t.gameObject;
	}

	/// <summary>
	/// Puts a waypoint at world (x, y, 0). The player's waypoints name a function in callFunction;
	/// the guests' waypoints keep the empty default.
	/// </summary>
	static GameObject Way(string name, Transform parent, float x, float y, string fn = "")
	{
		var go = Make(name, parent, typeof(wayPoint));
		go.transform.position = new Vector3(x, y, 0);
		go.GetComponent<wayPoint>().callFunction = fn;
		return go;
	}

	// Counters, rooms, bin, sofas and luggage carry the order marks the player's queue shows.
	static void Marks(GameObject go)
	{
		// The TextMesh child shows the queue position; the luggage test reads "1" from it after
		// one tap.
		Make("orderNumber", go.transform, typeof(TextMesh));
		Make("order_img", go.transform);
	}

	/// <summary>
	/// Builds one guest template under the prefabs holder. The request_item child's BoxCollider is
	/// what KeyShowing checks to see whether the key can be tapped. wait is copied into the
	/// wayHolder's wait_time, which the tests shorten to make guests leave.
	/// </summary>
	static GameObject Guest(Transform prefabs, GameObject bar, float wait)
	{
		var g = Make("guest", prefabs, typeof(resort_customer), typeof(resort_wayHolder), typeof(resort_waymover));
		g.tag = "customer";
		var img = Make("img", g.transform, typeof(SpriteRenderer), typeof(Animator));
		Make("eye", img.transform, typeof(SpriteRenderer));
		Make("request_bg", g.transform, typeof(SpriteRenderer));
		var req = Make("request_item", g.transform, typeof(SpriteRenderer), typeof(BoxCollider));
		Make("sitting_anim", g.transform);
		var c = g.GetComponent<resort_customer>();
		c.cust_name = "tom"; c.img_go = img; c.request_item = req;
		var w = g.GetComponent<resort_wayHolder>();
		w.CustomerBar = bar; w.img_go = img; w.wait_time = wait;
		return g;
	}

	/// <summary>The resort_gameplay scene at the given level, with the keys SaveData's start-up and the
	/// resort_store scene set: upgrades at 1, the level's counters unlocked, rooms room11, room12 and
	/// the given ones bought (the rest greyed), the tutorial done unless it is the first play.</summary>
	void BuildLevel(int level, float guestWait = 60f, bool firstPlay = false, params int[] boughtRooms)
	{
		// Each pair (food number, first level) marks that counter bought from that level on. Level
		// 1 buys none of Food1, Food2, Food3 or Food5; level 7 buys Food1 only; level 50 buys all
		// four. Food4 and Food6 get no key here.
		foreach (var (f, from) in new[] { (1, 4), (3, 9), (2, 15), (5, 21) }) PlayerPrefsX.SetBool("food" + f + "_buy", level >= from);
		// The key uses the scene's room number, so passing 14 sets room14_buy.
		foreach (int r in boughtRooms) PlayerPrefsX.SetBool("room" + r + "_buy", true);
		// These statics keep their values across tests, so each level resets the ones it reads.
		// The time scale is set back to 1 because pausing and tutorial hints drop it to 0.
		home_script.mode3_level_no = level;
		home_script.mode3_level_unlock = new bool[50];
		home_script.mode3_level_star_value = new int[50];
		resort_customer_manager.customer_lost = 0;
		Time.timeScale = 1f;
		// True starts the level in tutorial mode; the tutorial test then expects the flag to be
		// cleared when it ends.
		PlayerPrefsX.SetBool("isResortTutorial", firstPlay);
		// Only missing keys are filled, so an upgrade a test saves before BuildLevel
		// (room3_upgrade at 3) is kept.
		for (int i = 1; i <= 6; i++) if (!PlayerPrefs.HasKey("room" + i + "_upgrade")) PlayerPrefs.SetInt("room" + i + "_upgrade", 1);
		var roots = new List<GameObject>();
		// Records every root so they can all be switched on together at the end, after every
		// reference is wired.
		GameObject Root(string n, params Type[] comps) { var r = GameObject.Create(n, null, false); foreach (var t in comps) r.AddComponent(t); roots.Add(r); return r; }

		// Prefabs: assets, never live in the scene (an inactive holder keeps them asleep).
		var prefabs = GameObject.Create("prefabs", null, false).transform;
		// The waiting bar every guest template shares through resort_wayHolder.CustomerBar.
		var bar = Make("CustomerBar", prefabs, typeof(SpriteRenderer));
		Make("fill", bar.transform);
		Make("FrontBar", bar.transform, typeof(SpriteRenderer));
		var guest = Guest(prefabs, bar, guestWait);
		// The coin template, handed to the UI manager below as its coin animation.
		var coin = Make("coin_anim", prefabs);

		// The player's waypoints: ground floor (reception side) and upstairs (rooms), left lift.
		var holderGo = Root("WaypointsHolder", typeof(resort_wayPointHolder));
		var down = Make("area_down", holderGo.transform);
		Way("waypoint 1_1", down.transform, 0, 0, "waypoint_1_1_fn");
		Way("waypoint 4", down.transform, 1, 0, "add_item_in_cart");
		Way("waypoint 6", down.transform, 2, 0, "add_item_in_cart");
		Way("waypoint 7", down.transform, 3, 0, "get_lagguage");
		Way("waypoint 20", down.transform, 4, 0, "reached_dustbin");
		Way("waypoint 30", down.transform, 5, 0, "sofa1_request_fn");
		// The ground end of the left lift, matched by waypoint 1_bbb upstairs at the same x.
		Way("waypoint 1_aaa", down.transform, -1, 0, "waypoint_1_aaa_fn");
		var up = Make("area_up", holderGo.transform);
		Way("waypoint 2_1", up.transform, 0, 3, "waypoint_2_1_fn");
		Way("waypoint 11", up.transform, 1, 3, "room_req_check");
		Way("waypoint 12", up.transform, 2, 3, "room_req_check");
		Way("waypoint 14", up.transform, 3, 3, "room_req_check");
		Way("waypoint 16", up.transform, 4, 3, "room_req_check");
		Way("waypoint 1_bbb", up.transform, -1, 3, "waypoint_1_bbb_fn");
		// The right side: the second sofa downstairs, rooms 18 and 19 upstairs, the right lift.
		var downRight = Make("area_down_right", holderGo.transform);
		// On the right the lift ends are 1_ccc below and 1_ddd above at x 9. A walk to room 18
		// runs 1_2, 1_ccc, 1_ddd, 2_2, 18.
		Way("waypoint 1_2", downRight.transform, 8, 0, "waypoint_1_2_fn");
		Way("waypoint 31", downRight.transform, 7, 0, "sofa2_request_fn");
		Way("waypoint 1_ccc", downRight.transform, 9, 0, "waypoint_1_ccc_fn");
		var upRight = Make("area_up_right", holderGo.transform);
		Way("waypoint 2_2", upRight.transform, 8, 3, "waypoint_2_2_fn");
		Way("waypoint 18", upRight.transform, 7, 3, "room_req_check");
		Way("waypoint 19", upRight.transform, 6, 3, "room_req_check");
		Way("waypoint 1_ddd", upRight.transform, 9, 3, "waypoint_1_ddd_fn");
		// Four lifts, each with two door halves. The tests read each half's material float
		// "_Fill": it falls to about 0 while the player rides and is back at 1 afterwards.
		foreach (var (lift, a, b) in new[] { ("left_up1", "lp_l_side", "lp_r_side"), ("left_down1", "l_r_side", "l_l_side"),
			("right_up2", "rp_l_side", "rp_r_side"), ("right_down", "r_r_side", "r_l_side") })
		{
			var l = Root(lift);
			Make(a, l.transform, typeof(SpriteRenderer), typeof(resort_lift_anim));
			Make(b, l.transform, typeof(SpriteRenderer), typeof(resort_lift_anim));
		}

		// The guests' waypoints: entrance, reception, corridors, the rooms upstairs, the exit.
		var cw = Root("customer_WayHolder");
		foreach (var (n, x, y) in new[] { ("way 0_1", 12f, 0f), ("way 0", 9f, 0f), ("way 0_2", 8f, 0f), ("way 1_2", 7f, 0f),
			("way 4", 7f, 1f), ("way 1_1", 6f, 1f), ("way 2_1", 6f, 3f), ("way 2_2", 8f, 3f), ("way 0_3", 12f, -1f),
			("way 3_1", 6f, 0.5f), ("way 3_2", 7f, 0.5f), ("way 30", 6.5f, -0.5f), ("way 31", 7.5f, -0.5f) })
			Way(n, cw.transform, x, y);
		var top = Make("way_holder_top", cw.transform);
		Way("way 11", top.transform, 6.5f, 3.5f);
		Way("way 12", top.transform, 7.5f, 3.5f);
		Way("way 14", top.transform, 8.5f, 3.5f);
		Way("way 16", top.transform, 9.5f, 3.5f);

		// Level_manager_resort on the same object supplies total_customer, max_money and custType,
		// which the tests read back.
		var mgrGo = Root("customer_manager", typeof(Level_manager_resort), typeof(resort_customer_manager));
		manager = mgrGo.GetComponent<resort_customer_manager>();
		// Below level 25 the manager drops the list's last guest; vipTurns, when set, makes the guests
		// before it, in turn, vips or not.
		manager.normal_customer = vipTurns == null ? new List<GameObject> { guest, guest } : vipTurns.Select(vip =>
		{
			var g = Guest(prefabs, bar, guestWait);
			g.GetComponent<resort_wayHolder>().customer_category = vip ? "vip" : "normal";
			return g;
		}).Append(guest).ToList();
		// Sofa and couple guests reuse the same template.
		manager.normal_sofa = new List<GameObject> { guest };
		manager.couple_cutsomers = new List<GameObject> { guest, guest };
		// Thirteen sprites named item0 to item12. The cart slots show these names: Food4 shows
		// item3 and luggage shows item7.
		manager.total_food_sprite = Enumerable.Range(0, 13).Select(i => new Sprite("item" + i)).ToList();
		manager.drink2_imgs = new List<Sprite> { new Sprite("drink2_1"), new Sprite("drink2_2"), new Sprite("drink2_3") };
		manager.cash_img = new Sprite("cash"); manager.invoice_img = new Sprite("invoice");

		var counters = Root("floor_Counters");
		// Seven slots with index 0 unused, so food[i] is counter i.
		var food = new GameObject[7];
		for (int i = 1; i <= 6; i++)
		{
			food[i] = Make("Food" + i, counters.transform, typeof(resort_food_counter), typeof(BoxCollider2D));
			var fc = food[i].GetComponent<resort_food_counter>();
			fc.counter_number = i; fc.food_name = "Food" + i;
			// Each counter has upgrade1 to upgrade3 children, each holding an item object.
			for (int k = 1; k <= 3; k++) Make("item", Make("upgrade" + k, food[i].transform).transform);
			Marks(food[i]);
		}

		carpet = Root("trolly_on_carpet");
		int trolly = 0;
		// trolly counts 1 to 6 as the rooms are made, so room 14 becomes the third:
		// store_counter_number 3 and room_name "room3". That is why room3_upgrade controls room
		// 14.
		foreach (int r in new[] { 11, 12, 14, 16, 18, 19 })
		{
			var room = Root("room" + r, typeof(resort_rooms), typeof(BoxCollider2D));
			var rs = room.GetComponent<resort_rooms>();
			rs.store_counter_number = ++trolly;
			rs.room_name = "room" + trolly;
			foreach (var n in new[] { "not_empty_screen", "entry_arrow", "garbage", "upgrade1", "upgrade2", "upgrade3", "coin_place" }) Make(n, room.transform);
			// Garbage starts hidden and shows once a guest has left the room.
			room.transform.Find("garbage").gameObject.SetActive(false);
			// Rooms after 12 get a grey cover; the buy keys decide which are shown as available.
			if (r > 12) Make("room_grey", room.transform);
			Marks(room);
			rooms[room.name] = room;
			// One luggage per room, hidden until its guest checks in. Counter number 7 is what the
			// player's queue shows for luggage ("7").
			var lugg = Make("lugg" + r, carpet.transform, typeof(resort_trolly_pickup), typeof(BoxCollider2D));
			lugg.SetActive(false);
			var tp = lugg.GetComponent<resort_trolly_pickup>();
			tp.counter_number = 7; tp.room_no = r; tp.trolly_no = trolly;
			Marks(lugg);
		}
		// Sofa names match the player's waypoints 30 and 31, as the dustbin's counter number 20
		// matches waypoint 20.
		foreach (var n in new[] { "sofa30", "sofa31" })
		{
			var sofa = Root(n, typeof(resort_sofa), typeof(BoxCollider2D));
			for (int k = 1; k <= 3; k++) Make("upgrade" + k, sofa.transform);
			Marks(sofa);
		}
		dustbin = Root("dustbin", typeof(resort_dustbin), typeof(BoxCollider2D));
		dustbin.GetComponent<resort_dustbin>().counter_number = 20;
		Marks(dustbin);
		var cart = Root("player_cart_panel", typeof(resort_cart_slider));
		// Three slots, the cart's capacity at the first upgrade.
		for (int i = 0; i < 3; i++) Make("slot" + i, cart.transform, typeof(UI2DSprite));

		var pGo = Root("Player", typeof(resort_player), typeof(resort_wayPointMover));
		var pImg = Make("p_img", pGo.transform, typeof(SpriteRenderer), typeof(Animator));
		var pCart = Make("cart", pImg.transform, typeof(SpriteRenderer));
		var hand = Make("hand_full_anim", pGo.transform);
		// The two hand animations start hidden; one shows when the cart is full.
		Make("anim_1", hand.transform, typeof(Animator)).SetActive(false);
		Make("anim_2", hand.transform, typeof(Animator)).SetActive(false);
		player = pGo.GetComponent<resort_player>();
		player.p_img = pImg; player.player_cart = pCart; player.hand_full_anim = hand;
		// Both lists start empty; the tests compare cart_items with exact lists.
		player.cart_items = new List<string>(); player.item_index_no = new List<int>();
		blackScreen = Root("room_black_screen");
		player.room_black_screen = blackScreen;
		// All six rooms are given. During the tutorial the level takes room12 out and puts it back
		// when the tutorial ends.
		player.all_rooms = rooms.Values.ToList();
		var mover = pGo.GetComponent<resort_wayPointMover>();
		mover.waypointsHolder = holderGo.GetComponent<resort_wayPointHolder>();
		// Nine body parts whose sortingOrder the mover lowers for a lift ride; the lift test
		// expects -995 on each afterwards.
		mover.p_img_plus_child = Enumerable.Range(1, 9).Select(i => Make("part" + i, pImg.transform, typeof(SpriteRenderer))).ToArray();
		mover.MoveOnWayImmediately = true;

		var uiGo = Root("UI Root", typeof(resort_UIManager));
		ui = uiGo.GetComponent<resort_UIManager>();
		// Builds paths under the UI root; any part of a path that is missing is created.
		GameObject P(string path, params Type[] c) => Path(uiGo, path, c);
		ui.cash_amount_label = P("money_bg/cash", typeof(UILabel)).GetComponent<UILabel>();
		ui.money_bg = P("money_bg");
		ui.time_bg = P("time_bg");
		ui.time_label = P("time_bg/time", typeof(UILabel));
		ui.pause_btn = P("pause_btn");
		ui.level_comp_prompt = P("level_comp_prompt");
		// The star animators start disabled.
		foreach (var s in new[] { "star1", "star2", "star3" }) P("level_comp_prompt/Panel/" + s, typeof(Animator), typeof(UI2DSprite)).GetComponent<Animator>().enabled = false;
		// The results fields exist on both the win and the fail panel, since either one can show
		// the earnings.
		foreach (var s in new[] { "earning_value", "bonus_value", "served_value" }) { P("level_comp_prompt/Panel/" + s, typeof(UILabel)); P("level_fail_panel/Panel/" + s, typeof(UILabel)); }
		P("level_comp_prompt/Panel/next_level");
		ui.level_fail_panel = P("level_fail_panel");
		// Prompts start hidden, and the tests check when each one opens.
		ui.pause_pmpt = P("pause_pmpt"); ui.pause_pmpt.SetActive(false);
		ui.brief_panel = P("brief_panel"); ui.brief_panel.SetActive(false);
		P("brief_panel/Panel/target_value", typeof(UILabel)); P("brief_panel/Panel/customer_value", typeof(UILabel));
		ui.rate_us_prompt = P("rate_us_prompt_new"); ui.rate_us_prompt.SetActive(false);
		for (int i = 1; i <= 5; i++) P("rate_us_prompt_new/Panel/" + i + "/fill").SetActive(false);
		P("rate_us_prompt_new/Panel/yes/Label2").SetActive(false);
		ui.rate_us_submit_prompt = P("rate_us_submit_prompt"); ui.rate_us_submit_prompt.SetActive(false);
		ui.rate_us_Feedback_prompt = P("rate_us_Feedback_prompt"); ui.rate_us_Feedback_prompt.SetActive(false);
		P("rate_us_Feedback_prompt/Panel/rate_submit/feedBackText", typeof(UILabel));
		ui.sprite_no_touch = P("sprite_no_touch"); ui.sprite_no_touch.SetActive(false);
		foreach (var s in new[] { "comp_prompt1", "comp_prompt2", "comp_prompt3", "fail_prompt" }) P(s).SetActive(false);
		P("fail_prompt/Panel/ops_time_out", typeof(UILabel)).SetActive(false);
		ui.coin_animation = coin;
		// Counters 1, 2, 3 and 5, the ones gated by the food*_buy keys above.
		ui.foodCounter = new[] { food[1], food[2], food[3], food[5] };
		// Food4, Food6, rooms 11 and 12 and their luggage: the objects the tutorial uses. The
		// tests check these colliders when the game pauses and when the tutorial starts.
		ui.all_collider_go = new[] { food[4], food[6], rooms["room11"], rooms["room12"], carpet.transform.Find("lugg11").gameObject, carpet.transform.Find("lugg12").gameObject };
		ui.tutorial_panel = Root("tutorial");
		foreach (var n in new[] { "tut_tapKey", "tut_selectRoom", "tut_tapLug", "tut_tapRoom1", "tut_itemRequest", "tut_waterTap",
			"tut_tapRoom2", "tut_collectMoney", "tut_tapGar", "tut_tapDustbin", "tut_vipRoom" })
			Make(n, ui.tutorial_panel.transform).SetActive(false);
		// The panels' captions, which the level writes in the saved language.
		foreach (var panel in new[] { "level_comp_prompt", "level_fail_panel" })
			foreach (var t in new[] { "text", "text1", "text2", "text3", "text4", "text5" }) P(panel + "/Panel/" + t, typeof(UILabel));
		foreach (var t in new[] { "Briefing_text", "Target_text", "customer_text" }) P("brief_panel/Panel/" + t, typeof(UILabel));
		foreach (var b in new[] { "fail_prompt", "comp_prompt1", "comp_prompt2", "comp_prompt3" }) P(b + "/Panel/2D Sprite/Label", typeof(UILabel));
		P("pause_pmpt/Panel/text", typeof(UILabel));
		// Each hint gets a call_out label for its caption, which the German test reads.
		foreach (Transform hint in ui.tutorial_panel.transform) Path(hint.gameObject, "call_out/Label", typeof(UILabel));
		var particle = Root("excellent_particle");
		Make("particle_show", particle.transform).SetActive(false);

		// Roots switch on only now, with all references already in place. The black screen is then
		// hidden again because it is also a root. One step runs the level's start-up.
		foreach (var r in roots) r.SetActive(true);
		blackScreen.SetActive(false);
		Host.Step();
	}

	/// <summary>
	/// Checks done before each step, adding 0.05 to the count each time, so 30 seconds means at
	/// most 600 steps. A condition that is already true returns without stepping. On time-out the
	/// message carries the game time, the player's queue and the host's errors.
	/// </summary>
	void RunUntil(Func<bool> done, float seconds = 30f, string what = "")
	{
		for (float t = 0; t < seconds; t += 0.05f)
		{
			if (done()) return;
			Host.Step();
		}
		Assert.Fail("timed out waiting for " + what + " at t=" + Time.time + "; player's queue " + string.Join(",", player.Food_counter_filling_list)
			+ "; errors: " + string.Join(" // ", Host.errors.Select(e => e.Message)));
	}

	static GameObject Find(string n) => GameObject.Find(n);
	resort_wayHolder Holder(string guest) => Find(guest).GetComponent<resort_wayHolder>();
	/// <summary>
	/// True only while the guest exists, heads the reception queue, and its key collider is
	/// enabled.
	/// </summary>
	bool KeyShowing(string guest) => Find(guest) && manager.customer_onreception.FirstOrDefault() == guest
		&& Find(guest).transform.Find("request_item").GetComponent<BoxCollider>().enabled;
	bool Requests(string guest, string item)
	{
		var c = Find(guest)?.GetComponent<resort_customer>();
		// Only the first item in the request list counts; an empty list or a guest that is not
		// requesting gives false.
		return c && c.requesting_item && c.food_req_list.Count > 0 && c.food_req_list[0] == item;
	}

	/// <summary>Checks the guest at the head of the reception queue into the room: its key, then the room.</summary>
	void CheckIn(string guest, string room)
	{
		RunUntil(() => KeyShowing(guest), 30f, guest + "'s key at reception");
		Host.Click(Find(guest));
		// Tapping the key brings up the black room-choice screen; the room tap then assigns the
		// room and closes it.
		Assert.True(blackScreen.activeSelf);
		Host.Click(rooms[room]);
		Assert.Equal(room, Find(guest).GetComponent<resort_customer>().alloted_room_name);
	}

	/// <summary>Brings the luggage and the ordered item, takes the payment, then clears the room's garbage.</summary>
	void Serve(string guest, string room, string food, bool clean = true)
	{
		Host.Step();
		// The luggage is found by the room's number: "room11".Substring(4) is "11", which gives
		// lugg11.
		Host.Click(carpet.transform.Find("lugg" + room.Substring(4)).gameObject);
		Host.Click(rooms[room]);
		RunUntil(() => Requests(guest, food), 30f, guest + " asking for " + food);
		// Taps the counter, then the room, to deliver the requested item.
		Host.Click(Find("floor_Counters/" + food));
		Host.Click(rooms[room]);
		RunUntil(() => Holder(guest).customer_pay_wait, 30f, guest + " waiting to pay");
		// The first tap after the guest waits to pay collects the money; the wait that follows
		// ends when the guest has left the room.
		Host.Click(rooms[room]);
		RunUntil(() => !rooms[room].GetComponent<resort_rooms>().room_customer, 30f, guest + " paying");
		// With clean false the garbage stays, which the last guest of a level needs because the
		// level ends when it leaves.
		if (!clean) return;
		Host.Step();
		// Tapping the room picks up its garbage, and tapping the bin drops it. The wait ends when
		// the room is empty and the cart holds no garbage.
		Host.Click(rooms[room]);
		Host.Click(dustbin);
		RunUntil(() => rooms[room].GetComponent<resort_rooms>().isroom_empty && !player.cart_items.Contains("garbage"), 30f, "room cleaned");
	}

	[Fact]
	public void A_short_level_checks_in_serves_and_collects_from_every_guest_and_is_won_with_three_stars()
	{
		BuildLevel(1);
		var lmr = manager.GetComponent<Level_manager_resort>();
		// Level 1 has three guests and a 49 ceiling: cust1 and cust3 pay 2 + 5 + 10 = 17 each, and
		// cust2 pays 2 + Food6 3 + 10 = 15, so 17 + 15 + 17 = 49.
		Assert.Equal(3, lmr.total_customer);
		Assert.Equal(49, lmr.max_money);

		CheckIn("cust1", "room11");
		Assert.False(blackScreen.activeSelf);
		Serve("cust1", "room11", "Food4");
		// luggage 2 + Food4 5 + rent 10 at room upgrade 1, served before the bar turned
		Assert.Equal(17, player.player_collect_money);
		Assert.Equal("17", ui.cash_amount_label.text);
		Assert.Equal(1, resort_customer_manager.customer_served);

		CheckIn("cust2", "room12");
		Serve("cust2", "room12", "Food6");
		CheckIn("cust3", "room11");
		Serve("cust3", "room11", "Food4", clean: false);

		Assert.Equal(49, player.player_collect_money);
		// the player rode the left lift between the floors: both doors opened and closed again
		Assert.Equal(1f, Find("left_down1/l_l_side").GetComponent<SpriteRenderer>().material.GetFloat("_Fill"));
		Assert.Equal(1f, Find("left_up1/lp_r_side").GetComponent<SpriteRenderer>().material.GetFloat("_Fill"));
		Assert.True(player.p_img.activeSelf);
		Assert.True(ui.transform.Find("comp_prompt1").gameObject.activeSelf);
		// comp_prompt1 shows first; after about five seconds the results panel replaces it.
		Host.Run(5.1f);
		Assert.True(ui.level_comp_prompt.activeSelf);
		Assert.Equal("49", ui.level_comp_prompt.transform.Find("Panel/earning_value").GetComponent<UILabel>().text);
		Assert.Equal("3", ui.level_comp_prompt.transform.Find("Panel/served_value").GetComponent<UILabel>().text);
		// Index 0 of the star array is level 1, and index 1 of the unlock array is level 2.
		Assert.Equal(3, PlayerPrefsX.GetIntArray("mode3_level_star_key")[0]);
		Assert.True(PlayerPrefsX.GetBoolArray("mode3_level_unlock_key")[1]);
		Assert.Equal(2, PlayerPrefs.GetInt("current_level_mode3"));
		Assert.Equal(49, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(0, resort_customer_manager.customer_lost);
		Assert.Empty(Host.errors);

		// next_level goes through blank_scene_switch with resort_store as its target and advances
		// the level number.
		ui.SendMessage("next_level", ui.gameObject);
		Host.Step();
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
		Assert.Equal("resort_store", gamelogic_engine.scene_load_name);
		Assert.Equal(2, home_script.mode3_level_no);
	}

	[Fact]
	public void Guests_kept_waiting_at_reception_leave_angry_and_the_level_is_lost_without_stars()
	{
		// A three-second wait lets each guest leave from reception before its key can be used.
		BuildLevel(1, guestWait: 3f);

		RunUntil(() => ui.transform.Find("fail_prompt").gameObject.activeSelf, 60f, "the fail banner");
		Assert.Equal(3, resort_customer_manager.customer_lost);
		Assert.Equal(0, resort_customer_manager.customer_served);
		// This is a loss by lost guests, so the time-out line stays hidden and taps are blocked.
		Assert.False(ui.transform.Find("fail_prompt/Panel/ops_time_out").gameObject.activeSelf);
		Assert.True(ui.sprite_no_touch.activeSelf);
		Assert.Empty(manager.customer_onreception);

		Host.Run(5.1f);
		Assert.True(ui.level_fail_panel.activeSelf);
		Assert.False(ui.level_comp_prompt.activeSelf);
		Assert.Equal("0", ui.level_fail_panel.transform.Find("Panel/served_value").GetComponent<UILabel>().text);
		// A lost level writes neither the star nor the unlock array.
		Assert.False(PlayerPrefs.HasKey("mode3_level_star_key"));
		Assert.False(PlayerPrefs.HasKey("mode3_level_unlock_key"));
		Assert.Empty(Host.errors);

		ui.SendMessage("restart", ui.gameObject);
		Host.Step();
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
		Assert.Equal("resort_store", gamelogic_engine.scene_load_name);
		// After restart the current level stays at 1.
		Assert.Equal(1, PlayerPrefs.GetInt("current_level_mode3"));
	}

	[Fact]
	public void A_guest_whose_order_never_comes_gives_it_up_and_pays_only_luggage_and_rent()
	{
		// An eight-second wait is long enough to check in and drop the luggage but runs out before
		// any order comes.
		BuildLevel(1, guestWait: 8f);
		CheckIn("cust1", "room11");
		Host.Step();
		Host.Click(carpet.transform.Find("lugg11").gameObject);
		Host.Click(rooms["room11"]);
		RunUntil(() => Requests("cust1", "Food4"), 30f, "the order");
		// Nothing was picked up, so the guest waits in vain.
		Assert.Empty(player.cart_items);

		RunUntil(() => Holder("cust1").customer_pay_wait, 10f, "the angry guest asking to pay");
		Assert.Empty(Find("cust1").GetComponent<resort_customer>().food_req_list);
		Host.Click(rooms["room11"]);
		RunUntil(() => !rooms["room11"].GetComponent<resort_rooms>().room_customer, 10f, "the payment");

		// 12 = luggage 2 + rent 10, with no food; the guest still counts as served and leaves
		// garbage.
		Assert.Equal(12, player.player_collect_money);
		Assert.Equal(1, resort_customer_manager.customer_served);
		Assert.True(rooms["room11"].transform.Find("garbage").gameObject.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Only_free_rooms_are_offered_and_no_guest_comes_while_no_room_is_free()
	{
		BuildLevel(1);
		CheckIn("cust1", "room11");
		RunUntil(() => KeyShowing("cust2"), 30f, "the second guest's key");
		Host.Click(Find("cust2"));

		// room11 is taken, so it shows not_empty and no arrow; room14 is not bought, so it shows
		// not_empty too.
		Assert.True(rooms["room11"].transform.Find("not_empty_screen").gameObject.activeSelf);
		Assert.False(rooms["room11"].transform.Find("entry_arrow").gameObject.activeSelf);
		Assert.True(rooms["room12"].transform.Find("entry_arrow").gameObject.activeSelf);
		Assert.True(rooms["room14"].transform.Find("not_empty_screen").gameObject.activeSelf);
		// Tapping a taken room assigns nothing and leaves the choice screen up.
		Host.Click(rooms["room11"]);
		Assert.Equal("", Find("cust2").GetComponent<resort_customer>().alloted_room_name);
		Assert.True(blackScreen.activeSelf);

		Host.Click(rooms["room12"]);
		Assert.Equal("room12", Find("cust2").GetComponent<resort_customer>().alloted_room_name);
		Assert.False(rooms["room12"].transform.Find("entry_arrow").gameObject.activeSelf);
		// Both bought rooms are now full, so fifteen seconds pass with no third guest.
		Host.Run(15f);
		Assert.Null(Find("cust3"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Pause_stops_the_clock_and_the_taps_resume_restarts_them_and_home_leaves()
	{
		BuildLevel(1);
		Host.Run(3.1f);
		var clock = ui.time_label.GetComponent<UILabel>();
		// 3.1 seconds into level 1 the clock reads 02:12.
		Assert.Equal("02:12", clock.text);

		ui.SendMessage("pause", ui.gameObject);
		Host.Run(5f);
		// Pausing sets the time scale to 0 and turns off the counters' colliders. Five paused
		// seconds leave the clock unchanged.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(ui.pause_pmpt.activeSelf);
		Assert.False(Find("floor_Counters/Food4").GetComponent<BoxCollider2D>().enabled);
		Assert.Equal("02:12", clock.text);

		ui.SendMessage("brief_btn", ui.gameObject);
		// The briefing shows a target of 24 and 3 guests for level 1.
		Assert.Equal("24", ui.brief_panel.transform.Find("Panel/target_value").GetComponent<UILabel>().text);
		Assert.Equal("3", ui.brief_panel.transform.Find("Panel/customer_value").GetComponent<UILabel>().text);
		ui.SendMessage("close_brief", ui.gameObject);

		ui.SendMessage("resume", ui.gameObject);
		Host.Run(2.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(ui.pause_pmpt.activeSelf);
		Assert.True(Find("floor_Counters/Food4").GetComponent<BoxCollider2D>().enabled);
		// 2.1 seconds after resuming the clock is at 02:10, two seconds below the paused reading.
		Assert.Equal("02:10", clock.text);

		// home leaves through blank_scene_switch with the home scene as its target.
		ui.SendMessage("home", ui.gameObject);
		Host.Step();
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
		Assert.Equal("home", gamelogic_engine.scene_load_name);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Winning_the_last_level_on_a_fresh_save_saves_its_stars_and_hides_next()
	{
		AndroidActivity.signedIn = true;
		// A score already submitted before this win; the check below expects the new total, not
		// this 100 plus it.
		PlayerPrefs.SetInt("submit_score_key", 100);
		BuildLevel(50);
		// Read before the win so the expected total can be built from it.
		int money = PlayerPrefs.GetInt("Total_money");
		// What the level's guests paid when the last one leaves (the game then calls comp_level_category).
		player.player_collect_money = manager.GetComponent<Level_manager_resort>().max_money;
		// Calls the win handler directly with the full money instead of playing level 50;
		// comp1_img_false then opens the results panel.
		ui.comp_level_category();
		ui.SendMessage("comp1_img_false", ui.gameObject);

		Assert.True(ui.level_comp_prompt.activeSelf);
		// Level 50 is the last one, so next_level stays hidden.
		Assert.False(ui.level_comp_prompt.transform.Find("Panel/next_level").gameObject.activeSelf);
		Assert.Equal(3, PlayerPrefsX.GetIntArray("mode3_level_star_key")[49]);
		// Index 49 is level 50, and the unlock array stays 50 entries long.
		Assert.Equal(50, PlayerPrefsX.GetBoolArray("mode3_level_unlock_key").Length);
		Assert.True(PlayerPrefs.HasKey("rate_check"));
		// the leaderboard gets the new total once, not added to the score sent before
		int total = money + player.player_collect_money;
		Assert.Equal(total, (int)AndroidActivity.calls.Last(c => c.method == "submitScoreOnGBoard").args[0]);
		Assert.Empty(Host.errors);
	}

	// Level 3's third guest shares room 11 and asks for its food on the sofa.
	void ThirdGuestOnTheSofa()
	{
		BuildLevel(3);
		// In level 3 the third guest's entry is 2 and that guest asks for the sofa; at level 7 the
		// fourth entry, 3, is the couple.
		Assert.Equal(new List<int> { 1, 1, 2, 1 }, manager.GetComponent<Level_manager_resort>().custType);
		CheckIn("cust1", "room11");
		Serve("cust1", "room11", "Food4");
		CheckIn("cust2", "room12");
		// room11 is free again because cust1 was served and the room was cleaned, while room12 is
		// still taken.
		CheckIn("cust3", "room11");
		Host.Step();
		Host.Click(carpet.transform.Find("lugg11").gameObject);
		Host.Click(rooms["room11"]);
		// Returns once cust3 wants Food4 and is heading for the sofa.
		RunUntil(() => Requests("cust3", "Food4") && Holder("cust3").move_tosofa, 30f, "cust3 on the sofa");
	}

	[Fact]
	public void A_guest_asking_for_a_sofa_is_served_there_then_goes_back_to_pay_at_the_room()
	{
		ThirdGuestOnTheSofa();
		Assert.Equal("cust3", player.sofa1_request_customer);
		// The guest sits on the first sofa, which waypoint 30 and sofa30 serve.
		Assert.True(Find("cust3").transform.Find("sitting_anim").gameObject.activeSelf);
		Host.Click(Find("floor_Counters/Food4"));
		Host.Click(Find("sofa30"));
		RunUntil(() => Holder("cust3").customer_pay_wait, 30f, "cust3 back in its room to pay");
		// Serving on the sofa clears the sofa's guest, and the guest walks back to its room to
		// pay.
		Assert.Equal("", player.sofa1_request_customer);
		Host.Click(rooms["room11"]);
		RunUntil(() => !rooms["room11"].GetComponent<resort_rooms>().room_customer, 10f, "the payment");

		// 34 = cust1's 17 + cust3's 17, with cust2 never served.
		Assert.Equal(34, player.player_collect_money);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_sofa_guest_back_in_its_room_leaves_unpaid_when_its_pay_bar_fills()
	{
		ThirdGuestOnTheSofa();
		Host.Click(Find("floor_Counters/Food4"));
		Host.Click(Find("sofa30"));
		RunUntil(() => Holder("cust3").customer_pay_wait, 30f, "cust3 back in its room to pay");

		// Nobody collects: the payment bar fills and the guest leaves the room.
		RunUntil(() => !rooms["room11"].GetComponent<resort_rooms>().room_customer, 70f, "cust3 giving up");
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void When_time_runs_out_the_guests_still_in_finish_and_the_level_is_lost_on_time()
	{
		// A 200-second wait means no guest gives up, so the clock runs out first.
		BuildLevel(1, guestWait: 200f);
		RunUntil(() => resort_customer_manager.isTimeOut, 160f, "the time-out");
		Assert.Equal("00:00", ui.time_label.GetComponent<UILabel>().text);
		// Two guests are still in when time runs out, and the fail banner waits for them to
		// finish.
		Assert.Equal(2, resort_UIManager.customer_leftAfterTime);
		Assert.False(ui.transform.Find("fail_prompt").gameObject.activeSelf);

		RunUntil(() => ui.transform.Find("fail_prompt").gameObject.activeSelf, 90f, "the fail banner");
		Assert.True(ui.transform.Find("fail_prompt/Panel/ops_time_out").gameObject.activeSelf);
		// The third guest never arrived.
		Assert.Null(Find("cust3"));
		Host.Run(6f);
		// The fail panel opens only when fail_img_false is sent; six seconds alone do not open it.
		Assert.False(ui.level_fail_panel.activeSelf);
		ui.SendMessage("fail_img_false", ui.gameObject);
		Assert.True(ui.level_fail_panel.activeSelf);
		Assert.Equal("0", ui.level_fail_panel.transform.Find("Panel/earning_value").GetComponent<UILabel>().text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_couple_sends_its_companion_to_the_sofa_for_the_first_item_and_pays_for_both()
	{
		// Level 7 with rooms 14 and 16 also bought, so the couple has room16.
		BuildLevel(7, 60f, false, 14, 16);
		Assert.Equal(new List<int> { 1, 1, 2, 3, 1, 2 }, manager.GetComponent<Level_manager_resort>().custType);
		CheckIn("cust1", "room11");
		CheckIn("cust2", "room12");
		CheckIn("cust3", "room14");
		// The couple's companion appears as cust4_child.
		RunUntil(() => Find("cust4_child"), 30f, "the couple");
		CheckIn("cust4", "room16");
		Host.Step();
		Host.Click(carpet.transform.Find("lugg16").gameObject);
		Host.Click(rooms["room16"]);

		// The couple's first item, Food4, goes to the companion on the sofa; the room guest keeps
		// only Food6 in its list.
		RunUntil(() => Requests("cust4_child", "Food4"), 30f, "the companion on the sofa");
		var companion = Find("cust4_child");
		Assert.Equal("cust4_child", player.sofa1_request_customer);
		Assert.Equal(new List<string> { "Food6" }, Find("cust4").GetComponent<resort_customer>().food_req_list);
		Host.Click(Find("floor_Counters/Food4"));
		Host.Click(Find("sofa30"));
		RunUntil(() => Requests("cust4", "Food6"), 30f, "the couple's second item");
		Assert.Equal("", player.sofa1_request_customer);
		Host.Click(Find("floor_Counters/Food6"));
		Host.Click(rooms["room16"]);
		RunUntil(() => Holder("cust4").customer_pay_wait, 30f, "the couple waiting to pay");
		Host.Click(rooms["room16"]);
		RunUntil(() => !rooms["room16"].GetComponent<resort_rooms>().room_customer, 10f, "the payment");
		// luggage 2, Food4 5 (served to the companion), Food6 3, rent 10
		Assert.Equal(20, player.player_collect_money);
		RunUntil(() => !companion && !Find("cust4"), 30f, "the couple walking out");
		// The couple counts as one served guest.
		Assert.Equal(1, resort_customer_manager.customer_served);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void The_cart_holds_three_items_at_the_first_upgrade_and_a_full_cart_takes_nothing_more()
	{
		BuildLevel(1);
		var food4 = Find("floor_Counters/Food4");
		// Three Food4 pick-ups, each finished before the next, and then a Food6 tap.
		for (int n = 1; n <= 4; n++)
		{
			Host.Click(n == 4 ? Find("floor_Counters/Food6") : food4);
			RunUntil(() => player.Food_counter_filling_list.Count == 0, 10f, "the pick-up");
		}

		// The fourth pick-up adds nothing because the cart holds three.
		Assert.Equal(new List<string> { "Food4", "Food4", "Food4" }, player.cart_items);
		Assert.Equal(3, player.Player_cart_health);
		// Each pick-up takes one from the counter, so 8 - 3 = 5.
		Assert.Equal(8 - 3, food4.GetComponent<resort_food_counter>().health);
		Assert.True(player.transform.Find("hand_full_anim/anim_1").gameObject.activeSelf);
		var slots = Find("player_cart_panel").transform;
		// Every slot shows item3, the sprite for Food4.
		Assert.All(Enumerable.Range(0, 3), i => Assert.Equal("item3", slots.GetChild(i).GetComponent<UI2DSprite>().sprite2D.name));
		Assert.Empty(Host.errors);
	}

	// A tap reaches an object only through an enabled collider, as in Unity.
	static void Tap(GameObject go)
	{
		Assert.True(go.GetComponent<BoxCollider2D>().enabled, go.name + " takes no taps");
		Host.Click(go);
	}

	bool Hint(string n) => GameObject.Find("tutorial/" + n);

	/// <summary>
	/// Waits until the hint shows and the game is paused for it.
	/// </summary>
	void RunUntilHint(string n) => RunUntil(() => Hint(n) && Time.timeScale == 0f, 30f, "the hint " + n);

	[Fact]
	public void On_a_fresh_save_the_first_level_leads_through_the_tutorial_one_tap_at_a_time()
	{
		BuildLevel(1, firstPlay: true);
		Assert.True(PlayerPrefsX.GetBool("isResortTutorial"));
		// The tutorial starts with Food4's collider off and room12 out of the player's rooms.
		Assert.False(Find("floor_Counters/Food4").GetComponent<BoxCollider2D>().enabled);
		Assert.DoesNotContain(rooms["room12"], player.all_rooms);

		RunUntilHint("tut_tapKey");
		Host.Click(Find("cust1"));
		Assert.True(Hint("tut_selectRoom") && !Hint("tut_tapKey"));
		// Tap asserts the collider is on, so the tutorial must have enabled the room.
		Tap(rooms["room11"]);
		Assert.Equal(1f, Time.timeScale);

		RunUntilHint("tut_tapLug");
		Tap(Find("trolly_on_carpet/lugg11"));
		Assert.True(Hint("tut_tapRoom1"));
		// The game runs while the luggage is fetched and pauses again once it is in the cart.
		RunUntil(() => player.cart_items.Contains("lugg11") && Time.timeScale == 0f, 10f, "the luggage in the cart");
		Tap(rooms["room11"]);

		RunUntilHint("tut_itemRequest");
		// The first tutorial order is Food6.
		Assert.True(Requests("cust1", "Food6"));
		ui.SendMessage("tut_itemRequest_false", ui.gameObject);
		Assert.True(Hint("tut_waterTap"));
		Tap(Find("floor_Counters/Food6"));
		RunUntilHint("tut_tapRoom2");
		Tap(rooms["room11"]);

		RunUntilHint("tut_collectMoney");
		Tap(rooms["room11"]);
		RunUntilHint("tut_tapGar");
		// 15 = luggage 2 + Food6 3 + rent 10.
		Assert.Equal(15, player.player_collect_money);
		Tap(rooms["room11"]);
		RunUntilHint("tut_tapDustbin");
		Host.Click(dustbin);

		// Tapping the bin ends the tutorial: the flag is cleared, the game runs, room12 is back,
		// and Food4 takes taps again.
		Assert.False(PlayerPrefsX.GetBool("isResortTutorial"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains(rooms["room12"], player.all_rooms);
		Assert.True(Find("floor_Counters/Food4").GetComponent<BoxCollider2D>().enabled);
		RunUntil(() => player.cart_items.Count == 0, 10f, "the emptied cart");
		Assert.Empty(Host.errors);
	}

	/// <summary>
	/// Names the waypoints of the mover's current path, in order.
	/// </summary>
	List<string> Route() => player.GetComponent<resort_wayPointMover>().waypointsHolder.waypoints.Select(w => w.name).ToList();

	/// <summary>Runs until the player's queue is empty, noting whether the player was hidden on the
	/// way, the cart's lowest sorting order and the lowest fill each given lift door showed.</summary>
	(bool hidden, int cartLow, Dictionary<string, float> doors) Walk(params string[] doors)
	{
		bool hidden = false;
		int cartLow = 0;
		// Every door starts at 1 and cartLow at 0, and each keeps the lowest value seen.
		var fills = doors.ToDictionary(d => d, d => 1f);
		// One step first so the walk queued by the last tap has begun.
		Host.Step();
		RunUntil(() =>
		{
			hidden |= !player.p_img.activeSelf;
			cartLow = Math.Min(cartLow, player.player_cart.GetComponent<SpriteRenderer>().sortingOrder);
			foreach (var d in doors) fills[d] = Math.Min(fills[d], Find(d).GetComponent<SpriteRenderer>().material.GetFloat("_Fill"));
			return player.Food_counter_filling_list.Count == 0;
		}, 20f, "the walk");
		// One more second after the queue empties, so the lift doors finish closing before they
		// are checked.
		Host.Run(1f);
		return (hidden, cartLow, fills);
	}

	[Fact]
	public void The_player_rides_the_right_lift_between_the_right_hand_rooms_and_the_second_sofa()
	{
		BuildLevel(1, 60f, false, 18);
		var mover = player.GetComponent<resort_wayPointMover>();
		string[] doors = { "right_down/r_r_side", "right_down/r_l_side", "right_up2/rp_l_side", "right_up2/rp_r_side" };
		Tap(Find("sofa31"));
		Walk();
		// The second sofa is reached on the ground floor without a lift.
		Assert.Equal(new[] { "waypoint 1_1", "waypoint 1_2", "waypoint 31" }, Route());

		Tap(rooms["room18"]);
		var (hidden, cartLow, fills) = Walk(doors);
		Assert.Equal(new[] { "waypoint 1_2", "waypoint 1_ccc", "waypoint 1_ddd", "waypoint 2_2", "waypoint 18" }, Route());
		Assert.Equal(Find("area_up_right/waypoint 18").transform.position, player.transform.position);
		Assert.True(hidden);
		Assert.True(player.p_img.activeSelf);
		// both lifts' doors opened and closed again; the cart and body, lowered under the lift, are back
		Assert.All(doors, d => Assert.InRange(fills[d], -0.01f, 0.01f));
		Assert.All(doors, d => Assert.Equal(1f, Find(d).GetComponent<SpriteRenderer>().material.GetFloat("_Fill")));
		// The cart drops to -7500 under the lift and is back at -999 after.
		Assert.Equal(-7500, cartLow);
		Assert.Equal(-999, player.player_cart.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.All(mover.p_img_plus_child, p => Assert.Equal(-995, p.GetComponent<SpriteRenderer>().sortingOrder));

		Tap(Find("sofa31"));
		(hidden, _, fills) = Walk(doors);
		Assert.Equal(new[] { "waypoint 2_2", "waypoint 1_ddd", "waypoint 1_ccc", "waypoint 1_2", "waypoint 31" }, Route());
		Assert.Equal(Find("waypoint 31").transform.position, player.transform.position);
		Assert.True(hidden && player.p_img.activeSelf);
		Assert.All(doors, d => Assert.InRange(fills[d], -0.01f, 0.01f));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_vip_guest_pays_the_vip_bonus_only_in_the_vip_room_and_the_results_show_the_bonus_apart()
	{
		// cust1 and cust3 are vips, cust2 is not
		vipTurns = new[] { true, false };
		// room16 is bought, and the test expects only guests in it to pay the vip bonus.
		BuildLevel(1, 60f, false, 16);
		CheckIn("cust1", "room11");
		Serve("cust1", "room11", "Food4");
		// cust1 is a vip but in room11, so it pays the plain 17 with no bonus.
		Assert.Equal(17, player.player_collect_money);
		CheckIn("cust2", "room16");
		Serve("cust2", "room16", "Food6");
		// cust2 is normal in room16 and pays 2 + 3 + 10 = 15, with no bonus either.
		Assert.Equal(17 + 15, player.player_collect_money);
		Assert.Equal(0, resort_customer_manager.bonus_amount);
		CheckIn("cust3", "room16");
		Serve("cust3", "room16", "Food4", clean: false);
		// luggage 2 + Food4 5 + rent 10 + the vip room's 9
		Assert.Equal(17 + 15 + 26, player.player_collect_money);
		Assert.Equal(9, resort_customer_manager.bonus_amount);

		Host.Run(5.1f);
		var panel = ui.level_comp_prompt.transform;
		Assert.True(ui.level_comp_prompt.activeSelf);
		// Earnings show 17 + 15 + 17 = 49 without the bonus, which is listed apart, and the saved
		// total is 49 + 9 = 58.
		Assert.Equal("49", panel.Find("Panel/earning_value").GetComponent<UILabel>().text);
		Assert.Equal("9", panel.Find("Panel/bonus_value").GetComponent<UILabel>().text);
		Assert.Equal(58, PlayerPrefs.GetInt("Total_money"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_room_upgraded_in_the_store_charges_its_rent_and_upgraded_decorations_add_their_bonus_to_the_bill()
	{
		// carpet at level 2 gives 1, the pool at 3 gives 2, the parrot at 1 nothing; the entry floor
		// past level 1 gives no chance bonus
		PlayerPrefs.SetInt("carpet_upgrade", 2);
		PlayerPrefs.SetInt("pool_upgrade", 3);
		PlayerPrefs.SetInt("parrot_upgrade", 1);
		PlayerPrefs.SetInt("entry_floor_upgrade", 2);
		// room14 is the store's room3, bought and upgraded to level 3
		PlayerPrefs.SetInt("room3_upgrade", 3);
		BuildLevel(1, 60f, false, 14);
		var room14 = rooms["room14"].transform;
		// Only the level-3 decoration of room14 shows.
		Assert.Equal(new[] { false, false, true }, new[] { "upgrade1", "upgrade2", "upgrade3" }.Select(n => room14.Find(n).gameObject.activeSelf));
		// The level writes room14_upgrade from the store's room3 key; BuildLevel sets neither.
		Assert.Equal(3, PlayerPrefs.GetInt("room14_upgrade"));
		CheckIn("cust1", "room14");
		Serve("cust1", "room14", "Food4", clean: false);

		Assert.Equal(3, resort_customer_manager.bonus_amount);
		// luggage 2 + Food4 5 + rent 39 at level 3 + the decorations' 3
		Assert.Equal(49, player.player_collect_money);
		Assert.Equal("49", ui.cash_amount_label.text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Luggage_waits_in_the_next_carpet_slot_is_queued_once_and_a_full_cart_leaves_it_there()
	{
		BuildLevel(1);
		CheckIn("cust1", "room11");
		CheckIn("cust2", "room12");
		var lugg11 = carpet.transform.Find("lugg11").gameObject;
		// Each checked-in guest's luggage takes the next carpet slot, so lugg12 sits in the slot
		// after lugg11.
		Assert.Equal(new Vector3(5.1f, -3.76f, 0), lugg11.transform.localPosition);
		Assert.Equal(new Vector3(4.6f, -4f, 0), carpet.transform.Find("lugg12").localPosition);

		// Fills the cart to three before tapping the luggage.
		for (int n = 0; n < 3; n++)
		{
			Host.Click(Find("floor_Counters/Food4"));
			RunUntil(() => player.Food_counter_filling_list.Count == 0, 10f, "the pick-up");
		}
		Host.Click(lugg11);
		// The second tap on the same luggage queues nothing new: the queue holds one "7".
		Host.Click(lugg11);
		Assert.Equal(new List<string> { "7" }, player.Food_counter_filling_list);
		Assert.Equal(new List<string> { "lugg11" }, player.trolly_carpet_select);
		Assert.Equal("1", lugg11.transform.Find("orderNumber").GetComponent<TextMesh>().text);

		RunUntil(() => player.Food_counter_filling_list.Count == 0, 10f, "the walk to the carpet");
		// The full cart leaves the luggage on the carpet and clears its queue mark and selection.
		Assert.True(lugg11.activeSelf);
		Assert.False(lugg11.transform.Find("order_img").gameObject.activeSelf);
		Assert.Empty(player.trolly_carpet_select);
		Assert.Equal(new List<string> { "Food4", "Food4", "Food4" }, player.cart_items);
		Host.Click(lugg11);
		// The luggage can be selected again afterwards.
		Assert.Equal(new List<string> { "lugg11" }, player.trolly_carpet_select);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_guest_who_leaves_before_the_luggage_comes_takes_it_off_the_carpet_and_out_of_the_cart()
	{
		// Eight seconds is short enough that both guests leave before their luggage reaches the
		// rooms.
		BuildLevel(1, guestWait: 8f);
		CheckIn("cust1", "room11");
		CheckIn("cust2", "room12");
		var lugg11 = carpet.transform.Find("lugg11").gameObject;
		var lugg12 = carpet.transform.Find("lugg12").gameObject;
		Host.Step();
		Host.Click(lugg11);
		RunUntil(() => player.cart_items.Contains("lugg11"), 10f, "the first luggage in the cart");
		// item7 is luggage's sprite in the first cart slot.
		Assert.Equal("item7", Find("player_cart_panel").transform.GetChild(0).GetComponent<UI2DSprite>().sprite2D.name);

		RunUntil(() => !rooms["room11"].GetComponent<resort_rooms>().room_customer && !rooms["room12"].GetComponent<resort_rooms>().room_customer,
			20f, "both guests leaving");
		// When the guests leave, their luggage is taken from the cart, the slot and the carpet,
		// and both count as lost.
		Assert.Empty(player.cart_items);
		Assert.Empty(player.item_index_no);
		Assert.Equal(0, player.Player_cart_health);
		Assert.False(Find("player_cart_panel").transform.GetChild(0).gameObject.activeSelf);
		Assert.False(lugg11.activeSelf);
		Assert.False(lugg12.activeSelf);
		Assert.Equal(2, resort_customer_manager.customer_lost);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(false, 4, 5, true, 0, 8)]   // the fifth win asks, and from then every eighth
	[InlineData(false, 3, 8, false, 4, 8)]  // a win short of the trigger only counts
	[InlineData(true, 7, 8, false, 7, 8)]   // once rated, never again
	public void A_win_counts_toward_the_rate_us_prompt_until_the_player_has_rated(bool rated, int count, int trigger, bool asks, int countAfter, int triggerAfter)
	{
		// Writes the three rating keys, then wins level 1 at full money through the win handler.
		// In the first row the win takes the count from 4 to 5, which meets the trigger, so the
		// prompt shows, the count goes back to 0 and the trigger becomes 8. In the second row 3
		// becomes 4, short of 8.
		PlayerPrefsX.SetBool("rate_check", rated);
		PlayerPrefs.SetInt("rate_count", count);
		PlayerPrefs.SetInt("ratee_number", trigger);
		BuildLevel(1);
		player.player_collect_money = manager.GetComponent<Level_manager_resort>().max_money;
		ui.comp_level_category();
		ui.SendMessage("comp1_img_false", ui.gameObject);

		Assert.True(ui.level_comp_prompt.activeSelf);
		Assert.Equal(asks, ui.rate_us_prompt.activeSelf);
		Assert.Equal(countAfter, PlayerPrefs.GetInt("rate_count"));
		Assert.Equal(triggerAfter, PlayerPrefs.GetInt("ratee_number"));
		Assert.Empty(Host.errors);
	}

	GameObject RateStar(int n) => ui.rate_us_prompt.transform.Find("Panel/" + n).gameObject;
	/// <summary>
	/// Whether each of the five stars shows its fill.
	/// </summary>
	IEnumerable<bool> Fills() => Enumerable.Range(1, 5).Select(n => RateStar(n).transform.Find("fill").gameObject.activeSelf);

	[Fact]
	public void Rate_us_later_only_closes_and_the_stars_pick_a_rating_four_or_more_go_to_the_store_fewer_ask_for_feedback()
	{
		BuildLevel(1);
		ui.rate_us_prompt.SetActive(true);
		// "Later" only closes; rate_check stays false.
		ui.SendMessage("rate_later_fn", ui.gameObject);
		Assert.False(ui.rate_us_prompt.activeSelf);
		Assert.False(PlayerPrefsX.GetBool("rate_check"));

		ui.rate_us_prompt.SetActive(true);
		var yes = ui.rate_us_prompt.transform.Find("Panel/yes").gameObject;

		// Yes with no stars chosen only shows the hint label and saves nothing.
		ui.SendMessage("rate_yes_fn", yes);
		Assert.True(yes.transform.Find("Label2").gameObject.activeSelf);
		Assert.False(PlayerPrefs.HasKey("rate_check"));

		ui.SendMessage("rateUsStarsTap", RateStar(5));
		Assert.All(Fills(), Assert.True);
		// Tapping a lower star after a higher one lowers the rating to that star.
		ui.SendMessage("rateUsStarsTap", RateStar(2));
		Assert.Equal(new[] { true, true, false, false, false }, Fills());
		// Two stars then yes marks the player as rated and opens the submit prompt, not the store
		// page.
		ui.SendMessage("rate_yes_fn", yes);
		Assert.True(PlayerPrefsX.GetBool("rate_check"));
		Assert.True(ui.rate_us_submit_prompt.activeSelf);
		Assert.Empty(Application.openedUrls);

		// while the feedback form (opened from the submit prompt) is up, the stars and yes take no taps
		ui.rate_us_submit_prompt.SetActive(false);
		ui.rate_us_Feedback_prompt.SetActive(true);
		ui.SendMessage("rateUsStarsTap", RateStar(5));
		ui.SendMessage("rate_yes_fn", yes);
		// Neither tap reached the prompt while the feedback form was open: the rating stays 2 and
		// nothing opens.
		Assert.Equal(2, ui.starGiven);
		Assert.False(ui.rate_us_submit_prompt.activeSelf);
		Assert.Empty(Application.openedUrls);
		ui.SendMessage("feedBack_close", ui.gameObject);
		Assert.False(ui.rate_us_Feedback_prompt.activeSelf);
		Assert.False(ui.rate_us_Feedback_prompt.transform.Find("Panel/rate_submit/feedBackText").gameObject.activeSelf);

		ui.SendMessage("rateUsStarsTap", RateStar(4));
		Assert.Equal(new[] { true, true, true, true, false }, Fills());
		// Four stars then yes opens the store page and closes the prompt.
		ui.SendMessage("rate_yes_fn", yes);
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.resortgame" }, Application.openedUrls);
		Assert.False(ui.rate_us_prompt.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void On_a_german_save_the_level_writes_its_panels_and_tutorial_hints_in_german_and_runs()
	{
		// The saved language is read when the level builds its captions.
		PlayerPrefs.SetString("language_select", "german");
		BuildLevel(1, firstPlay: true);
		string Label(string path) => ui.transform.Find(path).GetComponent<UILabel>().text;
		Assert.Equal("Level abgeschlossen", Label("level_comp_prompt/Panel/text"));
		Assert.Equal("Level gescheitert", Label("level_fail_panel/Panel/text"));
		Assert.Equal("Ziel :", Label("brief_panel/Panel/Target_text"));
		Assert.Equal("Fantastisch", Label("comp_prompt1/Panel/2D Sprite/Label"));
		Assert.Equal("Oops Auszeit !!", Label("fail_prompt/Panel/ops_time_out"));
		Assert.Equal("Pausiert", Label("pause_pmpt/Panel/text"));
		Assert.Equal("Gepäck in den Warenkorb legen", ui.tutorial_panel.transform.Find("tut_tapLug/call_out/Label").GetComponent<UILabel>().text);

		RunUntilHint("tut_tapKey");
		// The clock reads 02:1x by the first hint, so the level runs in German as in English.
		Assert.Equal("02:1", ui.time_label.GetComponent<UILabel>().text.Substring(0, 4));
		Assert.Empty(Host.errors);
	}
}
