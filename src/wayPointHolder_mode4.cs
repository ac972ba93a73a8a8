using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Mode 4 counterpart of wayPointHolder: the player's route on the WaypointsHolder object. Its
/// children are rows named "waypoint_holder" plus the row number, each holding "waypoint ..."
/// points in row order; child 0 and the last child are the two ends of a row. A tapped item
/// (Player_script_mode4.Food_counter_name_list, names of 12 characters plus the number of its
/// waypoint) is served in queue order: click_on_item plans the route to the head of the queue when
/// the player is free, and the mover ends each visit with remove_food_item and click_on_item.
/// </summary>
public class wayPointHolder_mode4 : MonoBehaviour
{
	public List<wayPoint> waypoints = new List<wayPoint>();

	// Where the player stands, or will stand at the end of the current route.
	public wayPoint player_curr_way;

	public string destination_point_name = string.Empty;
	public string desti_parent_value = string.Empty;

	// One forgotten item at a time for the whole shop, shared with the shoppers' wayHolder.
	public bool forget_item;
	public bool forget_item_reached;
	public string forget_item_name = string.Empty;

	public bool player_in_store;
	public bool player_reached_counter;
	public bool player_carry_impdata;
	public bool player_on_counter;
	public bool player_fill_basket_counter;
	public bool request_bg_1_bool;
	public bool request_bg_3_bool;
	public bool dont_check_for_basket;
	public bool cleaning_check_on;

	public static bool cleaning_check_remove_dust;

	Player_script_mode4 p_obj;

	void Awake ()
	{
		// Until the first route, the list holds every waypoint, so the mover can start from the
		// first one or from the nearest one.
		waypoints = new List<wayPoint> (GetComponentsInChildren<wayPoint> ());
		cleaning_check_remove_dust = false;
	}

	void Start ()
	{
		p_obj = GameObject.Find ("Player").GetComponent<Player_script_mode4> ();
	}

	/// <summary>
	/// Plans the route to the first queued item and starts the mover, unless the player is still
	/// busy (waypointMover_mode4.isStartMoving); then the item waits in the queue.
	/// </summary>
	public void click_on_item ()
	{
		if (waypointMover_mode4.isStartMoving || p_obj.Food_counter_name_list.Count == 0) {
			return;
		}
		if (player_curr_way == null) {
			player_curr_way = waypoints [waypointMover_mode4.currentWaypoint];
		} else {
			// Calls left on the last route are dropped; each route arms its own below.
			foreach (wayPoint way in waypoints) {
				way.callFunction_2 = string.Empty;
			}
		}

		string item_name = p_obj.Food_counter_name_list [0];
		string item_type = item_name.Substring (0, 12);
		destination_point_name = item_name.Substring (12);
		wayPoint desti_way = GameObject.Find ("waypoint " + destination_point_name).GetComponent<wayPoint> ();

		// Leaving the cash counter toggles player_reached_counter back off at the first point.
		if (player_reached_counter) {
			player_curr_way.callFunction_2 = "player_reach_counter";
		}

		player_on_counter = destination_point_name == "1000";
		player_in_store = destination_point_name == "2000";
		player_fill_basket_counter = destination_point_name == "3000";
		dont_check_for_basket = false;
		cleaning_check_on = destination_point_name == "5000";
		player_carry_impdata = item_type == "lost_counter";
		p_obj.player_move_to_cleaner = destination_point_name == "5000";
		p_obj.player_move_for_basket = item_type == "bask_counter";

		waypoints = way_to (player_curr_way, desti_way);

		if (item_type == "bask_counter") {
			desti_way.callFunction_2 = "remove_basket_on_floor";
			// remove_basket_on_floor may go on to the movein basket at 3000_2.
			GameObject.Find ("waypoint 3000_2").GetComponent<wayPoint> ().callFunction_2 = "get_movein_basket";
		} else if (player_on_counter) {
			desti_way.callFunction_2 = "player_reach_counter";
		} else if (player_in_store) {
			desti_way.callFunction_2 = "wait_inside";
			// The player's bubbles are hidden in the store and shown again on the way out.
			if (p_obj.transform.FindChild ("request_bg_1").gameObject.activeSelf) {
				request_bg_1_bool = true;
				p_obj.transform.FindChild ("request_bg_1").gameObject.SetActive (false);
			}
			if (p_obj.transform.FindChild ("request_bg_3").gameObject.activeSelf) {
				request_bg_3_bool = true;
				p_obj.transform.FindChild ("request_bg_3").gameObject.SetActive (false);
			}
			// After the wait inside, the player walks back out along the store's row; the visit
			// ends outside.
			for (int i = waypoints.Count - 2; i >= 0 && waypoints [i].transform.parent == desti_way.transform.parent; i--) {
				waypoints.Add (waypoints [i]);
			}
			desti_way = waypoints [waypoints.Count - 1];
		} else if (player_fill_basket_counter) {
			// Baskets are taken from the moveout basket at 3000 and carried to the movein basket at
			// 3000_2.
			desti_way.callFunction_2 = "get_moveout_basket";
			waypoints.Add (GameObject.Find ("waypoint 30002").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("waypoint 30003").GetComponent<wayPoint> ());
			desti_way = GameObject.Find ("waypoint 3000_2").GetComponent<wayPoint> ();
			desti_way.callFunction_2 = "get_movein_basket";
			waypoints.Add (desti_way);
		} else if (cleaning_check_on) {
			desti_way.callFunction_2 = "player_start_cleaning_on";
		} else {
			desti_way.callFunction_2 = string.Empty;
		}

		player_curr_way = desti_way;
		desti_parent_value = desti_way.transform.parent.name.Substring (15);
		start_moving ();
	}

	/// <summary>
	/// Ends the visit to the first queued item: its badge is hidden, it leaves both lists, the
	/// player is out of the store and free again, and the other badges are renumbered.
	/// </summary>
	public void remove_food_item ()
	{
		// A floor basket or a lost item may already be gone.
		GameObject item = GameObject.Find (p_obj.Food_counter_name_list [0]);
		if (item != null) {
			item.transform.FindChild ("orderNumber").gameObject.SetActive (false);
			item.transform.FindChild ("order_img").gameObject.SetActive (false);
		}
		p_obj.Food_counter_name_list.RemoveAt (0);
		p_obj.Food_counter_filling_list.RemoveAt (0);
		player_in_store = false;
		waypointMover_mode4.isStartMoving = false;
		update_other_food_counter_index ();
	}

	/// <summary>
	/// Shows each queued item's place in the queue, counting from 1.
	/// </summary>
	public void update_other_food_counter_index ()
	{
		for (int i = 0; i < p_obj.Food_counter_name_list.Count; i++) {
			GameObject item = GameObject.Find (p_obj.Food_counter_name_list [i]);
			if (item != null) {
				item.transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = (i + 1).ToString ();
			}
		}
	}

	/// <summary>
	/// The mover has routed the player from the lost item to the shopper's waypoint, now
	/// player_curr_way; that waypoint becomes the destination.
	/// </summary>
	public void save_dest_waypoint_after_lost_move ()
	{
		destination_point_name = player_curr_way.name.Substring (9);
		desti_parent_value = player_curr_way.transform.parent.name.Substring (15);
	}

	/// <summary>
	/// With the wiper taken at the cleaner, walks past every counter with dust on its floor or a
	/// prank on it (clean_prank_counter is called there) and back to the cleaner. cleaning_done is
	/// called at the round's first point, the cleaner, so the counters keep their own calls and
	/// the arrival back at the cleaner returns the wiper.
	/// </summary>
	public void start_cleaning_fn ()
	{
		wayPoint cleaner_way = player_curr_way;
		wayPoint last_way = cleaner_way;
		waypoints = new List<wayPoint> ();
		waypoints.Add (cleaner_way);
		foreach (Transform row in transform) {
			foreach (Transform child in row) {
				GameObject counter = GameObject.Find ("Food_counter" + child.name.Substring (9));
				bool pranked = counter != null && counter.GetComponent<Food_counter_mode4> () != null && counter.GetComponent<Food_counter_mode4> ().prank_on;
				if (counter != null && (has_dust (counter.transform) || pranked)) {
					add_way (way_to (last_way, child.GetComponent<wayPoint> ()));
					last_way = child.GetComponent<wayPoint> ();
					if (pranked) {
						last_way.callFunction_2 = "clean_prank_counter";
					}
				}
			}
		}
		cleaner_way.callFunction_2 = "cleaning_done";
		add_way (way_to (last_way, cleaner_way));
		start_moving ();
	}

	bool has_dust (Transform counter)
	{
		string[] dust_names = { "dust", "dust_1", "dust_2" };
		foreach (string dust_name in dust_names) {
			if (counter.FindChild (dust_name) != null && counter.FindChild (dust_name).GetComponent<SpriteRenderer> ().color.a > 0f) {
				return true;
			}
		}
		return false;
	}

	// Appends a route that starts where waypoints ends.
	void add_way (List<wayPoint> way)
	{
		for (int i = 1; i < way.Count; i++) {
			waypoints.Add (way [i]);
		}
	}

	void start_moving ()
	{
		waypointMover_mode4.previousWaypoint = 0;
		waypointMover_mode4.currentWaypoint = 0;
		waypointMover_mode4.isStartMoving = true;
	}

	/// <summary>
	/// Route from curr_way to desti_way: along the current row to one of its ends, then along the
	/// destination row from the same end, chosen much as the shoppers' wayHolder.move_to_target does.
	/// </summary>
	List<wayPoint> way_to (wayPoint curr_way, wayPoint desti_way)
	{
		List<wayPoint> way = new List<wayPoint> ();
		Transform curr_row = curr_way.transform.parent;
		Transform desti_row = desti_way.transform.parent;
		int curr_index = curr_way.transform.GetSiblingIndex ();
		int desti_index = desti_way.transform.GetSiblingIndex ();
		if (curr_row == desti_row) {
			add_row_part (way, curr_row, curr_index, desti_index);
		} else if (go_by_first_end (curr_way, desti_way)) {
			add_row_part (way, curr_row, curr_index, 0);
			add_row_part (way, desti_row, 0, desti_index);
		} else {
			add_row_part (way, curr_row, curr_index, curr_row.childCount - 1);
			add_row_part (way, desti_row, desti_row.childCount - 1, desti_index);
		}
		return way;
	}

	void add_row_part (List<wayPoint> way, Transform row, int from, int to)
	{
		int step = from <= to ? 1 : -1;
		for (int i = from; i != to + step; i += step) {
			way.Add (row.GetChild (i).GetComponent<wayPoint> ());
		}
	}

	// Rows 1 and 2 and the service rows (1000 and up) are always left and entered by child 0;
	// otherwise the end nearer to both points.
	bool go_by_first_end (wayPoint curr_way, wayPoint desti_way)
	{
		string curr_parent = curr_way.transform.parent.name.Substring (15);
		string desti_parent = desti_way.transform.parent.name.Substring (15);
		int curr_start = curr_way.transform.GetSiblingIndex ();
		int curr_end = curr_way.transform.parent.childCount - 1 - curr_start;
		int desti_start = desti_way.transform.GetSiblingIndex ();
		int desti_end = desti_way.transform.parent.childCount - 1 - desti_start;
		if (desti_parent == "1" || desti_parent == "2" || curr_parent == "1" || curr_parent == "2"
		    || desti_parent.Length >= 4 || curr_parent.Length >= 4) {
			return true;
		}
		if (curr_start == 1) {
			return true;
		}
		if (curr_end == 1) {
			return false;
		}
		if (curr_start < curr_end) {
			if (desti_end < desti_start) {
				return curr_start < desti_end;
			}
			return true;
		}
		if (curr_end < curr_start) {
			if (desti_start < desti_end) {
				return curr_end >= desti_start;
			}
			return false;
		}
		return desti_start <= desti_end;
	}
}
