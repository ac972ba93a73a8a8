using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's route, on the resort's WaypointsHolder, walked by resort_wayPointMover. The
/// holder's children are areas. Child 0 of an area is its junction "waypoint F_S" at a lift: floor
/// F (1 ground, 2 upstairs) and side S (1 left, 2 right). The other children are the stops
/// "waypoint N" of the counters, rooms, sofas, bin and luggage carpet, N being their
/// counter_number, and the lift's own points. click_on_item plans the route to the head of the
/// player's queue when the player is free; the mover ends each visit with remove_food_item and
/// click_on_item.
/// </summary>
public class resort_wayPointHolder : MonoBehaviour
{
	public List<wayPoint> waypoints = new List<wayPoint> ();
	public string destination_point_name = string.Empty;	//number of the stop the player walks to or stands at
	public bool player_move_up_down;						//the route changes floor, so it takes a lift

	// Where the player stands, or will stand at the end of the current route.
	private wayPoint player_curr_way;
	private resort_player ps_obj;

	void Awake ()
	{
		// Until the first route, the list holds every waypoint, so the mover can start from the
		// first one or from the nearest one.
		waypoints = new List<wayPoint> (GetComponentsInChildren<wayPoint> ());
	}

	void Start ()
	{
		ps_obj = GameObject.Find ("Player").GetComponent<resort_player> ();
	}

	/// <summary>
	/// Plans the route to the task at the head of Food_counter_filling_list and starts the mover,
	/// unless the player is still busy (resort_wayPointMover.isStartMoving); then the task waits in
	/// the queue. The route runs from the junction of the player's area to the junction of the
	/// stop's area, riding the lift on the player's side when the floors differ, and ends at the
	/// stop. A stop the player stands on is its own route, so its function runs again.
	/// </summary>
	public void click_on_item ()
	{
		if (resort_wayPointMover.isStartMoving || ps_obj.Food_counter_filling_list.Count == 0) {
			return;
		}
		if (player_curr_way == null) {
			player_curr_way = waypoints [resort_wayPointMover.currentWaypoint];
		}

		destination_point_name = ps_obj.Food_counter_filling_list [0];
		wayPoint desti_way = GameObject.Find ("waypoint " + destination_point_name).GetComponent<wayPoint> ();
		wayPoint curr_junction = player_curr_way.transform.parent.GetChild (0).GetComponent<wayPoint> ();
		wayPoint desti_junction = desti_way.transform.parent.GetChild (0).GetComponent<wayPoint> ();
		// In "waypoint 1_2" the floor is the character at 9 and the side the one at 11.
		string curr_floor = curr_junction.name.Substring (9, 1);
		string curr_side = curr_junction.name.Substring (11, 1);
		string desti_floor = desti_junction.name.Substring (9, 1);
		string desti_side = desti_junction.name.Substring (11, 1);

		waypoints = new List<wayPoint> ();
		if (player_curr_way != desti_way) {
			waypoints.Add (curr_junction);
			if (curr_floor != desti_floor && curr_side != desti_side) {
				waypoints.Add (GameObject.Find ("waypoint " + desti_floor + "_" + curr_side).GetComponent<wayPoint> ());
			}
			if (desti_junction != curr_junction) {
				waypoints.Add (desti_junction);
			}
		}
		waypoints.Add (desti_way);
		// The mover's lift functions add the ride between "waypoint 1_S" and "waypoint 2_S" only
		// while this is set.
		player_move_up_down = curr_floor != desti_floor;
		player_curr_way = desti_way;

		resort_wayPointMover.previousWaypoint = 0;
		resort_wayPointMover.currentWaypoint = 0;
		resort_wayPointMover.targetPosition = waypoints [0].transform.position;
		resort_wayPointMover.isObjectFilling = false;
		resort_wayPointMover.isStartMoving = true;
	}

	/// <summary>
	/// Ends the visit to the head of the queue: its order marks are hidden, it leaves both lists,
	/// the player is free again and the marks of the tasks behind it move up one place. Luggage
	/// tasks ("lugg" plus the carpet's number) name no object; get_lagguage hides the marks of the
	/// piece it takes.
	/// </summary>
	public void remove_food_item ()
	{
		if (!ps_obj.Food_counter_name_list [0].StartsWith ("lugg")) {
			Transform done = GameObject.Find (ps_obj.Food_counter_name_list [0]).transform;
			done.FindChild ("orderNumber").gameObject.SetActive (false);
			done.FindChild ("order_img").gameObject.SetActive (false);
		}
		ps_obj.Food_counter_filling_list.RemoveAt (0);
		ps_obj.Food_counter_name_list.RemoveAt (0);
		resort_wayPointMover.isStartMoving = false;

		for (int i = 0; i < ps_obj.Food_counter_name_list.Count; i++) {
			if (!ps_obj.Food_counter_name_list [i].StartsWith ("lugg")) {
				GameObject.Find (ps_obj.Food_counter_name_list [i]).transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = (i + 1).ToString ();
			}
		}
	}
}
