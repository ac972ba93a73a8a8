using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Resort game data, reached by method name: "Player_fn" gives the player's speed and cart size,
/// "FoodN_fn" a floor counter's stock and the price of its item, "roomN_fn" a room's rent. N is the
/// number of the upgrade shop's key ("Food1_upgrade", "room1_upgrade"), so a room's room_name is
/// "room" plus its store_counter_number. All values follow the saved upgrade level.
/// </summary>
public class resort_counter_details {

	/// <summary>
	/// Fills [0] the movement speed and [1] the cart's capacity, as strings. Each cart upgrade adds
	/// 1 to both: 5 and 3 at level 1, 7 and 5 at level 3.
	/// </summary>
	public void Player_fn (List<string> details) {
		int upgrade = PlayerPrefs.GetInt ("resort_player_upgrade");
		details.Clear ();
		details.Add ((4 + upgrade).ToString ());
		details.Add ((2 + upgrade).ToString ());
	}

	/// <summary>
	/// Fills [0] the counter number, [1] its stock for the whole level, [2] the upgrade level and
	/// [3] what a guest pays for the item. The counters are not restocked during a level; each
	/// upgrade adds 2 to the stock (the upgrade screen's "capacity by 2"): 8, 10, 12.
	/// </summary>
	void fill_food (List<int> details, int food_no, int price) {
		int upgrade = PlayerPrefs.GetInt ("Food" + food_no + "_upgrade");
		details.Clear ();
		details.Add (food_no);
		details.Add (6 + 2 * upgrade);
		details.Add (upgrade);
		details.Add (price);
	}

	/// <summary>
	/// Fills [0] the room number, [1] its guests, [2] the upgrade level and [3] the rent, the same
	/// 10, 23 or 39 that resort_wayHolder.player_collect_money adds for upgrade levels 1 to 3.
	/// </summary>
	void fill_room (List<int> details, int room_no) {
		int upgrade = PlayerPrefs.GetInt ("room" + room_no + "_upgrade");
		details.Clear ();
		details.Add (room_no);
		details.Add (1);
		details.Add (upgrade);
		switch (upgrade) {
		case 1:
			details.Add (10);
			break;
		case 2:
			details.Add (23);
			break;
		case 3:
			details.Add (39);
			break;
		default:
			details.Add (0);
			break;
		}
	}

	//floor counters: Food4 and the water tap Food6 from level 1, Food1 from 4, Food3 from 9,
	//Food2 from 15, Food5 (the drinks) from 21
	public void Food1_fn (List<int> details) { fill_food (details, 1, 6); }
	public void Food2_fn (List<int> details) { fill_food (details, 2, 8); }
	public void Food3_fn (List<int> details) { fill_food (details, 3, 7); }
	public void Food4_fn (List<int> details) { fill_food (details, 4, 5); }
	public void Food5_fn (List<int> details) { fill_food (details, 5, 9); }
	public void Food6_fn (List<int> details) { fill_food (details, 6, 3); }

	//rooms by store number: room11 and room12 are 1 and 2, room14 is 3, room16 (the vip room) 4,
	//room18 5 and room19 6
	public void room1_fn (List<int> details) { fill_room (details, 1); }
	public void room2_fn (List<int> details) { fill_room (details, 2); }
	public void room3_fn (List<int> details) { fill_room (details, 3); }
	public void room4_fn (List<int> details) { fill_room (details, 4); }
	public void room5_fn (List<int> details) { fill_room (details, 5); }
	public void room6_fn (List<int> details) { fill_room (details, 6); }
}
