using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Mode 1 game data, reached by method name. "<food>_health" gives a counter its capacity and
/// upgrade level, "<item>_fn" gives a request its extra waiting seconds and its price, Player_fn
/// gives the player's speed and cart size, and Level lays out the customers of the level played.
/// </summary>
public class counter_details {

	// The foods of the level scene: name, Food_counter number and the level that brings it in
	// (the upgrade screen's introductions). "bakery" stands for the microwave (counter 1) and the
	// bakery (counter 2). Banana, watermelon and corn share the stand of cabbage, pumpkin and carrot.
	string[] food_names = {"bakery", "chips", "cheese", "fish", "dew", "meat", "salami", "icecream",
		"cabbage", "banana", "pumpkin", "watermelon", "carrot", "corn", "milk", "juice", "drink"};
	int[] food_counters = {2, 3, 4, 5, 6, 7, 8, 9, 11, 11, 13, 13, 15, 15, 16, 17, 19};
	int[] food_levels = {30, 35, 1, 1, 15, 1, 1, 20, 5, 50, 10, 65, 25, 75, 1, 40, 45};

	// Juice and drink flavours in the order customers number them, and the level each comes in.
	string[] juice_types = {"orange", "kiwi", "berry"};
	int[] juice_levels = {40, 55, 70};
	string[] drink_types = {"tea", "coffee", "shake"};
	int[] drink_levels = {45, 60, 80};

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

	//counter capacity per upgrade level, sized to the sprite slots Food_counter draws
	public void milk_health (List<int> counter_health) { fill_health (counter_health, "milk", new int[] {4, 6, 8}); }
	public void chips_health (List<int> counter_health) { fill_health (counter_health, "chips", new int[] {4, 6, 9}); }
	public void cheese_health (List<int> counter_health) { fill_health (counter_health, "cheese", new int[] {6, 8, 12}); }
	public void fish_health (List<int> counter_health) { fill_health (counter_health, "fish", new int[] {6, 8, 12}); }
	public void meat_health (List<int> counter_health) { fill_health (counter_health, "meat", new int[] {6, 8, 12}); }
	public void salami_health (List<int> counter_health) { fill_health (counter_health, "salami", new int[] {6, 8, 12}); }
	public void icecream_health (List<int> counter_health) { fill_health (counter_health, "icecream", new int[] {6, 12}); }
	public void cabbage_health (List<int> counter_health) { fill_health (counter_health, "cabbage", new int[] {4, 4, 6, 4}); }
	public void banana_health (List<int> counter_health) { fill_health (counter_health, "banana", new int[] {4, 4, 6, 4}); }
	public void pumpkin_health (List<int> counter_health) { fill_health (counter_health, "pumpkin", new int[] {4, 4, 6, 4}); }
	public void watermelon_health (List<int> counter_health) { fill_health (counter_health, "watermelon", new int[] {4, 4, 6, 4}); }
	public void carrot_health (List<int> counter_health) { fill_health (counter_health, "carrot", new int[] {4, 4, 6, 4}); }
	public void corn_health (List<int> counter_health) { fill_health (counter_health, "corn", new int[] {4, 4, 6, 4}); }
	public void coke_health (List<int> counter_health) { fill_health (counter_health, "coke", new int[] {6, 8}); }
	public void dew_health (List<int> counter_health) { fill_health (counter_health, "dew", new int[] {6, 8}); }
	public void bakery_health (List<int> counter_health) { fill_health (counter_health, "bakery", new int[] {2, 4}); }
	// the microwave bakes one patty at level 1 and two at level 2
	public void microwave_health (List<int> counter_health) { fill_health (counter_health, "microwave", new int[] {1, 2}); }
	public void juice_health (List<int> counter_health) { fill_health (counter_health, "juice", new int[] {3, 6}); }
	public void drink_health (List<int> counter_health) { fill_health (counter_health, "drink", new int[] {3, 6}); }

	//store: [0] max health, [1] seconds the player waits inside to fill the cart
	public void store_health (List<int> counter_health) {
		counter_health.Clear ();
		counter_health.Add (100);
		counter_health.Add (3);
	}

	//request: [0] extra waiting seconds, [1] price
	public void milk_fn (List<string> details) { fill_price (details, "milk", 10, 50); }
	public void chips_fn (List<string> details) { fill_price (details, "chips", 10, 50); }
	public void cheese_fn (List<string> details) { fill_price (details, "cheese", 10, 50); }
	public void fish_fn (List<string> details) { fill_price (details, "fish", 10, 50); }
	public void meat_fn (List<string> details) { fill_price (details, "meat", 10, 50); }
	public void salami_fn (List<string> details) { fill_price (details, "salami", 10, 50); }
	public void icecream_fn (List<string> details) { fill_price (details, "icecream", 10, 50); }
	public void cabbage_fn (List<string> details) { fill_price (details, "cabbage", 10, 50); }
	public void banana_fn (List<string> details) { fill_price (details, "banana", 10, 50); }
	public void pumpkin_fn (List<string> details) { fill_price (details, "pumpkin", 10, 50); }
	public void watermelon_fn (List<string> details) { fill_price (details, "watermelon", 10, 50); }
	public void carrot_fn (List<string> details) { fill_price (details, "carrot", 10, 50); }
	public void corn_fn (List<string> details) { fill_price (details, "corn", 10, 50); }
	public void coke_fn (List<string> details) { fill_price (details, "coke", 10, 50); }
	public void dew_fn (List<string> details) { fill_price (details, "dew", 10, 50); }
	// baked, poured and brewed goods take longer and sell higher
	public void bakery_fn (List<string> details) { fill_price (details, "bakery", 15, 60); }
	public void microwave_fn (List<string> details) { fill_price (details, "microwave", 15, 60); }
	public void juice_fn (List<string> details) { fill_price (details, "juice", 15, 60); }
	public void drink_fn (List<string> details) { fill_price (details, "drink", 15, 60); }

	//cash counter: [0] extra waiting seconds, [1] nothing to pay here
	public void counter_fn (List<string> details) {
		details.Clear ();
		details.Add ("10");
		details.Add ("0");
	}

	//outsider at the window: [0] extra waiting seconds, [1] nothing to pay yet
	public void outsider_fn (List<string> details) {
		details.Clear ();
		details.Add ("40");
		details.Add ("0");
	}

	//basket counter: [0] baskets in the stack, [1] seconds a customer waits there
	public void basket_entry_counter_fn (List<string> details) {
		int[] baskets = {4, 6, 8};
		details.Clear ();
		details.Add (baskets [PlayerPrefs.GetInt ("basket_upgrade") - 1].ToString ());
		details.Add ("5");
	}

	/// <summary>
	/// The object named "Player": [0] speed, [1] cart capacity. Like Player_script, only a saved
	/// level of 1 counts as the small cart; any other value is the upgraded one.
	/// </summary>
	public void Player_fn (List<string> details) {
		details.Clear ();
		if (PlayerPrefs.GetInt ("player_upgrade") == 1) {
			details.Add ("5");
			details.Add ("25");
		} else {
			details.Add ("6");
			details.Add ("50");
		}
	}

	/// <summary>
	/// Fills customer_manager's lists for home_script.mode1_level_no. Customer count comes from the
	/// upgrade screen; slow customers ask for 3 or 4 items, normal 5 or 6, fast 7 or 8, taking turns
	/// over the kinds met so far, and the items go round the level's foods.
	/// request_types_customer_no[i] counts customers asking for i + 3 items;
	/// outside_prank_thief_lost_no is outsiders, pranksters, thieves, forgetful.
	/// </summary>
	public void Level (List<int> total_customer, List<int> customer_introduced, List<int> prank_introduced,
		List<string> total_requested_item, List<int> total_food_counter_number, List<int> request_types_customer_no,
		List<int> outside_prank_thief_lost_no, List<string> total_food_counter_name, List<int> total_food_index_number,
		List<string> types_juice_unlock, List<int> types_juice_counting, List<string> types_drink_unlock, List<int> types_drink_counting) {

		int level = home_script.mode1_level_no;
		int customers = upgrade_mode1_ui.Level_total_customer [level - 1];
		total_customer.Add (customers);

		//customer kinds introduced up to this level
		int slow = 0, normal = 0, fast = 0, prank = 0;
		for (int i = 0; i < upgrade_mode1_ui.customer_intro_level_no.Count; i++) {
			if (upgrade_mode1_ui.customer_intro_level_no [i] <= level) {
				string cat = upgrade_mode1_ui.customer_cat_type [i];
				if (cat.Contains ("slow")) {
					slow++;
				} else if (cat.Contains ("normal")) {
					normal++;
				} else if (cat.Contains ("fast")) {
					fast++;
				} else {
					prank++;
				}
			}
		}
		customer_introduced.Add (slow);
		customer_introduced.Add (normal);
		customer_introduced.Add (fast);
		prank_introduced.Add (prank);

		//outsiders from 15, one prankster per prankster kind met, thieves from 9
		outside_prank_thief_lost_no.Add (level >= 60 ? 2 : (level >= 15 ? 1 : 0));
		outside_prank_thief_lost_no.Add (prank);
		outside_prank_thief_lost_no.Add (level >= 45 ? 2 : (level >= 9 ? 1 : 0));
		outside_prank_thief_lost_no.Add (0);

		//counters of this level
		for (int i = 0; i < food_names.Length; i++) {
			if (food_levels [i] > level) {
				continue;
			}
			string food = food_names [i];
			int index = food_counters [i];
			if (food == "cabbage" || food == "pumpkin" || food == "carrot") {
				// Upgrade level 4 splits the shared stand in two, and the older item moves to the
				// stand one number lower (counter_img_manager shows both then). The newer item
				// (banana 50, watermelon 65, corn 75) takes the single stand; from 57, 68 and 77
				// customers want both, which needs the split stand.
				bool split = PlayerPrefs.GetInt (food + "_upgrade") == 4;
				if (split) {
					index--;
				}
				if ((food == "cabbage" && level >= 50 && (level < 57 || !split))
				    || (food == "pumpkin" && level >= 65 && (level < 68 || !split))
				    || (food == "carrot" && level >= 75 && (level < 77 || !split))) {
					continue;
				}
			}
			total_food_counter_name.Add (food);
			total_food_index_number.Add (index);
		}

		//request sizes
		int kinds = 1;
		if (normal > 0) {
			kinds++;
		}
		if (fast > 0) {
			kinds++;
		}
		for (int i = 0; i < 6; i++) {
			request_types_customer_no.Add (0);
		}
		int items = 0;
		for (int k = 0; k < customers; k++) {
			int size = 3 + 2 * (k % kinds) + (k / kinds) % 2;
			request_types_customer_no [size - 3]++;
			items += size;
		}

		//requested items, customer_manager shuffles them
		int juice = 0, drink = 0;
		for (int k = 0; k < items; k++) {
			string food = total_food_counter_name [k % total_food_counter_name.Count];
			total_requested_item.Add (food);
			total_food_counter_number.Add (total_food_index_number [k % total_food_counter_name.Count]);
			if (food == "juice") {
				juice++;
			} else if (food == "drink") {
				drink++;
			}
		}

		//flavours: every juice or drink request is given one flavour, shared out over the unlocked ones.
		//the counting lists keep three entries because customers fall back to all three.
		split_types (level, juice, juice_types, juice_levels, types_juice_unlock, types_juice_counting);
		split_types (level, drink, drink_types, drink_levels, types_drink_unlock, types_drink_counting);
	}

	void split_types (int level, int requests, string[] types, int[] levels, List<string> unlock, List<int> counting) {
		for (int i = 0; i < types.Length; i++) {
			if (levels [i] <= level) {
				unlock.Add (types [i]);
			}
		}
		for (int i = 0; i < types.Length; i++) {
			if (i < unlock.Count) {
				counting.Add (requests / unlock.Count + (i < requests % unlock.Count ? 1 : 0));
			} else {
				counting.Add (0);
			}
		}
	}
}
