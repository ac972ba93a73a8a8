using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Mode 4 game data, reached by method name. "<food>_health" gives a counter its capacity and
/// upgrade level, "<item>_fn" gives a request its extra waiting seconds and its price, Player_fn
/// gives the player's speed and cart size, and Level lays out the customers of the level played.
/// </summary>
public class counter_details_mode4 {

	// The goods of the level scene: name, Food_counter number (as on the upgrade screen) and the
	// level that brings it in (the upgrade screen's introductions).
	string[] food_names = {"deo", "facecream", "oil", "cloth_cleaner", "hairgel", "floor_cleaner",
		"detergent", "facewash", "handwash", "perfume", "cream", "pastry4", "coffee4", "cake4"};
	int[] food_counters = {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14};
	int[] food_levels = {24, 28, 1, 1, 12, 1, 1, 16, 4, 8, 20, 1, 36, 32};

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

	//counter capacity per upgrade level
	public void deo_health (List<int> counter_health) { fill_health (counter_health, "deo", new int[] {6, 8, 12}); }
	public void facecream_health (List<int> counter_health) { fill_health (counter_health, "facecream", new int[] {6, 8, 12}); }
	public void oil_health (List<int> counter_health) { fill_health (counter_health, "oil", new int[] {4, 8, 12}); }
	public void cloth_cleaner_health (List<int> counter_health) { fill_health (counter_health, "cloth_cleaner", new int[] {4, 8, 12}); }
	public void hairgel_health (List<int> counter_health) { fill_health (counter_health, "hairgel", new int[] {4, 8, 12}); }
	public void floor_cleaner_health (List<int> counter_health) { fill_health (counter_health, "floor_cleaner", new int[] {4, 8, 12}); }
	public void detergent_health (List<int> counter_health) { fill_health (counter_health, "detergent", new int[] {4, 8, 12}); }
	public void facewash_health (List<int> counter_health) { fill_health (counter_health, "facewash", new int[] {4, 8, 12}); }
	public void handwash_health (List<int> counter_health) { fill_health (counter_health, "handwash", new int[] {4, 8, 12}); }
	public void perfume_health (List<int> counter_health) { fill_health (counter_health, "perfume", new int[] {4, 8, 12}); }
	public void cream_health (List<int> counter_health) { fill_health (counter_health, "cream", new int[] {4, 8, 12}); }
	public void pastry4_health (List<int> counter_health) { fill_health (counter_health, "pastry4", new int[] {4, 5, 6}); }
	// the machine fills one cup at level 1 and two at level 2
	public void coffee4_health (List<int> counter_health) { fill_health (counter_health, "coffee4", new int[] {1, 2}); }
	public void cake4_health (List<int> counter_health) { fill_health (counter_health, "cake4", new int[] {3, 6, 9}); }

	//store: [0] max health, [1] seconds the player waits inside to fill the cart
	public void store_health (List<int> counter_health) {
		counter_health.Clear ();
		counter_health.Add (100);
		counter_health.Add (3);
	}

	//request: [0] extra waiting seconds, [1] price
	public void deo_fn (List<string> details) { fill_price (details, "deo", 10, 70); }
	public void facecream_fn (List<string> details) { fill_price (details, "facecream", 10, 70); }
	public void oil_fn (List<string> details) { fill_price (details, "oil", 10, 70); }
	public void cloth_cleaner_fn (List<string> details) { fill_price (details, "cloth_cleaner", 10, 70); }
	public void hairgel_fn (List<string> details) { fill_price (details, "hairgel", 10, 70); }
	public void floor_cleaner_fn (List<string> details) { fill_price (details, "floor_cleaner", 10, 70); }
	public void detergent_fn (List<string> details) { fill_price (details, "detergent", 10, 70); }
	public void facewash_fn (List<string> details) { fill_price (details, "facewash", 10, 70); }
	public void handwash_fn (List<string> details) { fill_price (details, "handwash", 10, 70); }
	public void perfume_fn (List<string> details) { fill_price (details, "perfume", 10, 70); }
	public void cream_fn (List<string> details) { fill_price (details, "cream", 10, 70); }
	public void pastry4_fn (List<string> details) { fill_price (details, "pastry4", 10, 70); }
	// brewed coffee and made-up cakes take longer and sell higher
	public void coffee4_fn (List<string> details) { fill_price (details, "coffee4", 15, 80); }
	public void cake4_fn (List<string> details) { fill_price (details, "cake4", 15, 80); }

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
		details.Add (baskets [PlayerPrefs.GetInt ("basket4_upgrade") - 1].ToString ());
		details.Add ("5");
	}

	/// <summary>
	/// The object named "Player": [0] speed, [1] cart capacity. Like Player_script_mode4, only a
	/// saved level of 1 counts as the small cart; any other value is the upgraded one.
	/// </summary>
	public void Player_fn (List<string> details) {
		details.Clear ();
		if (PlayerPrefs.GetInt ("player4_upgrade") == 1) {
			details.Add ("5");
			details.Add ("25");
		} else {
			details.Add ("6");
			details.Add ("50");
		}
	}

	/// <summary>
	/// Fills customer_manager_mode4's lists for home_script.mode4_level_no. Customer count comes
	/// from the upgrade screen; every customer kind is known in this mode, so sizes go round slow
	/// (3, 4 items), normal (5, 6) and fast (7, 8), and the items go round the level's foods.
	/// request_types_customer_no[i] counts customers asking for i + 3 items;
	/// outside_prank_thief_lost_no is outsiders, pranksters, thieves, forgetful.
	/// </summary>
	public void Level (List<int> total_customer, List<int> customer_introduced, List<int> prank_introduced,
		List<string> total_requested_item, List<int> total_food_counter_number, List<int> request_types_customer_no,
		List<int> outside_prank_thief_lost_no, List<string> total_food_counter_name, List<int> total_food_index_number,
		List<string> types_cake_unlock, List<int> types_cake_counting) {

		int level = home_script.mode4_level_no;
		int customers = upgrade_mode4_ui.Level_total_customer [level - 1];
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

		//requested items, customer_manager_mode4 shuffles them
		int cakes = 0;
		for (int k = 0; k < items; k++) {
			string food = total_food_counter_name [k % total_food_counter_name.Count];
			total_requested_item.Add (food);
			total_food_counter_number.Add (total_food_index_number [k % total_food_counter_name.Count]);
			if (food == "cake4") {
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
