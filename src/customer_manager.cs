/*
 * Drives a level's customer flow. On Awake, counter_details fills the level's request lists by
 * reflection. The requested items are then shuffled, outsider batches are carved out, and arrival
 * indices are picked for special customer kinds. start_customer_in then spawns customers one delay
 * apart, picks each one's kind by arrival index, and gives it the next slice of items and counter
 * numbers from the front of the shared lists. Spawning pauses after five customers per batch, and
 * the third of each batch is flagged through gen_next_customer_seq; gen_next_customers restarts
 * spawning while customers remain. Static fields, reset in Awake, hold level-wide totals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class customer_manager : MonoBehaviour 
{
	/// <summary>
	/// Random permutation of indices into total_requested_item, built in Awake and consumed by
	/// shuffle_order.
	/// </summary>
	private List<int> shuffle_list;
	public Sprite poly_bag, basket_fill, cash_img, forget_item_img, invoice_img;
	public List<GameObject> slow_customer = new List<GameObject>();
	public List<GameObject> normal_customer = new List<GameObject>();
	public List<GameObject> fast_customer = new List<GameObject>();
	public List<GameObject> prank_customer = new List<GameObject>();
	/// <summary>
	/// The first three entries count the usable slow, normal and fast prefabs; spawn code uses them
	/// as random index bounds.
	/// </summary>
	public List<int> customer_introduced = new List<int>();
	public List<int> prank_introduced = new List<int>();
	public Sprite kiwi,berry,orange,tea,coffee,shake;
	/// <summary>
	/// Entry 0 is the level's customer count; it bounds the spawn loop and seeds the static totals.
	/// </summary>
	public List<int> total_customer = new List<int>();
	public List<string> forget_item_request_name;
	/// <summary>
	/// Names and counter numbers are stored flat; forget_item_request_total_request holds each
	/// customer's item count, consumed from the front when that customer spawns.
	/// </summary>
	public List<int> forget_item_request_counter, forget_item_request_total_request;
	public List<string> total_food_counter_name = new List<string>();
	public List<int> total_food_index_number = new List<int>();
	public List<string> types_juice_unlock = new List<string>();
	public List<int> types_juice_counting = new List<int>();
	public List<string> types_drink_unlock = new List<string>();
	public List<int> types_drink_counting = new List<int>();
	public List<string> total_food_items = new List<string>();
	/// <summary>
	/// total_requested_item and total_food_counter_number are parallel lists, so every reorder or
	/// removal is done on both to keep each name paired with its counter.
	/// </summary>
	public List<string> total_requested_item = new List<string>();
	public List<int> total_food_counter_number = new List<int>();
	/// <summary>
	/// Entry i counts customers asking for i+3 items; entry 0 (three-item customers) is the pool
	/// outsiders are drawn from.
	/// </summary>
	public List<int> request_types_customer_no = new List<int>();
	/// <summary>
	/// As read by arrange_customer, entry 0 is the outsider count, 1 prank, 2 thief and 3
	/// forget-item.
	/// </summary>
	public List<int> outside_prank_thief_lost_no = new List<int>();
	public List<Sprite> total_food_sprite = new List<Sprite>();
	public List<int> customer_request_count = new List<int>();
	public List<string> outsider_request_name = new List<string>();
	public List<int> outsider_request_counter_no = new List<int>();
	/// <summary>
	/// Shuffled per-customer item counts; the front entry tells the next prank or normal customer
	/// how many items to take.
	/// </summary>
	public List<int> customers_request_queue = new List<int>();
	public List<int> prank_customer_no = new List<int>();
	public List<string> customer_on_door = new List<string>();
	string save_last_name_gen = string.Empty;
	/// <summary>
	/// These lists hold 0-based arrival indices assigned to each special kind; start_customer_in
	/// checks its loop index against them.
	/// </summary>
	List<int> forget_item_entry_number = new List<int>();
	List<int> outsider_entry_number = new List<int>();
	List<int> prank_entry_number = new List<int>();
	List<int> thief_entry_number = new List<int>();
	/// <summary>
	/// Drawn once per level, so every spawn in the level uses the same gap of 3 to 5 seconds.
	/// </summary>
	float gen_next_cust_time;
	int count_cust;
	counter_details fc_details;
	counter_img_manager count_img_obj;
	object[] arguments;
	/// <summary>
	/// The most recently instantiated customer; the generator methods set it and then configure it
	/// in place.
	/// </summary>
	GameObject gen;
	public static int level_no = 50;
	public static int customer_total,customer_lost,customer_served,level_com_check,bonus_amount;
	public static bool gen_static;
	public static int wiper_cleaner_amount;
	public static bool cashier_on_counter;
	public GameObject cashier_obj;
	public static bool isTimeOut;

	void Awake()
	{
		// The cashier object is shown or hidden to match the static cashier_on_counter flag.
		if(cashier_obj!=null && cashier_on_counter)
		{
			cashier_obj.SetActive(true);
		}
		else if(cashier_obj!=null && !cashier_on_counter)
		{
			cashier_obj.SetActive(false);
		}

		isTimeOut = false;
		customer_on_door = new List<string> ();
		customer_lost = 0;level_com_check = 0;
		customer_total = 0; bonus_amount=0;
		customer_served = 0;wiper_cleaner_amount = 0;
		// Overwrites the static initializer with the level chosen on the home screen.
		level_no = home_script.mode1_level_no;
		gen_next_cust_time = Random.Range (3f, 5f);
		count_cust = 0;
		fc_details = new counter_details ();
		string MethodName = "Level";
		// The thirteen lists are passed by reference to counter_details.Level; the steps below
		// read these same list objects, so Level must fill them in place rather than replace them.
		arguments = new object[13] {total_customer,customer_introduced,prank_introduced,total_requested_item,total_food_counter_number,request_types_customer_no,outside_prank_thief_lost_no, total_food_counter_name, total_food_index_number, types_juice_unlock, types_juice_counting, types_drink_unlock, types_drink_counting};
		typeof(counter_details).GetMethod(MethodName).Invoke(fc_details, arguments);
		shuffle_list = new List<int> (total_requested_item.Count);
		// Builds 0..n-1 and orders it by random keys; for four items [0,1,2,3] might become
		// [2,0,3,1].
		for (int i=0; i<total_requested_item.Count; i++) {
			shuffle_list.Add (i);
		}
		shuffle_list = shuffle_list.OrderBy(i=> Random.value).ToList();
		shuffle_order ();
		outside_prank_thief_lost_no[3] = 0;
		if (outside_prank_thief_lost_no [3] > 0) {
			for (int _fi=1; _fi<=outside_prank_thief_lost_no[3]; _fi++) {
				separate_request_for_forget_item ();
			}
		}
		// Each outsider consumes one three-item customer, so the outsider count may not exceed
		// request_types_customer_no[0]; otherwise only a log line is written and no outsider batch
		// is separated.
		if (outside_prank_thief_lost_no [0] > 0) {
			if (outside_prank_thief_lost_no [0] <= request_types_customer_no [0]) {
				for (int _fi=1; _fi<=outside_prank_thief_lost_no[0]; _fi++) {
					separate_request_for_outside_item();
				}
			} else {
				Debug.Log ("Alert------outside customer number less than r3 no. of customer");
			}
		}
		// level_com_check and customer_total both start at the level's customer count.
		level_com_check = total_customer [0];
		customer_total = total_customer [0];
		count_img_obj = GameObject.Find ("counter_img_manager").GetComponent<counter_img_manager> ();
		// Runs after the separation calls because they decrement request_types_customer_no, which
		// sets how many queue entries arrange_customer makes.
		arrange_customer ();

		// Missing tutorial keys are stored as false so the checks below always read a defined
		// value.
		if(!PlayerPrefs.HasKey("play_how_tutorial"))
		{
			PlayerPrefsX.SetBool("play_how_tutorial",false);
		}
		if(!PlayerPrefs.HasKey("bakery_tutorial"))
		{
			PlayerPrefsX.SetBool("bakery_tutorial",false);
		}
		if(!PlayerPrefs.HasKey("outsider_tutorial"))
		{
			PlayerPrefsX.SetBool("outsider_tutorial",false);
		}
		// Spawning starts here except on mode 1 level 1 before play_how_tutorial is set, or mode 1
		// level 30 before bakery_tutorial is set; in those cases start_cust_tut is the public
		// entry that starts it.
		if(PlayerPrefsX.GetBool("play_how_tutorial") || home_script.mode_no != 1 || (home_script.mode_no == 1 && home_script.mode1_level_no != 1)){
			if(PlayerPrefsX.GetBool("bakery_tutorial") || home_script.mode_no != 1 || home_script.mode1_level_no != 30)
			{
				StartCoroutine ("start_customer_in");
			}
		}
		StartCoroutine ("time_count");

	}
	public void start_cust_tut()
	{
		StartCoroutine ("time_count");
		StartCoroutine ("start_customer_in");
	}
	 void shuffle_order()
	{
		// Works from copies because both fields are rebuilt. New position i receives old entry
		// shuffle_list[i]: with [2,0,1], [a,b,c] becomes [c,a,b]. shuffle_list must be as long as
		// the lists.
		List<string> tem_total_requested_item = new List<string> (total_requested_item);
		List<int> tem_total_food_counter_number = new List<int> (total_food_counter_number);
		total_requested_item = new List<string> ();
		total_food_counter_number = new List<int> ();
		int val = 0;
		for (int i=0; i<tem_total_requested_item.Count; i++) {
			val = shuffle_list [i];
			total_requested_item.Add (tem_total_requested_item [val]);
			total_food_counter_number.Add (tem_total_food_counter_number [val]);
		}
	}
	void separate_request_for_outside_item()
	{
		// Counts items taken for this outsider; the loop stops once three are taken.
		int for_3 = 0;
		request_types_customer_no [0]--;
		for (int j=0; j<total_requested_item.Count; j++) {
			// Juice and drink requests are never given to outsiders, and a name already pending in
			// outsider_request_name is passed over.
			if (total_requested_item [j] != "juice" && total_requested_item [j] != "drink") {
				if (outsider_request_name.Count == 0) {
					for_3++;
					outsider_request_name.Add (total_requested_item [j]);
					outsider_request_counter_no.Add (total_food_counter_number [j]);
					// Removal shifts later entries down one place, so j is stepped back to examine
					// the entry that moves into position j on the next pass.
					total_requested_item.Remove (total_requested_item[j]);
					total_food_counter_number.Remove (total_food_counter_number[j]);
					j--;
				} else if (outsider_request_name.Count > 0 && !outsider_request_name.Contains(total_requested_item [j])) {
					for_3++;
					outsider_request_name.Add (total_requested_item [j]);
					outsider_request_counter_no.Add (total_food_counter_number [j]);
					total_requested_item.Remove (total_requested_item[j]);
					total_food_counter_number.Remove (total_food_counter_number[j]);
					j--;
				}
			}
			if (for_3==3) {
				// Pushing j past Count ends the loop after the third item.
				j = total_requested_item.Count + 1;
			}
		}
	}

	void separate_request_for_forget_item()
	{
		List<int> _fi_request_pos = new List<int> ();
		// Collects the request sizes 4 to 8 that still have customers; the chosen size is then
		// taken from that customer type's count.
		for (int i=1; i<=5; i++) {
			if (request_types_customer_no [i] != 0) {
				_fi_request_pos.Add (i + 3);
			}
		}
		int _fi_total_request = _fi_request_pos [Random.Range (0, _fi_request_pos.Count-1)];
		forget_item_request_total_request.Add (_fi_total_request);
		request_types_customer_no [_fi_total_request-3]--;
		bool _en_spl = false;
		bool _second_frgot_item = false;
		int val_2 = _fi_total_request - 1;
		int forgott_counter = forget_item_request_counter.Count;
		if (forget_item_request_total_request.Count > 1) {
			_second_frgot_item = true;
		}
		for (int i=0; i<total_requested_item.Count; i++) { 
			// The first remaining item always goes to the forget-item customer. Later items are
			// placed by how far their counter number is from an earlier forget entry's, until the
			// chosen size is used up.
			if (i == 0) {
				_fi_total_request--;
				forget_item_request_name.Add (total_requested_item [i]);
				forget_item_request_counter.Add (total_food_counter_number [i]);
				total_requested_item.Remove (total_requested_item[i]);
				total_food_counter_number.Remove (total_food_counter_number[i]);
			} else if (!_en_spl && forget_item_request_total_request.Count == 1 && forget_item_request_counter.Count > 1 && !_second_frgot_item && Mathf.Abs (total_food_counter_number [i] - forget_item_request_counter [1]) > 2) {
				_en_spl = true;
				_fi_total_request--;
				forget_item_request_name.Insert(2, total_requested_item [i]);
				forget_item_request_counter.Insert(2, total_food_counter_number [i]);
				total_requested_item.Remove (total_requested_item[i]);
				total_food_counter_number.Remove (total_food_counter_number[i]);
			}else if(_second_frgot_item && !_en_spl && forget_item_request_total_request.Count > 1 && val_2 != _fi_total_request && Mathf.Abs(total_food_counter_number[i]-forget_item_request_counter[forgott_counter+1]) > 2){
				_en_spl = true;
				_fi_total_request--;
				forget_item_request_name.Insert(forgott_counter+2, total_requested_item [i]);
				forget_item_request_counter.Insert(forgott_counter+2, total_food_counter_number [i]);
				total_requested_item.Remove (total_requested_item[i]);
				total_food_counter_number.Remove (total_food_counter_number[i]);
			} else {
				if (_en_spl || _fi_total_request != 1) {
					_fi_total_request--;
					forget_item_request_name.Add (total_requested_item [i]);
					forget_item_request_counter.Add (total_food_counter_number [i]);
					total_requested_item.Remove (total_requested_item[i]);
					total_food_counter_number.Remove (total_food_counter_number[i]);
				}
			}
			if (_fi_total_request == 0)
				i = total_requested_item.Count + 1;
		}
	}
		
	void arrange_customer()
	{
		// Expands the per-type counts into one entry per customer; counts [2,1] give [3,3,4]
		// before shuffling.
		for (int i=0; i<request_types_customer_no.Count; i++) {
			if (request_types_customer_no [i] != 0) {
				for (int j=0; j<request_types_customer_no[i]; j++) {
					customers_request_queue.Add (i + 3);
				}
			}
		}
		customers_request_queue = customers_request_queue.OrderBy(i=> Random.value).ToList();

		// Shuffled arrival indices 0..N-1 are dealt out to the special kinds. Each kind draws from
		// what earlier kinds left, so no index gets two of these kinds.
		List<int> temp_cust = new List<int> ();
		for (int i1=0; i1<total_customer[0]; i1++) {
			temp_cust.Add (i1);
		}
		temp_cust = temp_cust.OrderBy (i => Random.value).ToList ();


		if (outside_prank_thief_lost_no [3] > 0) {
			// Picks evenly spaced positions spl*i in the remaining list. With 10 customers and 2
			// outsiders, spl is 5: it takes position 0, then position 5 of the 9 left.
			int spl = temp_cust.Count/outside_prank_thief_lost_no [3];
			for (int i=0; i<outside_prank_thief_lost_no[3]; i++) {
				forget_item_entry_number.Add (temp_cust [spl * i]);
				temp_cust.Remove (temp_cust [spl * i]);
			}
		}
		if (outside_prank_thief_lost_no [0] > 0) {
			int spl = temp_cust.Count/outside_prank_thief_lost_no [0];
			for (int i=0; i<outside_prank_thief_lost_no[0]; i++) {
				// When spl*i runs past the shrunken list, the last remaining index is taken
				// instead; an empty list adds nothing.
				if (spl * i >= temp_cust.Count) {
					if (temp_cust.Count > 0) {
						outsider_entry_number.Add (temp_cust [temp_cust.Count-1]);
						temp_cust.RemoveAt (temp_cust.Count-1);
					}
				} else {
					outsider_entry_number.Add (temp_cust [spl * i]);
					temp_cust.Remove (temp_cust [spl * i]);
				}
			}
		}
		if (outside_prank_thief_lost_no [1] > 0) {
			int spl = temp_cust.Count/outside_prank_thief_lost_no [1];
			for (int i=0; i<outside_prank_thief_lost_no[1]; i++) {
				if (spl * i >= temp_cust.Count) {
							if (temp_cust.Count > 0) {
								prank_entry_number.Add (temp_cust [temp_cust.Count-1]);
								temp_cust.RemoveAt (temp_cust.Count-1);
							}
				} else {
					prank_entry_number.Add (temp_cust [spl * i]);
					temp_cust.Remove (temp_cust [spl * i]);
				}
			}
		}
		if (outside_prank_thief_lost_no [2] > 0) {
			int spl = temp_cust.Count/outside_prank_thief_lost_no [2];
			for (int i=0; i<outside_prank_thief_lost_no[2]; i++) {
				if (spl * i >= temp_cust.Count) {
					if (temp_cust.Count > 0) {
						thief_entry_number.Add (temp_cust [temp_cust.Count-1]);
						temp_cust.RemoveAt (temp_cust.Count-1);
					}
				} else {
					thief_entry_number.Add (temp_cust [spl * i]);
					temp_cust.Remove (temp_cust [spl * i]);
				}

			}
		}
	}
	void gen_customer_with_type()
	{
		//0-intro slowcust-true, 1-normalcust-true, 2-fastcust-true
		List<int> no_of_true = new List<int> ();
		// Only categories with at least one introduced prefab can be chosen, so at least one of
		// the first three counts must be positive.
		for (int y=0; y<3; y++) {
			if (customer_introduced [y] > 0) {
				no_of_true.Add (y + 1);
			}
		}
		int ran_no = no_of_true [Random.Range (0, no_of_true.Count)];
		if (ran_no == 1) {
			ran_no = Random.Range(0,customer_introduced[0]-1);
			gen = Instantiate(slow_customer[ran_no]) as GameObject;

		} else if (ran_no == 2) {
			ran_no = Random.Range(0,customer_introduced[1]-1);
			gen = Instantiate(normal_customer[ran_no]) as GameObject;

		} else {
			ran_no = Random.Range(0,customer_introduced[2]-1);
			gen = Instantiate(fast_customer[ran_no]) as GameObject;
		}
	}


	void set_customer_details_outside()
	{
		// Outsiders are named by their own counter, Customer_outN, and that name is registered on
		// counter 17's outsider_touch.
		outside_count++;
		gen_customer_with_type ();
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.name = "Customer_out" + outside_count;
		save_last_name_gen = gen.name;
		gen.GetComponent<wayHolder> ().customer_type = "outsider";
		// Body and image at -7000, basket at -6999 and eye at -6998 keep the basket above the body
		// and the eye above the basket, and place new arrivals behind higher-ordered sprites.
		gen.GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;
		count_img_obj.all_counters [17].GetComponent<outsider_touch> ().customer_name.Add (gen.name);
		// Takes the front three pending outsider items, then removes them, so at least three must
		// be pending.
		for (int i = 0; i < 3; i++) {
			gen.GetComponent<customer> ().food_req_list.Add (outsider_request_name [i]);
			gen.GetComponent<customer> ().food_counter_list.Add (outsider_request_counter_no [i]);
		}
		for (int k = 0; k < 3; k++) {
			outsider_request_name.RemoveAt (0);
			outsider_request_counter_no.RemoveAt (0);
		}
	}

	void set_customer_forget_item()
	{
		gen_customer_with_type ();
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;
		gen.GetComponent<wayHolder> ().customer_type = "forget_item";
		gen.name = "Customer" + count_cust;
		save_last_name_gen = gen.name;

		// The front count says how many flat entries belong to this customer; they are copied,
		// removed, and then the count itself is dropped.
		for (int i = 0; i < forget_item_request_total_request [0]; i++) {
			gen.GetComponent<customer> ().food_req_list.Add (forget_item_request_name [i]);
			gen.GetComponent<customer> ().food_counter_list.Add (forget_item_request_counter [i]);
		}
		for (int k = 0; k < forget_item_request_total_request [0]; k++) {
			forget_item_request_name.RemoveAt (0);
			forget_item_request_counter.RemoveAt (0);
		}
		forget_item_request_total_request.RemoveAt (0);
	}

	IEnumerator set_customer_thief()
	{
		// The thief appears 2 seconds after the arrival that triggered it, in addition to that
		// arrival's own customer.
		yield return new WaitForSeconds (2f);
		thief_count++;
		gen_thief_here ();
		gen.name = "Customer_thief" + thief_count.ToString();
	}
	void gen_thief_here()
	{
		gen_customer_with_type ();
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;
		gen.GetComponent<wayHolder> ().customer_type = "thief";
		// A thief's list is every counter except juice and drink, read from
		// total_food_counter_name and its index list.
		for (int i = 0; i < total_food_counter_name.Count; i++) {
			if (total_food_counter_name [i] != "juice" && total_food_counter_name [i] != "drink") {
				gen.GetComponent<customer> ().food_req_list.Add (total_food_counter_name [i]);
				gen.GetComponent<customer> ().food_counter_list.Add (total_food_index_number [i]);
			}
		}
	}
	void gen_prank_here()
	{
		// Prank prefab by level: below 51 uses prefab 0; 51 uses 1; 52 to 66 picks 0 or 1 evenly;
		// 67 uses 2; above 67 a draw of 0 to 9 gives 0 for 0 to 3, 1 for 4 to 6, and 2 for 7 to 9.
		if (home_script.mode1_level_no < 51) {
			gen = Instantiate (prank_customer [0]) as GameObject;
		} else if (home_script.mode1_level_no == 51) {
			gen = Instantiate (prank_customer [1]) as GameObject;
		} else if (home_script.mode1_level_no < 67) {
			int rand = Random.Range (0, 10);
			if (rand < 5) {
				gen = Instantiate (prank_customer [0]) as GameObject;
			} else {
				gen = Instantiate (prank_customer [1]) as GameObject;
			}
		} else if(home_script.mode1_level_no == 67){
			gen = Instantiate (prank_customer [2]) as GameObject;
		}else {
			int rand = Random.Range (0, 10);
			if (rand <= 3) {
				gen = Instantiate (prank_customer [0]) as GameObject;
			} else if (rand <= 6) {
				gen = Instantiate (prank_customer [1]) as GameObject;
			} else {
				gen = Instantiate (prank_customer [2]) as GameObject;
			}
		}
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.name = "Customer" + count_cust;
		save_last_name_gen = gen.name;
		gen.GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;
		gen.GetComponent<wayHolder>().customer_type= "prank";
		set_customer_requests ();
	}
	void gen_normal_customer_here()
	{
		string save_customer = string.Empty;
		// Queue fronts of 3 or 4 items get a slow customer, 5 or 6 a normal one, and larger sizes
		// a fast one.
		if(customers_request_queue[0] == 3 || customers_request_queue[0] == 4){
			int intro_cust_rad = Random.Range(0,customer_introduced[0]);
			// Avoids repeating the previous prefab by stepping one up, or one down at the top.
			// With three prefabs, a previous pick of 2 and a new draw of 2, the result is 1; with
			// one prefab the repeat stays.
			if(intro_cust_rad == localsave_rad){
				if(intro_cust_rad < customer_introduced[0]-1){
					intro_cust_rad++;
				}else if(intro_cust_rad > 0){
					intro_cust_rad--;
				}
			}
			localsave_rad = intro_cust_rad;
			// In levels listed in customer_intro_level_no, the first customer generated uses the
			// prefab index given by the first digit of the matching customer_cat_type entry minus
			// one ("2..." gives 1); coun keeps this to once per instance.
			if(coun==0 && upgrade_mode1_ui.customer_intro_level_no.Contains (home_script.mode1_level_no)){
				val_str = upgrade_mode1_ui.customer_cat_type[upgrade_mode1_ui.customer_intro_level_no.IndexOf(home_script.mode1_level_no)];
				val_str = val_str.Substring(0,1);
				intro_cust_rad = int.Parse(val_str)-1;
				coun = 1;
			}
			gen = Instantiate (slow_customer [intro_cust_rad]) as GameObject;
			save_customer = string.Empty;
		}else if(customers_request_queue[0] == 5||customers_request_queue[0] == 6){
		
			int intro_cust_rad_1 = Random.Range(0,customer_introduced[1]);
			if(intro_cust_rad_1 == localsave_rad_1){
				if(intro_cust_rad_1 < customer_introduced[1]-1){
					intro_cust_rad_1++;
				}else if(intro_cust_rad_1 > 0){
					intro_cust_rad_1--;
				}
			}
			localsave_rad_1 = intro_cust_rad_1;
			if(coun==0 && upgrade_mode1_ui.customer_intro_level_no.Contains (home_script.mode1_level_no)){
				val_str = upgrade_mode1_ui.customer_cat_type[upgrade_mode1_ui.customer_intro_level_no.IndexOf(home_script.mode1_level_no)];
				val_str = val_str.Substring(0,1);
				intro_cust_rad_1 = int.Parse(val_str)-1;
				coun = 1;
			}
			gen = Instantiate (normal_customer [intro_cust_rad_1]) as GameObject;
			// Normal customers get extra_move when a draw of 0 to 3 is below 2, a one-in-two
			// chance.
			int rand = Random.Range(0,4);
			if(rand < 2){
				save_customer = "extra_move";
			}
		}else{
			int intro_cust_rand_2 = Random.Range(0,customer_introduced[2]);
			if(intro_cust_rand_2 == localsave_rad_2){
				if(intro_cust_rand_2 < customer_introduced[2]-1){
					intro_cust_rand_2++;
				}else if(intro_cust_rand_2 > 0){
					intro_cust_rand_2--;
				}
			}
			localsave_rad_2 = intro_cust_rand_2;
			if(coun==0 && upgrade_mode1_ui.customer_intro_level_no.Contains (home_script.mode1_level_no)){
				val_str = upgrade_mode1_ui.customer_cat_type[upgrade_mode1_ui.customer_intro_level_no.IndexOf(home_script.mode1_level_no)];
				val_str = val_str.Substring(0,1);
				intro_cust_rand_2 = int.Parse(val_str)-1;
				coun = 1;
			}
			gen = Instantiate (fast_customer [intro_cust_rand_2]) as GameObject;
			int second_rand = Random.Range(0,2);
			// Fast customers get extra_move with a one-in-two chance, and only from level 19 on;
			// slow customers never do.
			if(level_no >= 19 && second_rand == 1){
				save_customer = "extra_move";
			}
		}
		gen.transform.localPosition = new Vector3 (3.5f, 3f, -2f);
		gen.name = "Customer" + count_cust;
		save_last_name_gen = gen.name;
		gen.GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img").GetComponent<SpriteRenderer> ().sortingOrder = -7000;
		gen.transform.FindChild ("img/basket_in_hand").GetComponent<SpriteRenderer> ().sortingOrder = -6999;
		gen.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sortingOrder = -6998;
		gen.GetComponent<wayHolder>().customer_type= save_customer;
		set_customer_requests ();
	}
	void set_customer_requests ()
	{
		// Takes as many front items as the queue's front entry; a front of 4 copies the first four
		// names and counters, removes them, and drops that queue entry. At least that many items
		// must remain.
		for (int i = 0; i < customers_request_queue [0]; i++) {
			gen.GetComponent<customer>().food_req_list.Add(total_requested_item[i]);
			gen.GetComponent<customer>().food_counter_list.Add(total_food_counter_number[i]);
		}
		for (int i = 0; i < customers_request_queue [0]; i++) {
			total_requested_item.RemoveAt (0);
			total_food_counter_number.RemoveAt (0);
		}
		customers_request_queue.RemoveAt (0);
	}
	/// <summary>
	/// start_val is the next arrival index and persists across restarts, so each batch continues
	/// where the last stopped; local_cc counts spawns in the current batch.
	/// </summary>
	int start_val;
	int local_cc;
	public IEnumerator start_customer_in()
	{
		yield return new WaitForSeconds (0f);
		if(!isTimeOut)
		{
			// Each pass waits first and then checks isTimeOut again, since a timeout can be set
			// during the wait.
			for (int i=start_val; i < total_customer [0]; i++) {
				yield return new WaitForSeconds (gen_next_cust_time);
				if(!isTimeOut)
				{
					start_val++;
					count_cust++;
					local_cc++;
					// Kinds are tested in order forget-item, outsider, prank, then normal; a thief
					// index also spawns an extra thief.
					if(forget_item_entry_number.Contains(i)){
						set_customer_forget_item();
					}else if(outsider_entry_number.Contains(i)){
						set_customer_details_outside();
					}
					else if(prank_entry_number.Contains(i)){
						gen_prank_here();
					}
					else{
						normal_cust_count++;
						gen_normal_customer_here ();
					}
					if(thief_entry_number.Contains(i)){
						StartCoroutine("set_customer_thief");
					}
					// The fifth spawn ends the batch. The third spawn's name was saved, and that
					// customer, if still in the scene, is flagged to continue the sequence.
					// Outsider names such as Customer_out1 can be saved too.
					if(local_cc==5){
						local_cc=0;
						if(GameObject.Find(save_token_cust_name)!=null){
							GameObject.Find(save_token_cust_name).GetComponent<wayHolder>().gen_next_customer_seq = true;
						}
						break;
					}else if(local_cc==3){
						save_token_cust_name = save_last_name_gen;
					}
				}
			}
		}
		StopCoroutine ("start_customer_in");
	}
	public void gen_next_customers()
	{
		// Restarts spawning only while fewer than the level's total customers have spawned.
		if (count_cust < total_customer [0]) {
			StartCoroutine ("start_customer_in");
		}
	}
	string val_str = string.Empty;
	int outside_count;
	int thief_count;
	int coun;
	int localsave_rad;
	int localsave_rad_1;
	int localsave_rad_2;
	int normal_cust_count;
	int time;
	string save_token_cust_name = string.Empty;
	IEnumerator time_count()
	{
		// Each run waits a second, increments time, and starts a fresh copy of itself, so the
		// count keeps running while the component is active.
		yield return new WaitForSeconds(1f);
		time++;
		StartCoroutine("time_count");
	}

}
