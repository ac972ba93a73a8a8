/*
 * Runs one shopper's whole visit to the store. It fills the waypoints list that the wayMover on
 * the same object walks, then reacts when the shopper reaches the basket stand, a food counter or
 * the cash counter. Start sets the entry route by customer_type, and move_to_target picks the next
 * counter from the customer component's food_counter_list and routes through the rows to the left
 * or right. The wait methods and the BarProgress coroutine then decide whether the shopper takes
 * the item, waits or gives up. Queues are shared: Food_counter, cash_counter_script and
 * basket_entry_counter keep waiting_customer_name and waiting_customer_count lists, and shoppers
 * add themselves and shift the others by object name; level progress lives in static counters on
 * customer_manager and UIManager that the exit paths update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class wayHolder : MonoBehaviour
{
	/// <summary>
	/// Start looks up its helpers by fixed scene object names (UI Root, movein_basket,
	/// customer_manager, counter_img_manager, WaypointsHolder, Player), so each must exist or the
	/// GetComponent call on the null result throws. Its branches decide where the shopper appears
	/// and which entry route it takes before the first moving() call.
	/// </summary>
	private void Start()
	{
		// The carried basket is made fully transparent at spawn. start_on and exit_with_cash set
		// its alpha back to 1, while exit_without_cash, slipped_customer_go_back and
		// add_bar_to_customer at the cash counter hide it again.
		this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		this.wait_for_listen_music = 5f;
		this.fc_details = new counter_details();
		this.uiob = GameObject.Find("UI Root").GetComponent<UIManager>();
		this.bask_count_obj = GameObject.Find("movein_basket").GetComponent<basket_entry_counter>();
		this.cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager>();
		this.count_img_obj = GameObject.Find("counter_img_manager").GetComponent<counter_img_manager>();
		this.wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder>();
		this.waymove_obj = base.GetComponent<wayMover>();
		this.p_obj = GameObject.Find("Player").GetComponent<Player_script>();
		this.on_same_counter = false;
		this.max_time = 100f;
		this.current_time = 0f;
		// Random.Range with integers leaves out the upper bound, so this is 1 or 2. A 1 enters
		// from the left (way 0_1L) and a 2 from the right (way 0_1R), and go_back_customer reuses
		// the value to pick the matching way out.
		this.random_left_right_come = UnityEngine.Random.Range(1, 3);
		// Outsiders skip the basket stand: they appear at a fixed spot, walk the three "way in"
		// points and start moving at once, and Start does not count rows for them.
		if (this.customer_type == "outsider")
		{
			this.init_basket_get = false;
			base.gameObject.transform.localPosition = new Vector3(-9.7f, 1.5f, 0f);
			this.waypoints = new List<wayPoint>();
			this.waypoints.Add(GameObject.Find("way in_01").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way in_02").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way in_03").GetComponent<wayPoint>());
			this.moving();
		}
		else
		{
			// Regular shoppers and thieves collect their entry route in start_way while waypoints
			// is only emptied. Thieves copy start_way into waypoints below, and everyone else
			// copies it through move_to_bask_counter.
			if (this.random_left_right_come == 1)
			{
				base.gameObject.transform.localPosition = new Vector3(-1.741676f, 8f, 0f);
				this.waypoints = new List<wayPoint>();
				this.start_way.Add(GameObject.Find("way 0_1L").GetComponent<wayPoint>());
				this.start_way.Add(GameObject.Find("way 0_1L2").GetComponent<wayPoint>());
			}
			else
			{
				base.gameObject.transform.localPosition = new Vector3(11.7f, 0f, 0f);
				this.waypoints = new List<wayPoint>();
				this.start_way.Add(GameObject.Find("way 0_1R").GetComponent<wayPoint>());
				this.start_way.Add(GameObject.Find("way 0_1R2").GetComponent<wayPoint>());
			}
			// The thief route swings through the two thief-only waypoints before rejoining way
			// 0_10, while everyone else passes way 0_100 on the way to way 0_10.
			if (this.customer_type == "thief")
			{
				this.start_way.Add(GameObject.Find("way 0_back_thief").GetComponent<wayPoint>());
				this.start_way.Add(GameObject.Find("way 0_10_thief").GetComponent<wayPoint>());
				this.start_way.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
			}
			else
			{
				this.start_way.Add(GameObject.Find("way 0_100").GetComponent<wayPoint>());
				this.start_way.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
			}
			// A thief hides its request bubble and thief icon, needs no basket (init_basket_get
			// false) and starts walking immediately. thief_on_entry records that it came in this
			// way.
			if (this.customer_type == "thief")
			{
				base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
				base.transform.FindChild("thief_icon").gameObject.SetActive(false);
				this.init_basket_get = false;
				this.thief_on_entry = true;
				for (int i = 0; i < this.start_way.Count; i++)
				{
					this.waypoints.Add(this.start_way[i]);
				}
				this.moving();
			}
			else
			{
				// Everyone else walks toward the basket stand. customer_on_bask_counter marks this
				// phase, and BarProgress checks it before any food or cash counter logic.
				this.move_to_bask_counter();
			}
			// calculate_max_row adds to get_max_row, which is still 0 here, so the result is the
			// number of way_holder rows in the scene.
			this.calculate_max_row();
		}
		// Request bubbles stay hidden while the shopper enters. start_on turns request_bg and
		// request_item back on once the shopper has a basket.
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		base.transform.FindChild("request_bg_2").gameObject.SetActive(false);
		// With the integer Random.Range the upper bound 2 is excluded, so extra_move_cal is 1 and
		// an extra_move shopper adds at most one detour in move_left or move_right.
		this.extra_move_cal = UnityEngine.Random.Range(1, 2);
	}

	/// <summary>
	/// Coroutine run when a shopper gets its basket or a thief is let in. A non-thief waits 0.1 s,
	/// plays the pick animation, waits 0.5 s more, then re-enables the sprite Animator and shows
	/// the basket. Every shopper then clears its queue state, faces the default way and heads for
	/// the first food counter through move_to_target.
	/// </summary>
	private IEnumerator start_on()
	{
		if (this.customer_type != "thief")
		{
			yield return new WaitForSeconds(0.1f);
			base.GetComponent<customer>().basket_pick_anim();
			yield return new WaitForSeconds(0.5f);
			this.img_go.GetComponent<Animator>().enabled = true;
			this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		}
		// reset_before_start_on clears customer_StartMoving; while that flag is set,
		// move_to_target returns without planning a route.
		this.reset_before_start_on();
		base.transform.localScale = new Vector3(1f, 1f, 1f);
		base.transform.FindChild("request_bg").gameObject.SetActive(true);
		base.transform.FindChild("request_item").gameObject.SetActive(true);
		this.move_to_target();
	}

	private void move_to_bask_counter()
	{
		for (int i = 0; i < this.start_way.Count; i++)
		{
			this.waypoints.Add(this.start_way[i]);
		}
		this.customer_on_bask_counter = true;
		this.moving();
	}

	/// <summary>
	/// Plans the trip to food_counter_list[0]. It does nothing while the mover's
	/// customer_StartMoving is true or when no requests remain, so callers clear that flag first.
	/// The previous destination becomes the current position and the previous destination row
	/// becomes the current row. One of three cases then applies: the first trip from the entry
	/// corridor, a move within one row, or a move between rows through move_left or move_right.
	/// </summary>
	public void move_to_target()
	{
		if (!this.waymove_obj.customer_StartMoving)
		{
			if (base.GetComponent<customer>().food_req_list.Count > 0)
			{
				// Each call shifts destination into current, so after the second call
				// current_point_value is the first counter visited and destination_point_value the
				// second.
				this.current_point_value = this.destination_point_value;
				this.destination_point_value = base.GetComponent<customer>().food_counter_list[0];
				this.target_name = this.destination_point_value.ToString();
				this.curr_parent_value = this.desti_parent_value;
				// The row number is read from the name of the "way N" object's parent.
				// Substring(10) keeps what follows the first ten characters, so a parent called
				// way_holder3 yields "3", matching the way_holder names counted by
				// calculate_max_row.
				this.desti_parent_value = GameObject.Find("way " + this.destination_point_value).transform.parent.name;
				this.desti_parent_value = this.desti_parent_value.Substring(10);
				this.desti_parent_go = GameObject.Find("way " + this.destination_point_value).transform.parent.gameObject;
				// The row's wayPoint components in hierarchy order; their count sets the row
				// length used for the end index below.
				this.child_desti_parent = this.desti_parent_go.transform.GetComponentsInChildren<wayPoint>();
				this.curr_start_index = this.dest_start_index;
				this.curr_end_index = this.dest_end_index;
				// Gives the target's position along its row and its distance from the row's far
				// end. Example: a row of 6 waypoints with the target at sibling index 2 gives
				// dest_start_index 2 and dest_end_index 6 − 1 − 2 = 3, so the target is nearer the
				// start of the row.
				this.dest_start_index = this.desti_parent_go.transform.FindChild("way " + this.destination_point_value).transform.GetSiblingIndex();
				this.dest_end_index = this.child_desti_parent.Length - 1 - this.dest_start_index;
				// The row list saved on the previous call becomes the current row before it is
				// replaced with the destination row. move_left and move_right read the current
				// row's ends from it.
				if (this.save_waypoints_dest != null)
				{
					this.save_waypoints_curr = this.save_waypoints_dest;
				}
				int num = 0;
				this.save_waypoints_dest = new List<wayPoint>();
				foreach (Component component in this.child_desti_parent)
				{
					this.save_waypoints_dest.Add(component.GetComponent<wayPoint>());
					num++;
				}
				this.waypoints = new List<wayPoint>();
				// The first trip after the basket has no current row. It walks the fixed corridor
				// way 0_10, way 0_10_22 and way 0_11 into the first waypoint of the destination
				// row and along to the target, and init_start is then cleared for good.
				if (this.init_start)
				{
					this.waypoints.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way 0_10_22").GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way 0_11").GetComponent<wayPoint>());
					this.waypoints.Add(this.save_waypoints_dest[0]);
					this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("way " + this.destination_point_value).transform.GetSiblingIndex()]);
					this.init_start = false;
					this.moving();
				}
				else if (this.curr_parent_value == this.desti_parent_value)
				{
					// Same row: the route is just the current counter's waypoint followed by the
					// target's, so the shopper walks along the row without leaving it. Insert at 0
					// on the new empty list acts as Add.
					this.waypoints.Insert(0, this.save_waypoints_curr[GameObject.Find("way " + this.current_point_value).transform.GetSiblingIndex()]);
					this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("way " + this.destination_point_value).transform.GetSiblingIndex()]);
					this.moving();
					this.waymove_obj.check_waiting_queue = true;
				}
				else if (this.desti_parent_value == "1" || this.desti_parent_value == "2" || this.curr_parent_value == "1" || this.curr_parent_value == "2")
				{
					// Any trip into or out of row 1 or row 2 uses move_right, which leaves and
					// enters through each row's first waypoint.
					this.move_right();
				}
				else if (this.curr_start_index == 1)
				{
					// From here on, the exit end of the current row is chosen. move_right uses
					// index 0 of both rows and move_left their last waypoints. A current counter
					// at index 1 is next to the start, so it goes right; one a single step from
					// the far end goes left.
					this.move_right();
				}
				else if (this.curr_end_index == 1)
				{
					this.move_left();
				}
				else if (this.curr_start_index < this.curr_end_index)
				{
					// Current counter nearer the start of its row. A target also nearer the start
					// goes right. For a target nearer the far end, the current distance to the
					// start is compared with the target's distance to the end. Example: current at
					// index 2 of 8 (end distance 5) and target at index 6 of 8 (end distance 1): 2
					// < 1 fails, so the shopper goes left. A centred target goes right.
					if (this.dest_start_index < this.dest_end_index)
					{
						this.move_right();
					}
					else if (this.dest_end_index < this.dest_start_index)
					{
						if (this.curr_start_index < this.dest_end_index)
						{
							this.move_right();
						}
						else
						{
							this.move_left();
						}
					}
					else
					{
						this.move_right();
					}
				}
				else if (this.curr_end_index < this.curr_start_index)
				{
					// Mirror of the branch above for a current counter nearer the far end. A
					// target also near the end goes left, a target near the start compares
					// curr_end_index with dest_start_index, and a centred target goes left.
					if (this.dest_end_index < this.dest_start_index)
					{
						this.move_left();
					}
					else if (this.dest_start_index < this.dest_end_index)
					{
						if (this.curr_end_index < this.dest_start_index)
						{
							this.move_left();
						}
						else
						{
							this.move_right();
						}
					}
					else
					{
						this.move_left();
					}
				}
				else if (this.dest_start_index < this.dest_end_index || this.dest_start_index == this.dest_end_index)
				{
					// Current counter exactly in the middle of its row, with equal start and end
					// distances: the target decides, and a tie goes right.
					this.move_right();
				}
				else
				{
					this.move_left();
				}
			}
		}
	}

	/// <summary>
	/// Sends a shopper who has collected at least one item to the cash counter. It re-enables the
	/// collider and clears customer_type so type checks such as thief and prank stop matching.
	/// exit_customer and the mover's counter-queue flag are set before the customer_on_counter
	/// guard, so a second call skips only the route part.
	/// </summary>
	private void move_to_counter()
	{
		base.GetComponent<BoxCollider2D>().enabled = true;
		this.customer_type = string.Empty;
		this.exit_customer = true;
		this.waymove_obj.check_waiting_queue_counter = true;
		if (!this.customer_on_counter)
		{
			// A forgotten item still on the floor is cleared from wayPointHolder so another
			// shopper can drop one. The lost item object is collected unless the player is
			// carrying it (player_carry_impdata).
			if (this.forget_item)
			{
				this.wphold.forget_item = false;
				this.wphold.forget_item_name = string.Empty;
				this.wphold.forget_item_reached = false;
				if (!this.wphold.player_carry_impdata)
				{
					this.item_lost_go.GetComponent<item_lost>().collect_item_lost();
				}
			}
			// The bubble now shows the cash sprite from customer_manager.
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cash_img;
			base.transform.FindChild("request_bg").gameObject.SetActive(true);
			base.transform.FindChild("request_item").gameObject.SetActive(true);
			this.customer_on_counter = true;
			this.waypoints = new List<wayPoint>();
			// Route: back from the target to the start of its row, then way 0_12 and way 0_13 to
			// way 0 at the cash counter. The target's index comes from the object named "waypoint
			// N".
			this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
			this.waypoints.Add(this.save_waypoints_dest[0]);
			this.waypoints.Add(GameObject.Find("way 0_12").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_13").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
			this.moving();
		}
	}

	/// <summary>
	/// Restarts the mover on the current waypoints list. It unsuspends the mover, points both its
	/// previous and current indices at entry 0 and flags it to move; route builders in this class
	/// fill waypoints before calling it.
	/// </summary>
	private void moving()
	{
		this.waymove_obj.suspended = false;
		this.waymove_obj.previousWaypoint = 0;
		this.waymove_obj.currentWaypoint = 0;
		this.waymove_obj.customer_StartMoving = true;
	}

	/// <summary>
	/// Leaves the current row through its last waypoint, enters the destination row through its
	/// last waypoint, then walks to the target. The branches in between may insert a detour or tag
	/// the exit waypoint, and check_waiting_queue is set on the mover afterwards, as in the
	/// same-row case.
	/// </summary>
	private void move_left()
	{
		this.waypoints.Add(this.save_waypoints_curr[GameObject.Find("waypoint " + this.current_point_value).transform.GetSiblingIndex()]);
		this.waypoints.Add(this.save_waypoints_curr[this.save_waypoints_curr.Count - 1]);
		// An extra_move shopper with a detour left gets extra_move_customer with direction 1.
		// Since extra_move_cal starts at 1, this happens on one trip only.
		if (this.customer_type == "extra_move" && this.extra_move_cal > 0)
		{
			this.extra_move_cal--;
			this.get_direction_move = 1;
			this.extra_move_customer();
		}
		else if (base.GetComponent<customer>().food_req_list.Count >= 2 && !this.wphold.forget_item && this.customer_type == "forget_item" && base.GetComponent<customer>().food_req_list[0] != base.GetComponent<customer>().food_req_list[1])
		{
			// A forget_item shopper about to switch between two different items tags the row exit
			// just added as the place to drop an item. This happens only when no other shopper has
			// a forgotten item pending in wayPointHolder.
			this.drop_item_on_floor();
		}
		else if (this.customer_type == "listen_music" && !this.listen_music_done)
		{
			// A listen_music shopper tags the row exit with callFunction_2 "customer_listen_music"
			// once, and listen_music_done stops later trips from repeating it. The tag is written
			// on the shared wayPoint and is not cleared here.
			this.name_listen = base.name;
			this.listen_music_done = true;
			this.waypoints[this.waypoints.Count - 1].callFunction_2 = "customer_listen_music";
		}
		// Enter the destination row from its far end and walk back along it to the target.
		this.waypoints.Add(this.save_waypoints_dest[this.save_waypoints_dest.Count - 1]);
		this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
		this.moving();
		this.waymove_obj.check_waiting_queue = true;
	}

	/// <summary>
	/// Same as move_left but through index 0 of both rows, which every trip involving row 1 or 2
	/// uses. The detour direction passed on is 2.
	/// </summary>
	private void move_right()
	{
		this.waypoints.Add(this.save_waypoints_curr[GameObject.Find("waypoint " + this.current_point_value).transform.GetSiblingIndex()]);
		this.waypoints.Add(this.save_waypoints_curr[0]);
		if (this.customer_type == "extra_move" && this.extra_move_cal > 0)
		{
			this.extra_move_cal--;
			this.get_direction_move = 2;
			this.extra_move_customer();
		}
		else if (base.GetComponent<customer>().food_req_list.Count >= 2 && !this.wphold.forget_item && this.customer_type == "forget_item" && base.GetComponent<customer>().food_req_list[0] != base.GetComponent<customer>().food_req_list[1])
		{
			this.drop_item_on_floor();
		}
		else if (this.customer_type == "listen_music" && !this.listen_music_done)
		{
			Debug.Log("listen_music_done");
			this.name_listen = base.name;
			this.listen_music_done = true;
			this.waypoints[this.waypoints.Count - 1].callFunction_2 = "customer_listen_music";
		}
		// Enter the destination row at its first waypoint and walk to the target.
		this.waypoints.Add(this.save_waypoints_dest[0]);
		this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
		this.moving();
		this.waymove_obj.check_waiting_queue = true;
	}

	/// <summary>
	/// Paid exit from the cash counter. It adds a flat 5 bonus only for a shopper that never showed
	/// a wait bar, then 2 percent for TV upgrade level 2, truncated. Example: a total of 45 with no
	/// bar becomes 50, then (int)(50 × 0.02) = 1 gives 51; a total of 40 after a bar gets (int)0.8
	/// = 0 and stays 40. The sum is credited to the player before the level counters are updated
	/// and the exit route starts.
	/// </summary>
	private void exit_with_cash()
	{
		SoundHandler.iscustomer_voice_good = true;
		this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		// Only a shopper flagged with gen_next_customer_seq asks customer_manager for the next
		// customers. Every exit path in this class repeats this check except thief_go_out.
		if (this.gen_next_customer_seq)
		{
			this.cust_manage_obj.gen_next_customers();
		}
		this.waymove_obj.check_waiting_queue_counter = false;
		if (!this.no_bar_check)
		{
			customer_manager.bonus_amount += 5;
			this.total_money_given += 5;
		}
		if (PlayerPrefs.GetInt("TV_upgrade") == 2)
		{
			this.total_money_given += (int)((float)this.total_money_given * 0.02f);
		}
		this.p_obj.player_collect_money += this.total_money_given;
		customer_manager.customer_served++;
		this.uiob.counter_amount_anim(this.total_money_given);
		this.waypoints = new List<wayPoint>();
		// The exit route runs from way 0 through the 0_15 to 0_22 points and ends at way 0_21, the
		// last waypoint of most other exits too.
		this.waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_15").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_16").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_17").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		this.end_customer = true;
		// level_com_check counts the shoppers the level still waits for. Reaching 0 stops the
		// timer, and customer_stopped makes sure that happens only once.
		customer_manager.level_com_check--;
		// In mode 1, level 1, before the how-to-play tutorial is done, the last shopper opens
		// tutorial arrow 6 instead of stopping the timer.
		if (!PlayerPrefsX.GetBool("play_how_tutorial") && home_script.mode_no == 1 && home_script.mode1_level_no == 1 && customer_manager.level_com_check == 0)
		{
			GameObject.Find("UI Root").GetComponent<UIManager>().tut_arr6_true();
		}
		else if (customer_manager.level_com_check == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped = true;
			this.uiob.stop_timer();
		}
		// After time-out, customer_leftAfterTime counts shoppers still inside. The decrement and
		// the zero check are separate ifs, so the shopper that brings it to 0 also marks the level
		// as failed, unless the level has just ended above (it ends once).
		if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime > 0)
		{
			UIManager.customer_leftAfterTime--;
		}
		if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped_fail_level = true;
			UIManager.customer_stopped = true;
			this.uiob.stop_timer();
		}
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		this.moving();
	}

	/// <summary>
	/// Unpaid exit: the basket is hidden and the angry voice flag is set. A thief's taken value is
	/// booked as the player's loss without touching the level counters. Any other shopper counts as
	/// lost, books its item value as a loss and updates the same level and time-out counters as
	/// exit_with_cash.
	/// </summary>
	private void exit_without_cash()
	{
		SoundHandler.iscustomer_voice_angry = true;
		this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		if (this.gen_next_customer_seq)
		{
			this.cust_manage_obj.gen_next_customers();
		}
		this.waymove_obj.check_waiting_queue_counter = false;
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		if (this.customer_type == "thief")
		{
			base.transform.FindChild("thief_icon").gameObject.SetActive(false);
			this.p_obj.player_lost_money += this.total_money_given;
		}
		else
		{
			customer_manager.customer_lost++;
			this.p_obj.player_lost_money += this.total_money_given;
			customer_manager.level_com_check--;
			if (customer_manager.level_com_check == 0 && !UIManager.customer_stopped)
			{
				UIManager.customer_stopped = true;
				this.uiob.stop_timer();
			}
			if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime > 0)
			{
				UIManager.customer_leftAfterTime--;
			}
			if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
			{
				UIManager.customer_stopped_fail_level = true;
				UIManager.customer_stopped = true;
				this.uiob.stop_timer();
			}
		}
		// Every queue and wait flag set on the mover during the visit is cleared here, as in
		// thief_go_out and slipped_customer_go_back, before the exit route is built.
		this.exit_customer = true;
		this.customer_type = string.Empty;
		this.exit_without_cash_bool = true;
		this.waymove_obj.check_waiting_queue = false;
		this.waymove_obj.reset_check_waiting_queue_counter = false;
		this.waymove_obj.suspended = false;
		this.waymove_obj.stop_next_bool = false;
		this.waymove_obj.check_waiting_queue_counter = false;
		this.waypoints = new List<wayPoint>();
		// From the cash counter the shopper leaves via way 0_15, which gets callFunction_2
		// "drop_basket_on_counter" on the shared waypoint. From a food counter it walks back to
		// the start of its row and joins the exit at way 0_20.
		if (this.customer_on_counter)
		{
			this.waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_15").GetComponent<wayPoint>());
			GameObject.Find("way 0_15").GetComponent<wayPoint>().callFunction_2 = "drop_basket_on_counter";
			this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		}
		else
		{
			this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
			this.waypoints.Add(this.save_waypoints_dest[0]);
			this.waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		}
		this.end_customer = true;
		this.moving();
	}

	/// <summary>
	/// Sends a thief out along the food-counter exit at movementSpeed 5. Unlike exit_without_cash,
	/// it changes no money or level counters and does not trigger the next customers.
	/// </summary>
	public void thief_go_out()
	{
		base.transform.FindChild("thief_icon").gameObject.SetActive(false);
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		this.exit_customer = true;
		this.customer_type = string.Empty;
		this.exit_without_cash_bool = true;
		this.waymove_obj.check_waiting_queue = false;
		this.waymove_obj.reset_check_waiting_queue_counter = false;
		this.waymove_obj.suspended = false;
		this.waymove_obj.stop_next_bool = false;
		this.waymove_obj.check_waiting_queue_counter = false;
		this.waypoints = new List<wayPoint>();
		this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
		this.waypoints.Add(this.save_waypoints_dest[0]);
		this.waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		this.end_customer = true;
		this.waymove_obj.movementSpeed = 5f;
		this.moving();
	}

	/// <summary>
	/// Called on reaching the cash counter. If the player is not there yet, the wait from
	/// counter_fn is added and a bar starts; if the player is there, the bill animation runs and
	/// the invoice bubble shows 2 s later. In both cases the shopper joins the cash counter's queue
	/// only when its count is 0, and then gets customer_waiting_num 0.
	/// </summary>
	public void check_on_counter()
	{
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		this.wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder>();
		GameObject gameObject = GameObject.Find("Food_counter1000");
		if (!this.wphold.player_reached_counter)
		{
			// Calls counter_details.counter_fn by reflection with get_counter_details as the
			// argument. The method fills that list: entry 0 is read as the wait in seconds and,
			// for food counters, entry 1 as the price, both parsed with int.Parse.
			typeof(counter_details).GetMethod("counter_fn").Invoke(this.fc_details, new object[]
			{
				this.get_counter_details
			});
			this.wait_time += int.Parse(this.get_counter_details[0]);
			if (gameObject.GetComponent<cash_counter_script>().waiting_customer_count == 0)
			{
				gameObject.GetComponent<cash_counter_script>().waiting_customer_name.Add(base.gameObject.name);
				gameObject.GetComponent<cash_counter_script>().waiting_customer_count++;
				this.customer_waiting_num = gameObject.GetComponent<cash_counter_script>().waiting_customer_count - 1;
			}
			this.add_bar_to_customer();
			return;
		}
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		if (gameObject.GetComponent<cash_counter_script>().waiting_customer_count == 0)
		{
			gameObject.GetComponent<cash_counter_script>().waiting_customer_name.Add(base.gameObject.name);
			gameObject.GetComponent<cash_counter_script>().waiting_customer_count++;
			this.customer_waiting_num = gameObject.GetComponent<cash_counter_script>().waiting_customer_count - 1;
		}
		base.StartCoroutine("billing_wait_on_counter");
	}

	/// <summary>
	/// A zero-second wait still resumes on a later frame. The bill animation then plays, and 2 s
	/// later reset_customer_queue_onreception shows the invoice bubble.
	/// </summary>
	private IEnumerator billing_wait_on_counter()
	{
		yield return new WaitForSeconds(0f);
		base.GetComponent<customer>().bill_pay_anim();
		yield return new WaitForSeconds(2f);
		this.reset_customer_queue_onreception();
	}

	/// <summary>
	/// Called when a thief reaches a food counter. It robs only when the counter exists, has stock
	/// (counter_health[0] &gt; 0), is not pranked, has no one waiting and the player is not
	/// standing at it. Otherwise it drops this request from both lists and goes on to the next
	/// counter, or leaves through exit_without_cash when none remain.
	/// </summary>
	public void thief_on_Foodcounter()
	{
		GameObject gameObject = GameObject.Find("Food_counter" + this.destination_point_value);
		this.save_request_counter_2 = gameObject;
		if (gameObject != null)
		{
			if (gameObject.GetComponent<Food_counter>().counter_health[0] > 0 && !gameObject.GetComponent<Food_counter>().prank_on && gameObject.GetComponent<Food_counter>().waiting_customer_count < 1 && this.p_obj.player_position != base.GetComponent<customer>().food_counter_list[0])
			{
				// Joins the queue only when the name list is empty and does not already hold this
				// shopper; its place number becomes the count minus 1.
				if (gameObject.transform.GetComponent<Food_counter>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]).transform.GetComponent<Food_counter>().waiting_customer_name.Contains(base.gameObject.name))
				{
					gameObject.transform.GetComponent<Food_counter>().waiting_customer_name.Add(base.gameObject.name);
					gameObject.transform.GetComponent<Food_counter>().waiting_customer_count++;
					this.customer_waiting_num = gameObject.transform.GetComponent<Food_counter>().waiting_customer_count - 1;
				}
				this.thief_on_process = true;
				// The thief_tutorial key is saved right after, so only the first thief shows the
				// tutorial.
				if (!PlayerPrefs.HasKey("thief_tutorial"))
				{
					GameObject.Find("UI Root").GetComponent<UIManager>().thief_tutorial_anim(base.transform, base.transform.FindChild("thief_icon").transform.localPosition);
					PlayerPrefs.SetInt("thief_tutorial", 1);
				}
				// The collider grows to 0.5 × 1.5 for the robbing time; start_robbing restores it
				// to 0.5 × 0.6.
				base.GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 1.5f);
				base.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0.9f);
				base.StartCoroutine("start_robbing");
				return;
			}
			base.GetComponent<customer>().food_req_list.RemoveAt(0);
			base.GetComponent<customer>().food_counter_list.RemoveAt(0);
			if (base.GetComponent<customer>().food_req_list.Count > 0)
			{
				this.waymove_obj.customer_StartMoving = false;
				this.waymove_obj.check_waiting_queue = false;
				this.move_to_target();
				return;
			}
			this.exit_without_cash();
			return;
		}
		else
		{
			base.GetComponent<customer>().food_req_list.RemoveAt(0);
			base.GetComponent<customer>().food_counter_list.RemoveAt(0);
			if (base.GetComponent<customer>().food_req_list.Count > 0)
			{
				this.waymove_obj.customer_StartMoving = false;
				this.waymove_obj.check_waiting_queue = false;
				this.move_to_target();
				return;
			}
			this.exit_without_cash();
			return;
		}
	}

	/// <summary>
	/// After an idle animation and 5 s, the outcome depends on thief_on_process and the static
	/// cctv_on at that moment. With the camera off, the item's price is added to total_money_given
	/// and the thief picks it up through before_remove_wait. With it on, the item is skipped
	/// through remove_food_item_gen_next. If thief_on_process was cleared during the wait, neither
	/// runs.
	/// </summary>
	private IEnumerator start_robbing()
	{
		base.GetComponent<customer>().idle_wait_anim();
		yield return new WaitForSeconds(5f);
		base.GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.6f);
		base.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0.31f);
		if (this.thief_on_process && !cctv_script.cctv_on)
		{
			// The counter_details method name is the requested item plus "_fn". If no such public
			// method exists, GetMethod returns null and Invoke throws.
			string str = base.GetComponent<customer>().food_req_list[0] + "_fn";
			typeof(counter_details).GetMethod(str).Invoke(this.fc_details, new object[]
			{
				this.get_counter_details
			});
			this.total_money_given += int.Parse(this.get_counter_details[1]);
			base.StartCoroutine("before_remove_wait");
			this.waymove_obj.check_waiting_queue = false;
		}
		if (this.thief_on_process && cctv_script.cctv_on)
		{
			this.remove_food_item_gen_next();
			this.waymove_obj.check_waiting_queue = false;
		}
		this.thief_on_process = false;
	}

	/// <summary>
	/// Called when a shopper reaches a food counter. It reads the wait and price for the requested
	/// item, then either takes a plain item that is in stock, takes a juice or drink when the
	/// requested flavour object is on the counter, or waits with a bar when the counter is empty or
	/// pranked. A missing counter skips the item.
	/// </summary>
	public void wait_on_Foodcounter()
	{
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		// counter_details is queried before the counter's state is checked, so get_counter_details
		// already holds this item's values for the bar and for the price added later.
		string str = base.GetComponent<customer>().food_req_list[0] + "_fn";
		typeof(counter_details).GetMethod(str).Invoke(this.fc_details, new object[]
		{
			this.get_counter_details
		});
		// wait_time grows with every counter visited: it starts at 5 and each call adds the item's
		// wait. Example: item waits of 10 and 8 give a 15 s bar at the first counter and a 23 s
		// bar at the second, if both counters are empty.
		this.wait_time += int.Parse(this.get_counter_details[0]);
		GameObject gameObject = GameObject.Find("Food_counter" + this.destination_point_value);
		if (gameObject != null)
		{
			// A plain item (not juice or drink) on a stocked, unpranked counter is taken at once.
			// The shopper joins the queue if it is empty, adds the price and starts the pick-up in
			// before_remove_wait.
			if (base.GetComponent<customer>().food_req_list[0] != "juice" && gameObject.GetComponent<Food_counter>().counter_health[0] > 0 && base.GetComponent<customer>().food_req_list[0] != "drink" && !gameObject.GetComponent<Food_counter>().prank_on)
			{
				GameObject gameObject2 = GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]);
				if (gameObject2.transform.GetComponent<Food_counter>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]).transform.GetComponent<Food_counter>().waiting_customer_name.Contains(base.gameObject.name))
				{
					gameObject2.transform.GetComponent<Food_counter>().waiting_customer_name.Add(base.gameObject.name);
					gameObject2.transform.GetComponent<Food_counter>().waiting_customer_count++;
					this.customer_waiting_num = gameObject2.transform.GetComponent<Food_counter>().waiting_customer_count - 1;
				}
				this.total_money_given += int.Parse(this.get_counter_details[1]);
				base.StartCoroutine("before_remove_wait");
				this.waymove_obj.check_waiting_queue = false;
				return;
			}
			// Juice and drink counters hold one child object per flavour. Stock therefore means a
			// child named after juice_drink_request_type, as well as counter_health[0] > 0.
			if (base.GetComponent<customer>().food_req_list[0] == "juice" && gameObject.GetComponent<Food_counter>().counter_health[0] > 0 && gameObject.transform.FindChild(base.GetComponent<customer>().juice_drink_request_type) != null && !gameObject.GetComponent<Food_counter>().prank_on)
			{
				this.juice_drink_remove();
				return;
			}
			if (base.GetComponent<customer>().food_req_list[0] == "drink" && gameObject.GetComponent<Food_counter>().counter_health[0] > 0 && gameObject.transform.FindChild(base.GetComponent<customer>().juice_drink_request_type) != null && !gameObject.GetComponent<Food_counter>().prank_on)
			{
				this.juice_drink_remove();
				return;
			}
			GameObject gameObject3 = GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]);
			// The shopper stays at the same counter for a repeated item. It rejoins the queue if
			// the queue is empty, starts a bar at once and clears on_same_counter.
			if (this.on_same_counter)
			{
				if (gameObject3.transform.GetComponent<Food_counter>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]).transform.GetComponent<Food_counter>().waiting_customer_name.Contains(base.gameObject.name))
				{
					gameObject3.transform.GetComponent<Food_counter>().waiting_customer_name.Add(base.gameObject.name);
					gameObject3.transform.GetComponent<Food_counter>().waiting_customer_count++;
					this.customer_waiting_num = gameObject3.transform.GetComponent<Food_counter>().waiting_customer_count - 1;
				}
				this.add_bar_to_customer();
				this.on_same_counter = false;
				return;
			}
			// Only the shopper at the front (place 0 or below) waits with a bar; a shopper further
			// back does nothing here and keeps its place.
			if (this.customer_waiting_num <= 0)
			{
				this.waymove_obj.check_waiting_queue = false;
				if (!GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]).transform.GetComponent<Food_counter>().waiting_customer_name.Contains(base.gameObject.name))
				{
					gameObject3.transform.GetComponent<Food_counter>().waiting_customer_name.Add(base.gameObject.name);
					gameObject3.transform.GetComponent<Food_counter>().waiting_customer_count++;
					this.customer_waiting_num = gameObject3.transform.GetComponent<Food_counter>().waiting_customer_count - 1;
				}
				// Setting customer_StartMoving makes move_to_target ignore calls while the bar
				// runs; remove_food_item_gen_next clears it once the item is settled.
				this.waymove_obj.customer_StartMoving = true;
				this.add_bar_to_customer();
				return;
			}
		}
		else
		{
			this.remove_food_item_gen_next();
		}
	}

	/// <summary>
	/// Pick-up sequence after an item is granted. The animation plays and, for non-thieves, the
	/// basket sprite switches to the full one. One unit of stock is removed, a prank shopper may
	/// start a prank, and after a further 0.5 s remove_food_item_gen_next moves on.
	/// </summary>
	private IEnumerator before_remove_wait()
	{
		yield return new WaitForSeconds(0f);
		if (this.customer_type != "thief")
		{
			base.GetComponent<customer>().product_pick_up_anim();
			yield return new WaitForSeconds(0.3f);
			this.img_go.transform.FindChild("basket_in_hand").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.basket_fill;
		}
		else
		{
			base.GetComponent<customer>().thief_item_pick_anim();
			yield return new WaitForSeconds(0.3f);
		}
		if (base.GetComponent<customer>().food_req_list.Count > 0)
		{
			// For a plain item the counter's stock drops by one and the top stock sprite is
			// destroyed. That sprite is the counter's last child if it is named "New Sprite";
			// otherwise it is the last child of the counter's upgrade_N child for the current
			// upgrade_value.
			if (base.GetComponent<customer>().food_req_list[0] != "juice" && base.GetComponent<customer>().food_req_list[0] != "drink" && GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter>().counter_health[0] > 0)
			{
				GameObject fcc = GameObject.Find("Food_counter" + this.destination_point_value);
				fcc.GetComponent<Food_counter>().counter_health[0]--;
				if (fcc.transform.GetChild(fcc.transform.childCount - 1).gameObject.name == "New Sprite")
				{
					UnityEngine.Object.Destroy(fcc.transform.GetChild(fcc.transform.childCount - 1).gameObject);
				}
				else
				{
					GameObject gameObject = GameObject.Find(string.Concat(new object[]
					{
						"Food_counter",
						this.destination_point_value,
						"/upgrade_",
						fcc.GetComponent<Food_counter>().upgrade_value
					}));
					if (gameObject.transform.GetChild(gameObject.transform.childCount - 1).gameObject.name == "New Sprite")
					{
						UnityEngine.Object.Destroy(gameObject.transform.GetChild(gameObject.transform.childCount - 1).gameObject);
					}
				}
				// When stock reaches 0, the counter's sticker child is shown.
				if (fcc.transform.FindChild("sticker") != null && fcc.GetComponent<Food_counter>().counter_health[0] == 0)
				{
					fcc.transform.FindChild("sticker").gameObject.SetActive(true);
				}
			}
			else if (base.GetComponent<customer>().food_req_list[0] == "juice" || (base.GetComponent<customer>().food_req_list[0] == "drink" && GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter>().counter_health[0] > 0))
			{
				// Because && binds tighter than ||, a juice request enters this branch without the
				// stock check, while a drink needs counter_health[0] > 0. Either way one unit is
				// removed and the flavour child is destroyed.
				GameObject fcc = GameObject.Find("Food_counter" + this.destination_point_value);
				fcc.GetComponent<Food_counter>().counter_health[0]--;
				if (fcc.transform.FindChild(base.GetComponent<customer>().juice_drink_request_type) != null)
				{
					UnityEngine.Object.Destroy(fcc.transform.FindChild(base.GetComponent<customer>().juice_drink_request_type).gameObject);
				}
			}
			// A prank shopper with the camera off may start a prank on a plain-item counter. It
			// needs the mover's prank_count above 0, must be the only one waiting, and the player
			// must not be at that counter. The collider grows while the mover's start_prank runs,
			// and the first prank shows a one-time tutorial arrow.
			if (this.customer_type == "prank" && !cctv_script.cctv_on)
			{
				GameObject gameObject = GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]);
				if (base.GetComponent<customer>().food_req_list[0] != "juice" && base.GetComponent<customer>().food_req_list[0] != "drink" && this.waymove_obj.prank_count > 0 && gameObject.GetComponent<Food_counter>().waiting_customer_count == 1 && this.p_obj.player_position != base.GetComponent<customer>().food_counter_list[0])
				{
					this.prank_on_process = true;
					base.GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 1.5f);
					base.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0.9f);
					this.waymove_obj.start_prank();
					if (!PlayerPrefs.HasKey("prank_tutorial"))
					{
						gameObject.transform.FindChild("outsider_effect").gameObject.SetActive(true);
						GameObject.Find("UI Root").GetComponent<UIManager>().tut_arr10_true(gameObject);
						PlayerPrefs.SetInt("prank_tutorial", 1);
					}
					// After 3 s the mover is unsuspended. The camera state at that moment decides
					// below whether the prank is stopped or the counter is marked prank_on.
					yield return new WaitForSeconds(3f);
					base.GetComponent<wayMover>().suspended = false;
				}
			}
			if (this.prank_on_process && cctv_script.cctv_on)
			{
				this.waymove_obj.stop_prank();
			}
			else if (this.prank_on_process && !cctv_script.cctv_on)
			{
				GameObject gameObject = GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]);
				// While prank_on is set, wait_on_Foodcounter, thief_on_Foodcounter and BarProgress
				// all refuse to hand out an item at this counter.
				gameObject.GetComponent<Food_counter>().prank_on = true;
			}
		}
		// A final 0.5 s, then the collider is restored, a thief's Animator is re-enabled, and
		// remove_food_item_gen_next pops the item and plans the next step.
		yield return new WaitForSeconds(0.5f);
		base.GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.6f);
		base.GetComponent<BoxCollider2D>().center = new Vector2(0f, 0.31f);
		if (this.customer_type == "thief")
		{
			this.img_go.GetComponent<Animator>().enabled = true;
		}
		this.prank_on_process = false;
		this.remove_food_item_gen_next();
	}

	/// <summary>
	/// Puts the shopper into a waiting pose and starts its patience bar. Away from the cash counter
	/// it plays the idle animation and a waiting voice; at the cash counter it hides the basket and
	/// uses the cash wait pose. The bar is a CustomerBar instance parented to the shopper, and
	/// bar_routine keeps the coroutine handle so slipped_customer_go_back can stop it.
	/// </summary>
	public void add_bar_to_customer()
	{
		if (!this.customer_on_counter)
		{
			base.GetComponent<customer>().idle_wait_anim();
			if (this.customer_type == "outsider")
			{
				base.transform.localScale = new Vector3(-1f, 1f, 1f);
			}
			// The voice flag is chosen by comparing cust_name with a fixed list of seven names;
			// any other name uses the male flag.
			if (base.GetComponent<customer>().cust_name == "kari" || base.GetComponent<customer>().cust_name == "nikki" || base.GetComponent<customer>().cust_name == "peppy" || base.GetComponent<customer>().cust_name == "shiwi" || base.GetComponent<customer>().cust_name == "milie" || base.GetComponent<customer>().cust_name == "kappy" || base.GetComponent<customer>().cust_name == "lily")
			{
				SoundHandler.isfemale_waiting = true;
			}
			else
			{
				SoundHandler.ismale_waiting = true;
			}
		}
		else
		{
			this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			base.GetComponent<customer>().wait_on_cash_counter();
		}
		// A waiting juice or drink request shows its bubble, with the flavour sprite that
		// juice_select_type_fn or drink_select_type_fn set. This needs init_basket_get false and
		// at least one request; other requests keep the bubble hidden.
		if (base.GetComponent<customer>().food_req_list.Count > 0 && !this.init_basket_get && (base.GetComponent<customer>().food_req_list[0] == "juice" || base.GetComponent<customer>().food_req_list[0] == "drink"))
		{
			base.transform.FindChild("request_bg").gameObject.SetActive(true);
			base.transform.FindChild("request_item").gameObject.SetActive(true);
		}
		this.fillbar = UnityEngine.Object.Instantiate(this.CustomerBar) as GameObject;
		this.fillbar.transform.localScale = new Vector3(1f, 1f, 1f);
		this.fillbar.transform.parent = base.transform;
		// An outsider's bar always lasts 40 s, replacing whatever wait_time had accumulated, and
		// sits at its own offset. Tutorial arrow 17 opens while the outsider_tutorial flag is
		// false.
		if (this.customer_type == "outsider")
		{
			if (!PlayerPrefsX.GetBool("outsider_tutorial"))
			{
				this.uiob.tut_arr17_true();
			}
			GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(true);
			this.wait_time = 40f;
			this.fillbar.transform.localPosition = new Vector3(-0.2892766f, 1.879179f, 0f);
		}
		else
		{
			this.fillbar.transform.localPosition = new Vector3(0.2f, 1.9f, 0f);
		}
		this.bar_routine = base.StartCoroutine(this.BarProgress(this.wait_time));
	}

	/// <summary>
	/// Fills the patience bar from 0 to 1 over time seconds and checks every frame whether the wait
	/// can end early. A wait ends early when the basket stand or food counter is restocked, the
	/// player or a cashier is at the cash counter, or an outsider's list is empty. If the bar fills
	/// first, the code after the loop makes the shopper give up.
	/// </summary>
	private IEnumerator BarProgress(float time)
	{
		// The destination counter is looked up once; the food counter checks below read its state
		// every frame.
		GameObject desti = GameObject.Find("Food_counter" + this.destination_point_value);
		// A wait at the basket stand leaves the saved counter fields as they are.
		if (this.customer_on_bask_counter)
		{
		}
		else if (this.customer_on_counter)
		{
			// At the cash counter there is no food counter queue to free, so save_request_counter
			// is cleared. The first such wait in the opening level opens tutorial arrow 5 once.
			this.save_request_counter = null;
			if (home_script.mode1_level_no == 1 && !PlayerPrefsX.GetBool("play_how_tutorial") && home_script.mode_no == 1 && !PlayerPrefs.HasKey("cust_on_counter"))
			{
				GameObject.Find("UI Root").GetComponent<UIManager>().tut_arr5_true();
				PlayerPrefs.SetInt("cust_on_counter", 1);
			}
			base.GetComponent<customer>().wait_on_cash_counter();
			base.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		else if (base.GetComponent<customer>().food_counter_list.Count > 0)
		{
			// At a food counter both saved counter fields point at the requested counter, so a
			// timeout can free its queue; a one-time tutorial highlights that counter.
			if (!PlayerPrefs.HasKey("customer_wait_bar_define"))
			{
				GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]).transform.FindChild("outsider_effect").gameObject.SetActive(true);
				GameObject.Find("UI Root").GetComponent<UIManager>().tut_arr8_true(GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]));
				PlayerPrefs.SetInt("customer_wait_bar_define", 1);
			}
			this.save_request_counter = GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]);
			this.save_request_counter_2 = GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]);
		}
		else
		{
			this.save_request_counter = null;
			this.save_request_counter_2 = null;
		}
		// Marks that a bar has run, which cancels the flat 5 bonus in exit_with_cash.
		this.no_bar_check = true;
		// Progress grows by smoothDeltaTime × rate per frame. Example: time 20 gives rate 0.05; at
		// 60 frames per second each frame adds about 0.0167 × 0.05 ≈ 0.00083, so the bar fills
		// after about 1200 frames, or 20 s.
		float rate = 1f / time;
		float i = 0f;
		while (i < 1f)
		{
			// With the AC on, a shopper away from the cash counter waits ac_script.anim_time per
			// pass instead of progressing; the TV does the same for a shopper at the cash counter.
			// The early-exit checks below do not run during these passes either.
			if (ac_script.ac_on && !this.customer_on_counter)
			{
				yield return new WaitForSeconds(ac_script.anim_time);
			}
			else if (tv_script.tv_on && this.customer_on_counter)
			{
				yield return new WaitForSeconds(tv_script.anim_time);
			}
			else
			{
				i += Time.smoothDeltaTime * rate;
				if (this.fillbar != null)
				{
					this.fillbar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1f, i, 1f);
					// Face sprite by progress: below 0.35 happy, from 0.35 up to 0.65 normal, from
					// 0.65 on sad.
					if (i < 0.35f)
					{
						this.fillbar.GetComponent<SpriteRenderer>().sprite = this.happy_smile;
					}
					else if (i >= 0.35f && i < 0.65f)
					{
						this.fillbar.GetComponent<SpriteRenderer>().sprite = this.normal_smile;
					}
					else
					{
						this.fillbar.GetComponent<SpriteRenderer>().sprite = this.sad_smile;
					}
				}
				// At the basket stand, a basket back in stock ends the wait. The shopper takes one
				// through before_remove_wait_basket and start_on continues; i = 10 ends the loop,
				// and yield break ends the coroutine after one more frame.
				if (this.customer_on_bask_counter)
				{
					if (this.bask_count_obj.movein_basket_health > 0)
					{
						this.stop_corr = true;
						this.img_go.GetComponent<Animator>().enabled = true;
						UnityEngine.Object.Destroy(this.fillbar);
						this.waymove_obj.stop_next_bool = false;
						this.waymove_obj.check_wait_on_enter = false;
						base.StopCoroutine("BarProgress");
						base.StartCoroutine("before_remove_wait_basket");
						this.init_basket_get = false;
						base.StartCoroutine("start_on");
						yield return 0;
						i = 10f;
						yield break;
					}
				}
				else if (this.customer_on_counter && this.wphold.player_reached_counter && !customer_manager.cashier_on_counter)
				{
					// At the cash counter, with the player there and no cashier, both play the
					// bill animation and the invoice bubble shows after 2 s. stop_corr keeps the
					// give-up code after the loop from running.
					this.img_go.GetComponent<Animator>().enabled = true;
					base.GetComponent<customer>().bill_pay_anim();
					this.fillbar.SetActive(false);
					this.p_obj.cash_bill_recieve_anim();
					yield return new WaitForSeconds(2f);
					this.save_request_counter = null;
					this.cust_wait_bool_counter = true;
					this.stop_corr = true;
					UnityEngine.Object.Destroy(this.fillbar);
					this.reset_customer_queue_onreception();
					yield return 0;
					i = 10f;
					base.StopCoroutine("BarProgress");
				}
				else if (this.customer_on_counter && customer_manager.cashier_on_counter)
				{
					// With a cashier on duty, the shopper pays on its own after 2 s and leaves
					// through reset_customer_queue_onreception_exit_with_cash.
					this.img_go.GetComponent<Animator>().enabled = true;
					base.GetComponent<customer>().bill_pay_anim();
					this.fillbar.SetActive(false);
					yield return new WaitForSeconds(2f);
					this.save_request_counter = null;
					this.cust_wait_bool_counter = true;
					this.stop_corr = true;
					UnityEngine.Object.Destroy(this.fillbar);
					this.reset_customer_queue_onreception_exit_with_cash();
					yield return 0;
					i = 10f;
					base.StopCoroutine("BarProgress");
				}
				else if (this.customer_type == "outsider")
				{
					// An outsider's wait ends early once its food_req_list is empty. The outsider
					// effect is cleared and the coroutine ends without the give-up path.
					if (base.GetComponent<customer>().food_req_list.Count == 0)
					{
						this.p_obj.player_move_for_outside = false;
						this.stop_corr = true;
						this.img_go.GetComponent<Animator>().enabled = true;
						UnityEngine.Object.Destroy(this.fillbar);
						this.waymove_obj.check_wait_on_enter = false;
						GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
						base.StopCoroutine("BarProgress");
						yield return 0;
						i = 10f;
						yield break;
					}
				}
				else if (base.GetComponent<customer>().food_req_list.Count > 0 && base.GetComponent<customer>().food_req_list[0] != "juice" && base.GetComponent<customer>().food_req_list[0] != "drink" && desti.GetComponent<Food_counter>().counter_health[0] > 0 && !this.customer_on_counter && !desti.GetComponent<Food_counter>().prank_on)
				{
					// A plain-item counter restocked during the wait lets the shopper take the
					// item now. The price is entry 1 from counter_details, less 2 if progress is
					// from 0.35 up to 0.65 or less 1 if above 0.65. Example: a price of 12 pays 10
					// at progress 0.5 and 11 at 0.8; at exactly 0.65 no deduction applies.
					string get_cur_req = base.GetComponent<customer>().food_req_list[0];
					this.stop_corr = true;
					this.img_go.GetComponent<Animator>().enabled = true;
					UnityEngine.Object.Destroy(this.fillbar);
					this.total_money_given += int.Parse(this.get_counter_details[1]);
					if (i >= 0.35f && i < 0.65f)
					{
						this.total_money_given -= 2;
					}
					else if (i > 0.65f)
					{
						this.total_money_given -= 1;
					}
					this.waymove_obj.stop_next_bool = false;
					this.waymove_obj.check_waiting_queue = false;
					base.StopCoroutine("BarProgress");
					base.StartCoroutine("before_remove_wait");
					yield return 0;
					i = 10f;
					// The request is compared one frame after before_remove_wait started. That
					// coroutine waits at least 0.8 s before removing the item, so the request
					// normally still matches and the coroutine ends here, leaving queue handling
					// to remove_food_item_gen_next.
					if (base.GetComponent<customer>().food_req_list.Count > 0 && get_cur_req == base.GetComponent<customer>().food_req_list[0])
					{
						yield break;
					}
				}
				else if (base.GetComponent<customer>().food_req_list.Count > 0 && (base.GetComponent<customer>().food_req_list[0] == "juice" || base.GetComponent<customer>().food_req_list[0] == "drink"))
				{
					if (base.GetComponent<customer>().food_req_list.Count > 0 && desti.transform.FindChild(base.GetComponent<customer>().juice_drink_request_type) != null && !desti.GetComponent<Food_counter>().prank_on && desti.GetComponent<Food_counter>().counter_health[0] > 0 && !this.customer_on_counter)
					{
						string get_cur_req = base.GetComponent<customer>().food_req_list[0];
						this.stop_corr = true;
						this.img_go.GetComponent<Animator>().enabled = true;
						UnityEngine.Object.Destroy(this.fillbar);
						string juice_drink_request_type = base.GetComponent<customer>().juice_drink_request_type;
						// Flavour prices are fixed here instead of read from counter_details:
						// orange and tea 17, kiwi and coffee 20, berry and shake 22; an unlisted
						// type adds nothing. juice_drink_remove uses the same table without the
						// mood deduction.
						switch (juice_drink_request_type)
						{
						case "orange":
							this.total_money_given += 17;
							break;
						case "kiwi":
							this.total_money_given += 20;
							break;
						case "berry":
							this.total_money_given += 22;
							break;
						case "tea":
							this.total_money_given += 17;
							break;
						case "coffee":
							this.total_money_given += 20;
							break;
						case "shake":
							this.total_money_given += 22;
							break;
						}
						if (i >= 0.35f && i < 0.65f)
						{
							this.total_money_given -= 2;
						}
						else if (i > 0.65f)
						{
							this.total_money_given -= 1;
						}
						this.waymove_obj.stop_next_bool = false;
						this.waymove_obj.check_waiting_queue = false;
						base.StopCoroutine("BarProgress");
						base.StartCoroutine("before_remove_wait");
						yield return 0;
						i = 10f;
						if (base.GetComponent<customer>().food_req_list.Count > 0 && get_cur_req == base.GetComponent<customer>().food_req_list[0])
						{
							yield break;
						}
					}
					else
					{
						// stop_corr stays false while the shopper is still waiting, so a timeout
						// runs the give-up code.
						this.stop_corr = false;
					}
				}
				else
				{
					// Nothing to take yet; the loop continues and a timeout will run the give-up
					// code.
					this.stop_corr = false;
				}
				yield return 0;
			}
		}
		// Timed out at the basket stand: the stand's queue moves up, and go_back_without_entry
		// sends the shopper out through go_back_customer below while its total is 0.
		if (this.customer_on_bask_counter)
		{
			this.reset_on_bask_counter();
			this.go_back_without_entry = true;
		}
		else
		{
			// A timed-out outsider clears its highlights, plate and request lists, disables the
			// outsider counter's collider and walks out through outsider_go_back; the rest of this
			// coroutine is skipped.
			if (this.customer_type == "outsider")
			{
				if (this.p_obj.outside_customer_name == base.name)
				{
					this.p_obj.outside_customer_name = string.Empty;
				}
				this.stop_corr = true;
				this.img_go.GetComponent<Animator>().enabled = true;
				UnityEngine.Object.Destroy(this.fillbar);
				this.waymove_obj.check_wait_on_enter = false;
				base.StopCoroutine("BarProgress");
				base.transform.FindChild("request_bg_2").gameObject.SetActive(false);
				for (int j = 0; j < base.GetComponent<customer>().food_counter_list.Count; j++)
				{
					if (GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[j]) != null)
					{
						GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[j]).transform.FindChild("outsider_effect").gameObject.SetActive(false);
					}
				}
				GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(false);
				GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
				base.GetComponent<customer>().food_req_list.Clear();
				base.GetComponent<customer>().food_counter_list.Clear();
				// Counter index 17 is the one outsider_fn_set activates for outsiders.
				if (this.count_img_obj.all_counters[17] != null)
				{
					this.count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = false;
				}
				this.outsider_go_back();
				yield break;
			}
			// Timed out at a food counter: its waiting count drops by one and the shoppers behind
			// move up one place.
			if (this.save_request_counter != null && this.save_request_counter.transform.GetComponent<Food_counter>().waiting_customer_count > 0)
			{
				this.save_request_counter.transform.GetComponent<Food_counter>().waiting_customer_count--;
				this.reset_customer_queue_oncounter();
			}
			else if (this.save_request_counter == null && GameObject.Find("Food_counter1000").GetComponent<cash_counter_script>().waiting_customer_count > 0 && !this.cust_wait_bool_counter)
			{
				// Timed out at the cash counter before paying. The total is cleared so that
				// exit_without_cash books no money loss for this shopper, and the cash queue moves
				// up.
				this.total_money_given = 0;
				GameObject.Find("Food_counter1000").GetComponent<cash_counter_script>().waiting_customer_count--;
				this.reset_customer_queue_onreception2();
			}
		}
		// Give-up handling. With nothing collected after the basket-stand wait, the shopper leaves
		// the way it came, and with a non-zero total it still goes to pay. Otherwise it drops its
		// basket on the floor by the counter (unless it is at the cash counter) and leaves unpaid;
		// an outsider only logs.
		if (!this.stop_corr)
		{
			this.img_go.GetComponent<Animator>().enabled = true;
			UnityEngine.Object.Destroy(this.fillbar);
			this.get_counter_details = new List<string>();
			if (this.go_back_without_entry && this.total_money_given == 0)
			{
				this.go_back_customer();
				yield break;
			}
			if (this.total_money_given != 0)
			{
				if (this.customer_type != "outsider")
				{
					this.move_to_counter();
				}
				yield break;
			}
			if (!this.customer_on_counter)
			{
				this.basket_dropped_on_floor(this.destination_point_value, this.desti_parent_value);
			}
			if (this.customer_type != "outsider")
			{
				this.exit_without_cash();
			}
			else
			{
				Debug.Log("outsider wait done movement");
			}
		}
	}

	/// <summary>
	/// Leaves an abandoned basket on the floor beside a food counter, stacking it on an existing
	/// "bask_counterN" pile or creating that pile. The sorting order is the counter's order plus
	/// 214 for counters at −900 or −1200, otherwise plus 114, then plus the basket's place in the
	/// stack. Example: a counter at −900 with two baskets already there gives −900 + 214 + 3 =
	/// −683.
	/// </summary>
	private void basket_dropped_on_floor(int destination_point_value, string desti_parent_value)
	{
		int num = GameObject.Find("Food_counter" + destination_point_value).GetComponent<SpriteRenderer>().sortingOrder;
		if (num == -900 || num == -1200)
		{
			num += 214;
		}
		else
		{
			num += 114;
		}
		Vector3 position = GameObject.Find("way " + destination_point_value).transform.position;
		// Rows 5 and 6 start from the "waypoint N" object instead of "way N". The two offsets add
		// up to (−0.61, 0.51), and the pile is later placed at position + (0.5, −0.4), so it ends
		// up at the waypoint plus (−0.11, 0.11).
		if (desti_parent_value == "5" || desti_parent_value == "6")
		{
			position = GameObject.Find("waypoint " + destination_point_value).transform.position;
			position += new Vector3(-0.11f, 0.11f);
			position -= new Vector3(0.5f, -0.4f);
		}
		else
		{
			position += new Vector3(-0.11f, 0.11f);
			position -= new Vector3(0.5f, -0.4f);
		}
		if (GameObject.Find("bask_counter" + destination_point_value) != null)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(this.basket_layer) as GameObject;
			GameObject gameObject2 = GameObject.Find("bask_counter" + destination_point_value);
			int num2 = 0;
			// Each existing "New Sprite" child is a basket already on the pile. The new basket
			// goes on top, 0.08 higher per basket below it; with two present, num2 becomes 3 and
			// the local y is 0.16.
			foreach (object obj in gameObject2.transform)
			{
				Transform transform = (Transform)obj;
				if (transform.name == "New Sprite")
				{
					num2++;
				}
			}
			num2++;
			gameObject2.GetComponent<basket_on_way>().parent_food_counter_num = destination_point_value.ToString();
			gameObject.transform.parent = gameObject2.transform;
			if (num2 == 1)
			{
				gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
			else
			{
				gameObject.transform.localPosition = new Vector3(0f, (float)(num2 - 1) * 0.08f, 0f);
			}
			gameObject2.transform.position = position + new Vector3(0.5f, -0.4f);
			gameObject.name = "New Sprite";
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = num + num2;
			gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
			// The tutorial arrow appears for every dropped basket while the
			// basket_on_floor_tutorial key is missing; this method does not set the key.
			if (!PlayerPrefs.HasKey("basket_on_floor_tutorial"))
			{
				gameObject2.transform.FindChild("black_screen").gameObject.SetActive(true);
				this.uiob.tut_arr20_true();
			}
			if (base.GetComponent<customer>().cust_name == "kari" || base.GetComponent<customer>().cust_name == "nikki" || base.GetComponent<customer>().cust_name == "peppy" || base.GetComponent<customer>().cust_name == "shiwi" || base.GetComponent<customer>().cust_name == "milie" || base.GetComponent<customer>().cust_name == "kappy" || base.GetComponent<customer>().cust_name == "lily")
			{
				SoundHandler.isfemale_angry = true;
				return;
			}
			SoundHandler.ismale_angry = true;
			return;
		}
		else
		{
			// A new pile is flipped on x and named bask_counterN so later drops find it. Its first
			// basket sits at the local origin, since num2 is fixed at 1 here.
			GameObject gameObject3 = UnityEngine.Object.Instantiate(this.basket_load) as GameObject;
			GameObject gameObject2 = UnityEngine.Object.Instantiate(this.basket_counter) as GameObject;
			gameObject2.name = "bask_counter" + destination_point_value;
			gameObject2.transform.localScale = new Vector3(-1f, 1f, 1f);
			int num2 = 1;
			gameObject2.GetComponent<basket_on_way>().parent_food_counter_num = destination_point_value.ToString();
			gameObject3.transform.parent = gameObject2.transform;
			if (num2 == 1)
			{
				gameObject3.transform.localPosition = new Vector3(0f, 0f, 0f);
			}
			else
			{
				gameObject3.transform.localPosition = new Vector3(0f, (float)(num2 - 1) * 0.08f, 0f);
			}
			gameObject2.transform.position = position + new Vector3(0.5f, -0.4f);
			gameObject3.name = "New Sprite";
			gameObject3.GetComponent<SpriteRenderer>().sortingOrder = num + num2;
			gameObject3.transform.localScale = new Vector3(1f, 1f, 1f);
			if (!PlayerPrefs.HasKey("basket_on_floor_tutorial"))
			{
				gameObject2.transform.FindChild("black_screen").gameObject.SetActive(true);
				this.uiob.tut_arr20_true();
			}
			if (base.GetComponent<customer>().cust_name == "kari" || base.GetComponent<customer>().cust_name == "nikki" || base.GetComponent<customer>().cust_name == "peppy" || base.GetComponent<customer>().cust_name == "shiwi" || base.GetComponent<customer>().cust_name == "milie" || base.GetComponent<customer>().cust_name == "kappy" || base.GetComponent<customer>().cust_name == "lily")
			{
				SoundHandler.isfemale_angry = true;
				return;
			}
			SoundHandler.ismale_angry = true;
			return;
		}
	}

	/// <summary>
	/// Removes the item just handled from both request lists and decides the next step. A repeat of
	/// the same item keeps the shopper at this counter. A different item frees its queue place and
	/// routes it on, through the dropped item first for a forget_item shopper. An empty list frees
	/// the place and sends the shopper to pay or out.
	/// </summary>
	public void remove_food_item_gen_next()
	{
		string text = base.GetComponent<customer>().food_req_list[0];
		base.GetComponent<customer>().food_req_list.RemoveAt(0);
		base.GetComponent<customer>().food_counter_list.RemoveAt(0);
		this.waymove_obj.customer_StartMoving = false;
		// Example: requests A, A, B. After the first A is removed the next is A again, so
		// on_same_counter is set and wait_on_Foodcounter runs at once; after the second A the next
		// is B and the shopper moves on.
		if (base.GetComponent<customer>().food_req_list.Count > 0 && text == base.GetComponent<customer>().food_req_list[0])
		{
			this.on_same_counter = true;
			if (base.GetComponent<customer>().food_req_list[0] == "juice")
			{
				this.juice_select_type_fn();
			}
			else if (base.GetComponent<customer>().food_req_list[0] == "drink")
			{
				this.drink_select_type_fn();
			}
			else
			{
				// total_food_sprite is indexed by counter number minus 1, so food counter numbers
				// start at 1.
				base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[base.GetComponent<customer>().food_counter_list[0] - 1];
			}
			base.transform.FindChild("request_bg").gameObject.SetActive(true);
			base.transform.FindChild("request_item").gameObject.SetActive(true);
			// A counter that has since disappeared is skipped by recursing, which removes one more
			// request on each call.
			if (GameObject.Find("Food_counter" + this.destination_point_value) != null)
			{
				this.wait_on_Foodcounter();
				return;
			}
			this.remove_food_item_gen_next();
			return;
		}
		else if (base.GetComponent<customer>().food_req_list.Count > 0)
		{
			this.on_same_counter = false;
			// The counter just left loses one waiting count, and everyone in its name list moves
			// up one place.
			this.save_request_counter_2 = GameObject.Find("Food_counter" + this.destination_point_value);
			if (this.save_request_counter_2 != null)
			{
				this.save_request_counter_2.GetComponent<Food_counter>().waiting_customer_count--;
				this.reset_customer_queue_oncounter();
			}
			// A shopper whose dropped item is still pending goes back for it first. The bubble
			// shows the forgot-item sprite, and add_wait_for_dropped_item builds the walk back in
			// front of the route to the next counter.
			if (!this.forget_item)
			{
				if (base.GetComponent<customer>().food_req_list[0] == "juice")
				{
					this.juice_select_type_fn();
				}
				else if (base.GetComponent<customer>().food_req_list[0] == "drink")
				{
					this.drink_select_type_fn();
				}
				else
				{
					base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[base.GetComponent<customer>().food_counter_list[0] - 1];
				}
				this.move_to_target();
			}
			else
			{
				base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.forget_item_img;
				this.add_wait_for_dropped_item();
			}
			base.transform.FindChild("request_bg").gameObject.SetActive(true);
			base.transform.FindChild("request_item").gameObject.SetActive(true);
			this.get_counter_details = new List<string>();
			return;
		}
		else
		{
			this.on_same_counter = false;
			this.save_request_counter_2 = GameObject.Find("Food_counter" + this.destination_point_value);
			if (this.save_request_counter_2 != null)
			{
				this.save_request_counter_2.GetComponent<Food_counter>().waiting_customer_count--;
				this.reset_customer_queue_oncounter();
			}
			// With an empty list, a non-thief with a non-zero total goes to pay; a thief, or
			// anyone who collected nothing, leaves through exit_without_cash.
			if (this.total_money_given != 0 && this.customer_type != "thief")
			{
				this.move_to_counter();
			}
			else if (this.total_money_given != 0 && this.customer_type == "thief")
			{
				this.exit_without_cash();
			}
			else
			{
				this.exit_without_cash();
			}
			this.get_counter_details = new List<string>();
			return;
		}
	}

	/// <summary>
	/// Moves a counter's queue up one place. Every named shopper's customer_waiting_num drops by
	/// one and its mover gets reset_check_waiting_queue, then the first name is removed. It works
	/// on save_request_counter_2, which callers set to the counter just left, and finds shoppers by
	/// object name.
	/// </summary>
	public void reset_customer_queue_oncounter()
	{
		int count = this.save_request_counter_2.GetComponent<Food_counter>().waiting_customer_name.Count;
		for (int i = 0; i < count; i++)
		{
			GameObject.Find(this.save_request_counter_2.GetComponent<Food_counter>().waiting_customer_name[i]).GetComponent<wayHolder>().customer_waiting_num--;
			GameObject.Find(this.save_request_counter_2.GetComponent<Food_counter>().waiting_customer_name[i]).GetComponent<wayMover>().reset_check_waiting_queue = true;
		}
		if (count > 0)
		{
			this.save_request_counter_2.GetComponent<Food_counter>().waiting_customer_name.RemoveAt(0);
		}
	}

	/// <summary>
	/// Five seconds after the invoice appears, the invoice tutorial shows unless the shopper has
	/// already been sent out (end_customer).
	/// </summary>
	private IEnumerator invoice_tut()
	{
		yield return new WaitForSeconds(5f);
		if (!this.end_customer)
		{
			this.uiob.tut25_true();
		}
	}

	/// <summary>
	/// Holds the shopper at the cash counter with an invoice bubble. It shows tutorial 24 while
	/// how-to-play is unfinished and otherwise schedules invoice_tut. It then disables the
	/// Animator, suspends the mover, moves, resizes and mirrors the request icon, and enables its
	/// BoxCollider; nothing in this method releases the mover again.
	/// </summary>
	private void reset_customer_queue_onreception()
	{
		if (!PlayerPrefsX.GetBool("play_how_tutorial"))
		{
			this.uiob.tut24_true();
		}
		else
		{
			base.StartCoroutine("invoice_tut");
		}
		this.img_go.GetComponent<Animator>().enabled = false;
		this.waymove_obj.suspended = true;
		base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.invoice_img;
		base.transform.FindChild("request_item").transform.localPosition = new Vector3(0.4f, 2.16f, 0f);
		base.transform.FindChild("request_item").transform.localScale = new Vector3(-0.6f, 0.6f, 0.6f);
		base.transform.FindChild("request_item").gameObject.SetActive(true);
		base.transform.FindChild("request_item").gameObject.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Cashier payment: frees one cash counter count, runs the paid exit, then moves the cash queue
	/// up one place and removes the first name.
	/// </summary>
	public void reset_customer_queue_onreception_exit_with_cash()
	{
		this.img_go.GetComponent<Animator>().enabled = true;
		GameObject.Find("Food_counter1000").GetComponent<cash_counter_script>().waiting_customer_count--;
		this.exit_with_cash();
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		GameObject gameObject2 = GameObject.Find("Food_counter1000");
		int count = gameObject2.GetComponent<cash_counter_script>().waiting_customer_name.Count;
		for (int i = 0; i < count; i++)
		{
			GameObject.Find(gameObject2.GetComponent<cash_counter_script>().waiting_customer_name[i]).GetComponent<wayHolder>().customer_waiting_num--;
			GameObject.Find(gameObject2.GetComponent<cash_counter_script>().waiting_customer_name[i]).GetComponent<wayMover>().reset_check_waiting_queue_counter = true;
		}
		gameObject2.GetComponent<cash_counter_script>().waiting_customer_name.RemoveAt(0);
	}

	/// <summary>
	/// Same queue shift without payment; BarProgress uses it when a shopper times out at the cash
	/// counter.
	/// </summary>
	public void reset_customer_queue_onreception2()
	{
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		GameObject gameObject = GameObject.Find("Food_counter1000");
		int count = gameObject.GetComponent<cash_counter_script>().waiting_customer_name.Count;
		for (int i = 0; i < count; i++)
		{
			GameObject.Find(gameObject.GetComponent<cash_counter_script>().waiting_customer_name[i]).GetComponent<wayHolder>().customer_waiting_num--;
			GameObject.Find(gameObject.GetComponent<cash_counter_script>().waiting_customer_name[i]).GetComponent<wayMover>().reset_check_waiting_queue_counter = true;
		}
		gameObject.GetComponent<cash_counter_script>().waiting_customer_name.RemoveAt(0);
	}

	/// <summary>
	/// Lets a waiting thief start shopping. It clears the enter-wait flags, the queue place and
	/// customer_StartMoving so move_to_target will plan, then runs start_on, which skips the basket
	/// animation for thieves.
	/// </summary>
	public void thief_start_enter()
	{
		this.waymove_obj.stop_next_bool = false;
		this.waymove_obj.check_wait_on_enter = false;
		this.customer_waiting_num = 0;
		this.waymove_obj.customer_StartMoving = false;
		base.StartCoroutine("start_on");
	}

	/// <summary>
	/// Called at the basket stand. The shopper joins the stand's queue only when the name list is
	/// empty. If baskets are in stock it takes one and start_on continues. Otherwise the front
	/// shopper waits with a bar that adds the stand's waiting_time, and shoppers further back wait
	/// without one.
	/// </summary>
	public void wait_on_basket_entry()
	{
		if (this.bask_count_obj.waiting_customer_name.Count == 0 && !this.bask_count_obj.waiting_customer_name.Contains(base.gameObject.name))
		{
			this.bask_count_obj.waiting_customer_name.Add(base.gameObject.name);
			this.bask_count_obj.waiting_customer_count++;
			this.customer_waiting_num = this.bask_count_obj.waiting_customer_count - 1;
		}
		this.waymove_obj.check_wait_on_enter = false;
		if (this.bask_count_obj.movein_basket_health > 0)
		{
			base.StartCoroutine("before_remove_wait_basket");
			this.init_basket_get = false;
			base.StartCoroutine("start_on");
			return;
		}
		if (this.customer_waiting_num <= 0)
		{
			this.waymove_obj.customer_StartMoving = true;
			this.wait_time += this.bask_count_obj.waiting_time;
			this.add_bar_to_customer();
		}
	}

	/// <summary>
	/// After 0.5 s a basket is taken if one is still there. Stock drops by one and the last child
	/// of movein_basket, the top basket sprite, is destroyed; the stock is re-read because it can
	/// change during the wait. Another 0.5 s later the stand's queue moves up.
	/// </summary>
	private IEnumerator before_remove_wait_basket()
	{
		yield return new WaitForSeconds(0.5f);
		if (this.bask_count_obj.movein_basket_health > 0)
		{
			this.bask_count_obj.movein_basket_health--;
			UnityEngine.Object.Destroy(GameObject.Find("movein_basket").transform.GetChild(GameObject.Find("movein_basket").transform.childCount - 1).gameObject);
		}
		yield return new WaitForSeconds(0.5f);
		this.reset_on_bask_counter();
	}

	/// <summary>
	/// Moves the basket stand's queue up, like reset_customer_queue_oncounter but setting
	/// reset_check_wait_on_enter. It then clears customer_on_bask_counter, so later waits are
	/// treated as food or cash counter waits.
	/// </summary>
	private void reset_on_bask_counter()
	{
		this.bask_count_obj.waiting_customer_count--;
		int count = this.bask_count_obj.waiting_customer_name.Count;
		for (int i = 0; i < count; i++)
		{
			GameObject.Find(this.bask_count_obj.waiting_customer_name[i]).GetComponent<wayHolder>().customer_waiting_num--;
			GameObject.Find(this.bask_count_obj.waiting_customer_name[i]).GetComponent<wayMover>().reset_check_wait_on_enter = true;
		}
		if (count > 0)
		{
			this.bask_count_obj.waiting_customer_name.RemoveAt(0);
		}
		this.customer_on_bask_counter = false;
	}

	/// <summary>
	/// Sends out a shopper whose basket-stand wait ran out. Its route mirrors the entry side from
	/// random_left_right_come and passes way 0_b_out when it never got a basket. It counts as lost
	/// and updates the same level and time-out counters as the other exits.
	/// </summary>
	private void go_back_customer()
	{
		this.exit_without_cash_bool = true;
		this.waymove_obj.check_waiting_queue = false;
		this.waymove_obj.reset_check_wait_on_enter = false;
		this.waymove_obj.suspended = false;
		this.waymove_obj.stop_next_bool = false;
		this.waymove_obj.check_wait_on_enter = false;
		this.waypoints = new List<wayPoint>();
		if (this.random_left_right_come == 1)
		{
			this.waypoints.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
			if (this.go_back_without_entry)
			{
				this.waypoints.Add(GameObject.Find("way 0_b_out").GetComponent<wayPoint>());
			}
			else
			{
				this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
			}
			this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_back").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_1L").GetComponent<wayPoint>());
		}
		else
		{
			this.waypoints.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
			if (this.go_back_without_entry)
			{
				this.waypoints.Add(GameObject.Find("way 0_b_out").GetComponent<wayPoint>());
			}
			else
			{
				this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
			}
			this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_1R").GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		}
		this.init_basket_get = false;
		this.end_customer = true;
		if (this.gen_next_customer_seq)
		{
			this.cust_manage_obj.gen_next_customers();
		}
		customer_manager.level_com_check--;
		customer_manager.customer_lost++;
		if (customer_manager.level_com_check == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped = true;
			this.uiob.stop_timer();
		}
		if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime > 0)
		{
			UIManager.customer_leftAfterTime--;
		}
		if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped_fail_level = true;
			UIManager.customer_stopped = true;
			this.uiob.stop_timer();
		}
		this.moving();
	}

	/// <summary>
	/// start_on calls this so move_to_target is no longer blocked by customer_StartMoving; the
	/// shopper's queue place is reset to the front.
	/// </summary>
	private void reset_before_start_on()
	{
		this.customer_waiting_num = 0;
		this.waymove_obj.customer_StartMoving = false;
		this.waymove_obj.check_waiting_queue = true;
	}

	/// <summary>
	/// Counts way_holder1, way_holder2 and so on up to the first missing number and adds the count
	/// to get_max_row. Example: way_holder1 to way_holder4 present and way_holder5 absent adds 4,
	/// while a missing way_holder2 stops at 1 even if way_holder3 exists.
	/// </summary>
	private void calculate_max_row()
	{
		bool flag = true;
		int num = 1;
		while (flag)
		{
			if (GameObject.Find("way_holder" + num) != null)
			{
				num++;
				this.get_max_row++;
			}
			else
			{
				flag = false;
			}
		}
	}

	/// <summary>
	/// Adds a detour along another row to an extra_move shopper's route: the shopper walks to one
	/// end of that row, to the other end and back. Row numbers are the parsed parent names. The row
	/// is picked from the row count, the current row and the target row, sometimes at random with
	/// Random.Range(1, 4), which gives 1 to 3.
	/// </summary>
	private void extra_move_customer()
	{
		this.get_max_row = 0;
		this.calculate_max_row();
		// Leaving to the right, through index 0, with more than two rows and neither the current
		// nor the target row being the last. The current row's distance to the last row is
		// compared with its distance to row 1. Example with 5 rows: row 3 is 2 from each, so the
		// last row is used. Row 2 picks the last row with 2-in-3 odds or otherwise the row before
		// it, and row 4 uses row 1.
		if (this.get_direction_move == 2)
		{
			if (this.get_max_row > 2 && int.Parse(this.curr_parent_value) != this.get_max_row && int.Parse(this.desti_parent_value) != this.get_max_row)
			{
				if (Mathf.Abs((float)(this.get_max_row - int.Parse(this.curr_parent_value))) == (float)(int.Parse(this.curr_parent_value) - 1))
				{
					this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(GameObject.Find("way_holder" + this.get_max_row).transform.childCount - 1).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
					return;
				}
				if (Mathf.Abs((float)(this.get_max_row - int.Parse(this.curr_parent_value))) > (float)(int.Parse(this.curr_parent_value) - 1))
				{
					int num = UnityEngine.Random.Range(1, 4);
					if (num <= 2)
					{
						this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
						this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(GameObject.Find("way_holder" + this.get_max_row).transform.childCount - 1).GetComponent<wayPoint>());
						this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
						return;
					}
					this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
					return;
				}
				else
				{
					this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(0).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(GameObject.Find("way_holder1").transform.childCount - 1).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(0).GetComponent<wayPoint>());
				}
			}
			else if (this.get_max_row > 2)
			{
				// The current or target row is the last. A target in the last row detours through
				// the row before it; otherwise row 1 is used with 2-in-3 odds, else row 2.
				int num = UnityEngine.Random.Range(1, 4);
				if (int.Parse(this.desti_parent_value) == this.get_max_row)
				{
					this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
					return;
				}
				if (num <= 2)
				{
					this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(0).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(GameObject.Find("way_holder1").transform.childCount - 1).GetComponent<wayPoint>());
					this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(0).GetComponent<wayPoint>());
					return;
				}
				this.waypoints.Add(GameObject.Find("way_holder2").transform.GetChild(0).GetComponent<wayPoint>());
				this.waypoints.Add(GameObject.Find("way_holder2").transform.GetChild(GameObject.Find("way_holder2").transform.childCount - 1).GetComponent<wayPoint>());
				this.waypoints.Add(GameObject.Find("way_holder2").transform.GetChild(0).GetComponent<wayPoint>());
				return;
			}
		}
		else if (this.get_max_row > 2 && int.Parse(this.curr_parent_value) != this.get_max_row && this.curr_parent_value != "1" && this.curr_parent_value != "2" && int.Parse(this.desti_parent_value) != this.get_max_row)
		{
			// Leaving to the left, through the last waypoint, from a row other than 1 or 2.
			// Usually the last row is used with 2-in-3 odds: walked from its far end and back,
			// plus the target row's far end. Otherwise the row before the last is used, and it is
			// also used whenever the current or target row is the last.
			int num = UnityEngine.Random.Range(1, 4);
			if (num <= 2)
			{
				this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(GameObject.Find("way_holder" + this.get_max_row).transform.childCount - 1).GetComponent<wayPoint>());
				this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
				this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(GameObject.Find("way_holder" + this.get_max_row).transform.childCount - 1).GetComponent<wayPoint>());
				this.waypoints.Add(this.save_waypoints_dest[this.save_waypoints_dest.Count - 1]);
				return;
			}
			this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
			return;
		}
		else if (this.get_max_row > 2 && this.curr_parent_value != "1" && this.curr_parent_value != "2")
		{
			this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
			this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
		}
	}

	private void extra_move_customer_for_counter()
	{
		this.get_max_row = 0;
		this.calculate_max_row();
		if (int.Parse(this.desti_parent_value) != this.get_max_row)
		{
			this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
			this.waypoints.Add(this.save_waypoints_dest[0]);
		}
	}

	/// <summary>
	/// Marks the last waypoint on the route with callFunction_2 "drop_item_fn" and records it for
	/// dd_droped. single_drop allows one drop per shopper, and wphold.forget_item allows one
	/// pending drop in the whole store.
	/// </summary>
	private void drop_item_on_floor()
	{
		if (!this.single_drop && !this.wphold.forget_item && this.waypoints[this.waypoints.Count - 1] != null)
		{
			this.forget_item = true;
			this.waypoints[this.waypoints.Count - 1].callFunction_2 = "drop_item_fn";
			this.item_lost_waypoint = this.waypoints[this.waypoints.Count - 1];
			this.item_lost_waypoint_name = this.waypoints[this.waypoints.Count - 1].name;
			this.single_drop = true;
			this.wphold.forget_item = true;
		}
	}

	/// <summary>
	/// Creates the lost item at the recorded waypoint. The text after the first four characters of
	/// the waypoint name becomes its counter number, so "way 12" gives "12" and the object name
	/// "lost_counter12", which is also stored in wayPointHolder. Its sorting order is 14 below the
	/// shopper's.
	/// </summary>
	public void dd_droped()
	{
		this.item_lost_go = (UnityEngine.Object.Instantiate(this.item_lost) as GameObject);
		this.item_lost_go.GetComponent<item_lost>().parent_food_counter_num = this.item_lost_waypoint_name.Substring(4);
		// The new object has no parent, so its local position is its world position.
		this.item_lost_go.transform.localPosition = GameObject.Find(this.item_lost_waypoint_name).transform.position + new Vector3(-0.033f, 0.21064f, 0f);
		this.item_lost_go.name = "lost_counter" + this.item_lost_waypoint_name.Substring(4);
		this.wphold.forget_item_name = this.item_lost_go.name;
		int sortingOrder = base.GetComponent<SpriteRenderer>().sortingOrder - 14;
		this.item_lost_go.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
	}

	/// <summary>
	/// Pauses the shopper for wait_for_listen_music seconds (5 from Start) through
	/// stop_moving_wait.
	/// </summary>
	public void listen_music_waiting()
	{
		base.StartCoroutine("stop_moving_wait");
	}

	private IEnumerator stop_moving_wait()
	{
		this.waymove_obj.suspended = true;
		yield return new WaitForSeconds(this.wait_for_listen_music);
		this.waymove_obj.suspended = false;
		yield break;
	}

	/// <summary>
	/// Builds the walk back to a dropped item ahead of the route to the next counter. The row end
	/// is chosen from the second-to-last waypoint's name from index 6 on ("way 3_1" gives "1"):
	/// that case uses the row's last waypoint and other names use its first, and that end is tagged
	/// "customer_item_lost". move_to_target then replaces waypoints, so the two saved entries are
	/// inserted back at the front before moving() restarts the mover.
	/// </summary>
	public void add_wait_for_dropped_item()
	{
		this.cust_name = base.name;
		if (this.waypoints[this.waypoints.Count - 2].name.Substring(6) == "1")
		{
			this.waypoints = new List<wayPoint>();
			this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
			this.waypoints.Add(this.save_waypoints_dest[this.save_waypoints_dest.Count - 1]);
			this.save_waypoints_dest[this.save_waypoints_dest.Count - 1].callFunction_2 = "customer_item_lost";
		}
		else
		{
			this.waypoints = new List<wayPoint>();
			this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
			this.waypoints.Add(this.save_waypoints_dest[0]);
			this.save_waypoints_dest[0].callFunction_2 = "customer_item_lost";
		}
		List<wayPoint> list = new List<wayPoint>();
		list.Add(this.waypoints[0]);
		list.Add(this.waypoints[1]);
		// move_to_target plans here because remove_food_item_gen_next cleared customer_StartMoving
		// before calling this.
		this.move_to_target();
		this.waypoints.Insert(0, list[0]);
		this.waypoints.Insert(1, list[1]);
		this.moving();
	}

	/// <summary>
	/// Called when the shopper reaches the dropped item's spot. It stops the sprite Animator,
	/// enables the item's collider and tells the item its waypoint. It then prepares a hidden bar
	/// and holds the mover while lost_item_BarProgress runs over 10 s.
	/// </summary>
	public void wait_for_dropped()
	{
		this.img_go.GetComponent<Animator>().enabled = false;
		this.item_lost_go.GetComponent<BoxCollider2D>().enabled = true;
		this.item_lost_go.GetComponent<item_lost>().target_of_item_waypoint = this.cust_forget_item_waypoint;
		this.fillbar = (UnityEngine.Object.Instantiate(this.CustomerBar) as GameObject);
		this.fillbar.transform.localScale = new Vector3(1f, 1f, 1f);
		this.fillbar.transform.parent = base.transform;
		this.fillbar.transform.localPosition = new Vector3(0.2f, 1.9f, 0f);
		this.fillbar.SetActive(false);
		this.waymove_obj.suspended = true;
		this.waymove_obj.customer_StartMoving = false;
		base.StartCoroutine(this.lost_item_BarProgress(10f));
	}

	/// <summary>
	/// After 3 s the request bubble gives way to the bar, which fills over time seconds like
	/// BarProgress but without AC or TV pauses. If wayPointHolder reports the item returned, the
	/// player and bonus get 10, the request bubble comes back and the shopper moves on. If the bar
	/// fills first, the same flags are cleared without a reward and the lost item is collected.
	/// </summary>
	private IEnumerator lost_item_BarProgress(float time)
	{
		yield return new WaitForSeconds(3f);
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		this.fillbar.SetActive(true);
		this.no_bar_check = true;
		float rate = 1f / time;
		float i = 0f;
		while (i < 1f)
		{
			i += Time.smoothDeltaTime * rate;
			if (this.fillbar != null)
			{
				this.fillbar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1f, i, 1f);
				if (i < 0.35f)
				{
					this.fillbar.GetComponent<SpriteRenderer>().sprite = this.happy_smile;
				}
				else if (i >= 0.35f && i < 0.65f)
				{
					this.fillbar.GetComponent<SpriteRenderer>().sprite = this.normal_smile;
				}
				else
				{
					this.fillbar.GetComponent<SpriteRenderer>().sprite = this.sad_smile;
				}
			}
			if (this.wphold.forget_item_reached)
			{
				this.p_obj.player_collect_money += 10;
				customer_manager.bonus_amount += 10;
				this.waymove_obj.suspended = false;
				this.waymove_obj.customer_StartMoving = true;
				this.img_go.GetComponent<Animator>().enabled = true;
				UnityEngine.Object.Destroy(this.fillbar);
				this.wphold.forget_item_reached = false;
				this.forget_item = false;
				base.transform.FindChild("request_bg").gameObject.SetActive(true);
				base.transform.FindChild("request_item").gameObject.SetActive(true);
				if (base.GetComponent<customer>().food_req_list[0] == "juice")
				{
					this.juice_select_type_fn();
				}
				else if (base.GetComponent<customer>().food_req_list[0] == "drink")
				{
					this.drink_select_type_fn();
				}
				else
				{
					base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[base.GetComponent<customer>().food_counter_list[0] - 1];
				}
				this.wphold.forget_item = false;
				yield break;
			}
			// The mover is suspended again each frame, so the shopper stays held even if the flag
			// is cleared elsewhere between frames.
			this.waymove_obj.suspended = true;
			yield return 0;
		}
		this.img_go.GetComponent<Animator>().enabled = true;
		UnityEngine.Object.Destroy(this.fillbar);
		this.waymove_obj.customer_StartMoving = true;
		this.waymove_obj.suspended = false;
		this.wphold.forget_item_reached = false;
		this.forget_item = false;
		this.wphold.forget_item = false;
		base.transform.FindChild("request_bg").gameObject.SetActive(true);
		base.transform.FindChild("request_item").gameObject.SetActive(true);
		if (base.GetComponent<customer>().food_req_list[0] == "juice")
		{
			this.juice_select_type_fn();
		}
		else if (base.GetComponent<customer>().food_req_list[0] == "drink")
		{
			this.drink_select_type_fn();
		}
		else
		{
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[base.GetComponent<customer>().food_counter_list[0] - 1];
		}
		// When the player is not carrying the item, it is collected. Every entry in the player's
		// counter lists whose name starts with "lost_counter" (12 characters) is then removed from
		// both parallel lists.
		if (!this.wphold.player_carry_impdata)
		{
			this.item_lost_go.GetComponent<item_lost>().collect_item_lost();
			int j = 0;
			// After a removal j stays, so the entry that moved into slot j is checked too.
			while (j < this.p_obj.Food_counter_name_list.Count)
			{
				if (this.p_obj.Food_counter_name_list[j].Substring(0, 12) == "lost_counter")
				{
					this.p_obj.Food_counter_name_list.RemoveAt(j);
					this.p_obj.Food_counter_filling_list.RemoveAt(j);
					j--;
				}
				j++;
			}
		}
		if (this.item_lost_go != null)
		{
			this.item_lost_go.GetComponent<item_lost>().collect_item_lost();
		}
	}

	/// <summary>
	/// Sets up an outsider's order at counter 17. It activates the counter and its collider and
	/// shows the three requested items in request_bg_2 from food_counter_list entries 0 to 2, so at
	/// least three are needed. It then reads the wait from outsider_fn and starts the bar, which
	/// add_bar_to_customer fixes at 40 s for outsiders.
	/// </summary>
	public void outsider_fn_set()
	{
		this.count_img_obj.all_counters[17].SetActive(true);
		this.count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = true;
		base.transform.FindChild("request_bg_2").gameObject.SetActive(true);
		for (int i = 1; i < 4; i++)
		{
			base.transform.FindChild("request_bg_2/" + i).GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[base.GetComponent<customer>().food_counter_list[i - 1] - 1];
		}
		typeof(counter_details).GetMethod("outsider_fn").Invoke(this.fc_details, new object[]
		{
			this.get_counter_details
		});
		this.wait_time += int.Parse(this.get_counter_details[0]);
		this.add_bar_to_customer();
		// Unity names an instance after its prefab with "(Clone)", which is how the new bar and
		// its FrontBar child are found to set their sorting orders.
		base.transform.FindChild("CustomerBar(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -697;
		base.transform.FindChild("CustomerBar(Clone)/FrontBar").GetComponent<SpriteRenderer>().sortingOrder = -698;
	}

	/// <summary>
	/// Removes a shopper mid-visit at the counter named by counter_name, a number as text. The
	/// shopper leaves that queue, drops its basket there, clears any forgotten item, books its
	/// total as lost and stops its wait bar. It then jumps to that counter's "way" point, walks out
	/// by the food-counter exit and updates the level counters as lost.
	/// </summary>
	public void slipped_customer_go_back(string counter_name)
	{
		if (base.GetComponent<customer>().food_req_list.Count > 0)
		{
			GameObject gameObject = GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]);
			if (gameObject != null && gameObject.transform.GetComponent<Food_counter>() != null && gameObject.transform.GetComponent<Food_counter>().waiting_customer_name.Contains(base.name))
			{
				gameObject.transform.GetComponent<Food_counter>().waiting_customer_name.Remove(base.gameObject.name);
				gameObject.transform.GetComponent<Food_counter>().waiting_customer_count--;
			}
			base.GetComponent<customer>().food_req_list.Clear();
			base.GetComponent<customer>().food_counter_list.Clear();
		}
		SoundHandler.iscustomer_voice_angry = true;
		this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		// Row number from the parent name after its first ten characters, as in move_to_target.
		string desti_parent_value = GameObject.Find("way " + counter_name).transform.parent.name.Substring(10);
		this.basket_dropped_on_floor(int.Parse(counter_name), desti_parent_value);
		if (this.forget_item)
		{
			this.wphold.forget_item = false;
			this.wphold.forget_item_name = string.Empty;
			this.wphold.forget_item_reached = false;
			if (!this.wphold.player_carry_impdata)
			{
				this.item_lost_go.GetComponent<item_lost>().collect_item_lost();
			}
		}
		this.p_obj.player_lost_money += this.total_money_given;
		if (this.gen_next_customer_seq)
		{
			this.cust_manage_obj.gen_next_customers();
		}
		base.transform.FindChild("request_bg").gameObject.SetActive(false);
		base.transform.FindChild("request_item").gameObject.SetActive(false);
		// The bar is stopped by name and through the handle saved in add_bar_to_customer; the
		// handle covers the instance started with StartCoroutine(IEnumerator).
		base.StopCoroutine("BarProgress");
		if (this.bar_routine != null)
		{
			base.StopCoroutine(this.bar_routine);
			this.bar_routine = null;
		}
		if (this.fillbar != null)
		{
			UnityEngine.Object.Destroy(this.fillbar);
		}
		this.destination_point_value = int.Parse(counter_name);
		this.target_name = counter_name;
		this.waypoints = new List<wayPoint>();
		this.waypoints.Add(GameObject.Find("way " + counter_name).GetComponent<wayPoint>());
		base.transform.position = this.waypoints[0].gameObject.transform.position;
		this.waypoints.Add(GameObject.Find("way " + counter_name).transform.parent.transform.GetChild(0).GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
		this.exit_customer = true;
		this.customer_type = string.Empty;
		this.exit_without_cash_bool = true;
		this.waymove_obj.check_waiting_queue = false;
		this.waymove_obj.reset_check_waiting_queue_counter = false;
		this.waymove_obj.suspended = false;
		this.waymove_obj.stop_next_bool = false;
		this.waymove_obj.check_waiting_queue_counter = false;
		this.waymove_obj.dynamicWaypointsUpdate = true;
		customer_manager.level_com_check--;
		customer_manager.customer_lost++;
		if (customer_manager.level_com_check == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped = true;
			this.uiob.stop_timer();
		}
		if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime > 0)
		{
			UIManager.customer_leftAfterTime--;
		}
		if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped_fail_level = true;
			UIManager.customer_stopped = true;
			this.uiob.stop_timer();
		}
		this.moving();
	}

	/// <summary>
	/// Sends an outsider back out the way it came, from in_03 to in_01, and tags way in_01 with
	/// "destroy_outside". It counts as lost only when outsider_served is false, and it updates the
	/// level and time-out counters.
	/// </summary>
	public void outsider_go_back()
	{
		if (this.fillbar != null)
		{
			UnityEngine.Object.Destroy(this.fillbar);
		}
		this.end_customer = true;
		if (this.gen_next_customer_seq)
		{
			this.cust_manage_obj.gen_next_customers();
		}
		if (this.count_img_obj.all_counters[17] != null)
		{
			GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(false);
			GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
			this.count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = false;
			this.count_img_obj.all_counters[17].GetComponent<outsider_touch>().customer_name.Remove(base.gameObject.name);
		}
		this.waypoints = new List<wayPoint>();
		this.waypoints.Add(GameObject.Find("way in_03").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way in_02").GetComponent<wayPoint>());
		this.waypoints.Add(GameObject.Find("way in_01").GetComponent<wayPoint>());
		GameObject.Find("way in_01").GetComponent<wayPoint>().callFunction_2 = "destroy_outside";
		customer_manager.level_com_check--;
		if (!this.outsider_served)
		{
			customer_manager.customer_lost++;
		}
		if (customer_manager.level_com_check == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped = true;
			this.uiob.stop_timer();
		}
		if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime > 0)
		{
			UIManager.customer_leftAfterTime--;
		}
		if (customer_manager.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped)
		{
			UIManager.customer_stopped_fail_level = true;
			UIManager.customer_stopped = true;
			this.uiob.stop_timer();
		}
		this.moving();
	}

	/// <summary>
	/// Takes a juice or drink: joins the queue if it is empty, adds the fixed flavour price without
	/// a mood deduction and runs before_remove_wait.
	/// </summary>
	private void juice_drink_remove()
	{
		GameObject gameObject = GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]);
		if (gameObject.transform.GetComponent<Food_counter>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter" + base.GetComponent<customer>().food_counter_list[0]).transform.GetComponent<Food_counter>().waiting_customer_name.Contains(base.gameObject.name))
		{
			gameObject.transform.GetComponent<Food_counter>().waiting_customer_name.Add(base.gameObject.name);
			gameObject.transform.GetComponent<Food_counter>().waiting_customer_count++;
			this.customer_waiting_num = gameObject.transform.GetComponent<Food_counter>().waiting_customer_count - 1;
		}
		string juice_drink_request_type = base.GetComponent<customer>().juice_drink_request_type;
		switch (juice_drink_request_type)
		{
		case "orange":
			this.total_money_given += 17;
			break;
		case "kiwi":
			this.total_money_given += 20;
			break;
		case "berry":
			this.total_money_given += 22;
			break;
		case "tea":
			this.total_money_given += 17;
			break;
		case "coffee":
			this.total_money_given += 20;
			break;
		case "shake":
			this.total_money_given += 22;
			break;
		}
		base.StartCoroutine("before_remove_wait");
		this.waymove_obj.check_waiting_queue = false;
	}

	/// <summary>
	/// Makes the destination counter dustier. Each call raises the "dust" sprite's alpha by 1/4, so
	/// from 0 the steps are 0.25, 0.5, 0.75 and 1.0. dust_1, and dust_2 when the first
	/// all_Way_customer entry is active, copy that alpha, and dust_measurement rises once per
	/// sprite found.
	/// </summary>
	public void create_dust_on_floor()
	{
		int num = 4;
		if (GameObject.Find("Food_counter" + this.destination_point_value) != null)
		{
			if (GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust") != null)
			{
				this.p_obj.dust_measurement++;
				if (GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color.a == 0f)
				{
					this.alpha_value = 0f;
				}
				else
				{
					this.alpha_value = GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color.a;
				}
				this.alpha_value += 1f / (float)num;
				GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.alpha_value);
			}
			// Without a "dust" child, dust_1 and dust_2 get whatever alpha_value an earlier call
			// left on this shopper, starting at 0.
			if (GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust_1") != null)
			{
				this.p_obj.dust_measurement++;
				GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust_1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.alpha_value);
			}
			if (this.count_img_obj.all_Way_customer[0].activeSelf && GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust_2") != null)
			{
				this.p_obj.dust_measurement++;
				GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust_2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.alpha_value);
			}
		}
	}

	private void juice_select_type_fn()
	{
		// Random.Range excludes the top value, so one is added: with 3 unlocked types this gives 1,
		// 2 or 3. Each pick uses up one of that flavour's
		// remaining count. When none match, the order is orange, kiwi, then berry without a check.
		int num = UnityEngine.Random.Range(1, this.cust_manage_obj.types_juice_unlock.Count + 1);
		if (num == 1 && this.cust_manage_obj.types_juice_counting[0] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "orange";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.orange;
			this.cust_manage_obj.types_juice_counting[0]--;
			return;
		}
		if (num == 2 && this.cust_manage_obj.types_juice_counting[1] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "kiwi";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.kiwi;
			this.cust_manage_obj.types_juice_counting[1]--;
			return;
		}
		if (num == 3 && this.cust_manage_obj.types_juice_counting[2] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "berry";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.berry;
			this.cust_manage_obj.types_juice_counting[2]--;
			return;
		}
		if (this.cust_manage_obj.types_juice_counting[0] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "orange";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.orange;
			this.cust_manage_obj.types_juice_counting[0]--;
			return;
		}
		if (this.cust_manage_obj.types_juice_counting[1] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "kiwi";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.kiwi;
			this.cust_manage_obj.types_juice_counting[1]--;
			return;
		}
		base.GetComponent<customer>().juice_drink_request_type = "berry";
		base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.berry;
		this.cust_manage_obj.types_juice_counting[2]--;
	}

	/// <summary>
	/// Same selection as juice_select_type_fn, using types_drink_unlock and types_drink_counting:
	/// index 0 is tea, 1 coffee and 2 shake, with shake as the last fallback.
	/// </summary>
	private void drink_select_type_fn()
	{
		int num = UnityEngine.Random.Range(1, this.cust_manage_obj.types_drink_unlock.Count + 1);
		if (num == 1 && this.cust_manage_obj.types_drink_counting[0] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "tea";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.tea;
			this.cust_manage_obj.types_drink_counting[0]--;
			return;
		}
		if (num == 2 && this.cust_manage_obj.types_drink_counting[1] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "coffee";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.coffee;
			this.cust_manage_obj.types_drink_counting[1]--;
			return;
		}
		if (num == 3 && this.cust_manage_obj.types_drink_counting[2] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "shake";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.shake;
			this.cust_manage_obj.types_drink_counting[2]--;
			return;
		}
		if (this.cust_manage_obj.types_drink_counting[0] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "tea";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.tea;
			this.cust_manage_obj.types_drink_counting[0]--;
			return;
		}
		if (this.cust_manage_obj.types_drink_counting[1] > 0)
		{
			base.GetComponent<customer>().juice_drink_request_type = "coffee";
			base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.coffee;
			this.cust_manage_obj.types_drink_counting[1]--;
			return;
		}
		base.GetComponent<customer>().juice_drink_request_type = "shake";
		base.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.shake;
		this.cust_manage_obj.types_drink_counting[2]--;
	}

	/// <summary>
	/// When the shopper is at the cash counter, drops its basket on the pile named
	/// bask_counter3000_1 at the position of "waypoint 4_1", creating the pile if needed. Stacking
	/// works as in basket_dropped_on_floor with a base sorting order of −486, and the angry voice
	/// uses the same name check.
	/// </summary>
	public void call_back_customer_on_counter_basket_drop()
	{
		if (this.customer_on_counter)
		{
			int sortingOrder = -486;
			if (GameObject.Find("bask_counter3000_1") != null)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(this.basket_layer) as GameObject;
				GameObject gameObject2 = GameObject.Find("bask_counter3000_1");
				int num = 0;
				foreach (object obj in gameObject2.transform)
				{
					Transform transform = (Transform)obj;
					if (transform.name == "New Sprite")
					{
						num++;
					}
				}
				num++;
				gameObject2.GetComponent<basket_on_way>().parent_food_counter_num = "3000_1";
				gameObject.transform.parent = gameObject2.transform;
				if (num == 1)
				{
					gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
				}
				else
				{
					gameObject.transform.localPosition = new Vector3(0f, (float)(num - 1) * 0.08f, 0f);
				}
				gameObject2.transform.position = GameObject.Find("waypoint 4_1").transform.position;
				gameObject.name = "New Sprite";
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + num;
				gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			else
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(this.basket_load) as GameObject;
				GameObject gameObject2 = UnityEngine.Object.Instantiate(this.basket_counter) as GameObject;
				gameObject2.name = "bask_counter3000_1";
				gameObject2.transform.localScale = new Vector3(-1f, 1f, 1f);
				int num = 1;
				gameObject2.GetComponent<basket_on_way>().parent_food_counter_num = "3000_1";
				gameObject.transform.parent = gameObject2.transform;
				if (num == 1)
				{
					gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
				}
				else
				{
					gameObject.transform.localPosition = new Vector3(0f, (float)(num - 1) * 0.08f, 0f);
				}
				gameObject2.transform.position = GameObject.Find("waypoint 4_1").transform.position;
				gameObject.name = "New Sprite";
				gameObject.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + num;
				gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			if (base.GetComponent<customer>().cust_name == "kari" || base.GetComponent<customer>().cust_name == "nikki" || base.GetComponent<customer>().cust_name == "peppy" || base.GetComponent<customer>().cust_name == "shiwi" || base.GetComponent<customer>().cust_name == "milie" || base.GetComponent<customer>().cust_name == "kappy" || base.GetComponent<customer>().cust_name == "lily")
			{
				SoundHandler.isfemale_angry = true;
				return;
			}
			SoundHandler.ismale_angry = true;
		}
	}

	/// <summary>
	/// Value of the items taken so far: counter prices with mood deductions or the flavour table,
	/// or for a thief the stolen value. It is paid in exit_with_cash, booked as a loss on unpaid
	/// exits and cleared on a cash-counter timeout.
	/// </summary>
	public int total_money_given;

	public GameObject basket_load;

	public GameObject basket_layer;

	public GameObject basket_counter;

	public GameObject CustomerBar;

	public GameObject item_lost;

	/// <summary>
	/// The live bar instance; it is destroyed when a wait ends, so uses of it are guarded with null
	/// checks.
	/// </summary>
	private GameObject fillbar;

	/// <summary>
	/// Handle from add_bar_to_customer, stopped and cleared in slipped_customer_go_back.
	/// </summary>
	private Coroutine bar_routine;

	/// <summary>
	/// Values read here are outsider, thief, prank, extra_move, forget_item and listen_music. It is
	/// cleared on the way out or when heading to pay.
	/// </summary>
	public string customer_type = string.Empty;

	public string customer_category = string.Empty;

	/// <summary>
	/// Distances of the current counter from its row's first and last waypoints, copied from the
	/// dest values on each move_to_target call.
	/// </summary>
	private int curr_start_index;

	private int curr_end_index;

	/// <summary>
	/// The same distances for the target counter; see move_to_target.
	/// </summary>
	private int dest_start_index;

	private int dest_end_index;

	/// <summary>
	/// 1 for a detour started from move_left, 2 from move_right.
	/// </summary>
	private int get_direction_move = 1;

	/// <summary>
	/// Seconds for the next bar, accumulated over the visit; see wait_on_Foodcounter.
	/// </summary>
	public float wait_time = 5f;

	private int current_point_value;

	/// <summary>
	/// Number of the target food counter, used to find its "Food_counter", "way" and "waypoint"
	/// objects.
	/// </summary>
	public int destination_point_value;

	/// <summary>
	/// Entry side from Start: 1 left, 2 right.
	/// </summary>
	private int random_left_right_come;

	/// <summary>
	/// Filled by counter_details methods: entry 0 is the wait in seconds, entry 1 the price.
	/// </summary>
	public List<string> get_counter_details = new List<string>();

	public List<wayPoint> waypoints = new List<wayPoint>();

	/// <summary>
	/// Entry route built in Start and copied into waypoints.
	/// </summary>
	public List<wayPoint> start_way = new List<wayPoint>();

	/// <summary>
	/// Waypoints of the target row in hierarchy order.
	/// </summary>
	private List<wayPoint> save_waypoints_dest = new List<wayPoint>();

	/// <summary>
	/// Waypoints of the previous target row, which is the current row during move_to_target.
	/// </summary>
	private List<wayPoint> save_waypoints_curr = new List<wayPoint>();

	/// <summary>
	/// Place in the current queue; 0 is the front, and each queue shift lowers it by one.
	/// </summary>
	public int customer_waiting_num;

	public float current_time;

	public float max_time = 100f;

	public float wait_for_listen_music = 5f;

	/// <summary>
	/// Set once the shopper heads to the cash counter; it changes the bar, the wait pose and the
	/// exit route.
	/// </summary>
	public bool customer_on_counter;

	public bool player_reached_counter;

	public bool exit_without_cash_bool;

	public bool end_customer;

	public bool drop_basket;

	/// <summary>
	/// Set when the next request repeats the current one, so the shopper stays at the counter.
	/// </summary>
	private bool on_same_counter;

	/// <summary>
	/// True from Start until the basket stand's queue releases this shopper.
	/// </summary>
	private bool customer_on_bask_counter;

	/// <summary>
	/// Set when the basket-stand wait timed out; selects the way 0_b_out exit.
	/// </summary>
	private bool go_back_without_entry;

	private Component[] child_desti_parent;

	private Component[] child_curr_parent;

	private GameObject desti_parent_go;

	public Sprite happy_smile;

	public Sprite normal_smile;

	public Sprite sad_smile;

	private counter_details fc_details;

	private customer_manager cust_manage_obj;

	private counter_img_manager count_img_obj;

	private basket_entry_counter bask_count_obj;

	private wayPointHolder wphold;

	private wayMover waymove_obj;

	private Player_script p_obj;

	/// <summary>
	/// Set when this shopper's drop is tagged; cleared when the item is returned or its wait runs
	/// out.
	/// </summary>
	public bool forget_item;

	public wayPoint cust_forget_item_waypoint;

	/// <summary>
	/// True while a prank started in before_remove_wait is running.
	/// </summary>
	public bool prank_on_process;

	public bool thief_on_entry;

	/// <summary>
	/// True during the 5 s robbing wait; start_robbing acts only while it is still set.
	/// </summary>
	public bool thief_on_process;

	public bool gen_next_customer_seq;

	/// <summary>
	/// Sprite child that carries the Animator and the basket_in_hand renderer.
	/// </summary>
	public GameObject img_go;

	/// <summary>
	/// Detours left for an extra_move shopper; 1 from Start.
	/// </summary>
	private int extra_move_cal;

	/// <summary>
	/// Set once any wait bar runs; cancels the flat bonus in exit_with_cash.
	/// </summary>
	private bool no_bar_check;

	private UIManager uiob;

	public bool exit_customer;

	public bool listen_music_done;

	/// <summary>
	/// Set when payment at the cash counter finished inside BarProgress, so the timeout branch does
	/// not reduce the cash queue again.
	/// </summary>
	private bool cust_wait_bool_counter;

	/// <summary>
	/// True when a wait ended early; the give-up code after the BarProgress loop runs only while it
	/// is false.
	/// </summary>
	private bool stop_corr;

	/// <summary>
	/// Counter whose queue a food-counter timeout frees; null at the cash counter.
	/// </summary>
	private GameObject save_request_counter;

	/// <summary>
	/// Counter whose queue reset_customer_queue_oncounter shifts.
	/// </summary>
	private GameObject save_request_counter_2;

	/// <summary>
	/// Row count from calculate_max_row.
	/// </summary>
	private int get_max_row;

	/// <summary>
	/// Limits this shopper to one dropped item.
	/// </summary>
	private bool single_drop;

	private GameObject item_lost_go;

	public wayPoint item_lost_waypoint;

	private string item_lost_waypoint_name;

	/// <summary>
	/// Read by outsider_go_back to decide whether the outsider counts as lost; not set in this
	/// class.
	/// </summary>
	public bool outsider_served;

	/// <summary>
	/// True until the first food-counter route is planned.
	/// </summary>
	private bool init_start = true;

	/// <summary>
	/// Starts true and is cleared when a basket is taken, and for thieves and outsiders in Start.
	/// </summary>
	public bool init_basket_get = true;

	/// <summary>
	/// Alpha carried between create_dust_on_floor calls.
	/// </summary>
	private float alpha_value;

	/// <summary>
	/// Row numbers as text from parent names; compared as text and parsed with int.Parse.
	/// </summary>
	private string desti_parent_value = string.Empty;

	private string curr_parent_value = string.Empty;

	/// <summary>
	/// Destination counter number as text.
	/// </summary>
	public string target_name = string.Empty;

	public string parent_drop_basket_name = string.Empty;

	public string name_listen = string.Empty;

	/// <summary>
	/// Set to the object name in add_wait_for_dropped_item.
	/// </summary>
	public string cust_name = string.Empty;
}
