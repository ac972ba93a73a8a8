/*
 * Drives one shop customer from entry to exit. It builds lists of wayPoint objects in `waypoints`
 * and then calls `moving()`, which rewinds the sibling `wayMover_mode2` component and flags it to
 * walk. A typical run goes like this: `Start` sends the customer to the basket entry, and
 * `start_on` calls `move_to_target`, which walks row to row towards the counter at the head of
 * `food_counter_list`. `wait_on_Foodcounter` or `BarProgress` then waits for stock and picks up
 * the item. `remove_food_item_gen_next` moves on to the next request, and finally
 * `move_to_counter` and `check_on_counter` take the customer to the cash counter to pay. Queue
 * order is shared with other customers through the `waiting_customer_name` and
 * `waiting_customer_count` fields of each counter. Level progress is shared through the static
 * counters on `customer_manager_mode2` and `UIManager`.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Per-customer state machine. Most steps start coroutines or rebuild the route, and the flags
/// below record which stage the customer is in, because several entry points are public and reached
/// from outside.
/// </summary>
public class wayHolder_mode2 : MonoBehaviour {
	/// <summary>
	/// Compared against "outsider", "thief", "extra_move", "forget_item", "listen_music" and
	/// "prank". Several exit paths reset it to empty, so the type-specific branches no longer apply
	/// afterwards.
	/// </summary>
	public string customer_type = string.Empty;
	public string customer_category = string.Empty;
	/// <summary>
	/// Filled by a `counter_details_mode2` method invoked by reflection. Element 0 is parsed as
	/// extra seconds added to `wait_time`, and element 1 is parsed as the item's price. It is
	/// replaced with a fresh list after a visit ends.
	/// </summary>
	public List<string> get_counter_details = new List<string>();
	/// <summary>
	/// Running sum of the prices of picked items, after mood deductions. When the wait ends, a
	/// nonzero total sends the customer to pay and zero sends them out without paying. At exit the
	/// total is added to the player's collected or lost money.
	/// </summary>
	public int total_money_given = 0;
	/// <summary>
	/// Route currently handed to the mover. It is rebuilt from scratch at each stage, and
	/// `moving()` is called afterwards so the walk starts from element 0.
	/// </summary>
	public List<wayPoint> waypoints = new List<wayPoint>();
	/// <summary>
	/// Entry path assembled in `Start` from the chosen side. It is copied into `waypoints` for the
	/// first walk.
	/// </summary>
	public List<wayPoint> start_way = new List<wayPoint>();
	/// <summary>
	/// All wayPoints of the row that holds the current target. `save_waypoints_curr` holds the
	/// previous target's row; `move_to_target` shifts dest into curr before rebuilding dest, so
	/// routes can leave one row and enter another.
	/// </summary>
	List<wayPoint> save_waypoints_dest = new List<wayPoint>();
	List<wayPoint> save_waypoints_curr = new List<wayPoint>();
	/// <summary>
	/// Set to 1 when a detour is added from `move_left` and to 2 from `move_right`.
	/// `extra_move_customer` uses it to choose which end of the detour row to walk first.
	/// </summary>
	int get_direction_move = 1;
	/// <summary>
	/// Length in seconds of the patience bar. It starts at the inspector value and grows by each
	/// counter's element 0 before a bar is shown.
	/// </summary>
	public float wait_time = 5;
	public float max_time = 100;
	public float wait_for_listen_music = 5;
	GameObject fillbar;
	/// <summary>
	/// True until the first `move_to_target`, which uses the fixed path from the entry instead of a
	/// row-to-row route.
	/// </summary>
	bool init_start = true;
	public bool init_basket_get = true;
	/// <summary>
	/// Row number of the target as text, taken from the parent object's name. `curr_parent_value`
	/// keeps the previous target's row.
	/// </summary>
	string desti_parent_value = string.Empty;
	string curr_parent_value = string.Empty;
	public string target_name = string.Empty;
	public string parent_drop_basket_name = string.Empty;
	/// <summary>
	/// Start index is the target point's position from the first end of its row, and end index is
	/// the number of points after it. `move_to_target` compares them to decide which row end to
	/// walk through.
	/// </summary>
	int curr_start_index = 0;
	int curr_end_index = 0;
	int dest_start_index = 0;
	int dest_end_index = 0;
	int current_point_value = 0;
	public int destination_point_value = 0;
	/// <summary>
	/// 1 or 2, chosen in `Start`. It selects the entry side and, in `go_back_customer`, the
	/// matching way out.
	/// </summary>
	int random_left_right_come;
	/// <summary>
	/// Place in the queue the customer currently stands in, with 0 at the front. The reset
	/// functions subtract 1 from every listed customer when the front customer leaves.
	/// </summary>
	public int customer_waiting_num;
	public float current_time = 0;
	/// <summary>
	/// Set once by `move_to_counter`. After that, `BarProgress` handles cash-counter payment, and
	/// `exit_without_cash` and `add_bar_to_customer` take their counter branches.
	/// </summary>
	public bool customer_on_counter = false;
	public bool player_reached_counter = false;
	public bool exit_without_cash_bool = false;
	public bool end_customer = false;
	public bool drop_basket;
	/// <summary>
	/// Set when the next request is at the same counter. `wait_on_Foodcounter` then shows the bar
	/// straight away instead of checking queue place.
	/// </summary>
	bool on_same_counter = false;
	/// <summary>
	/// True while the customer waits at the basket entry. `BarProgress` then only watches the
	/// basket stock, and `reset_on_bask_counter` clears the flag.
	/// </summary>
	bool customer_on_bask_counter = false;
	/// <summary>
	/// Set when the basket wait times out, so `go_back_customer` uses the way 0_b_out path.
	/// </summary>
	bool go_back_without_entry = false;
	public string name_listen = string.Empty;
	public string cust_name = string.Empty;
	public GameObject basket_load;
	public GameObject basket_layer;
	public GameObject basket_counter;
	public GameObject CustomerBar;
	public GameObject item_lost;
	public Sprite happy_smile;
	public Sprite normal_smile;
	public Sprite sad_smile;
	
	Component[] child_desti_parent;
	Component[] child_curr_parent;
	GameObject desti_parent_go;

	counter_details_mode2 fc_details;
	customer_manager_mode2 cust_manage_obj;
	counter_img_manager_mode2 count_img_obj;
	basket_entry_counter_mode2 bask_count_obj;
	wayPointHolder_mode2 wphold;
	wayMover_mode2 waymove_obj;
	Player_script_mode2 p_obj;

	public bool forget_item = false;
	public wayPoint cust_forget_item_waypoint;
	public bool prank_on_process = false;
	public bool thief_on_entry = false;
	public bool thief_on_process = false;
	public bool gen_next_customer_seq = false;
	public GameObject img_go;
	/// <summary>
	/// Number of detours left for an "extra_move" customer; `move_left` and `move_right` subtract
	/// one each time they add a detour.
	/// </summary>
	int extra_move_cal;
	/// <summary>
	/// Set whenever a patience bar runs. `exit_with_cash` adds the 5-coin bonus only while this is
	/// still false, that is, for a customer who never had to wait.
	/// </summary>
	bool no_bar_check = false;
	UIManager uiob;
	public bool exit_customer = false;
	public bool listen_music_done;
	/// <summary>
	/// True when `BarProgress` ended through one of its own success branches. While false, the code
	/// after the loop decides between paying, leaving and dropping the basket.
	/// </summary>
	bool stop_corr;
	/// <summary>
	/// Set after paying at the cash counter, so the timeout code does not also reduce the cash
	/// counter's queue count.
	/// </summary>
	bool cust_wait_bool_counter;
	/// <summary>
	/// Handle to the running `BarProgress`, kept so `slipped_customer_go_back` can stop that exact
	/// coroutine.
	/// </summary>
	Coroutine bar_progress_routine;
	
	void Start () {
		// The basket held in the hand starts fully transparent; `start_on` makes it opaque once
		// the basket is picked up.
		img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		wait_for_listen_music = 5f;
		
		fc_details = new counter_details_mode2();
		uiob = GameObject.Find("UI Root").GetComponent<UIManager>();
		bask_count_obj = GameObject.Find("movein_basket").GetComponent<basket_entry_counter_mode2>();
		cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode2> ();
		count_img_obj = GameObject.Find("counter_img_manager").GetComponent<counter_img_manager_mode2> ();
		wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode2>();
		waymove_obj = GetComponent<wayMover_mode2>();
		p_obj = GameObject.Find("Player").GetComponent<Player_script_mode2>();
		
		on_same_counter = false;
		max_time = 100;
		current_time = 0;
		// The integer form of `Random.Range` excludes the upper bound, so this is 1 or 2: 1 enters
		// from the "L" points and 2 from the "R" points.
		random_left_right_come  = UnityEngine.Random.Range(1,3);
		// Outsiders skip baskets and rows. They walk the three "way in" points and stop there.
		if(customer_type == "outsider") {
			init_basket_get = false;
			transform.localPosition = new Vector3(-9.7f,1.5f,0);
			waypoints = new List<wayPoint>();
			waypoints.Add(GameObject.Find("way in_01").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way in_02").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way in_03").GetComponent<wayPoint>());
			moving();
		}
		else {
			if(random_left_right_come == 1) {
				transform.localPosition = new Vector3(-1.741676f,8f,0f);
				waypoints = new List<wayPoint>();
				start_way.Add(GameObject.Find("way 0_1L").GetComponent<wayPoint>());
				start_way.Add(GameObject.Find("way 0_1L2").GetComponent<wayPoint>());
			}
			else {
				transform.localPosition = new Vector3(11.7f,0,0);
				waypoints = new List<wayPoint>();
				start_way.Add(GameObject.Find("way 0_1R").GetComponent<wayPoint>());
				start_way.Add(GameObject.Find("way 0_1R2").GetComponent<wayPoint>());
			}
			// Thieves get a detour through the thief points before reaching way 0_10. Everyone
			// else passes way 0_100 first.
			if(customer_type == "thief") {
				start_way.Add(GameObject.Find("way 0_back_thief").GetComponent<wayPoint>());
				start_way.Add(GameObject.Find("way 0_10_thief").GetComponent<wayPoint>());
				start_way.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
			}
			else {
				start_way.Add(GameObject.Find("way 0_100").GetComponent<wayPoint>());
				start_way.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
			}
			
			// Thieves skip the basket entry and hide their request and thief icons, so they start
			// walking at once. Everyone else goes to the basket queue through
			// `move_to_bask_counter`.
			if(customer_type == "thief") {
				transform.FindChild("request_item").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
				transform.FindChild("thief_icon").gameObject.SetActive(false);
				init_basket_get = false;
				thief_on_entry = true;
				for(int i = 0;i<start_way.Count;i++) {
					waypoints.Add(start_way[i]);
				}
				moving();
			}
			else {
				move_to_bask_counter();
			}
			// Counts the way_holder rows into `get_max_row` for later detours.
			calculate_max_row();
		}
		
		// Request bubbles stay hidden until `start_on` shows them after the basket is taken.
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		transform.FindChild("request_bg_2").gameObject.SetActive(false);
		// With integer bounds (1,2) the result is always 1, so an "extra_move" customer makes one
		// detour.
		extra_move_cal = UnityEngine.Random.Range(1,2);
	}

	/// <summary>
	/// Runs after the basket is obtained, or for a thief after `thief_start_enter`. Non-thieves
	/// play the pick animation and show the basket over 0.6 seconds, then the first trip to a food
	/// counter begins.
	/// </summary>
	IEnumerator start_on() {
		if(customer_type != "thief") {
			yield return new WaitForSeconds(0.1f);
			GetComponent<customer_mode2>().basket_pick_anim();
			yield return new WaitForSeconds(0.5f);
			img_go.GetComponent<Animator>().enabled = true;
			img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		
		// `move_to_target` does nothing while the mover is flagged as moving, so
		// `reset_before_start_on` must clear that flag first.
		reset_before_start_on();
		transform.localScale = new Vector3(1,1,1);
		transform.FindChild("request_bg").gameObject.SetActive(true);
		transform.FindChild("request_item").gameObject.SetActive(true);
		move_to_target();
	}
	
	/// <summary>
	/// Walks the entry path and marks the customer as at the basket counter, so the arrival code
	/// queues them there.
	/// </summary>
	void move_to_bask_counter () {
		for(int i = 0;i<start_way.Count;i++) {
			waypoints.Add(start_way[i]);
		}
		customer_on_bask_counter = true;
		moving();
	}
	
	/// <summary>
	/// Builds the route to the counter of the first entry in `food_counter_list`. It returns
	/// without acting if the mover is still moving or no requests remain. It shifts the previous
	/// target into the "curr" fields, reads the new target's row and position, and then chooses one
	/// of several routes: the entry path, a straight walk along one row, or leaving through one end
	/// of the current row and entering the new row from an end.
	/// </summary>
	public void move_to_target ()
	{
		if (!waymove_obj.customer_StartMoving && GetComponent<customer_mode2>().food_req_list.Count > 0) {
			// The previous destination becomes the current position, which `move_left` and
			// `move_right` use as the first point of the route.
			current_point_value = destination_point_value;
			destination_point_value = GetComponent<customer_mode2>().food_counter_list [0];
			target_name = destination_point_value.ToString ();
			curr_parent_value = desti_parent_value;
			// Takes the text after the first ten characters of the parent's name. For a parent
			// named way_holder3 this gives "3", which matches the way_holder rows counted by
			// `calculate_max_row`.
			desti_parent_value = GameObject.Find ("way " + destination_point_value).transform.parent.name;
			desti_parent_value = desti_parent_value.Substring (10);
			desti_parent_go = GameObject.Find ("way " + destination_point_value).transform.parent.gameObject;
			child_desti_parent = desti_parent_go.transform.GetComponentsInChildren<wayPoint> ();
			curr_start_index = dest_start_index;
			curr_end_index = dest_end_index;
			// Example: a row with 6 wayPoints and the target at sibling index 2 gives start index
			// 2 and end index 6 - 1 - 2 = 3, meaning two points before it and three after it.
			dest_start_index = desti_parent_go.transform.FindChild ("way " + destination_point_value).transform.GetSiblingIndex ();
			dest_end_index = child_desti_parent.Length - 1 - dest_start_index;

			if (save_waypoints_dest != null) {
				save_waypoints_curr = save_waypoints_dest;
			}
			int cal_dest = 0;
			
			// The row's wayPoints are copied in the order `GetComponentsInChildren` returns them.
			// Later code indexes this list by sibling index, so that order must match the child
			// order.
			save_waypoints_dest = new List<wayPoint> ();
			foreach (wayPoint wp in child_desti_parent) {
				save_waypoints_dest.Add (wp);
				cal_dest++;
			}
			waypoints = new List<wayPoint> ();
			
			//initial start
			if (init_start) {
				waypoints.Add (GameObject.Find ("way 0_10").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 0_10_22").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 0_11").GetComponent<wayPoint> ());
				// First trip: through way 0_10, 0_10_22 and 0_11, then the row's first point, then
				// the target found by its sibling index.
				waypoints.Add (save_waypoints_dest [0]);
				waypoints.Add (save_waypoints_dest [GameObject.Find ("way " + destination_point_value).transform.GetSiblingIndex ()]);
				init_start = false;
				moving ();
			}
			//if currrow and next wp row same
			else if (curr_parent_value == desti_parent_value) {
				// Same row: the route is just the current point followed by the target point, with
				// no row ends in between.
				waypoints.Insert (0, save_waypoints_curr [GameObject.Find ("way " + current_point_value).transform.GetSiblingIndex ()]);
				waypoints.Add (save_waypoints_dest [GameObject.Find ("way " + destination_point_value).transform.GetSiblingIndex ()]);
				moving ();
				waymove_obj.check_waiting_queue = true;
			}
		
			else if (desti_parent_value == "1" || desti_parent_value == "2" || curr_parent_value == "1" || curr_parent_value == "2")
			{
				move_right();
			}
		
			else if (curr_start_index == 1) {
				move_right ();
			} else if (curr_end_index == 1) {
				move_left ();
			}
			//from left to right
			else if (curr_start_index < curr_end_index) {
				if (dest_start_index < dest_end_index) {
					move_right ();
				} else if (dest_end_index < dest_start_index) {
					if (curr_start_index < dest_end_index) {
						move_right ();
					} else {
						move_left ();	
					}
				} else {
					move_right ();
				}
			}
			//right to left
			else if (curr_end_index < curr_start_index) {
				if (dest_end_index < dest_start_index) {
					move_left ();
				} else if (dest_start_index < dest_end_index) {
					if (curr_end_index < dest_start_index) {
						move_left ();
					} else {
						move_right ();	
					}
				} else {
					move_left ();
				}
			} else if (dest_start_index < dest_end_index || dest_start_index == dest_end_index) {
				move_right ();
			} else {
				move_left ();
			}
		}
	}

	/// <summary>
	/// Sends a customer who has picked items to the cash counter. The `customer_on_counter` guard
	/// makes the route build only once, and clearing `customer_type` turns off the type-specific
	/// branches from here on.
	/// </summary>
	void move_to_counter() {
		GetComponent<BoxCollider2D>().enabled = true;
		customer_type = string.Empty;
		exit_customer = true;
		waymove_obj.check_waiting_queue_counter = true;
		if(!customer_on_counter) {
			// A customer still owed a forgotten item gives up waiting for it. The shared holder's
			// forget state is cleared, and the lost item is collected unless the player is
			// carrying it.
			if(forget_item) {
				wphold.forget_item = false;
				wphold.forget_item_name = string.Empty;
				wphold.forget_item_reached = false;
				if (!wphold.player_carry_impdata) {
					item_lost_go.GetComponent<item_lost_mode2>().collect_item_lost();
				}
			}
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cash_img;
			transform.FindChild("request_bg").gameObject.SetActive(true);
			transform.FindChild("request_item").gameObject.SetActive(true);
			customer_on_counter = true;
			waypoints = new List<wayPoint>();
			// Back to the target point, out through the row's first point, then way 0_12 and 0_13
			// to way 0.
			waypoints.Add(save_waypoints_dest[GameObject.Find("waypoint "+destination_point_value).transform.GetSiblingIndex()]);
			waypoints.Add(save_waypoints_dest[0]);
			waypoints.Add(GameObject.Find("way 0_12").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_13").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
			moving();
		}
	}
	
	/// <summary>
	/// Rewinds the mover to waypoint 0, unsuspends it and flags it to move. Every rebuilt route is
	/// followed by this call.
	/// </summary>
	void moving() {
		waymove_obj.suspended = false;
		waymove_obj.previousWaypoint = 0;
		waymove_obj.currentWaypoint = 0;
		waymove_obj.customer_StartMoving = true;	
	}
	
	/// <summary>
	/// Leaves the current row through its last point and enters the destination row through its
	/// last point before walking to the target.
	/// </summary>
	void move_left() {
		waypoints.Add(save_waypoints_curr[GameObject.Find("waypoint "+current_point_value).transform.GetSiblingIndex()]);
		waypoints.Add(save_waypoints_curr[save_waypoints_curr.Count-1]);
		// At most one of the three special behaviours is added per move, between leaving one row
		// and entering the next. A forget-item drop needs two different items still requested and
		// no other forgotten item pending.
		if(customer_type == "extra_move" && extra_move_cal>0) {
			extra_move_cal --;
			get_direction_move = 1;
			extra_move_customer();
		}
		else if(GetComponent<customer_mode2>().food_req_list.Count >= 2 && !wphold.forget_item && customer_type == "forget_item" && GetComponent<customer_mode2>().food_req_list[0] != GetComponent<customer_mode2>().food_req_list[1]) {
			drop_item_on_floor();
		}
		else if(customer_type == "listen_music" && !listen_music_done) {
			name_listen = base.name;
			listen_music_done = true;
			// The callback name is stored on the shared wayPoint component itself, so it stays on
			// that point after this customer has passed.
			waypoints[waypoints.Count-1].callFunction_2 = "customer_listen_music";
		}
		
		// Enters the destination row at its last point, then goes to the target.
		waypoints.Add(save_waypoints_dest[save_waypoints_dest.Count-1]);
		waypoints.Add(save_waypoints_dest[GameObject.Find("waypoint "+destination_point_value).transform.GetSiblingIndex()]);
		moving();
		waymove_obj.check_waiting_queue = true;
	}
	
	/// <summary>
	/// Mirror of `move_left`: it leaves and enters through element 0 of each row.
	/// </summary>
	void move_right() {
		waypoints.Add(save_waypoints_curr[GameObject.Find("waypoint "+current_point_value).transform.GetSiblingIndex()]);
		waypoints.Add(save_waypoints_curr[0]);
		if(customer_type == "extra_move" && extra_move_cal>0) {
			extra_move_cal --;
			get_direction_move = 2;
			extra_move_customer();
		}
		else if(GetComponent<customer_mode2>().food_req_list.Count >= 2 && !wphold.forget_item && customer_type == "forget_item" && GetComponent<customer_mode2>().food_req_list[0] != GetComponent<customer_mode2>().food_req_list[1]) {
			drop_item_on_floor();
		}
		else if(customer_type == "listen_music" && !listen_music_done) {
			name_listen = base.name;
			listen_music_done = true;
			waypoints[waypoints.Count-1].callFunction_2 = "customer_listen_music";
		}
		
		waypoints.Add(save_waypoints_dest[0]);
		waypoints.Add(save_waypoints_dest[GameObject.Find("waypoint "+destination_point_value).transform.GetSiblingIndex()]);
		moving();
		waymove_obj.check_waiting_queue = true;
	}
	
	/// <summary>
	/// Pays and walks out. `no_bar_check` still false adds 5 to both the bonus and the bill. The
	/// PlayerPrefs value TV2_upgrade of 2 then adds 2 percent, rounded down. Example: 100 becomes
	/// 105 and then 107, while 40 becomes 45 and then 45, because 0.9 truncates to 0.
	/// </summary>
	void exit_with_cash () {
		SoundHandler.iscustomer_voice_good = true;
		img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		if(gen_next_customer_seq) {
			cust_manage_obj.gen_next_customers();
		}
		waymove_obj.check_waiting_queue_counter = false;
		if(!no_bar_check)
			customer_manager_mode2.bonus_amount += 5;
		if(!no_bar_check)
			total_money_given += 5;
		if(PlayerPrefs.GetInt("TV2_upgrade") == 2) {
			total_money_given += (int)(total_money_given*0.02f);
		}
		
		p_obj.player_collect_money+=total_money_given;
		// Counts the customer as served, shows the amount, and routes out through way 0 and the
		// exit points ending at way 0_21.
		customer_manager_mode2.customer_served++;
		uiob.counter_amount_anim(total_money_given);
		waypoints = new List<wayPoint>(); 
		waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_15").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_16").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_17").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		end_customer = true;
		// `level_com_check` counts customers still to finish. The timer stops once, when it
		// reaches 0, because `customer_stopped` guards the second stop.
		customer_manager_mode2.level_com_check --;
		if(customer_manager_mode2.level_com_check == 0 && !UIManager.customer_stopped) {
			UIManager.customer_stopped = true;
			uiob.stop_timer();
		}
		
		// After the level time runs out, each leaving customer counts down customer_leftAfterTime.
		// Reaching 0 marks the level as failed, unless the level has just ended above (it ends once).
		if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime > 0)
		{
			UIManager.customer_leftAfterTime--;
		}
		
		if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped_fail_level = true;
			UIManager.customer_stopped = true;
			uiob.stop_timer();
		}

		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		moving();
	}

	/// <summary>
	/// Leaves without paying. The picked-up value is added to the player's losses in both branches,
	/// and the held basket is hidden.
	/// </summary>
	void exit_without_cash () {
		SoundHandler.iscustomer_voice_angry = true;
		img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
		if(gen_next_customer_seq) {
			cust_manage_obj.gen_next_customers();
		}
		waymove_obj.check_waiting_queue_counter = false;
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		// A thief adds to losses only. `customer_lost` and `level_com_check` are left untouched
		// for thieves, so they do not count towards level completion.
		if(customer_type == "thief") {
			transform.FindChild("thief_icon").gameObject.SetActive(false);
			p_obj.player_lost_money+=total_money_given;
		}
		else {
			customer_manager_mode2.customer_lost++;
			p_obj.player_lost_money+=total_money_given;
			customer_manager_mode2.level_com_check --;
			if(customer_manager_mode2.level_com_check == 0 && !UIManager.customer_stopped) {
				UIManager.customer_stopped = true;
				uiob.stop_timer();
			}
			
			if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime > 0)
			{
				UIManager.customer_leftAfterTime--;
			}
			
			if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
			{
				UIManager.customer_stopped_fail_level = true;
				UIManager.customer_stopped = true;
				uiob.stop_timer();
			}
		}
		exit_customer = true;
		customer_type = string.Empty;
		exit_without_cash_bool = true;
		// Clears every waiting flag on the mover so no queue check holds the customer back on the
		// way out.
		waymove_obj.check_waiting_queue = false;
		waymove_obj.reset_check_waiting_queue_counter = false;
		waymove_obj.suspended = false;
		waymove_obj.stop_next_bool = false;
		waymove_obj.check_waiting_queue_counter = false;
		waypoints = new List<wayPoint>(); 
		// From the cash counter the exit starts at way 0. From inside the shop it goes back
		// through the target row's first point and way 0_20.
		if(customer_on_counter) {
			waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_15").GetComponent<wayPoint>());
			// Makes the customer drop the basket at way 0_15. The callback name stays on that
			// shared point.
			GameObject.Find("way 0_15").GetComponent<wayPoint> ().callFunction_2 = "drop_basket_on_counter";
			waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		}
		else {
			waypoints.Add(save_waypoints_dest[GameObject.Find("waypoint "+destination_point_value).transform.GetSiblingIndex()]);
			waypoints.Add(save_waypoints_dest[0]);
			waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		}
		
		end_customer = true;
		moving();
	}

	/// <summary>
	/// Ends a thief's visit after the thief is stopped. It uses the same route out as the in-shop
	/// exit, at movement speed 5, and it does not change the loss totals.
	/// </summary>
	public void thief_go_out() {
		transform.FindChild("thief_icon").gameObject.SetActive(false);
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		exit_customer = true;
		customer_type = string.Empty;
		exit_without_cash_bool = true;
		waymove_obj.check_waiting_queue = false;
		waymove_obj.reset_check_waiting_queue_counter = false;
		waymove_obj.suspended = false;
		waymove_obj.stop_next_bool = false;
		waymove_obj.check_waiting_queue_counter = false;
		waypoints = new List<wayPoint>(); 
		waypoints.Add(save_waypoints_dest[GameObject.Find("waypoint "+destination_point_value).transform.GetSiblingIndex()]);
		waypoints.Add(save_waypoints_dest[0]);
		waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		end_customer = true;
		waymove_obj.movementSpeed = 5;
		moving();
	}
	
	/// <summary>
	/// Called when the customer reaches the cash counter. If the player is not there yet, the
	/// customer waits with a bar whose length is extended by `counter_fn`'s element 0. Otherwise
	/// the customer starts the billing animation right away.
	/// </summary>
	public void check_on_counter() {
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode2>();
		GameObject go_obj = GameObject.Find("Food_counter1000");
		if(!wphold.player_reached_counter) {
			string food_name = "counter_fn";
			object[] fn_parms = new object[]{get_counter_details};
			// Looks up the method named in `food_name` on `counter_details_mode2` and calls it
			// with the shared list, which it fills. A missing method makes `GetMethod` return null
			// and `Invoke` throw.
			typeof(counter_details_mode2).GetMethod(food_name).Invoke(fc_details, fn_parms);
			wait_time = wait_time + int.Parse(get_counter_details[0]);
			// The name is added only when the counter's queue count is 0, so a customer joining
			// behind others is not listed here.
			if(go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_count == 0) {
				go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_name.Add (base.gameObject.name);
				go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_count +=1;
				customer_waiting_num = go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_count -1;
			}
			add_bar_to_customer ();
		}
		else {
			transform.FindChild("request_bg").gameObject.SetActive(false);
			transform.FindChild("request_item").gameObject.SetActive(false);
			if(go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_count == 0) {
				go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_name.Add (base.gameObject.name);
				go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_count +=1;
				customer_waiting_num = go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_count -1;
			}
			StartCoroutine("billing_wait_on_counter");
		}
	}

	/// <summary>
	/// A zero-second wait still yields one frame. After the 2-second pay animation, the invoice is
	/// shown and the customer is held in place.
	/// </summary>
	IEnumerator billing_wait_on_counter () {
		yield return new WaitForSeconds(0f);
		GetComponent<customer_mode2>().bill_pay_anim();
		yield return new WaitForSeconds(2);
		reset_customer_queue_onreception();
	}

	/// <summary>
	/// A thief at a food counter robs only if the counter has stock, no prank is active, nobody
	/// waits there, and the player is not at that counter. Otherwise the request is dropped, and
	/// the thief moves to the next one or leaves.
	/// </summary>
	public void thief_on_Foodcounter() {
		GameObject food_counter = GameObject.Find("Food_counter"+destination_point_value);
		save_request_counter_2 = food_counter;
		if(food_counter != null) {
			if(food_counter.GetComponent<Food_counter_mode2>().counter_health[0] > 0 && !food_counter.GetComponent<Food_counter_mode2>().prank_on 
			   && food_counter.GetComponent<Food_counter_mode2>().waiting_customer_count < 1 
			   && p_obj.player_position != GetComponent<customer_mode2>().food_counter_list[0]) {
				if(food_counter.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Count == 0 
				   && !GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]).transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Contains(base.gameObject.name)) {
					food_counter.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Add(base.gameObject.name);
					food_counter.transform.GetComponent<Food_counter_mode2>().waiting_customer_count++;
					customer_waiting_num = food_counter.transform.GetComponent<Food_counter_mode2>().waiting_customer_count-1;
				}
				thief_on_process = true;
				// While robbing, the collider is enlarged to 0.5 x 1.5, centred at 0.9.
				// `start_robbing` restores it to 0.5 x 0.6, centred at 0.31.
				GetComponent<BoxCollider2D>().size = new Vector2(0.5f,1.5f);
				GetComponent<BoxCollider2D>().center = new Vector2(0,0.9f);
				StartCoroutine("start_robbing");
			}
			else {
				GetComponent<customer_mode2>().food_req_list.RemoveAt(0);
				GetComponent<customer_mode2>().food_counter_list.RemoveAt(0);
				if(GetComponent<customer_mode2>().food_req_list.Count > 0 ) {
					waymove_obj.customer_StartMoving = false;
					waymove_obj.check_waiting_queue = false;
					move_to_target();
				}
				else {
					exit_without_cash();
				}
			}
		}
		else {
			GetComponent<customer_mode2>().food_req_list.RemoveAt(0);
			GetComponent<customer_mode2>().food_counter_list.RemoveAt(0);
			if(GetComponent<customer_mode2>().food_req_list.Count > 0 ) {
				waymove_obj.customer_StartMoving = false;
				waymove_obj.check_waiting_queue = false;
				move_to_target();
			}
			else {
				exit_without_cash();
			}
		}
	}

	/// <summary>
	/// After 5 seconds the robbery completes only if `thief_on_process` is still set. With CCTV
	/// off, the item's price is added and the pick-up runs. With CCTV on, the request is dropped
	/// with nothing taken.
	/// </summary>
	IEnumerator start_robbing() {
		GetComponent<customer_mode2>().idle_wait_anim();
		yield return new WaitForSeconds(5);
		GetComponent<BoxCollider2D>().size = new Vector2(0.5f,0.6f);
		GetComponent<BoxCollider2D>().center = new Vector2(0,0.31f);
		if(thief_on_process && !cctv_script_mode2.cctv_on) {
			string food_name = GetComponent<customer_mode2>().food_req_list[0]+"_fn";
			object[] fn_parms = new object[]{get_counter_details};
			typeof(counter_details_mode2).GetMethod(food_name).Invoke(fc_details, fn_parms);
			total_money_given += int.Parse(get_counter_details[1]);
			StartCoroutine("before_remove_wait");
			waymove_obj.check_waiting_queue = false;
		}
		if(thief_on_process && cctv_script_mode2.cctv_on) {
			remove_food_item_gen_next();
			waymove_obj.check_waiting_queue = false;
		}
		thief_on_process = false;

	}

	/// <summary>
	/// Counter the customer is waiting at; `BarProgress` sets it, and its timeout code reduces that
	/// counter's queue count. `save_request_counter_2` is the counter whose name queue
	/// `reset_customer_queue_oncounter` shifts.
	/// </summary>
	GameObject save_request_counter;
	GameObject save_request_counter_2;
	/// <summary>
	/// Called on reaching a food counter. It reads the item's wait and price through reflection on
	/// the item name plus "_fn", for example "cake_fn". If stock is available, it joins the queue,
	/// adds the price and picks up. Otherwise it waits with a bar, but only at the front of the
	/// queue or when staying on the same counter. A missing counter object drops the request.
	/// </summary>
	public void wait_on_Foodcounter() {
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		
		string food_name = GetComponent<customer_mode2>().food_req_list[0]+"_fn";
		object[] fn_parms = new object[]{get_counter_details};
		typeof(counter_details_mode2).GetMethod(food_name).Invoke(fc_details, fn_parms);
		wait_time = wait_time + int.Parse(get_counter_details[0]);
		GameObject food_counter = GameObject.Find("Food_counter"+destination_point_value);
		if(food_counter != null) {
			// A cake counts as in stock only if the counter still has a child named after the
			// requested cake type.
			if(GetComponent<customer_mode2>().food_req_list[0] == "cake" && food_counter.GetComponent<Food_counter_mode2>().counter_health[0] > 0 && food_counter.transform.FindChild(GetComponent<customer_mode2>().cake_request_type) != null && !food_counter.GetComponent<Food_counter_mode2>().prank_on) {
				cake_request_remove();
			}
			else if(GetComponent<customer_mode2>().food_req_list[0] != "cake" && food_counter.GetComponent<Food_counter_mode2>().counter_health[0] > 0 && !food_counter.GetComponent<Food_counter_mode2>().prank_on) {
				GameObject waiting_counter_gb = GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]);
				// The customer is listed only when the queue list is empty, so a customer who
				// finds others waiting is not added here.
				if(waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]).transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Contains(base.gameObject.name)) {
					waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Add(base.gameObject.name);
					waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_count++;
					customer_waiting_num = waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_count-1;
				}
				total_money_given += int.Parse(get_counter_details[1]);
				StartCoroutine("before_remove_wait");
				waymove_obj.check_waiting_queue = false;
			}
			else {
				GameObject waiting_counter_gb = GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]);
				// Staying on the same counter after a pick-up: the customer waits with a bar at
				// once, whatever their queue number.
				if(on_same_counter) {
					if(waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]).transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Contains(base.gameObject.name)) {
						waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Add(base.gameObject.name);
						waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_count+=1;
						customer_waiting_num = waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_count-1;
					}
					add_bar_to_customer();
					on_same_counter = false;
				}
				else {
					// Others only start waiting with a bar if they are at the front (0 or below).
					// Customers further back keep their place until the queue shifts.
					if(customer_waiting_num <= 0){
						waymove_obj.check_waiting_queue = false;
						if (!GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]).transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Contains(base.gameObject.name)) {
							waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Add(base.gameObject.name);
							waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_count +=1;
							customer_waiting_num = waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_count-1;
						}
						waymove_obj.customer_StartMoving = true;
						add_bar_to_customer();
					}

				}
			}
		}
		else {
			remove_food_item_gen_next();
		}
	}

	/// <summary>
	/// Plays the pick-up animation and takes one unit from the counter. Then it may start a prank,
	/// restores the collider, and hands over to `remove_food_item_gen_next` for the next request.
	/// </summary>
	IEnumerator before_remove_wait() {
		yield return new WaitForSeconds(0f);
		
		if(customer_type != "thief") {
			GetComponent<customer_mode2>().product_pick_up_anim();
			yield return new WaitForSeconds(0.3f);
			img_go.transform.FindChild("basket_in_hand").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.basket_fill;
		}
		else  {
			GetComponent<customer_mode2>().thief_item_pick_anim();
		}
		// Each branch re-checks the counter's health, so a counter emptied during the animations
		// is not decremented again.
		if(GetComponent<customer_mode2>().food_req_list[0] == "coffee" && GameObject.Find("Food_counter"+destination_point_value).GetComponent<Food_counter_mode2>().counter_health[0] > 0) {
			yield return new WaitForSeconds(0.5f);
			GameObject fcc = GameObject.Find("Food_counter"+destination_point_value);
			fcc.GetComponent<Food_counter_mode2>().counter_health[0] --;
			if(fcc.transform.FindChild("cup1") != null) {
				Destroy(fcc.transform.FindChild("cup1").gameObject);
			}
			else if(fcc.transform.FindChild("cup2") != null) {
				Destroy(fcc.transform.FindChild("cup2").gameObject);
			}
		}
		else if(GetComponent<customer_mode2>().food_req_list[0] == "cake" && GameObject.Find("Food_counter"+destination_point_value).GetComponent<Food_counter_mode2>().counter_health[0] > 0) {
			GameObject fcc = GameObject.Find("Food_counter"+destination_point_value);
			fcc.GetComponent<Food_counter_mode2>().counter_health[0] --;
			
			if(fcc.transform.FindChild(GetComponent<customer_mode2>().cake_request_type) != null) {
				Destroy(fcc.transform.FindChild(GetComponent<customer_mode2>().cake_request_type).gameObject);
			}
		}
		else if(GameObject.Find("Food_counter"+destination_point_value).GetComponent<Food_counter_mode2>().counter_health[0] > 0) {
			GameObject fcc = GameObject.Find("Food_counter"+destination_point_value);
			fcc.GetComponent<Food_counter_mode2>().counter_health[0] --;
			if(fcc.transform.GetChild(fcc.transform.childCount - 1).gameObject.name == "New Sprite") {
				Destroy(fcc.transform.FindChild("New Sprite").gameObject);
			}
			else {
				GameObject fcc1 = GameObject.Find("Food_counter"+destination_point_value+"/upgrade_"+fcc.GetComponent<Food_counter_mode2>().upgrade_value);
				if(fcc1.transform.GetChild(fcc1.transform.childCount - 1).gameObject.name == "New Sprite") {
					Destroy(fcc1.transform.FindChild("New Sprite").gameObject);
				}
			
			}
			// Once the counter's count reaches 0, its "sticker" child is shown.
			if(fcc.transform.FindChild("sticker") != null && fcc.GetComponent<Food_counter_mode2>().counter_health[0] == 0) {
				fcc.transform.FindChild("sticker").gameObject.SetActive(true);
			}
		}
		// A prank starts only when CCTV is off, the item is neither cake nor coffee, the mover has
		// pranks left, this customer is alone in the queue, and the player is elsewhere. The
		// collider is enlarged for the 3 seconds of the prank.
		if(customer_type == "prank" && ! cctv_script_mode2.cctv_on) {
			GameObject go_obj = GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]);
			if(GetComponent<customer_mode2>().food_req_list[0] != "cake" && GetComponent<customer_mode2>().food_req_list[0] != "coffee" 
			   && waymove_obj.prank_count>0 && go_obj.GetComponent<Food_counter_mode2>().waiting_customer_count == 1
			   && p_obj.player_position != GetComponent<customer_mode2>().food_counter_list[0]) {
				prank_on_process = true;
				GetComponent<BoxCollider2D>().size = new Vector2(0.5f,1.5f);
				GetComponent<BoxCollider2D>().center = new Vector2(0,0.9f);
				waymove_obj.start_prank();
				yield return new WaitForSeconds(3f);
				GetComponent<wayMover_mode2>().suspended = false;
			}
		}
		// CCTV switched on during the prank stops it. Otherwise the counter is marked `prank_on`,
		// which the stock checks in this file treat as unavailable.
		if(prank_on_process && cctv_script_mode2.cctv_on) {
			waymove_obj.stop_prank();
		}
		else if(prank_on_process && ! cctv_script_mode2.cctv_on) {
			GameObject go_obj = GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]);
			go_obj.GetComponent<Food_counter_mode2>().prank_on = true;
		}
		yield return new WaitForSeconds(0.5f);
		GetComponent<BoxCollider2D>().size = new Vector2(0.5f,0.6f);
		GetComponent<BoxCollider2D>().center = new Vector2(0,0.31f);
		if(customer_type == "thief") {
			img_go.GetComponent<Animator>().enabled = true;
		}
		prank_on_process = false;
		remove_food_item_gen_next();
	}

	/// <summary>
	/// Starts the patience bar. Away from the cash counter, the idle animation and a waiting voice
	/// are set; the voice is female for a fixed list of seven customer names and male otherwise. At
	/// the cash counter, the basket is hidden and the cash-wait animation plays.
	/// </summary>
	public void add_bar_to_customer() {
		if(!customer_on_counter) {
			GetComponent<customer_mode2>().idle_wait_anim();
			if(customer_type == "outsider") {
				transform.localScale = new Vector3(-1*1,1,1);
			}
			if(GetComponent<customer_mode2>().cust_name == "kari"||GetComponent<customer_mode2>().cust_name == "nikki"
			   ||GetComponent<customer_mode2>().cust_name == "peppy"||GetComponent<customer_mode2>().cust_name == "shiwi"
			   ||GetComponent<customer_mode2>().cust_name == "milie"||GetComponent<customer_mode2>().cust_name == "kappy"
			   ||GetComponent<customer_mode2>().cust_name == "lily") {
				SoundHandler.isfemale_waiting = true;
			}
			else {
				SoundHandler.ismale_waiting = true;
			}
		}
		else {
			img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			GetComponent<customer_mode2>().wait_on_cash_counter();
		}
		fillbar = Instantiate(CustomerBar) as GameObject;
		fillbar.transform.localScale = new Vector3(1,1,1);
		fillbar.transform.parent = transform;
		// Outsiders use a fixed 30-second bar, replacing any time gathered in `wait_time`, and
		// turn on the plate at the outsider base.
		if(customer_type == "outsider") {
			GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive (true);
			wait_time = 30;
			fillbar.transform.localPosition = new Vector3(-0.2892766f,1.879179f,0);
		}
		else {
			fillbar.transform.localPosition = new Vector3(0.2f,1.9f,0);
		}
		// The handle is kept so `slipped_customer_go_back` can stop this exact run.
		bar_progress_routine = StartCoroutine(BarProgress(wait_time));
	}
	
	/// <summary>
	/// Fills the bar over `time` seconds while checking each frame whether the wait is over. If a
	/// check succeeds, it takes the matching action and ends. If the bar fills first, the code
	/// after the loop sends the customer away by their state.
	/// </summary>
	IEnumerator BarProgress (float time) {
		// The destination counter is read once, so the per-frame stock checks below always refer
		// to this counter.
		GameObject desti = GameObject.Find("Food_counter" + destination_point_value);
		// Customers at the basket entry need no setup here; their checks are in the loop.
		if(customer_on_bask_counter) {
		}
		else if(customer_on_counter) {
			GetComponent<customer_mode2>().wait_on_cash_counter();
			save_request_counter = null;
			transform.localScale = new Vector3(1*1,1,1);
		}
		else if(GetComponent<customer_mode2>().food_counter_list.Count > 0) {
			save_request_counter = GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]);
			save_request_counter_2 = GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]);
		}
		else {
			save_request_counter = null;
			save_request_counter_2 = null;
		}
		no_bar_check = true ;
		// Example: for 10 seconds the rate is 0.1, so `i` reaches 0.35 after about 3.5 seconds
		// (normal face) and 0.65 after about 6.5 seconds (sad face).
		float rate = 1/time;
		float i = 0;
		while(i < 1) {
			// While the AC runs for shop-floor customers, or the TV runs for cash-counter
			// customers, `i` does not advance, so the bar pauses for each animation period.
			if(ac_script_mode2.ac_on && !customer_on_counter) {
				yield return new WaitForSeconds(ac_script_mode2.anim_time);
			}
			else if(tv_script_mode2.tv_on && customer_on_counter) {
				yield return new WaitForSeconds(tv_script_mode2.anim_time);
			}
			else {
				i += Time.smoothDeltaTime * rate;
				if(fillbar != null) {
					fillbar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1, i, 1);
					if(i < 0.35f) {
						fillbar.GetComponent<SpriteRenderer>().sprite = happy_smile;
					}
					else if(i >= 0.35f && i < 0.65f) {
						fillbar.GetComponent<SpriteRenderer>().sprite = normal_smile;
					}
					else {
						fillbar.GetComponent<SpriteRenderer>().sprite = sad_smile;
					}
				}
				// Basket stock appeared: the customer takes a basket and starts walking in.
				if(customer_on_bask_counter) {
					if(bask_count_obj.movein_basket_health > 0) {
						stop_corr = true;
						img_go.GetComponent<Animator>().enabled = true;
						Destroy(fillbar);
						waymove_obj.stop_next_bool = false;
						waymove_obj.check_wait_on_enter = false;
						StopCoroutine("BarProgress");
						StartCoroutine("before_remove_wait_basket");
						init_basket_get = false;
						StartCoroutine("start_on");
						yield return 0;
						i = 10;
						yield break;
					}
				}
				else if(customer_on_counter && wphold.player_reached_counter && !customer_manager_mode2.cashier_on_counter) {
					img_go.GetComponent<Animator>().enabled = true;
					GetComponent<customer_mode2>().bill_pay_anim();
					fillbar.SetActive(false);
					p_obj.cash_bill_recieve_anim();
					yield return new WaitForSeconds(2);
					save_request_counter = null;
					cust_wait_bool_counter = true;
					stop_corr = true;
					Destroy(fillbar);
					reset_customer_queue_onreception();
					yield return 0;
					i = 10;
					StopCoroutine("BarProgress");
				}
				else if(customer_on_counter && customer_manager_mode2.cashier_on_counter) {
					img_go.GetComponent<Animator>().enabled = true;
					GetComponent<customer_mode2>().bill_pay_anim();
					fillbar.SetActive(false);
					yield return new WaitForSeconds(2);
					save_request_counter = null;
					cust_wait_bool_counter = true;
					stop_corr = true;
					Destroy(fillbar);
					reset_customer_queue_onreception_exit_with_cash();
					yield return 0;
					i = 10;
					StopCoroutine("BarProgress");
				}
				else if(customer_type == "outsider") {
					if(GetComponent<customer_mode2>().food_req_list.Count == 0) {
						p_obj.player_move_for_outside = false;
						stop_corr = true;
						img_go.GetComponent<Animator>().enabled = true;
						Destroy(fillbar);
						waymove_obj.check_wait_on_enter = false;
						GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive (false);
						StopCoroutine("BarProgress");
						yield return 0;
						i = 10;
						yield break;
					}
				}
				else if(GetComponent<customer_mode2>().food_req_list.Count>0 && GetComponent<customer_mode2>().food_req_list[0] != "cake" && desti.GetComponent<Food_counter_mode2>().counter_health[0] > 0 && !customer_on_counter
				   && !desti.GetComponent<Food_counter_mode2>().prank_on) {
					string get_cur_req = GetComponent<customer_mode2>().food_req_list[0];
					stop_corr = true;
					img_go.GetComponent<Animator>().enabled = true;
					Destroy(fillbar);
					total_money_given += int.Parse(get_counter_details[1]);
					// Example: for a price of 20, stopping at `i` = 0.5 pays 18 and stopping at
					// `i` = 0.8 pays 19.
					if(i >= 0.35f && i < 0.65f) {
						total_money_given -=2;
					}
					else if(i > 0.65f) {
						total_money_given -=1;
					}
					waymove_obj.stop_next_bool = false;
					waymove_obj.check_waiting_queue = false;
					StopCoroutine("BarProgress");
					StartCoroutine("before_remove_wait");
					yield return 0;
					i = 10;
					// Setting `i` to 10 ends the loop. While the same request still heads the
					// list, the coroutine stops here. Otherwise the code after the loop also runs,
					// but with `stop_corr` true it only adjusts queues.
					if(GetComponent<customer_mode2>().food_req_list.Count>0 && get_cur_req == GetComponent<customer_mode2>().food_req_list[0])
						yield break;
				}
				else if(GetComponent<customer_mode2>().food_req_list.Count>0 && GetComponent<customer_mode2>().food_req_list[0] == "cake" && desti.GetComponent<Food_counter_mode2>().counter_health[0] > 0 && !customer_on_counter
				   && !desti.GetComponent<Food_counter_mode2>().prank_on && desti.transform.FindChild(GetComponent<customer_mode2>().cake_request_type) != null) {
					string get_cur_req = GetComponent<customer_mode2>().food_req_list[0];
					stop_corr = true;
					img_go.GetComponent<Animator>().enabled = true;
					Destroy(fillbar);
					
					// Cake prices are fixed per type (80, 85, 90) instead of coming from
					// `get_counter_details`.
					switch(GetComponent<customer_mode2>().cake_request_type) {
					case "cake1":
						total_money_given += 80;
						break;
					case "cake2":
						total_money_given += 85;
						break;
					case "cake3":
						total_money_given += 90;
						break;
					}
					if(i >= 0.35f && i < 0.65f) {
						total_money_given -=2;
					}
					else if(i > 0.65f) {
						total_money_given -=1;
					}
					waymove_obj.stop_next_bool = false;
					waymove_obj.check_waiting_queue = false;
					StopCoroutine("BarProgress");
					StartCoroutine("before_remove_wait");
					yield return 0;
					i = 10;
					if(GetComponent<customer_mode2>().food_req_list.Count>0 && get_cur_req == GetComponent<customer_mode2>().food_req_list[0])
						yield break;
				}
				else {
					stop_corr = false;
				}
				yield return 0;
			}
		}
		// The bar filled. A basket-entry waiter leaves the basket queue and is later sent home
		// without entering.
		if(customer_on_bask_counter) {
			reset_on_bask_counter();
			go_back_without_entry = true;
		}
		else {
			// An outsider gives up: every outsider effect on its counters and base is turned off,
			// its requests are cleared, and it walks back out.
			if(customer_type == "outsider") {
				if(p_obj.outside_customer_name == base.name) {
					p_obj.outside_customer_name = string.Empty;
				}
				
				stop_corr = true;
				img_go.GetComponent<Animator>().enabled = true;
				Destroy(fillbar);
				waymove_obj.check_wait_on_enter = false;
				StopCoroutine("BarProgress");
				transform.FindChild("request_bg_2").gameObject.SetActive(false);
				for(int j = 0 ;j<GetComponent<customer_mode2>().food_counter_list.Count;j++) {
					if(GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[j]) != null) {
						GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[j]).transform.FindChild("outsider_effect").gameObject.SetActive (false);
					}
				}
				GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive (false);
				GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive (false);
				GetComponent<customer_mode2>().food_req_list.Clear();
				GetComponent<customer_mode2>().food_counter_list.Clear();
				if(count_img_obj.all_counters[17] != null) {
					count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = false;
				}
				outsider_go_back();
				yield break;
			}
			else if(save_request_counter != null && save_request_counter.transform.GetComponent<Food_counter_mode2>().waiting_customer_count > 0){
				save_request_counter.transform.GetComponent<Food_counter_mode2>().waiting_customer_count--;
				reset_customer_queue_oncounter();
			}
			else if(save_request_counter == null && GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode2>().waiting_customer_count > 0 && !cust_wait_bool_counter) {
				total_money_given = 0;
				GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode2>().waiting_customer_count--;
				reset_customer_queue_onreception2();
			}
		}
		// `stop_corr` false means no branch handled the ending. No money and no entry means going
		// home. Some money means going to pay. Otherwise the basket is dropped and the customer
		// leaves without paying.
		if(!stop_corr) {
			img_go.GetComponent<Animator>().enabled = true;
			Destroy(fillbar);
			get_counter_details = new List<string>();
			if(go_back_without_entry && total_money_given == 0) {
				go_back_customer();
			}
			else if(total_money_given != 0) {
				if(customer_type != "outsider")
					move_to_counter();
			}
			else {
				if(!customer_on_counter) {
					basket_dropped_on_floor(destination_point_value,desti_parent_value);
				}
				if(customer_type != "outsider")
					exit_without_cash();
			}
		}
	}

	/// <summary>
	/// Leaves an abandoned basket near the counter, stacked on any baskets already there. The
	/// stack's parent is named "bask_counter" plus the counter number.
	/// </summary>
	void basket_dropped_on_floor(int destination_point_value, string desti_parent_value) {
		int order_layer = GameObject.Find("Food_counter"+destination_point_value).GetComponent<SpriteRenderer>().sortingOrder;
		
		// The basket is drawn 214 layers above the counter for the two listed orders and 114
		// layers above it otherwise.
		if(order_layer == -900 || order_layer == -1200) {
			order_layer += 214;
		}
		else {
			order_layer += 114;
		}
		GameObject bl;
		Vector3 pos = GameObject.Find("way "+destination_point_value).transform.position;
		// Rows 5 and 6 use the "waypoint" point instead of the "way" point. In both cases the two
		// offsets cancel against the later +(0.5, -0.4), so the stack ends up at the point plus
		// (-0.11, 0.11).
		if(desti_parent_value == "5" || desti_parent_value == "6") {
			pos = GameObject.Find("waypoint "+destination_point_value).transform.position;
			pos = pos + new Vector3(-0.11f,0.11f);
			pos = pos - new Vector3(0.5f,-0.4f,0);
		}
		else {
			pos = pos + new Vector3(-0.11f,0.11f);
			pos = pos - new Vector3(0.5f,-0.4f,0);
		}
		
		GameObject basket_parent;
		int order_wayp = 0;
		
		// An existing stack is extended with the layer prefab, and its current height is the
		// number of "New Sprite" children. A new stack gets the base prefab and a mirrored parent.
		if(GameObject.Find("bask_counter"+destination_point_value) != null) {
			bl = Instantiate(basket_layer) as GameObject;
			basket_parent = GameObject.Find("bask_counter"+destination_point_value);
			order_wayp = 0;
			foreach (Transform child in basket_parent.transform){
				if(child.name == "New Sprite") {
					order_wayp++;
				}
			}
		}
		else {
			bl = Instantiate(basket_load) as GameObject;
			basket_parent = Instantiate(basket_counter) as GameObject;
			basket_parent.name = "bask_counter"+destination_point_value;
			basket_parent.transform.localScale = new Vector3(-1,1,1);
		}
		
		order_wayp++;
		basket_parent.GetComponent<basket_on_way_mode2>().parent_food_counter_num = destination_point_value.ToString();
		bl.transform.parent = basket_parent.transform;
		
		if(order_wayp == 1) {
			bl.transform.localPosition = new Vector3(0,0,0);
		}
		else {
			// Example: with 2 baskets already there, `order_wayp` becomes 3. The new one sits 0.16
			// up and draws 3 layers above the base order.
			bl.transform.localPosition = new Vector3(0,(order_wayp-1)*0.08f,0);
		}
		
		basket_parent.transform.position = pos + new Vector3(0.5f,-0.4f,0);
		bl.name = "New Sprite";
		bl.GetComponent<SpriteRenderer>().sortingOrder = order_layer + order_wayp;
		bl.transform.localScale = new Vector3(1,1,1);
		if(GetComponent<customer_mode2>().cust_name == "kari"||GetComponent<customer_mode2>().cust_name == "nikki"
		   ||GetComponent<customer_mode2>().cust_name == "peppy"||GetComponent<customer_mode2>().cust_name == "shiwi"
		   ||GetComponent<customer_mode2>().cust_name == "milie"||GetComponent<customer_mode2>().cust_name == "kappy"
		   ||GetComponent<customer_mode2>().cust_name == "lily") {
			SoundHandler.isfemale_angry = true;
		}
		else {
			SoundHandler.ismale_angry = true;
		}
	}
	
	/// <summary>
	/// Drops the request just handled. If the next request is the same item, the customer stays at
	/// the counter. If it is a different item, the customer leaves this queue and walks on, or
	/// first goes back for a forgotten item. If nothing is left, the customer goes to pay or
	/// leaves.
	/// </summary>
	public void remove_food_item_gen_next() {
		string who_son_cur = GetComponent<customer_mode2>().food_req_list[0];
		GetComponent<customer_mode2>().food_req_list.RemoveAt(0);
		GetComponent<customer_mode2>().food_counter_list.RemoveAt(0);
		waymove_obj.customer_StartMoving = false;
		// Same item again: the customer waits at this counter without giving up their queue place.
		if(GetComponent<customer_mode2>().food_req_list.Count > 0 && who_son_cur == GetComponent<customer_mode2>().food_req_list[0]) {
			on_same_counter = true;
			if(GetComponent<customer_mode2>().food_req_list[0] == "cake") {
				cake_select_type_fn();
			}
			else {
				// Request icons are indexed by counter number minus 1, so counter 3 shows
				// `total_food_sprite[2]`.
				transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[GetComponent<customer_mode2>().food_counter_list[0]-1];
			}
			transform.FindChild("request_bg").gameObject.SetActive(true);
			transform.FindChild("request_item").gameObject.SetActive(true);
			wait_on_Foodcounter();
			
		}
		else if(GetComponent<customer_mode2>().food_req_list.Count > 0) {
			on_same_counter = false;
			save_request_counter_2 = GameObject.Find("Food_counter"+destination_point_value);
			GameObject.Find("Food_counter"+destination_point_value).GetComponent<Food_counter_mode2>().waiting_customer_count--;
			reset_customer_queue_oncounter();
			// With a forgotten item pending, the requests stay as they are and the customer first
			// walks back for it through `add_wait_for_dropped_item`.
			if(!forget_item) {
				if(GetComponent<customer_mode2>().food_req_list[0] == "cake") {
					cake_select_type_fn();
				}
				else {
					transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[GetComponent<customer_mode2>().food_counter_list[0]-1];
				}
				move_to_target();
			}
			else {
				//NO NEED TO REMOVE THE REQUEST , ITEM IS LOST
				transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.forget_item_img;
				add_wait_for_dropped_item();
			}
			transform.FindChild("request_bg").gameObject.SetActive(true);
			transform.FindChild("request_item").gameObject.SetActive(true);
			get_counter_details = new List<string>();
		}
		else {
			on_same_counter = false;
			save_request_counter_2 = GameObject.Find("Food_counter"+destination_point_value);
			GameObject.Find("Food_counter"+destination_point_value).GetComponent<Food_counter_mode2>().waiting_customer_count--;
			reset_customer_queue_oncounter();
			// A thief leaves without paying whether or not it took anything.
			if(total_money_given != 0 && customer_type != "thief") {
				move_to_counter();
			}
			else if(total_money_given != 0 && customer_type == "thief") {
				exit_without_cash();
			}
			else {
				exit_without_cash();
			}
			get_counter_details = new List<string>();
		}
	}
	
	/// <summary>
	/// Moves everyone in this counter's name queue up one place and flags their movers to recheck.
	/// It then removes the first name, which is taken to be the customer leaving.
	/// </summary>
	public void reset_customer_queue_oncounter() {
		int ford = save_request_counter_2.GetComponent<Food_counter_mode2>().waiting_customer_name.Count;
		for(int i = 0 ; i< ford ;i++) {
			GameObject.Find(save_request_counter_2.GetComponent<Food_counter_mode2>().waiting_customer_name[i]).GetComponent<wayHolder_mode2>().customer_waiting_num-=1;
			GameObject.Find(save_request_counter_2.GetComponent<Food_counter_mode2>().waiting_customer_name[i]).GetComponent<wayMover_mode2>().reset_check_waiting_queue = true;
		}
		
		if(ford > 0) {
			save_request_counter_2.GetComponent<Food_counter_mode2> ().waiting_customer_name.RemoveAt (0);
		}
	}
	
	/// <summary>
	/// Shows the invoice icon, mirrored and enlarged to 0.6, above the customer, and enables its
	/// BoxCollider. The animator stops and the mover is suspended, so the customer stays until
	/// something else continues the flow.
	/// </summary>
	void reset_customer_queue_onreception() {
		img_go.GetComponent<Animator>().enabled = false;
		waymove_obj.suspended = true;
		transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.invoice_img;
		transform.FindChild("request_item").transform.localPosition = new Vector3 (0.4f, 2.16f, 0);
		transform.FindChild("request_item").transform.localScale = new Vector3 (-0.6f, 0.6f, 0.6f);
		transform.FindChild("request_item").gameObject.SetActive(true);
		transform.FindChild("request_item").gameObject.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Payment with a cashier: the cash queue's count and name list each lose one before the
	/// customer leaves. This expects at least one name in the list.
	/// </summary>
	public void reset_customer_queue_onreception_exit_with_cash() {
		img_go.GetComponent<Animator>().enabled = true;
		GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode2>().waiting_customer_count--;
		exit_with_cash();
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		GameObject go_obj = GameObject.Find("Food_counter1000");
		int fordd = go_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_name.Count;
		for(int i = 0 ; i< fordd ;i++) {
			GameObject.Find(go_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_name[i]).GetComponent<wayHolder_mode2>().customer_waiting_num-=1;
			GameObject.Find(go_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_name[i]).GetComponent<wayMover_mode2>().reset_check_waiting_queue_counter = true;
		}
		go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_name.RemoveAt (0);
	}
	/// <summary>
	/// Same queue shift as above but without paying, used when the cash-counter wait times out.
	/// </summary>
	private void reset_customer_queue_onreception2() {
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		GameObject go_obj = GameObject.Find("Food_counter1000");
		int fordd = go_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_name.Count;
		for(int i = 0 ; i< fordd ;i++) {
			GameObject.Find(go_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_name[i]).GetComponent<wayHolder_mode2>().customer_waiting_num-=1;
			GameObject.Find(go_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_name[i]).GetComponent<wayMover_mode2>().reset_check_waiting_queue_counter = true;
		}
		go_obj.GetComponent<cash_counter_script_mode2> ().waiting_customer_name.RemoveAt (0);
	}

	/// <summary>
	/// Starts a thief's walk into the shop once it may enter, clearing the entry-wait flags first.
	/// </summary>
	public void thief_start_enter() {
		waymove_obj.stop_next_bool = false;
		waymove_obj.check_wait_on_enter = false;
		customer_waiting_num = 0;
		waymove_obj.customer_StartMoving = false;
		StartCoroutine("start_on");
	}
	
	/// <summary>
	/// At the basket entry: the customer joins the queue only if it is empty. If baskets are in
	/// stock the customer takes one; if they are first in line they wait with a bar lengthened by
	/// the entry's waiting time. Customers further back do neither.
	/// </summary>
	public void wait_on_basket_entry() {
		if(bask_count_obj.waiting_customer_name.Count == 0 && !bask_count_obj.waiting_customer_name.Contains(base.gameObject.name)) {
			bask_count_obj.waiting_customer_name.Add(base.gameObject.name);
			bask_count_obj.waiting_customer_count+=1;
			customer_waiting_num = bask_count_obj.waiting_customer_count-1;
		}
		waymove_obj.check_wait_on_enter = false;
		if(bask_count_obj.movein_basket_health > 0) {
			StartCoroutine("before_remove_wait_basket");
			init_basket_get = false;
			StartCoroutine("start_on");
		}
		else if(customer_waiting_num <= 0){
			waymove_obj.customer_StartMoving = true;
			wait_time +=  bask_count_obj.waiting_time;
			add_bar_to_customer();
		}
	}
	
	/// <summary>
	/// After 0.5 seconds one basket is taken from the entry stock and its last child object is
	/// destroyed. After another 0.5 seconds the customer leaves the basket queue.
	/// </summary>
	IEnumerator before_remove_wait_basket() {
		yield return new WaitForSeconds(0.5f);
		if(bask_count_obj.movein_basket_health > 0) {
			bask_count_obj.movein_basket_health --;
			Destroy(GameObject.Find("movein_basket").transform.GetChild(GameObject.Find("movein_basket").transform.childCount-1).gameObject);
		}
		yield return new WaitForSeconds(0.5f);
		reset_on_bask_counter();

	}
	
	/// <summary>
	/// Reduces the entry queue count, moves every listed customer up one place, and removes the
	/// front name.
	/// </summary>
	void reset_on_bask_counter() {
		bask_count_obj.waiting_customer_count--;
		int ford = bask_count_obj.waiting_customer_name.Count;
		for(int i = 0 ; i< ford ;i++) {
			GameObject.Find(bask_count_obj.waiting_customer_name[i]).GetComponent<wayHolder_mode2>().customer_waiting_num-=1;
			GameObject.Find(bask_count_obj.waiting_customer_name[i]).GetComponent<wayMover_mode2>().reset_check_wait_on_enter = true;
		}
		if(ford > 0) {
			bask_count_obj.waiting_customer_name.RemoveAt(0);
		}
		customer_on_bask_counter = false;
	}
	
	/// <summary>
	/// Sends a customer home without shopping, on the side they came from, and counts them as lost
	/// for level completion.
	/// </summary>
	void go_back_customer() {
		exit_without_cash_bool = true;
		waymove_obj.check_waiting_queue = false;
		waymove_obj.reset_check_wait_on_enter = false;
		waymove_obj.suspended = false;
		waymove_obj.stop_next_bool = false;
		waymove_obj.check_wait_on_enter = false;
		waypoints = new List<wayPoint>();
		if(random_left_right_come == 1) { 
			waypoints.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
			// Customers who never got a basket leave through way 0_b_out; others pass way 0_18_11.
			if(go_back_without_entry) {
				waypoints.Add(GameObject.Find("way 0_b_out").GetComponent<wayPoint>());
			}
			else {
				waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
			}
			waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_back").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_1L").GetComponent<wayPoint>());
		}
		else {
			waypoints.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
			if(go_back_without_entry) {
				waypoints.Add(GameObject.Find("way 0_b_out").GetComponent<wayPoint>());
			}
			else {
				waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
			}
			waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_1R").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		}
		init_basket_get = false;
		end_customer = true;
		if(gen_next_customer_seq) {
			cust_manage_obj.gen_next_customers();
		}
		customer_manager_mode2.level_com_check --;
		customer_manager_mode2.customer_lost++;
		if(customer_manager_mode2.level_com_check == 0 && !UIManager.customer_stopped) {
			UIManager.customer_stopped = true;
			uiob.stop_timer();
		}
		
		if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime > 0)
		{
			UIManager.customer_leftAfterTime--;
		}
		
		if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped_fail_level = true;
			UIManager.customer_stopped = true;
			uiob.stop_timer();
		}
		
		moving();
	}
	
	/// <summary>
	/// Resets the queue place and the moving flag so the following `move_to_target` is not skipped.
	/// </summary>
	void reset_before_start_on() {
		customer_waiting_num = 0;
		waymove_obj.customer_StartMoving = false;
		waymove_obj.check_waiting_queue = true;
	}

	int get_max_row;
	/// <summary>
	/// Counts way_holder1, way_holder2 and so on until a number is missing; rows 1 to 4 existing
	/// gives 4. The count is added onto `get_max_row`, so callers reset it to 0 first.
	/// </summary>
	void calculate_max_row()  {
		bool controller = true;
		int cal = 1;
		while(controller) {
			if(GameObject.Find("way_holder"+(cal)) != null) {
				cal ++;
				get_max_row ++;
			}
			else {
				controller = false;
			}
			
		}
	}
	/// <summary>
	/// Adds a detour along one row, from one end to the other and back, before entering the
	/// destination row. The row is chosen from the row count, the current row, and a random roll.
	/// `Random.Range(1,4)` gives 1 to 3, so a roll of 2 or less has a two-in-three chance.
	/// </summary>
	void extra_move_customer() {
		get_max_row = 0;
		calculate_max_row();
		if(get_direction_move == 2) {
			// Example with 5 rows. From row 3, |5 - 3| = 2 equals 3 - 1, so the detour uses row 5.
			// From row 2, 3 > 1, so it uses row 5 with chance 2/3 and row 4 otherwise. From row 4,
			// 1 < 3, so it uses row 1.
			if(get_max_row > 2 && int.Parse(curr_parent_value) != get_max_row && int.Parse(desti_parent_value) != get_max_row) {
				if(Mathf.Abs(get_max_row - int.Parse(curr_parent_value)) == (int.Parse(curr_parent_value) - 1))
				{
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(0).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row)).transform.childCount-1).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(0).GetComponent<wayPoint>());
				}
				else if(Mathf.Abs(get_max_row - int.Parse(curr_parent_value)) > (int.Parse(curr_parent_value) - 1)) {
					int min_max_rand = UnityEngine.Random.Range(1,4);
					if(min_max_rand <= 2) {
						waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(0).GetComponent<wayPoint>());
						waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row)).transform.childCount-1).GetComponent<wayPoint>());
						waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(0).GetComponent<wayPoint>());
					}
					else {
						waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(0).GetComponent<wayPoint>());
						waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row-1)).transform.childCount-1).GetComponent<wayPoint>());
						waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(0).GetComponent<wayPoint>());
					}
				}
				else {
					waypoints.Add(GameObject.Find("way_holder"+(1)).transform.GetChild(0).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(1)).transform.GetChild(GameObject.Find("way_holder"+(1)).transform.childCount-1).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(1)).transform.GetChild(0).GetComponent<wayPoint>());
				}
			}
			else if(get_max_row > 2) {
				int min_max_rand = UnityEngine.Random.Range(1,4);
				
				if(int.Parse(desti_parent_value) == get_max_row) {
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(0).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row-1)).transform.childCount-1).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(0).GetComponent<wayPoint>());
				}
				else if(min_max_rand <= 2) {
					waypoints.Add(GameObject.Find("way_holder"+(1)).transform.GetChild(0).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(1)).transform.GetChild(GameObject.Find("way_holder"+(1)).transform.childCount-1).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(1)).transform.GetChild(0).GetComponent<wayPoint>());
				}
				else {
					waypoints.Add(GameObject.Find("way_holder"+(2)).transform.GetChild(0).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(2)).transform.GetChild(GameObject.Find("way_holder"+(2)).transform.childCount-1).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(2)).transform.GetChild(0).GetComponent<wayPoint>());
				}
			}
		}
		else {
			// From a middle row, the detour walks the last or the second-to-last row, starting at
			// its far end.
			if(get_max_row > 2 && int.Parse(curr_parent_value) != get_max_row && curr_parent_value != "1" && curr_parent_value != "2" && int.Parse(desti_parent_value) != get_max_row) {
				int min_max_rand = UnityEngine.Random.Range(1,4);
				if(min_max_rand <= 2) {
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row)).transform.childCount-1).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(0).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row)).transform.childCount-1).GetComponent<wayPoint>());
					waypoints.Add(save_waypoints_dest[save_waypoints_dest.Count-1]);
				}
				else {
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row-1)).transform.childCount-1).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(0).GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row-1)).transform.childCount-1).GetComponent<wayPoint>());
				}
			}
			else if(get_max_row > 2 &&  curr_parent_value != "1" && curr_parent_value != "2") {
				waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row-1)).transform.childCount-1).GetComponent<wayPoint>());
				waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(0).GetComponent<wayPoint>());
				waypoints.Add(GameObject.Find("way_holder"+(get_max_row-1)).transform.GetChild(GameObject.Find("way_holder"+(get_max_row-1)).transform.childCount-1).GetComponent<wayPoint>());
			}
		}
	}
	
	void extra_move_customer_for_counter() {
		get_max_row = 0;
		calculate_max_row();
		if(int.Parse(desti_parent_value) != get_max_row) {
			waypoints.Add(GameObject.Find("way_holder"+(get_max_row)).transform.GetChild(0).GetComponent<wayPoint>());
			waypoints.Add(save_waypoints_dest[0]);
		}
	}
	public wayPoint item_lost_waypoint;
	string item_lost_waypoint_name;
	/// <summary>
	/// Marks the last point of the route so the customer drops an item there. `single_drop` allows
	/// one drop per customer, and the holder's `forget_item` allows one pending dropped item at a
	/// time.
	/// </summary>
	void drop_item_on_floor() {
		if(!single_drop && !wphold.forget_item && waypoints[waypoints.Count-1] != null) {
			forget_item = true;
			waypoints[waypoints.Count-1].callFunction_2 = "drop_item_fn";
			item_lost_waypoint = waypoints[waypoints.Count-1];
			item_lost_waypoint_name = waypoints[waypoints.Count-1].name;
			single_drop = true;
			wphold.forget_item = true;
		}
	}
	
	bool single_drop = false;
	/// <summary>
	/// Spawns the lost item at the marked point. The text after the first four characters of the
	/// point's name ("way 12" gives "12") names the counter, and the item is drawn 14 layers below
	/// the customer.
	/// </summary>
	public void dd_droped() {
		item_lost_go = Instantiate(item_lost) as GameObject;
		item_lost_go.GetComponent<item_lost_mode2>().parent_food_counter_num = item_lost_waypoint_name.Substring(4);
		item_lost_go.transform.localPosition = GameObject.Find(item_lost_waypoint_name).transform.position + new Vector3(-0.033f,0.21064f,0);
		item_lost_go.name = "lost_counter"+item_lost_waypoint_name.Substring(4);
		wphold.forget_item_name = item_lost_go.name;
		int sorting_order_val = GetComponent<SpriteRenderer>().sortingOrder - 14;
		item_lost_go.GetComponent<SpriteRenderer>().sortingOrder = sorting_order_val;
	}
	GameObject item_lost_go;

	/// <summary>
	/// Holds the customer still for `wait_for_listen_music` seconds (5, set in `Start`), then lets
	/// them walk on.
	/// </summary>
	public void listen_music_waiting() {
		StartCoroutine("stop_moving_wait");
	}
	IEnumerator stop_moving_wait() {
		waymove_obj.suspended = true;
		yield return new WaitForSeconds(wait_for_listen_music);
		waymove_obj.suspended = false;
	}
	/// <summary>
	/// Sends the customer back for the item dropped earlier. The first two route points go to the
	/// target and out through one end of its row, and that end point is tagged
	/// "customer_item_lost". `move_to_target` then builds the trip to the next counter, and the two
	/// saved points are put in front of it.
	/// </summary>
	public void add_wait_for_dropped_item() {
		cust_name = base.name;
		// The end is picked from the second-to-last point's name read from its seventh character:
		// "1" selects the row's last point, anything else its first point.
		if(waypoints[waypoints.Count-2].name.Substring(6) == "1") {
			waypoints = new List<wayPoint>();
			waypoints.Add(save_waypoints_dest[GameObject.Find("waypoint "+destination_point_value).transform.GetSiblingIndex()]);
			waypoints.Add(save_waypoints_dest[save_waypoints_dest.Count-1]);
			save_waypoints_dest[save_waypoints_dest.Count-1].callFunction_2 = "customer_item_lost";
		}
		else {
			waypoints = new List<wayPoint>();
			waypoints.Add(save_waypoints_dest[GameObject.Find("waypoint "+destination_point_value).transform.GetSiblingIndex()]);
			waypoints.Add(save_waypoints_dest[0]);
			save_waypoints_dest[0].callFunction_2 = "customer_item_lost";
		}
		
		// The two points are saved because `move_to_target` replaces `waypoints`. They are
		// reinserted at positions 0 and 1 afterwards.
		List<wayPoint> main_item_lost = new List<wayPoint>();
		main_item_lost.Add(waypoints[0]);
		main_item_lost.Add(waypoints[1]);
		move_to_target();
		waypoints.Insert(0,main_item_lost[0]);
		waypoints.Insert(1,main_item_lost[1]);
		moving();
	}
	
	/// <summary>
	/// On reaching the drop point, the lost item is enabled for pickup and told where the customer
	/// waits. A hidden bar and `lost_item_BarProgress` start, with a 10-second limit.
	/// </summary>
	public void wait_for_dropped() {
		img_go.GetComponent<Animator>().enabled = false;
		item_lost_go.GetComponent<BoxCollider2D>().enabled = true;
		item_lost_go.GetComponent<item_lost_mode2>().target_of_item_waypoint = cust_forget_item_waypoint;
		fillbar = Instantiate(CustomerBar) as GameObject;
		fillbar.transform.localScale = new Vector3(1,1,1);
		fillbar.transform.parent = transform;
		fillbar.transform.localPosition = new Vector3(0.2f,1.9f,0);
		fillbar.SetActive(false);
		waymove_obj.suspended = true;
		waymove_obj.customer_StartMoving = false;
		StartCoroutine(lost_item_BarProgress(10));
	}
	
	/// <summary>
	/// Shows the bar after 3 seconds, then fills it over `time`. If the item is returned, the
	/// player gets 10 plus 10 bonus and the customer resumes. If the bar fills, the item is given
	/// up and removed from the player's lists unless the player carries it. Either way the request
	/// icon is restored.
	/// </summary>
	IEnumerator lost_item_BarProgress (float time) {
		yield return new WaitForSeconds(3f);
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		fillbar.SetActive(true);
		no_bar_check = true ;
		float rate = 1/time;
		float i = 0;
		while(i < 1) {
			i += Time.smoothDeltaTime * rate;
			if(fillbar != null) {
				fillbar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1, i, 1);
				if(i < 0.35f) {
					fillbar.GetComponent<SpriteRenderer>().sprite = happy_smile;
				}
				else if(i >= 0.35f && i < 0.65f) {
					fillbar.GetComponent<SpriteRenderer>().sprite = normal_smile;
				}
				else {
					fillbar.GetComponent<SpriteRenderer>().sprite = sad_smile;
				}
			}
			// A returned item ends the wait early and clears the forget flags on both this
			// customer and the shared holder.
			if(wphold.forget_item_reached) {
				p_obj.player_collect_money+=10;
				customer_manager_mode2.bonus_amount +=10;
				waymove_obj.suspended = false;
				waymove_obj.customer_StartMoving = true;
				img_go.GetComponent<Animator>().enabled = true;
				Destroy(fillbar);
				wphold.forget_item_reached = false;
				forget_item = false;
				transform.FindChild("request_bg").gameObject.SetActive(true);
				transform.FindChild("request_item").gameObject.SetActive(true);
				if(GetComponent<customer_mode2>().food_req_list[0] == "cake"){
					cake_select_type_fn();
				}
				else {
					transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[GetComponent<customer_mode2>().food_counter_list[0]-1];
				}
				wphold.forget_item = false;
				yield break;
			}
			// The mover is suspended again every frame, so the customer stays put for the whole
			// wait.
			waymove_obj.suspended = true;
			yield return 0;
		}
		img_go.GetComponent<Animator>().enabled = true;
		Destroy(fillbar);
		waymove_obj.customer_StartMoving = true;
		waymove_obj.suspended = false;
		wphold.forget_item_reached = false;
		forget_item = false;
		wphold.forget_item = false;
		transform.FindChild("request_bg").gameObject.SetActive(true);
		transform.FindChild("request_item").gameObject.SetActive(true);
		if(GetComponent<customer_mode2>().food_req_list[0] == "cake"){
			cake_select_type_fn();
		}
		else {
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[GetComponent<customer_mode2>().food_counter_list[0]-1];
		}
		if(!wphold.player_carry_impdata) {
			item_lost_go.GetComponent<item_lost_mode2>().collect_item_lost();
			for(int j= 0 ;j<p_obj.Food_counter_name_list.Count;j++) {
				if(p_obj.Food_counter_name_list[j].Substring(0,12) == "lost_counter") {
					p_obj.Food_counter_name_list.RemoveAt(j);
					p_obj.Food_counter_filling_list.RemoveAt(j);
				}
			}
		}
		if(item_lost_go != null) {
			item_lost_go.GetComponent<item_lost_mode2>().collect_item_lost();
		}
	}
	
	/// <summary>
	/// Queues the customer at the cake counter if it is empty, adds the fixed price of the
	/// requested cake type, and starts the pick-up.
	/// </summary>
	void cake_request_remove () {
		GameObject waiting_counter_gb = GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]);
		if(waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]).transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Contains(base.gameObject.name)) {
			waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Add(base.gameObject.name);
			waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_count++;
			customer_waiting_num = waiting_counter_gb.transform.GetComponent<Food_counter_mode2>().waiting_customer_count-1;
		}
		switch(GetComponent<customer_mode2>().cake_request_type) {
		case "cake1":
			total_money_given += 80;
			break;
		case "cake2":
			total_money_given +=85;
			break;
		case "cake3":
			total_money_given +=90;
			break;
		}
		StartCoroutine("before_remove_wait");
		waymove_obj.check_waiting_queue = false;
	}
	
	/// <summary>
	/// Opens the outsider service point (entry 17 of `all_counters`) and shows three request icons
	/// from the first three counters in `food_counter_list`, so at least three entries are needed.
	/// It then starts the wait bar.
	/// </summary>
	public void outsider_fn_set() {
		count_img_obj.all_counters[17].SetActive(true);
		count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = true;
		transform.FindChild("request_bg_2").gameObject.SetActive(true);
		for(int i = 1; i<4 ; i++) {
			transform.FindChild("request_bg_2/"+i).GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[GetComponent<customer_mode2>().food_counter_list[i-1]-1];
		}
		string food_name = "outsider_fn";
		object[] fn_parms = new object[]{get_counter_details};
		typeof(counter_details_mode2).GetMethod(food_name).Invoke(fc_details, fn_parms);
		wait_time = wait_time + int.Parse(get_counter_details[0]);
		add_bar_to_customer();
		// After `Instantiate`, the bar is found by the "(Clone)" suffix Unity adds, and its two
		// sprites are drawn at -697 and -698.
		transform.FindChild("CustomerBar(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -697;
		transform.FindChild("CustomerBar(Clone)/FrontBar").GetComponent<SpriteRenderer>().sortingOrder = -698;
	}
	
	/// <summary>
	/// Sends a customer away on the spot from `counter_name`. It removes them from the counter's
	/// queue, clears their requests, drops their basket there, and books their items as lost money.
	/// It also stops any running bar and moves them to that counter's point with the exit route,
	/// counting them as lost.
	/// </summary>
	public void slipped_customer_go_back(string counter_name) {
		if(GetComponent<customer_mode2>().food_req_list.Count > 0) {
			GameObject go_obj = GameObject.Find("Food_counter"+GetComponent<customer_mode2>().food_counter_list[0]);
			if(go_obj != null) {
				if(go_obj.transform.GetComponent<Food_counter_mode2>() != null) {
					if(go_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Contains(base.name)){
						go_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Remove(base.gameObject.name);
						go_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_count--;
					}
				}
			}
			
			GetComponent<customer_mode2>().food_req_list.Clear();
			GetComponent<customer_mode2>().food_counter_list.Clear();
		}
		SoundHandler.iscustomer_voice_angry = true;
		img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);

		// The row number is read as in `move_to_target`, from the parent's name after its first
		// ten characters.
		string desti_parent_value = GameObject.Find("way "+counter_name).transform.parent.name.Substring(10);
		basket_dropped_on_floor(int.Parse(counter_name),desti_parent_value);

		if(forget_item) {
			wphold.forget_item = false;
			wphold.forget_item_name = string.Empty;
			wphold.forget_item_reached = false;
			if (!wphold.player_carry_impdata) {
				item_lost_go.GetComponent<item_lost_mode2>().collect_item_lost();
			}
		}
		p_obj.player_lost_money += total_money_given;
		if(gen_next_customer_seq) {
			cust_manage_obj.gen_next_customers();
		}
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		if(bar_progress_routine != null) {
			StopCoroutine(bar_progress_routine);
		}
		if(fillbar != null) {
			Destroy(fillbar);
		}
		destination_point_value = int.Parse(counter_name);
		target_name = counter_name;
		waypoints = new List<wayPoint>();
		waypoints.Add(GameObject.Find("way "+counter_name).GetComponent<wayPoint>());
		// The customer is placed on the counter's point at once, so the route starts where they
		// stand.
		transform.position = waypoints[0].gameObject.transform.position;
		waypoints.Add(GameObject.Find("way "+counter_name).transform.parent.transform.GetChild(0).GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		
		exit_customer = true;
		customer_type = string.Empty;
		exit_without_cash_bool = true;
		waymove_obj.check_waiting_queue = false;
		waymove_obj.reset_check_waiting_queue_counter = false;
		waymove_obj.suspended = false;
		waymove_obj.stop_next_bool = false;
		waymove_obj.check_waiting_queue_counter= false;
		waymove_obj.dynamicWaypointsUpdate = true;
		customer_manager_mode2.level_com_check --;
		customer_manager_mode2.customer_lost++;
		if(customer_manager_mode2.level_com_check == 0 && !UIManager.customer_stopped) {
			UIManager.customer_stopped = true;
			uiob.stop_timer();
		}
		
		if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime > 0)
		{
			UIManager.customer_leftAfterTime--;
		}
		
		if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped_fail_level = true;
			UIManager.customer_stopped = true;
			uiob.stop_timer();
		}
		
		moving();
	}
	
	public bool outsider_served;

	/// <summary>
	/// Walks an outsider out along the reversed entry path. The last point is tagged
	/// "destroy_outside", and the outsider counts as lost unless `outsider_served` is set.
	/// </summary>
	public void outsider_go_back() {
		if(fillbar != null) {
			Destroy(fillbar);
		}
		end_customer = true;
		if(gen_next_customer_seq) {
			cust_manage_obj.gen_next_customers();
		}
		if(count_img_obj.all_counters[17] != null) {
			GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive (false);
			GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive (false);
			count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = false;
			count_img_obj.all_counters[17].GetComponent<outsider_touch_mode2>().customer_name.Remove(base.gameObject.name);
		}
		waypoints = new List<wayPoint>();
		waypoints.Add(GameObject.Find("way in_03").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way in_02").GetComponent<wayPoint>());
		waypoints.Add(GameObject.Find("way in_01").GetComponent<wayPoint>());
		GameObject.Find("way in_01").GetComponent<wayPoint>().callFunction_2 = "destroy_outside";
		customer_manager_mode2.level_com_check --;
		if(!outsider_served) {
			customer_manager_mode2.customer_lost++;
		}
		if(customer_manager_mode2.level_com_check == 0 && !UIManager.customer_stopped) {
			UIManager.customer_stopped = true;
			uiob.stop_timer();
		}
		
		if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime > 0)
		{
			UIManager.customer_leftAfterTime--;
		}
		
		if(customer_manager_mode2.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped_fail_level = true;
			UIManager.customer_stopped = true;
			uiob.stop_timer();
		}
		
		moving();
	}
	
	float alpha_value;
	/// <summary>
	/// Each call darkens the dust under the destination counter by 1/4: alpha 0 becomes 0.25, and
	/// 0.5 becomes 0.75. It also adds to the player's dust count for each dust sprite present. The
	/// "dust_1" and "dust_2" sprites copy the main sprite's alpha.
	/// </summary>
	public void create_dust_on_floor() {
		int alpha_increment_speed = 4;
		if(GameObject.Find("Food_counter"+destination_point_value) != null) {
			if(GameObject.Find("Food_counter"+destination_point_value).transform.FindChild("dust") != null) {
				p_obj.dust_measurement++;
				if(GameObject.Find("Food_counter"+destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color.a == 0) {
					alpha_value = 0.0f;
				}
				else {
					alpha_value = GameObject.Find("Food_counter"+destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color.a;
				}
				alpha_value += (1/(float)alpha_increment_speed);
				GameObject.Find("Food_counter"+destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha_value);
			}
			if(GameObject.Find("Food_counter"+destination_point_value).transform.FindChild("dust_1") != null) {
				p_obj.dust_measurement++;
				GameObject.Find("Food_counter"+destination_point_value).transform.FindChild("dust_1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha_value); 
			}
			// "dust_2" is updated only while the first entry of `all_Way_customer` is active.
			if(count_img_obj.all_Way_customer[0].activeSelf && GameObject.Find("Food_counter"+destination_point_value).transform.FindChild("dust_2") != null) {
				p_obj.dust_measurement++;
				GameObject.Find("Food_counter"+destination_point_value).transform.FindChild("dust_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha_value); 
			}
		}
	}
	
	/// <summary>
	/// Drops the basket of a customer at the cash counter into a stack named bask_counter3000_1 at
	/// waypoint 4_1. It uses the same stacking steps as `basket_dropped_on_floor`, with a fixed
	/// base order of -486.
	/// </summary>
	public void call_back_customer_on_counter_basket_drop() {
		if(customer_on_counter) {
			int order_layer = -486;
			GameObject bl;
			GameObject basket_parent;
			int order_wayp = 0;
			if(GameObject.Find("bask_counter3000_1") != null) {
				bl = Instantiate(basket_layer) as GameObject;
				basket_parent = GameObject.Find("bask_counter3000_1");
				order_wayp = 0;
				foreach (Transform child in basket_parent.transform){
					if(child.name == "New Sprite") {
						order_wayp++;
					}
				}
			}
			else {
				bl = Instantiate(basket_load) as GameObject;
				basket_parent = Instantiate(basket_counter) as GameObject;
				basket_parent.name = "bask_counter3000_1";
				basket_parent.transform.localScale = new Vector3(-1,1,1);
			}
			order_wayp++;
			basket_parent.GetComponent<basket_on_way_mode2> ().parent_food_counter_num = "3000_1";
			bl.transform.parent = basket_parent.transform;
			if(order_wayp == 1) {
				bl.transform.localPosition = new Vector3(0,0,0);
			}
			else {
				bl.transform.localPosition = new Vector3(0,(order_wayp-1)*0.08f,0);
			}
			basket_parent.transform.position = GameObject.Find("waypoint 4_1").transform.position;
			bl.name = "New Sprite";
			bl.GetComponent<SpriteRenderer>().sortingOrder = order_layer + order_wayp;
			bl.transform.localScale = new Vector3(1,1,1);
			if(GetComponent<customer_mode2>().cust_name == "kari"||GetComponent<customer_mode2>().cust_name == "nikki"
			   ||GetComponent<customer_mode2>().cust_name == "peppy"||GetComponent<customer_mode2>().cust_name == "shiwi"
			   ||GetComponent<customer_mode2>().cust_name == "milie"||GetComponent<customer_mode2>().cust_name == "kappy"
			   ||GetComponent<customer_mode2>().cust_name == "lily") {
				SoundHandler.isfemale_angry = true;
			}
			else {
				SoundHandler.ismale_angry = true;
			}
		}
	}
	
	/// <summary>
	/// Example: with two cake types unlocked, `val2` is 1 or 2. If it is 2 and
	/// `types_cake_counting[1]` is 0, the first count still above 0 decides, so cake1 is chosen and
	/// its count is reduced when `types_cake_counting[0]` is positive.
	/// </summary>
	void cake_select_type_fn() {
		// The upper bound is exclusive, so one is added: with 3 unlocked cake types this picks 1-3.
		// If the chosen type has none left, the first type still in stock is used, and cake1 is
		// the final fallback.
		int val2 = UnityEngine.Random.Range(1,cust_manage_obj.types_cake_unlock.Count + 1);
		if(val2 == 1 && cust_manage_obj.types_cake_counting[0] > 0) {
			GetComponent<customer_mode2>().cake_request_type = "cake1";
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
			cust_manage_obj.types_cake_counting[0]--;
		}
		else if(val2 == 2 && cust_manage_obj.types_cake_counting[1] > 0) {
			GetComponent<customer_mode2>().cake_request_type = "cake2";
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake2;
			cust_manage_obj.types_cake_counting[1]--;
		}
		else if(val2 == 3 && cust_manage_obj.types_cake_counting[2] > 0) {
			GetComponent<customer_mode2>().cake_request_type = "cake3";
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake3;
			cust_manage_obj.types_cake_counting[2]--;
		}
		else if(cust_manage_obj.types_cake_counting[0] > 0) {
			GetComponent<customer_mode2>().cake_request_type = "cake1";
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
			cust_manage_obj.types_cake_counting[0]--;
		}
		else if(cust_manage_obj.types_cake_counting[1] > 0) {
			GetComponent<customer_mode2>().cake_request_type = "cake2";
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake2;
			cust_manage_obj.types_cake_counting[1]--;
		}
		else if(cust_manage_obj.types_cake_counting[2] > 0) {
			GetComponent<customer_mode2>().cake_request_type = "cake3";
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake3;
			cust_manage_obj.types_cake_counting[2]--;
		}
		else {
			// With every count spent, cake1, the kind that is always unlocked, is asked for.
			GetComponent<customer_mode2>().cake_request_type = "cake1";
			transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
		}
	}
}
