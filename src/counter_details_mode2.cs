using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Mode 2 game data, reached by method name. "<food>_health" gives a counter its capacity and
/// upgrade level, "<item>_fn" gives a request its extra waiting seconds and its price, Player_fn
/// gives the player's speed and cart size, and Level lays out the customers of the level played.
/// </summary>
public class counter_details_mode2 {

	// The foods of the level scene: name, Food_counter number and the level that brings it in
	// (the upgrade screen's introductions, one every four levels). Counters 1 to 14 follow the
	// upgrade screen; the breads that share an upgrade with baguette, challah bread and hot dog
	// stand at 15 to 17.
	string[] food_names = {"doughnut", "cranberry_pie", "cake_pastry", "chicken_sandwich", "jar_cake", "egg_sandwich",
		"fruit_cookies", "tuna_fish_can", "baguette", "challah_bread", "hotdog", "pastry", "coffee", "cake",
		"bun_bread", "cookies", "lofa_bread"};
	int[] food_counters = {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17};
	int[] food_levels = {24, 28, 1, 1, 12, 1, 1, 16, 4, 8, 20, 1, 36, 32, 40, 52, 56};

	// Cake kinds in the order customers number them (strawberry, choco, fruit) and their levels.
	string[] cake_types = {"cake1", "cake2", "cake3"};
	int[] cake_levels = {32, 44, 48};

	/// <summary>
	/// Fills [0] the capacity at the saved upgrade level and [1] that level. The level is 1-based,
	/// so level 1 reads capacity[0]; the counter stores the key before it asks.
	/// </summary>
	void fill_health (List<int> counter_health, string food, int[] capacity) {
		int upgrade = PlayerPrefs.GetInt (food + "_upgrade");
		counter_health.Clear ();
		counter_health.Add (capacity [upgrade - 1]);
		counter_health.Add (upgrade);
	}

	/// <summary>
	/// Fills [0] the seconds the request adds to the customer's patience and [1] its price. Each
	/// upgrade level above 1 adds a quarter of the base price.
	/// </summary>
	void fill_price (List<string> details, string food, int wait, int base_price) {
		details.Clear ();
		details.Add (wait.ToString ());
		details.Add ((base_price + base_price * (PlayerPrefs.GetInt (food + "_upgrade") - 1) / 4).ToString ());
	}

	//counter capacity per upgrade level, sized to the sprite slots Food_counter_mode2 draws
	public void doughnut_health (List<int> counter_health) { fill_health (counter_health, "doughnut", new int[] {6, 8, 12}); }
	public void cranberry_pie_health (List<int> counter_health) { fill_health (counter_health, "cranberry_pie", new int[] {6, 8, 12}); }
	public void cake_pastry_health (List<int> counter_health) { fill_health (counter_health, "cake_pastry", new int[] {4, 8, 12}); }
	public void chicken_sandwich_health (List<int> counter_health) { fill_health (counter_health, "chicken_sandwich", new int[] {4, 8, 12}); }
	public void jar_cake_health (List<int> counter_health) { fill_health (counter_health, "jar_cake", new int[] {4, 8, 12}); }
	public void egg_sandwich_health (List<int> counter_health) { fill_health (counter_health, "egg_sandwich", new int[] {4, 8, 12}); }
	public void fruit_cookies_health (List<int> counter_health) { fill_health (counter_health, "fruit_cookies", new int[] {4, 8, 12}); }
	public void tuna_fish_can_health (List<int> counter_health) { fill_health (counter_health, "tuna_fish_can", new int[] {4, 8, 12}); }
	public void baguette_health (List<int> counter_health) { fill_health (counter_health, "baguette", new int[] {4, 8, 12}); }
	public void challah_bread_health (List<int> counter_health) { fill_health (counter_health, "challah_bread", new int[] {4, 8, 12}); }
	public void hotdog_health (List<int> counter_health) { fill_health (counter_health, "hotdog", new int[] {4, 8, 12}); }
	public void bun_bread_health (List<int> counter_health) { fill_health (counter_health, "bun_bread", new int[] {4, 8, 12}); }
	public void cookies_health (List<int> counter_health) { fill_health (counter_health, "cookies", new int[] {4, 8, 12}); }
	public void lofa_bread_health (List<int> counter_health) { fill_health (counter_health, "lofa_bread", new int[] {4, 8, 12}); }
	public void pastry_health (List<int> counter_health) { fill_health (counter_health, "pastry", new int[] {4, 5, 6}); }
	// the machine fills one cup at level 1 and two at level 2
	public void coffee_health (List<int> counter_health) { fill_health (counter_health, "coffee", new int[] {1, 2}); }
	public void cake_health (List<int> counter_health) { fill_health (counter_health, "cake", new int[] {3, 6, 9}); }

	//store: [0] max health, [1] seconds the player waits inside to fill the cart
	public void store_health (List<int> counter_health) {
		counter_health.Clear ();
		counter_health.Add (100);
		counter_health.Add (3);
	}

	//request: [0] extra waiting seconds, [1] price
	public void doughnut_fn (List<string> details) { fill_price (details, "doughnut", 10, 60); }
	public void cranberry_pie_fn (List<string> details) { fill_price (details, "cranberry_pie", 10, 60); }
	public void cake_pastry_fn (List<string> details) { fill_price (details, "cake_pastry", 10, 60); }
	public void chicken_sandwich_fn (List<string> details) { fill_price (details, "chicken_sandwich", 10, 60); }
	public void jar_cake_fn (List<string> details) { fill_price (details, "jar_cake", 10, 60); }
	public void egg_sandwich_fn (List<string> details) { fill_price (details, "egg_sandwich", 10, 60); }
	public void fruit_cookies_fn (List<string> details) { fill_price (details, "fruit_cookies", 10, 60); }
	public void tuna_fish_can_fn (List<string> details) { fill_price (details, "tuna_fish_can", 10, 60); }
	public void baguette_fn (List<string> details) { fill_price (details, "baguette", 10, 60); }
	public void challah_bread_fn (List<string> details) { fill_price (details, "challah_bread", 10, 60); }
	public void hotdog_fn (List<string> details) { fill_price (details, "hotdog", 10, 60); }
	public void bun_bread_fn (List<string> details) { fill_price (details, "bun_bread", 10, 60); }
	public void cookies_fn (List<string> details) { fill_price (details, "cookies", 10, 60); }
	public void lofa_bread_fn (List<string> details) { fill_price (details, "lofa_bread", 10, 60); }
	public void pastry_fn (List<string> details) { fill_price (details, "pastry", 10, 60); }
	// brewed coffee and made-up cakes take longer and sell higher
	public void coffee_fn (List<string> details) { fill_price (details, "coffee", 15, 70); }
	public void cake_fn (List<string> details) { fill_price (details, "cake", 15, 70); }

	//cash counter: [0] extra waiting seconds, [1] nothing to pay here
	public void counter_fn (List<string> details) {
		details.Clear ();
		details.Add ("10");
		details.Add ("0");
	}

	//outsider at the window: [0] extra waiting seconds, [1] nothing to pay yet
	public void outsider_fn (List<string> details) {
		details.Clear ();
		details.Add ("30");
		details.Add ("0");
	}

	//basket counter: [0] baskets in the stack, [1] seconds a customer waits there
	public void basket_entry_counter_fn (List<string> details) {
		int[] baskets = {4, 6, 8};
		details.Clear ();
		details.Add (baskets [PlayerPrefs.GetInt ("basket2_upgrade") - 1].ToString ());
		details.Add ("5");
	}

	/// <summary>
	/// The object named "Player": [0] speed, [1] cart capacity. Like Player_script_mode2, only a
	/// saved level of 1 counts as the small cart; any other value is the upgraded one.
	/// </summary>
	public void Player_fn (List<string> details) {
		details.Clear ();
		if (PlayerPrefs.GetInt ("player2_upgrade") == 1) {
			details.Add ("5");
			details.Add ("25");
		} else {
			details.Add ("6");
			details.Add ("50");
		}
	}

	/// <summary>
	/// Fills customer_manager_mode2's lists for home_script.mode2_level_no. Customer count comes
	/// from the upgrade screen; every customer kind is known in this mode, so sizes go round slow
	/// (3, 4 items), normal (5, 6) and fast (7, 8), and the items go round the level's foods.
	/// request_types_customer_no[i] counts customers asking for i + 3 items;
	/// outside_prank_thief_lost_no is outsiders, pranksters, thieves, forgetful.
	/// </summary>
	public void Level (List<int> total_customer, List<int> customer_introduced, List<int> prank_introduced,
		List<string> total_requested_item, List<int> total_food_counter_number, List<int> request_types_customer_no,
		List<int> outside_prank_thief_lost_no, List<string> total_food_counter_name, List<int> total_food_index_number,
		List<string> types_cake_unlock, List<int> types_cake_counting) {

		int level = home_script.mode2_level_no;
		int customers = upgrade_mode2_ui.Level_total_customer [level - 1];
		total_customer.Add (customers);

		//four slow, four normal and four fast prefabs, three pranksters
		customer_introduced.Add (4);
		customer_introduced.Add (4);
		customer_introduced.Add (4);
		prank_introduced.Add (3);

		outside_prank_thief_lost_no.Add (level >= 40 ? 2 : (level >= 6 ? 1 : 0));
		outside_prank_thief_lost_no.Add (level >= 30 ? 2 : (level >= 3 ? 1 : 0));
		outside_prank_thief_lost_no.Add (level >= 50 ? 2 : (level >= 2 ? 1 : 0));
		outside_prank_thief_lost_no.Add (0);

		//counters of this level
		for (int i = 0; i < food_names.Length; i++) {
			if (food_levels [i] <= level) {
				total_food_counter_name.Add (food_names [i]);
				total_food_index_number.Add (food_counters [i]);
			}
		}

		//request sizes
		for (int i = 0; i < 6; i++) {
			request_types_customer_no.Add (0);
		}
		int items = 0;
		for (int k = 0; k < customers; k++) {
			int size = 3 + 2 * (k % 3) + (k / 3) % 2;
			request_types_customer_no [size - 3]++;
			items += size;
		}

		//requested items, customer_manager_mode2 shuffles them
		int cakes = 0;
		for (int k = 0; k < items; k++) {
			string food = total_food_counter_name [k % total_food_counter_name.Count];
			total_requested_item.Add (food);
			total_food_counter_number.Add (total_food_index_number [k % total_food_counter_name.Count]);
			if (food == "cake") {
				cakes++;
			}
		}

		//every cake request is given one kind, shared out over the unlocked ones. The counting list
		//keeps three entries because customers fall back to all three.
		for (int i = 0; i < cake_types.Length; i++) {
			if (cake_levels [i] <= level) {
				types_cake_unlock.Add (cake_types [i]);
			}
		}
		for (int i = 0; i < cake_types.Length; i++) {
			if (i < types_cake_unlock.Count) {
				types_cake_counting.Add (cakes / types_cake_unlock.Count + (i < cakes % types_cake_unlock.Count ? 1 : 0));
			} else {
				types_cake_counting.Add (0);
			}
		}
	}
}
