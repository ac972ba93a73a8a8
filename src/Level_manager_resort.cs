using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The resort's 50 levels. level_details lays out the level played: how many guests come, of which
/// kind (custType: 1 alone, 2 asks for a sofa, 3 a couple), how many items each asks for
/// (custOrderNO) and which (custItemNO, "FoodN" in guest order), plus the money it can bring and
/// the time it lasts. resort_customer_manager uses the lists up, so each call builds them anew.
/// </summary>
public class Level_manager_resort : MonoBehaviour
{
	public int total_customer;
	public int level_time;
	public int level_target;
	public int max_money;
	public List<int> custType = new List<int> ();
	public List<int> custOrderNO = new List<int> ();
	public List<string> custItemNO = new List<string> ();

	//guests per level, levels 1 to 50
	int[] level_customers = {3, 4, 4, 5, 5, 6, 6, 7, 7, 8,
		8, 8, 9, 9, 10, 10, 10, 11, 11, 12,
		12, 12, 13, 13, 14, 14, 14, 15, 15, 16,
		16, 16, 17, 17, 18, 18, 18, 19, 19, 20,
		20, 20, 21, 21, 22, 22, 22, 23, 23, 24};

	//seconds per level: a minute plus 25 s a guest
	int[] level_seconds = {135, 160, 160, 185, 185, 210, 210, 235, 235, 260,
		260, 260, 285, 285, 310, 310, 310, 335, 335, 360,
		360, 360, 385, 385, 410, 410, 410, 435, 435, 460,
		460, 460, 485, 485, 510, 510, 510, 535, 535, 560,
		560, 560, 585, 585, 610, 610, 610, 635, 635, 660};

	/// <summary>
	/// Guests ask for sofas from level 3 (every third guest) and couples come from level 7 (every
	/// fourth guest). Each guest asks for one item up to level 4, then one or two in turn. Items
	/// go round the floor counters the level has, in counter order: a counter serves from the level
	/// upgrade_resort_ui.floor_food_item_intro_level_no gives it. max_money is what every guest
	/// pays when served in time at room upgrade 1: luggage 2, rent 10 and the items' prices;
	/// level_target is the money for the first star, the share of max_money resort_UIManager asks.
	/// </summary>
	public void level_details (int level)
	{
		total_customer = level_customers [level - 1];
		level_time = level_seconds [level - 1];
		custType = new List<int> ();
		custOrderNO = new List<int> ();
		custItemNO = new List<string> ();

		List<string> foods = new List<string> ();
		for (int i = 0; i < upgrade_resort_ui.floor_food_item_intro_level_no.Count; i++) {
			if (upgrade_resort_ui.floor_food_item_intro_level_no [i] <= level) {
				foods.Add ("Food" + (i + 1));
			}
		}

		resort_counter_details rc_details = new resort_counter_details ();
		List<int> item_details = new List<int> ();
		max_money = 0;
		for (int g = 0; g < total_customer; g++) {
			if (level >= 7 && g % 4 == 3) {
				custType.Add (3);
			} else if (level >= 3 && g % 3 == 2) {
				custType.Add (2);
			} else {
				custType.Add (1);
			}

			int orders = 1;
			if (level >= 5) {
				orders = 1 + g % 2;
			}
			custOrderNO.Add (orders);
			max_money += 2 + 10;
			for (int k = 0; k < orders; k++) {
				string item = foods [custItemNO.Count % foods.Count];
				custItemNO.Add (item);
				rc_details.GetType ().GetMethod (item + "_fn").Invoke (rc_details, new object[] { item_details });
				max_money += item_details [3];
			}
		}

		if (level <= 10) {
			level_target = (int)(0.5f * max_money);
		} else if (level <= 20) {
			level_target = (int)(0.7f * max_money);
		} else {
			level_target = (int)(0.8f * max_money);
		}
	}
}
