/*
 * Spawns the customers of one level from request lists that are filled in when the object wakes.
 * Awake resets the static score counters and has counter_details_mode2 fill the level lists. It
 * then shuffles the requested items, moves some of them into an outsider pool, and plans both the
 * queue of order sizes and which spawn indices get special customers. The start_customer_in
 * coroutine instantiates customers one at a time, in batches of five. Each spawn helper writes
 * into the shared gen field and takes its order from the front of the shared item lists, so spawn
 * order decides who gets which items.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System;

public class customer_manager_mode2 : MonoBehaviour {
	/// <summary>
	/// Random permutation of the item indices, built in Awake and read once by shuffle_order.
	/// </summary>
	List<int> shuffle_list;
	/// <summary>
	/// Prefab pools for slow, normal and fast customers; the spawn code only draws indices below
	/// the matching customer_introduced count.
	/// </summary>
	public List <GameObject> slow_customer = new List <GameObject>(); 
	public List <GameObject> normal_customer = new List <GameObject>();
	public List <GameObject> fast_customer = new List <GameObject>();
	/// <summary>
	/// gen_prank_here indexes entries 0, 1 and 2 of this list.
	/// </summary>
	public List <GameObject> prank_customer = new List <GameObject>();
	public Sprite cake1, cake2, cake3, poly_bag, basket_fill, cash_img, forget_item_img, invoice_img;



	/// <summary>
	/// Entries 0 to 2 give how many slow, normal and fast prefabs may be picked.
	/// </summary>
	public List<int> customer_introduced = new List <int> ();
	public List<int> prank_introduced = new List <int> ();
	public List <int> total_customer = new List <int>();
	public List <string> total_food_counter_name = new List <string>();
	public List <int> total_food_index_number = new List <int>();
	public List <string> types_cake_unlock = new List <string>();
	public List <int> types_cake_counting = new List <int>();
	public List <string> total_food_items = new List <string>();
	/// <summary>
	/// total_requested_item and total_food_counter_number are parallel lists: entry k of one
	/// belongs with entry k of the other, so every reorder or removal is applied to both.
	/// </summary>
	public List <string> total_requested_item = new List <string>();
	public List <int> total_food_counter_number = new List<int>();
	/// <summary>
	/// Entry i counts the customers who order i + 3 items; arrange_customer expands these counts
	/// into customers_request_queue.
	/// </summary>
	public List <int> request_types_customer_no = new List<int> ();
	/// <summary>
	/// As read by Awake and arrange_customer, entry 0 is the outsider count, 1 the prank count, 2
	/// the thief count and 3 the forget-item count.
	/// </summary>
	public List <int> outside_prank_thief_lost_no = new List<int> ();
	public List <Sprite> total_food_sprite = new List <Sprite> ();
	public List <int> customer_request_count = new List <int> ();



	/// <summary>
	/// Item names taken out of the main pool for outsiders, parallel to the counter numbers below;
	/// set_customer_details_outside consumes them three at a time.
	/// </summary>
	public List <string> outsider_request_name = new List <string> ();
	public List <int> outsider_request_counter_no = new List<int> ();
	private float gen_next_cust_time;
	private int count_cust;
	/// <summary>
	/// Number of items each upcoming regular or prank customer orders, in spawn order;
	/// set_customer_requests pops the front entry.
	/// </summary>
	public List <int> customers_request_queue = new List <int> ();
	List <int> forget_item_entry_number = new List <int> ();
	/// <summary>
	/// The outsider, prank and thief lists hold loop indices of start_customer_in at which that
	/// kind of customer is spawned.
	/// </summary>
	List <int> outsider_entry_number = new List <int> ();
	List <int> prank_entry_number = new List<int> ();
	public List <int> prank_customer_no = new List <int> ();
	List <int> thief_entry_number = new List <int> ();

	public List <string> forget_item_request_name = new List <string> ();
	public List <int> forget_item_request_counter = new List <int> ();
	public List <int> forget_item_request_total_request = new List <int> ();
	counter_details_mode2 fc_details;
	counter_img_manager_mode2 count_img_obj;
	object [] arguments;

	/// <summary>
	/// The most recently instantiated customer. Each spawn helper overwrites it, and the code that
	/// follows configures whatever it then holds.
	/// </summary>
	GameObject gen;
	public static int customer_total;
	public static int customer_lost;
	public static int customer_served;
	/// <summary>
	/// Replaced in Awake by home_script.mode2_level_no; the fast-customer extra_move rule reads it.
	/// </summary>
	public static int level_no = 50;
	public static int level_com_check;
	public static int bonus_amount;
	public static bool gen_static;
	public static int wiper_cleaner_amount;
	public static bool cashier_on_counter;
	public GameObject cashier_obj;
	public List <string> customer_on_door = new List <string> ();

	public static bool isTimeOut;
	int outside_count, thief_count;

	/// <summary>
	/// Name of the last customer spawned by the main loop; it is copied to save_token_cust_name at
	/// the third spawn of a batch.
	/// </summary>
	string save_last_name_gen = string.Empty;
	/// <summary>
	/// Last prefab index drawn for the slow, normal and fast groups, used to avoid the same prefab
	/// twice in a row.
	/// </summary>
	int localsave_rad;
	int localsave_rad_1;
	int localsave_rad_2;
	int normal_cust_count;
	/// <summary>
	/// start_val is the loop index the next batch resumes from; local_cc counts spawns in the
	/// current batch and resets at five.
	/// </summary>
	int start_val;
	int local_cc;
	/// <summary>
	/// Seconds elapsed, advanced by time_count.
	/// </summary>
	int time;
	string save_token_cust_name = string.Empty;

	/// <summary>
	/// Every later method depends on the lists filled and the plans built here, so the steps below
	/// must keep their order.
	/// </summary>
	void Awake () {
		// Shows or hides the cashier from the static cashier_on_counter flag; nothing happens when
		// no cashier object is assigned.
		if (cashier_obj != null && cashier_on_counter) {
			cashier_obj.SetActive(true);
		}
		else if (cashier_obj != null && !cashier_on_counter) {
			cashier_obj.SetActive(false);
		}
		// Static results are shared across instances and outlive the scene, so they are cleared
		// here for the new level.
		isTimeOut = false;
		customer_on_door = new List <string>();
		level_com_check = 0;
		customer_lost = 0;
		customer_total = 0;
		bonus_amount = 0;
		customer_served = 0;
		wiper_cleaner_amount = 0;
		level_no = home_script.mode2_level_no;
		// One delay between spawns, 2 to 3 seconds, is drawn per level and used for every
		// customer.
		gen_next_cust_time = UnityEngine.Random.Range (2f, 3f);
		count_cust = 0;
		fc_details = new counter_details_mode2 ();
		string a = "Level";
		// The argument order must match the parameter list of the Level method. The lists are
		// objects, so whatever that method puts in them is visible here after the call, and the
		// rest of Awake reads them.
		arguments = new object [] {total_customer, customer_introduced, prank_introduced, total_requested_item, total_food_counter_number, request_types_customer_no, outside_prank_thief_lost_no, total_food_counter_name, total_food_index_number, types_cake_unlock, types_cake_counting};
		// The method is looked up by name at run time; if none named Level exists, GetMethod
		// returns null and the Invoke call throws.
		typeof (counter_details_mode2).GetMethod (a).Invoke (fc_details, arguments);

		// Builds indices 0 to n-1 and sorts them by a fresh random key each, giving a random
		// order; for example, 3 items may become 2, 0, 1.
		shuffle_list = new List<int>(total_requested_item.Count);
		for (int i = 0; i < total_requested_item.Count; i++) {
			shuffle_list.Add(i);
		}

		shuffle_list = shuffle_list.OrderBy(i=>UnityEngine.Random.value).ToList();
		shuffle_order ();

		outside_prank_thief_lost_no [3] = 0;
 
		if (outside_prank_thief_lost_no [3] > 0) {
			for (int i = 1; i <= outside_prank_thief_lost_no [3]; i++) {
				separate_request_for_forget_item ();
			}
		}


		// Outsiders are only split off when there are enough three-item customers to give up one
		// slot each; otherwise a warning is logged and the pool is left empty.
		if (outside_prank_thief_lost_no [0] > 0) {
			if (outside_prank_thief_lost_no [0] <= request_types_customer_no [0]) {
				for (int i = 1; i <= outside_prank_thief_lost_no [0]; i++) {
					separate_request_for_outside_item ();
				}
			} else {
				Debug.Log ("Alert------outside customer number less than r3 no. of customer");
			}
		}

		// level_com_check and customer_total both start from the level's total customer count in
		// total_customer[0].
		level_com_check = total_customer [0];
		customer_total = total_customer [0];
		// Needs a scene object named counter_img_manager that carries counter_img_manager_mode2;
		// if none exists, Find returns null and this line throws.
		count_img_obj = GameObject.Find ("counter_img_manager").GetComponent<counter_img_manager_mode2> ();
		// Runs after the outsider split, so the queue is built from the already reduced customer
		// counts.
		arrange_customer ();
		// Both coroutines are started by name, so start_customer_in can later be stopped and
		// restarted under the same name.
		StartCoroutine ("start_customer_in");
		StartCoroutine ("time_count");

	}

	/// <summary>
	/// Rebuilds both parallel lists in shuffle_list order, applying the same permutation to each so
	/// every name stays paired with its counter. With shuffle_list 2, 0, 1, the new lists hold old
	/// entries 2, 0 and 1. The originals are copied first because the fields are then pointed at
	/// new empty lists.
	/// </summary>
	void shuffle_order (){
		List <string> original_total_requested_item = new List<string>(total_requested_item);
		List <int> original_total_food_counter_number = new List<int> (total_food_counter_number);
		total_requested_item = new List<string>();
		total_food_counter_number = new List<int>();
		int loc_shuff=0;
		for (int i = 0; i < original_total_requested_item.Count; i++) {
			loc_shuff =shuffle_list [i];
			total_requested_item.Add (original_total_requested_item [loc_shuff]);
			total_food_counter_number.Add (original_total_food_counter_number [loc_shuff]);
		}
	}

	/// <summary>
	/// Moves up to three distinct items other than cake or coffee from the shared request pool to
	/// the outsider pool. Removing inside the loop shifts the next item into index i, so i is
	/// stepped back to examine it.
	/// </summary>
	void separate_request_for_outside_item () {
		int count = 0;
		// One three-item customer is dropped from the plan per outsider, which keeps the pool size
		// and the queue in step when three items are moved.
		request_types_customer_no [0]--;
		for (int i = 0; i < total_requested_item.Count; i++) {
			if (total_requested_item [i] != "cake" && total_requested_item [i] != "coffee") {
				if (outsider_request_name.Count == 0) {
					count++;
					outsider_request_name.Add (total_requested_item [i]);
					outsider_request_counter_no.Add (total_food_counter_number [i]);
					total_requested_item.Remove (total_requested_item [i]);
					total_food_counter_number.Remove (total_food_counter_number [i]); 
					i--;
				} else if (outsider_request_name.Count > 0 && !outsider_request_name.Contains (total_requested_item [i])) {
					count++;
					outsider_request_name.Add (total_requested_item [i]);
					outsider_request_counter_no.Add (total_food_counter_number [i]);
					total_requested_item.Remove (total_requested_item [i]);
					total_food_counter_number.Remove (total_food_counter_number [i]); 
					i--;
				}
			}
			// Pushing i past the end stops the scan once three items have been moved.
			if (count == 3) {
				i = total_requested_item.Count + 1;
			}
		}
	}

	void separate_request_for_forget_item () {
		List<int> special_pick_cust = new List <int> ();

		for (int i = 1; i <= 5; i++) {
			if (request_types_customer_no [i] != 0) {
				special_pick_cust.Add (i+3);
			}
		}

		int local_forget_cc = special_pick_cust [UnityEngine.Random.Range(0, special_pick_cust.Count-1)];
		forget_item_request_total_request.Add (local_forget_cc);
		request_types_customer_no [local_forget_cc-3]--;
		bool added = false;
		bool repeat = false;
		int temp1 = local_forget_cc-1;
		int temp2 = forget_item_request_counter.Count;
		if (forget_item_request_total_request.Count>1) {
			repeat = true;
		}
		for (int i = 0; i < total_requested_item.Count; i++) {
			if (i == 0) {
				local_forget_cc--;
				forget_item_request_name.Add (total_requested_item [i]);
				forget_item_request_counter.Add (total_food_counter_number [i]);
				total_requested_item.Remove (total_requested_item [i]);
				total_food_counter_number.Remove (total_food_counter_number [i]); 
			}else if (!added && forget_item_request_total_request.Count==1 && forget_item_request_counter.Count>1 && !repeat && Mathf.Abs(total_food_counter_number [i] - forget_item_request_counter[1])>2) {
				added = true;
				local_forget_cc--;
				forget_item_request_name.Insert (2, total_requested_item [i]);
				forget_item_request_counter.Insert (2, total_food_counter_number [i]);
				total_requested_item.Remove (total_requested_item [i]);
				total_food_counter_number.Remove (total_food_counter_number [i]); 
			}else if (repeat && !added &&forget_item_request_total_request.Count>1 && temp1!=local_forget_cc && Mathf.Abs(total_food_counter_number [i] - forget_item_request_counter[temp2+1])>2) {
				added = true;
				local_forget_cc--;
				forget_item_request_name.Insert (temp2+2, total_requested_item [i]);
				forget_item_request_counter.Insert (temp2+2, total_food_counter_number [i]);
				total_requested_item.Remove (total_requested_item [i]);
				total_food_counter_number.Remove (total_food_counter_number [i]); 
			} else if (!added && local_forget_cc==1) {
				continue;
			} else {
				local_forget_cc--;
				forget_item_request_name.Add (total_requested_item [i]);
				forget_item_request_counter.Add (total_food_counter_number [i]);
				total_requested_item.Remove (total_requested_item [i]);
				total_food_counter_number.Remove (total_food_counter_number [i]); 
			}
			if (local_forget_cc == 0) {
				i = total_requested_item.Count + 1;
			}
		}
	}

	/// <summary>
	/// Builds the order-size queue and picks which spawn indices get special customers. Entry i of
	/// request_types_customer_no adds i + 3 that many times, so counts 2 and 1 give 3, 3, 4 before
	/// shuffling.
	/// </summary>
	void arrange_customer() {
		for (int i = 0; i < request_types_customer_no.Count; i++) {
			if (request_types_customer_no [i] != 0) {
				for (int j = 0; j < request_types_customer_no [i]; j++) {
					customers_request_queue.Add (i+3);
				}
			}
		}
		customers_request_queue = customers_request_queue.OrderBy (i => UnityEngine.Random.value).ToList ();

		// rad_val is a shuffled list of every spawn index; each kind below removes its picks, so
		// an index taken by one kind is unavailable to the next.
		List <int> rad_val = new List <int> ();
		for (int i = 0; i < total_customer[0]; i++) {
			rad_val.Add (i);
		}
		rad_val = rad_val.OrderBy (i => UnityEngine.Random.value).ToList ();

		if (outside_prank_thief_lost_no [3] > 0) {
			int cc = rad_val.Count / outside_prank_thief_lost_no [3];
			for (int i = 0; i < outside_prank_thief_lost_no [3]; i++) {
				forget_item_entry_number.Add (rad_val [cc * i]);
				rad_val.Remove (rad_val [cc * i]);
			}
		}
		// Takes every cc-th entry of the shrinking list, where cc is the remaining count divided
		// by the number wanted. With 10 indices left and 2 outsiders, cc is 5: the first pick is
		// entry 0, then entry 5 of the 9 left. Past the end the last entry is taken, and nothing
		// once the list is empty, so fewer may be chosen than asked.
		if (outside_prank_thief_lost_no [0] > 0) {
			int cc = rad_val.Count / outside_prank_thief_lost_no [0];
			for (int i = 0; i < outside_prank_thief_lost_no[0]; i++) {
				if (cc * i >= rad_val.Count) {
					if (rad_val.Count > 0) {
						outsider_entry_number.Add (rad_val [rad_val.Count - 1]);
						rad_val.RemoveAt (rad_val.Count - 1);
					}
				} else {
					outsider_entry_number.Add (rad_val [cc * i]);
					rad_val.Remove (rad_val [cc * i]);
				}
			}
		}
		// Prank indices are chosen the same way from whatever the outsiders left.
		if (outside_prank_thief_lost_no [1] > 0) {
			int cc = rad_val.Count / outside_prank_thief_lost_no [1];
			for (int i = 0; i < outside_prank_thief_lost_no[1]; i++) {
				if (cc * i >= rad_val.Count) {
					if (rad_val.Count > 0) {
						prank_entry_number.Add (rad_val [rad_val.Count - 1]);
						rad_val.RemoveAt (rad_val.Count - 1);
					}
				} else {
					prank_entry_number.Add (rad_val [cc * i]);
					rad_val.Remove (rad_val [cc * i]);
				}
			}
		}
		// A thief index still gets its regular customer in start_customer_in, with the thief added
		// on top.
		if (outside_prank_thief_lost_no [2] > 0) {
			int cc = rad_val.Count / outside_prank_thief_lost_no [2];
			for (int i = 0; i < outside_prank_thief_lost_no[2]; i++) {
				if (cc * i >= rad_val.Count) {
					if (rad_val.Count > 0) {
						thief_entry_number.Add (rad_val [rad_val.Count - 1]);
						rad_val.RemoveAt (rad_val.Count - 1);
					}
				} else {
					thief_entry_number.Add (rad_val [cc * i]);
					rad_val.Remove (rad_val [cc * i]);
				}
			}
		}
	}
	/// <summary>
	/// Picks, with equal chance, one speed group whose customer_introduced entry is positive, then
	/// instantiates a prefab from that group into gen.
	/// </summary>
	void gen_customer_with_type () {
		List <int> localprobability = new List <int> ();
		for (int i = 0; i < 3; i++) {
			// Adds the number of each speed group that has at least one introduced prefab.
			if (customer_introduced [i] > 0) {
				localprobability.Add (i + 1);
			}
		}
		// At least one of the first three customer_introduced entries must be positive; otherwise
		// the list is empty and this indexing throws.
		int randomvalue = localprobability [UnityEngine.Random.Range (0, localprobability.Count)];
		if (randomvalue == 1) {
			randomvalue = UnityEngine.Random.Range (0, customer_introduced [0] - 1);
			gen = Instantiate (slow_customer [randomvalue]) as GameObject;
		}else if (randomvalue == 2) {
			randomvalue = UnityEngine.Random.Range (0, customer_introduced [1] - 1);
			gen = Instantiate (normal_customer [randomvalue]) as GameObject;
		}else{
			randomvalue = UnityEngine.Random.Range (0, customer_introduced [2] - 1);
			gen = Instantiate (fast_customer [randomvalue]) as GameObject;
		}
	}


	/// <summary>
	/// Spawns an outsider named Customer_out plus a running count and registers that name with
	/// outsider_touch_mode2 on counter 17. It takes the first three pool entries and removes them,
	/// so the pool must hold at least three items at each call.
	/// </summary>
	void set_customer_details_outside () {
		outside_count++;
		gen_customer_with_type ();
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.name = "Customer_out"+ outside_count;
		save_last_name_gen = gen.name;
		gen.GetComponent <wayHolder_mode2> ().customer_type = "outsider";
		// Each spawn puts the body at order -7000, the basket at -6999 and the eye at -6998, so
		// within one customer the eye draws over the basket and the basket over the body.
		gen.GetComponent <SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;

		count_img_obj.all_counters [17].GetComponent <outsider_touch_mode2> ().customer_name.Add (gen.name);
		for (int i = 0; i < 3; i++) {
			gen.GetComponent <customer_mode2> ().food_req_list.Add (outsider_request_name [i]);
			gen.GetComponent <customer_mode2> ().food_counter_list.Add (outsider_request_counter_no [i]);	
		}
		for (int i = 0; i < 3; i++) {
			outsider_request_name.RemoveAt (0);
			outsider_request_counter_no.RemoveAt (0);

		}
	}


	void set_customer_forget_item () {
		gen_customer_with_type ();
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.GetComponent <SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;
		gen.GetComponent <wayHolder_mode2> ().customer_type = "forget_item";
		gen.name = "Customer" + count_cust;
		save_last_name_gen = gen.name;
		for (int i = 0; i < forget_item_request_total_request [0]; i++) {
			gen.GetComponent <customer_mode2> ().food_req_list.Add (forget_item_request_name [i]);
			gen.GetComponent <customer_mode2> ().food_counter_list.Add (forget_item_request_counter [i]);	
		}
		for (int i = 0; i < forget_item_request_total_request [0]; i++) {
			forget_item_request_name.RemoveAt (0);
			forget_item_request_counter.RemoveAt (0);
		}
		forget_item_request_total_request.RemoveAt (0);
	}


	/// <summary>
	/// Runs as a coroutine so the thief enters two seconds after the regular customer of the same
	/// index. The name set after gen_thief_here lands on the thief because no yield falls between
	/// the two lines. The thief never updates save_last_name_gen, so it never becomes a batch
	/// token.
	/// </summary>
	IEnumerator set_customer_thief () {
		yield return new WaitForSeconds (2f);
		thief_count++;
		gen_thief_here ();
		gen.name = "Customer_thief" + thief_count.ToString ();
	}

	/// <summary>
	/// The thief's list is every food counter except cake and coffee, read from the level's counter
	/// lists rather than the request pool, so it uses up no requested items or queue entries.
	/// </summary>
	void gen_thief_here () {
		gen_customer_with_type ();
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.GetComponent <SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;

		gen.GetComponent <wayHolder_mode2> ().customer_type = "thief";
		for (int i = 0; i < total_food_counter_name.Count; i++) {
			if (total_food_counter_name [i] != "cake" && total_food_counter_name [i] != "coffee") {
				gen.GetComponent <customer_mode2> ().food_req_list.Add (total_food_counter_name [i]);
				gen.GetComponent <customer_mode2> ().food_counter_list.Add (total_food_index_number [i]);
			}
		}
	}

	/// <summary>
	/// Random.Range(0, 10) gives 0 to 9, so prefab 0 is chosen for 0 to 3 (four in ten) and prefabs
	/// 1 and 2 for 4 to 6 and 7 to 9 (three in ten each). The prank customer then takes its order
	/// from the queue like a regular customer.
	/// </summary>
	void gen_prank_here () {
		int local_pr = UnityEngine.Random.Range (0, 10);
		if (local_pr <= 3) {
			gen = Instantiate (prank_customer [0]) as GameObject;
		} else if (local_pr <= 6) {
			gen = Instantiate (prank_customer [1]) as GameObject;
		} else {
			gen = Instantiate (prank_customer [2]) as GameObject;
		}
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.name = "Customer" + count_cust;
		save_last_name_gen = gen.name;
		gen.GetComponent <SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;
		gen.GetComponent <wayHolder_mode2> ().customer_type = "prank";

		set_customer_requests ();
	}

	/// <summary>
	/// Maps the order size at the front of the queue to a speed group: 3 or 4 items give a slow
	/// customer, 5 or 6 a normal one, and larger orders a fast one.
	/// </summary>
	void gen_normal_customer_here () {
		string sp_type =	string.Empty;
		if (customers_request_queue [0] == 3 || customers_request_queue [0] == 4) {
			int rad_c = UnityEngine.Random.Range (0, customer_introduced [0]);
			// A repeat of the group's previous prefab steps up one index, or down one when already
			// at the top. With 3 prefabs and 2 drawn twice, the second draw becomes 1; with a
			// single prefab the index stays 0.
			if (rad_c == localsave_rad) {
				if (rad_c < customer_introduced [0] - 1) {
					rad_c++;
				} else if (rad_c > 0) {
					rad_c--;
				}
			}
			localsave_rad = rad_c;
			gen = Instantiate (slow_customer [rad_c]) as GameObject;
			sp_type = string.Empty;
		} else if (customers_request_queue [0] == 5 || customers_request_queue [0] == 6) {
			int rad_c = UnityEngine.Random.Range (0, customer_introduced [1]);
			if (rad_c == localsave_rad_1) {
				if (rad_c < customer_introduced [1] - 1) {
					rad_c++;
				} else if (rad_c > 0) {
					rad_c--;
				}
			}
			localsave_rad_1 = rad_c;
			gen = Instantiate (normal_customer [rad_c]) as GameObject;
			// Range(0, 4) gives 0 to 3, so half of normal customers get the extra_move type.
			int local_ran = UnityEngine.Random.Range (0, 4);
			if (local_ran < 2) {
				sp_type = "extra_move";
			}
		} else {
			int rad_c = UnityEngine.Random.Range (0, customer_introduced [2]);
			if (rad_c == localsave_rad_2) {
				if (rad_c < customer_introduced [2] - 1) {
					rad_c++;
				} else if (rad_c > 0) {
					rad_c--;
				}
			}
			localsave_rad_2 = rad_c;
			gen = Instantiate (fast_customer [rad_c]) as GameObject;
			// Fast customers get extra_move half the time, and only from level 19 up; slow
			// customers always get an empty type.
			int local_ran = UnityEngine.Random.Range (0, 2);
			if (level_no >= 19 && local_ran == 1) {
				sp_type = "extra_move";
			}
		}
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.name = "Customer" + count_cust;
		save_last_name_gen = gen.name;
		gen.GetComponent <SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;
		gen.GetComponent <wayHolder_mode2> ().customer_type = sp_type;
		set_customer_requests ();

	}
	/// <summary>
	/// Gives gen the first queue[0] items of the pool with their counters, then removes them and
	/// the queue entry. With a front entry of 4, the first four pool items go to this customer, so
	/// the shuffled pool order decides each order.
	/// </summary>
	void set_customer_requests () {
		for (int i = 0; i < customers_request_queue [0]; i++) {
			gen.GetComponent <customer_mode2> ().food_req_list.Add (total_requested_item [i]);
			gen.GetComponent <customer_mode2> ().food_counter_list.Add (total_food_counter_number [i]);
		}
		for (int i = 0; i < customers_request_queue [0]; i++) {
			total_requested_item.RemoveAt (0);
			total_food_counter_number.RemoveAt (0);
		}
		customers_request_queue.RemoveAt (0);
		
	}
	/// <summary>
	/// Spawns from index start_val on, waiting gen_next_cust_time before each spawn. The
	/// forget-item, outsider and prank lists are checked first; any other index gets a regular
	/// customer, and a thief index also launches set_customer_thief.
	/// </summary>
	IEnumerator start_customer_in () {
		if (!isTimeOut) {
			for (int i = start_val; i < total_customer [0]; i++) {
				// Checked before each spawn, so setting isTimeOut stops further customers; the
				// remaining indices are then stepped through without waiting.
				if (!isTimeOut) {
					yield return new WaitForSeconds (gen_next_cust_time);
					// start_val advances before the spawn, so a restart resumes at the next index
					// instead of repeating this one.
					start_val++;
					count_cust++;
					local_cc++;
					if (forget_item_entry_number.Contains (i)) {
						set_customer_forget_item ();
					} else if (outsider_entry_number.Contains (i)) {
						set_customer_details_outside ();
					} else if (prank_entry_number.Contains (i)) {
						gen_prank_here ();
					} else {
						normal_cust_count++;
						gen_normal_customer_here ();
					}

					if (thief_entry_number.Contains (i)) {
						StartCoroutine ("set_customer_thief");
					}
					// A batch ends at the fifth spawn. The customer saved at the third spawn gets
					// gen_next_customer_seq set, or nothing is set if that object no longer
					// exists. The coroutine then ends until gen_next_customers starts it again.
					if (local_cc == 5) {
						local_cc = 0;
						if (GameObject.Find (save_token_cust_name) != null) {
							GameObject.Find (save_token_cust_name).GetComponent<wayHolder_mode2> ().gen_next_customer_seq = true;
						}
						StopCoroutine ("start_customer_in");
						yield break;
					} else if (local_cc == 3) {
						save_token_cust_name = save_last_name_gen;
					}
				}
			}
		}
		StopCoroutine ("start_customer_in");
		StopCoroutine ("start_customer_in");
	}
	/// <summary>
	/// Restarts spawning while fewer than total_customer[0] customers have been made; start_val
	/// carries the position over, so the sequence continues.
	/// </summary>
	public void gen_next_customers () {
		if (count_cust < total_customer [0]) {
			StartCoroutine ("start_customer_in");
		}
	}
	/// <summary>
	/// Adds one to time each second by waiting one second and starting a fresh copy of itself,
	/// which keeps a single timer chain running.
	/// </summary>
	IEnumerator time_count () {
		yield return new WaitForSeconds (1);
		time++;
		StartCoroutine ("time_count");
	}
}
