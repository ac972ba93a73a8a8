/*
 * Runs one shop counter in a Unity scene. It takes its number from its object name, loads capacity
 * and upgrade level through a reflected counter_details call, and draws its stock as child sprites
 * at fixed positions for each upgrade level. Restocking from the player's cart or hand caps the
 * stock at counter_max_health, clears the old sprites, and lets a per-food layout routine spawn
 * one sprite per unit through the shared fields limit and go. Microwave, juice and drink counters
 * make their stock in coroutines instead. OnMouseDown adds the counter to the player's route or
 * removes it, and advances tutorial steps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Food_counter : MonoBehaviour {

	//gameobject intialize
	public GameObject food_item_load,juice_load;

	//for food_details
	public int counter_number;
	/// <summary>
	/// The object name captured in Awake. It marks this counter as selected in
	/// player_obj.Food_counter_name_list, and OnMouseDown compares its characters from index 12 on
	/// with the waypoint destination.
	/// </summary>
	private string food_counter_name;
	/// <summary>
	/// Receives the reflected &lt;food_name&gt;_health call, which writes the counter's numbers
	/// into counter_health.
	/// </summary>
	private counter_details fc_details;
	private Player_script player_obj;
	/// <summary>
	/// Answers player_in_store and destination_point_name, and is told to replan whenever this
	/// counter is selected or deselected.
	/// </summary>
	private wayPointHolder wphold;

	//follow order
	/*waiting customer*/public List<string> waiting_customer_name;
	/*max health of counter*/public int counter_max_health;
	/*waiting customer count*/ public int waiting_customer_count;
	/*for store waitint customer's time in seconds change in inspector*/ public int store_waiting_time;

	//generate update 1
	//food
	public string food_name = string.Empty;
	/// <summary>
	/// After Start, element 0 is the current stock count and element 1 is the loaded upgrade level
	/// that set_deta copies into upgrade_value. For the store, element 0 stays at the maximum and
	/// element 1 is read as the waiting time. The upgrade level picks the 'upgrade_N' child, each
	/// layout's slots, the sticker spot, the microwave plates and how many cups a drink run makes.
	/// </summary>
	public List<int> counter_health = new List<int>();
	/*upgrade*/ public int upgrade_value = 1;
	//juice
	/*juice*/ public string juice_select_string = string.Empty;
	//bakery
	private GameObject go;
	/// <summary>
	/// microwave_baking_done is cleared by microwave_on_fn and set at the end of gen_bakery, so it
	/// reads false while the fill bar runs.
	/// </summary>
	public bool microwave_baking, microwave_baking_done;
	//
	private customer_manager cust_manage_obj;
	/// <summary>
	/// Supplies the showcase base, top and mid sprites and the fruit and vegetable sticker sprites.
	/// </summary>
	private counter_img_manager counter_img_obj;
	/// <summary>
	/// Target stock count worked out by the two add methods. Each layout loop runs over the indices
	/// 0 to limit - 1; indices with no matching case spawn nothing, so at most the layout's slot
	/// count is drawn.
	/// </summary>
	private int limit;

	//vagitable and fruits
	public string veg_fruit_name = string.Empty;

	//prank
	public bool prank_on;
	public string prank_type = string.Empty;

	//private variabes
	private bool check_is_fruit_veg;
	/// <summary>
	/// Durations in seconds: bakery_time is set to 6 in microwave_on_fn, and juice_make_time is 4
	/// at level 1 and 6 otherwise.
	/// </summary>
	private float bakery_time,juice_make_time;
	/// <summary>
	/// How many cups juice_anim_upgrade spawns, 1 or 2, chosen in juice_selected by how much room
	/// the counter has.
	/// </summary>
	private int gen_1_2 = 1;


	//setup
	void Awake() {
		waiting_customer_name = new List<string> ();
		fc_details = new counter_details ();
		food_counter_name = gameObject.name;
		// Everything from index 12 of the object name must parse as an integer: a 12-character
		// prefix followed by '7' gives 7. A shorter name makes Substring throw, and a non-numeric
		// tail makes int.Parse throw. The number is a 1-based index into total_food_sprite, and
		// its text form is what this counter puts in the player's filling list.
		counter_number = int.Parse (food_counter_name.Substring (12));
		// The order marker pair stays hidden until OnMouseDown selects the counter. Both children
		// must exist; otherwise FindChild returns null and SetActive throws.
		transform.FindChild ("orderNumber").gameObject.SetActive (false);
		transform.FindChild ("order_img").gameObject.SetActive (false);
	}

	//intialize
	// Use this for initialization
	void Start () {
		// Seeds a default of 1 under '<food_name>_upgrade' only when the key is absent, leaving
		// any saved value untouched.
		if (!PlayerPrefs.HasKey (food_name + "_upgrade")) {
			PlayerPrefs.SetInt (food_name + "_upgrade", 1);
		}

		// Each lookup is by scene object name. If an object is missing, GetComponent is called on
		// null and Start throws before the counter is set up.
		player_obj = GameObject.Find ("Player").GetComponent<Player_script> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder> ();
		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<customer_manager> ();
		counter_img_obj = GameObject.Find ("counter_img_manager").GetComponent<counter_img_manager> ();
		if (!check_is_fruit_veg) {
			// The store keeps its loaded numbers as they are instead of going through set_deta, so
			// its stock is not reset to 0.
			if (food_name != "store") {
				set_deta ();
			} else {
				string x = food_name + "_health";
				// Calls the public counter_details method named '<food_name>_health', passing
				// counter_health as the argument. If no such method exists, GetMethod returns null
				// and Invoke throws.
				typeof(counter_details).GetMethod (x).Invoke (fc_details, new object[] { counter_health });
				counter_max_health = counter_health [0];	
				// For the store, element 1 is taken as the waiting time, so upgrade_value keeps
				// its default of 1.
				store_waiting_time = counter_health[1];
			}
		}
		// Runs after upgrade_value is loaded, so the upgrade children and showcase sprites
		// matching the loaded level are enabled.
		counter_img_change_on_upgrade ();
		// A counter with zero stock shows its sticker. After set_deta, every non-store counter
		// that has a sticker child starts in this state.
		if (transform.FindChild ("sticker") != null && counter_health[0] == 0) {
			sticker_fn ();
		}

		//prank deactivate
		if (transform.FindChild ("prank_wet_floor") != null) {
			// The prank children are optional, hence the null checks; when present they start
			// hidden.
			transform.FindChild ("prank_wet_floor").gameObject.SetActive (false);
		}
		if (transform.FindChild ("prank_spray") != null) {
			transform.FindChild ("prank_spray").gameObject.SetActive (false);
		}
	}

	//all food and counter details
	void set_deta(){
		// Makes the same reflected call as the store branch in Start, then moves the loaded first
		// value into counter_max_health and reuses element 0 as the live stock count, starting
		// from 0. Example: a loaded list {6, 2} becomes max 6, stock 0, upgrade 2.
		string m = food_name + "_health";
		typeof(counter_details).GetMethod (m).Invoke (fc_details, new object[] { counter_health });
		counter_max_health = counter_health [0];
		counter_health [0] = 0;	
		upgrade_value = counter_health [1];
	}
	/// <summary>
	/// Moves stock from player_obj.Player_cart_health into the counter, up to counter_max_health,
	/// then redraws it. Example: with max 6, stock 2 and cart 10, 10 &gt;= 4, so limit becomes 6
	/// and the cart drops to 6. With cart 3, 3 &lt; 4, so limit becomes 5 and the cart drops to 0.
	/// </summary>
	public void add_foods_acc_health(){
		if (player_obj.Player_cart_health >= counter_max_health - counter_health [0]) {
			limit = counter_max_health;
			player_obj.Player_cart_health -= counter_max_health - counter_health [0];
		} else {
			limit = counter_health [0] + player_obj.Player_cart_health;
			player_obj.Player_cart_health = 0;
		}
		// counter_health[0] now equals limit, which the layout routines read as the number of
		// sprites to draw.
		counter_health [0] = limit;
		// Old item sprites are removed first because the layouts redraw every unit from slot 0
		// rather than only the new ones. Sprites are cleared under 'upgrade_N' when that child
		// exists, otherwise directly under the counter. Destroy is deferred to the end of the
		// frame, so removing children inside the foreach does not disturb it.
		if (transform.FindChild ("upgrade_" + upgrade_value) != null) {
			foreach (Transform item in transform.FindChild ("upgrade_" + upgrade_value)) {
				if (item.name == "New Sprite") {
					Destroy (item.gameObject);
				}
			}
		} else {
			foreach (Transform item in transform) {
				if (item.name == "New Sprite") {
					Destroy (item.gameObject);
				}
			}
		}
		// A food name without a case here still has counter_health[0] updated, but nothing is
		// redrawn.
		switch (food_name) {
		case "milk":        
			milk_gen_fn ();
			break;
		case "chips":
			chips_gen_fn ();
			break;
		case "cheese":
			showcase_gen_fn ();
			break;
		case "fish":
			showcase_gen_fn ();
			break;
		case "meat":
			showcase_gen_fn ();
			break;
		case "salami":
			showcase_gen_fn ();
			break;
		case "icecream":
			icecream_gen_fn ();
			break;
		case "cabbage":
			fruit_veg_gn ();
			break;
		case "banana":
			fruit_veg_gn ();
			break;
		case "pumpkin":
			fruit_veg_gn ();
			break;
		case "watermelon":
			fruit_veg_gn ();
			break;
		case "carrot":
			fruit_veg_gn ();
			break;
		case "corn":
			fruit_veg_gn ();
			break;
		case "coke":
			cold_drink_gen ();
			break;
		case "dew":
			cold_drink_gen ();
			break;
		}

	}
	/// <summary>
	/// Hand-carried counterpart of add_foods_acc_health. It draws from
	/// player_obj.player_hand_counter_count instead of the cart and first hides the sticker child,
	/// which must exist. Example: with max 4, stock 1 and hand 2, 2 &lt; 3, so limit becomes 3 and
	/// the hand is emptied.
	/// </summary>
	public void add_bakery_food_fn(){   
		transform.FindChild ("sticker").gameObject.SetActive (false);
		if (player_obj.player_hand_counter_count >= counter_max_health - counter_health [0]) {
			limit = counter_max_health;
			player_obj.player_hand_counter_count -= counter_max_health - counter_health [0];
			// Once the hand reaches zero, the player's hand name, full flag and request bubble are
			// reset. The else branch always empties the hand, so it resets them unconditionally.
			if (player_obj.player_hand_counter_count == 0) {
				player_obj.player_hand_counter_name = string.Empty;
				player_obj.Player_hand_full = false;
				player_obj.request_bg_1_off ();
			}
		} else {
			limit = counter_health [0] + player_obj.player_hand_counter_count;
			player_obj.player_hand_counter_count = 0;
			player_obj.player_hand_counter_name = string.Empty;
			player_obj.Player_hand_full = false;
			player_obj.request_bg_1_off ();
		}
		counter_health [0] = limit;
		// Only sprites under 'upgrade_N' are cleared, matching bakery_gen_fn, which parents its
		// sprites to that child.
		if (transform.FindChild ("upgrade_" + upgrade_value) != null) {
			foreach (Transform item in transform.FindChild ("upgrade_" + upgrade_value)) {
				if (item.name == "New Sprite") {
					Destroy (item.gameObject);
				}
			}
		}
		// Redraws the whole new stock rather than only the added units.
		bakery_gen_fn ();
	}

	//gen all food & veg
	void milk_gen_fn(){
		// Milk sprites are parented straight to the counter by generate_fn. Levels 1, 2 and 3
		// offer 4, 6 and 8 slots, and each later slot gets a higher sortingOrder so it draws over
		// the earlier ones. Any other level draws nothing.
		switch (upgrade_value) {
		case 1:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.3571737f, -0.1841507f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1199;
					break;
				case 1:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.09116089f, -0.3089631f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1198;
					break;
				case 2:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.316555f, 0.4853997f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1195;
					break;
				case 3:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.0449692f, 0.3421235f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1194;
					break;
				}
			}
			break;
		case 2:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.4099584f, -0.1816499f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1199;
					break;
				case 1:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.2127029f, -0.2890015f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1198;
					break;
				case 2:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.00507319f, -0.3904607f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1197;
					break;
				case 3:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.4004064f, 0.5077307f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1195;
					break;
				case 4:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.2031512f, 0.4003775f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1194;
					break;
				case 5:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.004478455f, 0.2989173f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1193;
					break;
				}
			}
			break;
		case 3:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.4109318f, -0.2097201f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1199;
					break;
				case 1:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.2212471f, -0.3019295f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1198;
					break;
				case 2:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.01361692f, -0.4033887f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1197;
					break;
				case 3:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.3939362f, 0.2705765f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1195;
					break;
				case 4:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.2042514f, 0.1707983f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1194;
					break;
				case 5:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.003381133f, 0.07691097f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1193;
					break;
				case 6:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.2459942f, 0.6246052f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1191;
					break;
				case 7:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.04873884f, 0.517252f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1190;
					break;
				}
			}
			break;
		}

	}
	void chips_gen_fn(){
		// Chips sprites go under the active 'upgrade_N' child. The levels hold 4, 6 and 9 slots,
		// with sortingOrder rising from -199.
		switch (upgrade_value) {
		case 1:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.2321851f, 0.2990685f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -199;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.059551f, 0.1386681f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -198;
					break;
				case 2:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.1555989f, 0.6652281f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -196;
					break;
				case 3:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.1422317f, 0.5170178f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -195;
					break;
				}
			}
			break;
		case 2:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.2514381f, 0.04625416f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -199;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.04029775f, -0.1141462f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -198;
					break;
				case 2:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.2460871f, 0.4636698f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -196;
					break;
				case 3:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.04564929f, 0.3032684f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -195;
					break;
				case 4:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.1783769f, 0.8353822f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -193;
					break;
				case 5:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.1133575f, 0.6749811f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -192;
					break;
				}
			}
			break;
		case 3:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.3520465f, 0.1208813f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -199;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.07931828f, -0.03199506f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -198;
					break;
				case 2:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.2173634f, -0.1863005f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -197;
					break;
				case 3:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.3520467f, 0.5170288f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -195;
					break;
				case 4:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.07931781f, 0.3641529f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -194;
					break;
				case 5:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.205174f, 0.2281303f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -193;
					break;
				case 6:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.3398578f, 0.9131737f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -191;
					break;
				case 7:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.0427506f, 0.7724876f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -190;
					break;
				case 8:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.2295523f, 0.6364644f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -189;
					break;
				}
			}
			break;
		}
	}
	void showcase_gen_fn(){
		// Levels 1 and 2 share one 8-slot layout, and level 3 has its own 12 slots.
		switch (upgrade_value) {
		case 1:
			showcase_1_2_upgarde ();
			break;
		case 2:
			showcase_1_2_upgarde ();
			break;
		case 3:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.4387422f, 1.308065f, 0f);
					// Meat and salami use the -5xx sortingOrder band and every other showcase food
					// the -3xx band; the slot offset within each band is the same.
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -399;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -599;
					}
					break;
				case 1:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.04963875f, 1.380696f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -398;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -598;
					}
					break;
				case 2:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.207607f, 1.200596f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -397;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -597;
					}
					break;
				case 3:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.1814957f, 1.273227f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -396;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -596;
					}
					break;
				case 4:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.003933907f, 1.080539f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -395;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -595;
					}
					break;
				case 5:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.3930368f, 1.153171f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -394;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -594;
					}
					break;
				case 6:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.2238495f, 0.9638608f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -393;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -593;
					}
					break;
				case 7:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.6129522f, 1.036492f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -392;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -592;
					}
					break;
				case 8:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.3090413f, 1.536338f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -391;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -591;
					}
					break;
				case 9:
					generate_fn ();
					go.transform.localPosition = new Vector3 (0.0779078f, 1.428869f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -390;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -590;
					}
					break;
				case 10:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.1336343f, 1.308812f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -389;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -589;
					}
					break;
				case 11:
					generate_fn ();
					go.transform.localPosition = new Vector3 (-0.3535497f, 1.192133f, 0f);
					if (food_name != "meat" && food_name != "salami") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -388;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -588;
					}
					break;
				}
			}
			break;
		}
	}
	/// <summary>
	/// Shared 8-slot showcase layout for levels 1 and 2. It uses the same sortingOrder split
	/// between meat or salami and the other foods as level 3.
	/// </summary>
	void showcase_1_2_upgarde(){
		for (int i = 0; i < limit; i++) {
			switch (i) {
			case 0:
				generate_fn ();
				go.transform.localPosition = new Vector3 (0.2337735f, 1.265288f, 0f);
				if (food_name != "meat" && food_name != "salami") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -399;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -599;
				}
				break;
			case 1:
				generate_fn ();
				go.transform.localPosition = new Vector3 (0.04414296f, 1.168195f, 0f);
				if (food_name != "meat" && food_name != "salami") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -398;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -598;
				}
				break;
			case 2:
				generate_fn ();
				go.transform.localPosition = new Vector3 (-0.1829615f, 1.042949f, 0f);
				if (food_name != "meat" && food_name != "salami") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -397;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -597;
				}
				break;
			case 3:
				generate_fn ();
				go.transform.localPosition = new Vector3 (-0.4028761f, 0.9262712f, 0f);
				if (food_name != "meat" && food_name != "salami") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -396;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -596;
				}
				break;
			case 4:
				generate_fn ();
				go.transform.localPosition = new Vector3 (0.2055728f, 1.590022f, 0f);
				if (food_name != "meat" && food_name != "salami") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -394;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -594;
				}
				break;
			case 5:
				generate_fn ();
				go.transform.localPosition = new Vector3 (0.01594234f, 1.492929f, 0f);
				if (food_name != "meat" && food_name != "salami") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -393;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -593;
				}
				break;
			case 6:
				generate_fn ();
				go.transform.localPosition = new Vector3 (-0.2111578f, 1.367683f, 0f);
				if (food_name != "meat" && food_name != "salami") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -392;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -592;
				}
				break;
			case 7:
				generate_fn ();
				go.transform.localPosition = new Vector3 (-0.4310722f, 1.251006f, 0f);
				if (food_name != "meat" && food_name != "salami") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -391;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -591;
				}
				break;
			}
		}
	}
	void fruit_veg_gn(){
		// Levels 1 and 3 share a 6-slot layout whose positions shift slightly for cabbage,
		// watermelon and pumpkin. Level 2 has 4 slots with a banana-specific variant. Level 4
		// hands off to one method per food.
		switch (upgrade_value) {
		case 1:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					gen_veg_normal ();
					if (food_name == "cabbage" || food_name == "watermelon" || food_name == "pumpkin") {
						go.transform.localPosition = new Vector3 (0.3808712f, 0.7067055f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (0.3981061f, 0.68381f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -899;
					break;
				case 1:
					gen_veg_normal ();
					if (food_name == "cabbage" || food_name == "watermelon" || food_name == "pumpkin") {
						go.transform.localPosition = new Vector3 (-0.001996458f, 0.4899883f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (-0.0192312f, 0.4612638f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -898;
					break;
				case 2:
					gen_veg_normal ();
					if (food_name == "cabbage" || food_name == "watermelon" || food_name == "pumpkin") {
						go.transform.localPosition = new Vector3 (-0.3975402f, 0.2845292f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (-0.4205196f, 0.2558048f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -897;
					break;
				case 3:
					gen_veg_normal ();
					if (food_name == "cabbage" || food_name == "watermelon" || food_name == "pumpkin") {
						go.transform.localPosition = new Vector3 (0.3382728f, 1.204978f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (0.2889429f, 1.155648f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -895;
					break;
				case 4:
					gen_veg_normal ();
					if (food_name == "cabbage" || food_name == "watermelon" || food_name == "pumpkin") {
						go.transform.localPosition = new Vector3 (-0.06573999f, 0.986962f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (-0.1009755f, 0.9517261f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -894;
					break;
				case 5:
					gen_veg_normal ();
					if (food_name == "cabbage" || food_name == "watermelon" || food_name == "pumpkin") {
						go.transform.localPosition = new Vector3 (-0.4811239f, 0.7815027f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (-0.5022652f, 0.7462675f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -893;
					break;
				}
			}
			break;
		case 2:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					gen_veg_normal ();
					if (food_name == "banana") {
						go.transform.localPosition = new Vector3 (0.08737832f, 0.3753086f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (0.1284006f, 0.3958194f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -899;
					break;
				case 1:
					gen_veg_normal ();
					if (food_name == "banana") {
						go.transform.localPosition = new Vector3 (-0.3308908f, 0.1587062f, 0f);
					} else {
						
						go.transform.localPosition = new Vector3 (-0.2898698f, 0.1689617f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -898;
					break;
				case 2:
					gen_veg_normal ();
					if (food_name == "banana") {
						go.transform.localPosition = new Vector3 (-0.09935093f, 0.9429588f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (-0.06858468f, 0.9737251f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -896;
					break;
				case 3:
					gen_veg_normal ();
					if (food_name == "banana") {
						go.transform.localPosition = new Vector3 (-0.5314837f, 0.7386662f, 0f);
					} else {
						go.transform.localPosition = new Vector3 (-0.4904616f, 0.7284109f, 0f);
					}
					go.GetComponent<SpriteRenderer> ().sortingOrder = -895;
					break;
				}
			}
			break;
		case 3:
			// Reuses the level 1 positions and sortingOrders. Because gen_veg_normal parents to
			// 'upgrade_<upgrade_value>', the sprites still land under 'upgrade_3'.
			goto case 1;
		// Level 4 sprites are parented directly to the counter by gen_veg_upgrade. The six methods
		// share the same four positions and differ only in their sortingOrder band.
		case 4:
			switch (food_name) {
			case "cabbage":
				fruit_veg_gn_4_1 ();
				break;
			case "banana":
				fruit_veg_gn_4_2 ();
				break;
			case "pumpkin":
				fruit_veg_gn_4_3 ();
				break;
			case "watermelon":
				fruit_veg_gn_4_4 ();
				break;
			case "carrot":
				fruit_veg_gn_4_5 ();
				break;
			case "corn":
				fruit_veg_gn_4_6 ();
				break;
			}
			break;

		}
	}
	/// <summary>
	/// Cabbage at level 4 uses four slots with sortingOrder -899 to -893 in steps of 2.
	/// </summary>
	void fruit_veg_gn_4_1(){
		for (int i = 0; i < limit; i++) {
			switch (i) {
			case 0:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.1677343f, -0.1907663f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -899;
				break;
			case 1:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.04944475f, 0.2778158f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -897;
				break;
			case 2:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.512661f, -0.3080809f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -895;
				break;
			case 3:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.5945607f, 0.1772593f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -893;
				break;
			}
		}
	}
	/// <summary>
	/// Banana at level 4 uses the same slots, with the band -879 to -873.
	/// </summary>
	void fruit_veg_gn_4_2(){
		for (int i = 0; i < limit; i++) {
			switch (i) {
			case 0:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.1677343f, -0.1907663f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -879;
				break;
			case 1:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.04944475f, 0.2778158f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -877;
				break;
			case 2:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.512661f, -0.3080809f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -875;
				break;
			case 3:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.5945607f, 0.1772593f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -873;
				break;
			}
		}
	}
	/// <summary>
	/// Pumpkin at level 4 uses the same slots, with the band -859 to -853.
	/// </summary>
	void fruit_veg_gn_4_3(){
		for (int i = 0; i < limit; i++) {
			switch (i) {
			case 0:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.1677343f, -0.1907663f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -859;
				break;
			case 1:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.04944475f, 0.2778158f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -857;
				break;
			case 2:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.512661f, -0.3080809f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -855;
				break;
			case 3:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.5945607f, 0.1772593f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -853;
				break;
			}
		}
	}
	/// <summary>
	/// Watermelon at level 4 uses the same slots, with the band -839 to -833.
	/// </summary>
	void fruit_veg_gn_4_4(){
		for (int i = 0; i < limit; i++) {
			switch (i) {
			case 0:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.1677343f, -0.1907663f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -839;
				break;
			case 1:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.04944475f, 0.2778158f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -837;
				break;
			case 2:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.512661f, -0.3080809f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -835;
				break;
			case 3:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.5945607f, 0.1772593f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -833;
				break;
			}
		}
	}
	/// <summary>
	/// Carrot at level 4 uses the same slots, with the band -819 to -813.
	/// </summary>
	void fruit_veg_gn_4_5(){
		for (int i = 0; i < limit; i++) {
			switch (i) {
			case 0:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.1677343f, -0.1907663f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -819;
				break;
			case 1:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.04944475f, 0.2778158f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -817;
				break;
			case 2:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.512661f, -0.3080809f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -815;
				break;
			case 3:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.5945607f, 0.1772593f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -813;
				break;
			}
		}
	}
	/// <summary>
	/// Corn at level 4 uses the same slots, with the band -809 to -803.
	/// </summary>
	void fruit_veg_gn_4_6(){
		for (int i = 0; i < limit; i++) {
			switch (i) {
			case 0:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.1677343f, -0.1907663f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -809;
				break;
			case 1:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (-0.04944475f, 0.2778158f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -807;
				break;
			case 2:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.512661f, -0.3080809f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -805;
				break;
			case 3:
				gen_veg_upgrade ();
				go.transform.localPosition = new Vector3 (0.5945607f, 0.1772593f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -803;
				break;
			}
		}
	}
	/// <summary>
	/// Ice cream sprites go under 'upgrade_N': 6 slots at level 1 and 12 at level 2, where the
	/// first six sit to the right of the second six. Other levels draw nothing.
	/// </summary>
	void icecream_gen_fn(){
		switch (upgrade_value) {
		case 1:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.03734636f, 0.7142298f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -599;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.2742727f, 0.602349f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -598;
					break;
				case 2:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.1798351f, 0.5694425f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -597;
					break;
				case 3:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.05709004f, 0.4575615f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -596;
					break;
				case 4:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.4035964f, 0.4049115f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -595;
					break;
				case 5:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.1666725f, 0.2930307f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -594;
					break;
				
				}
			}
			break;
		case 2:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.779465f, 1.107963f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -599;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.5425408f, 0.9960819f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -598;
					break;
				case 2:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.9966483f, 0.9631754f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -597;
					break;
				case 3:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.759722f, 0.8512945f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -596;
					break;
				case 4:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (1.220409f, 0.7986445f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -595;
					break;
				case 5:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.9834855f, 0.6867642f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -594;
					break;
				case 6:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.04258537f, 0.6582489f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -592;
					break;
				case 7:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.2592614f, 0.568774f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -591;
					break;
				case 8:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.1948447f, 0.5358682f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -590;
					break;
				case 9:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.0420804f, 0.4239869f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -589;
					break;
				case 10:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.4522152f, 0.393743f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -588;
					break;
				case 11:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.1816821f, 0.2594559f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -587;
					break;
				}
			}
			break;
		}
	}
	/// <summary>
	/// Coke and dew share this layout under 'upgrade_N': 6 slots at level 1 and 8 at level 2, with
	/// sortingOrder counting up from -399.
	/// </summary>
	void cold_drink_gen(){
		switch (upgrade_value) {
		case 1:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.04517889f, 0.3701181f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -399;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.3065773f, 0.2034974f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -398;
					break;
				case 2:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.3184429f, 0.2402623f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -397;
					break;
				case 3:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.02715659f, 0.04908013f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -396;
					break;
				case 4:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.5940793f, 0.1259325f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -395;
					break;
				case 5:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.2610455f, -0.07260704f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -394;
					break;
				}
			}
			break;
		case 2:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.02853096f, 0.4551678f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -399;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.4086372f, 0.2431865f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -398;
					break;
				case 2:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.1993734f, 0.3470383f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -397;
					break;
				case 3:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.1831075f, 0.1341295f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -396;
					break;
				case 4:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.429011f, 0.2013917f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -395;
					break;
				case 5:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.05353117f, 0.01228595f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -394;
					break;
				case 6:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.6666435f, 0.1018937f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -393;
					break;
				case 7:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.2893449f, -0.100904f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -392;
					break;
				}
			}
			break;
		}
	}
	/// <summary>
	/// Bakery shelf layout under 'upgrade_N', with 2 slots at level 1 and 4 at level 2.
	/// </summary>
	void bakery_gen_fn(){
		switch (upgrade_value) {
		case 1:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.3290448f, 0.6228676f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -198;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.01414919f, 0.496593f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -197;
					break;
				}
			}
			break;
		case 2:
			for (int i = 0; i < limit; i++) {
				switch (i) {
				case 0:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.3055148f, 0.5747237f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -198;
					break;
				case 1:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.009380817f, 0.4484491f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -197;
					break;
				case 2:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (0.2680745f, 1.016519f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -195;
					break;
				case 3:
					generate_fn_upgrade_child ();
					go.transform.localPosition = new Vector3 (-0.04682112f, 0.8902435f, 0f);
					go.GetComponent<SpriteRenderer> ().sortingOrder = -194;
					break;
				}
			}
			break;
		}
	}
	//image generate
	void generate_fn(){
		// Spawns one item sprite parented directly to the counter and stores it in go, which each
		// caller positions immediately, before the next helper call overwrites it. Assigning
		// transform.parent keeps the world transform, which is why callers set localPosition only
		// after this returns.
		go = Instantiate (food_item_load) as GameObject;
		go.transform.localPosition = this.gameObject.transform.position;
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.parent = this.transform;
		go.name = "New Sprite";
		// The sprite is chosen by counter number, not food name: counter 3 shows
		// total_food_sprite[2].
		go.transform.GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.total_food_sprite [counter_number - 1];
	}
	/// <summary>
	/// Same as generate_fn but parents to the 'upgrade_&lt;upgrade_value&gt;' child. That child
	/// must exist, or reading .transform on null throws.
	/// </summary>
	void generate_fn_upgrade_child(){
		go = Instantiate (food_item_load) as GameObject;
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.parent = transform.FindChild("upgrade_" + upgrade_value).transform;
		go.name = "New Sprite";
		go.transform.GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.total_food_sprite [counter_number - 1];
	}
	/// <summary>
	/// Same body as generate_fn_upgrade_child; the fruit and vegetable layouts use it for levels 1
	/// to 3.
	/// </summary>
	void gen_veg_normal(){
		go = Instantiate (food_item_load) as GameObject;
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.parent = transform.FindChild("upgrade_" + upgrade_value).transform;
		go.name = "New Sprite";
		go.transform.GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.total_food_sprite [counter_number - 1];
	}
	/// <summary>
	/// Parents directly to the counter and is used for level 4 fruit and vegetables, for which
	/// fruit_veg_fn enables no upgrade child.
	/// </summary>
	void gen_veg_upgrade(){
		go = Instantiate (food_item_load) as GameObject;
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.parent = transform;
		go.name = "New Sprite";
		go.transform.localScale = Vector3.one;
		go.transform.GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.total_food_sprite [counter_number - 1];
	}
	/// <summary>
	/// Enables the child objects and sprites matching upgrade_value for each counter type; in this
	/// file it is called from Start. Bakery, juice and drink jump to the icecream case, so they
	/// toggle 'upgrade_1' and 'upgrade_2' the same way. Names without a case, such as store, change
	/// nothing.
	/// </summary>
	void counter_img_change_on_upgrade(){
		switch (food_name) {
		case "milk":        
			// Milk hides all three partitions first, then re-enables the set for its level:
			// partition 1 for levels 1 and 2, and partitions 2 and 3 for level 3.
			transform.FindChild ("inner_partition1").gameObject.SetActive (false);
			transform.FindChild ("inner_partition2").gameObject.SetActive (false);
			transform.FindChild ("inner_partition3").gameObject.SetActive (false);
			switch (upgrade_value) {
			case 1:
				transform.FindChild ("inner_partition1").gameObject.SetActive (true);
				break;
			case 2:
				transform.FindChild ("inner_partition1").gameObject.SetActive (true);
				break;
			case 3:
				transform.FindChild ("inner_partition2").gameObject.SetActive (true);
				transform.FindChild ("inner_partition3").gameObject.SetActive (true);
				break;
			}
			break;
		case "cheese":
			showcase_fn ();
			break;
		case "fish":
			showcase_fn ();
			break;
		case "meat":
			showcase_fn ();
			break;
		case "salami":
			showcase_fn ();
			break;
		case "chips":
			switch (upgrade_value) {
			case 1:
				// Chips show exactly one of their three upgrade children for levels 1 to 3.
				transform.FindChild ("upgrade_1").gameObject.SetActive (true);
				transform.FindChild ("upgrade_2").gameObject.SetActive (false);
				transform.FindChild ("upgrade_3").gameObject.SetActive (false);
				break;
			case 2:
				transform.FindChild ("upgrade_2").gameObject.SetActive (true);
				transform.FindChild ("upgrade_1").gameObject.SetActive (false);
				transform.FindChild ("upgrade_3").gameObject.SetActive (false);
				break;
			case 3:
				transform.FindChild ("upgrade_3").gameObject.SetActive (true);
				transform.FindChild ("upgrade_2").gameObject.SetActive (false);
				transform.FindChild ("upgrade_1").gameObject.SetActive (false);
				break;
			}
			break;
		case "cabbage":
			fruit_veg_fn ();
			break;
		case "banana":
			fruit_veg_fn ();
			break;
		case "pumpkin":
			fruit_veg_fn ();
			break;
		case "watermelon":
			fruit_veg_fn ();
			break;
		case "carrot":
			fruit_veg_fn ();
			break;
		case "corn":
			fruit_veg_fn ();
			break;
		case "icecream":
			switch (upgrade_value) {
			case 1:
				transform.FindChild ("upgrade_1").gameObject.SetActive (true);
				transform.FindChild ("upgrade_2").gameObject.SetActive (false);
				break;
			case 2:
				transform.FindChild ("upgrade_2").gameObject.SetActive (true);
				transform.FindChild ("upgrade_1").gameObject.SetActive (false);
				break;
			}
			break;
		case "bakery":
			goto case"icecream";
		// Coke and dew share the same upgrade children and switch between the coke_img and dew_img
		// overlays inside them.
		case "coke":
			switch (upgrade_value) {
			case 1:
				transform.FindChild ("upgrade_1").gameObject.SetActive (true);
				transform.FindChild ("upgrade_2").gameObject.SetActive (false);
				transform.FindChild ("upgrade_1/coke_img").gameObject.SetActive (true);
				transform.FindChild ("upgrade_1/dew_img").gameObject.SetActive (false);
				break;
			case 2:
				transform.FindChild ("upgrade_2").gameObject.SetActive (true);
				transform.FindChild ("upgrade_1").gameObject.SetActive (false);
				transform.FindChild ("upgrade_2/coke_img").gameObject.SetActive (true);
				transform.FindChild ("upgrade_2/dew_img").gameObject.SetActive (false);
				break;
			}
			break;
		case "dew":
			switch (upgrade_value) {
			case 1:
				transform.FindChild ("upgrade_1").gameObject.SetActive (true);
				transform.FindChild ("upgrade_2").gameObject.SetActive (false);
				transform.FindChild ("upgrade_1/coke_img").gameObject.SetActive (false);
				transform.FindChild ("upgrade_1/dew_img").gameObject.SetActive (true);
				break;
			case 2:
				transform.FindChild ("upgrade_2").gameObject.SetActive (true);
				transform.FindChild ("upgrade_1").gameObject.SetActive (false);
				transform.FindChild ("upgrade_2/coke_img").gameObject.SetActive (false);
				transform.FindChild ("upgrade_2/dew_img").gameObject.SetActive (true);
				break;
			}
			break;
		case "juice":
			goto case"icecream";
		case "drink":
			goto case"icecream";
		}

	}
	/// <summary>
	/// Swaps the counter's base sprite and its 'top' child sprite for the showcase level. The 'mid'
	/// child is shown only at level 2.
	/// </summary>
	void showcase_fn(){
		switch (upgrade_value) {
		case 1:
			gameObject.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.showcase_base1;
			transform.FindChild ("top").GetComponent<SpriteRenderer> ().sprite = counter_img_obj.showcase_top1;
			transform.FindChild ("mid").gameObject.SetActive (false);
			break;
		case 2:
			gameObject.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.showcase_base2;
			transform.FindChild ("top").GetComponent<SpriteRenderer> ().sprite = counter_img_obj.showcase_top2;
			transform.FindChild ("mid").gameObject.SetActive (true);
			transform.FindChild ("mid").GetComponent<SpriteRenderer> ().sprite = counter_img_obj.showcase_mid2;
			break;
		case 3:
			gameObject.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.showcase_base3;
			transform.FindChild ("top").GetComponent<SpriteRenderer> ().sprite = counter_img_obj.showcase_top3;
			transform.FindChild ("mid").gameObject.SetActive (false);
			break;
		}
	}
	void fruit_veg_fn(){
		// Levels above 3 leave the upgrade children as they are.
		if (upgrade_value <= 3) {
			switch (upgrade_value) {
			case 1:
				transform.FindChild ("upgrade_1").gameObject.SetActive (true);
				transform.FindChild ("upgrade_2").gameObject.SetActive (false);
				transform.FindChild ("upgrade_3").gameObject.SetActive (false);
				break;
			case 2:
				transform.FindChild ("upgrade_2").gameObject.SetActive (true);
				transform.FindChild ("upgrade_1").gameObject.SetActive (false);
				transform.FindChild ("upgrade_3").gameObject.SetActive (false);
				break;
			case 3:
				transform.FindChild ("upgrade_3").gameObject.SetActive (true);
				transform.FindChild ("upgrade_2").gameObject.SetActive (false);
				transform.FindChild ("upgrade_1").gameObject.SetActive (false);
				break;
			}
		}
	}

	//on off microwave
	public void microwave_on_fn(){
		// Starts a bake: marks baking as not done, shows the 'on' child and the plates for the
		// current level, then runs bakery_bar_fill. Levels other than 1 and 2 show no plates and
		// keep the previous bakery_time.
		microwave_baking_done = false;
		transform.FindChild ("on").gameObject.SetActive (true);
		switch (upgrade_value) {
		case 1:
			transform.FindChild ("upgrade_1").gameObject.SetActive (true);
			transform.FindChild ("upgrade_1/plate1").gameObject.SetActive (true);
			transform.FindChild ("upgrade_2").gameObject.SetActive (false);
			bakery_time = 6;
			break;
		case 2:
			transform.FindChild ("upgrade_2").gameObject.SetActive (true);
			transform.FindChild ("upgrade_2/plate1").gameObject.SetActive (true);
			transform.FindChild ("upgrade_2/plate2").gameObject.SetActive (true);
			transform.FindChild ("upgrade_1").gameObject.SetActive (false);
			bakery_time = 6;
			break;
		}
		// The bar's upper part is set to zero width before it is shown, so each fill starts from
		// empty.
		transform.FindChild("bar_base").gameObject.SetActive(true);
		transform.FindChild("bar_upper").transform.localScale = new Vector3(0, 1, 1);
		transform.FindChild ("bar_upper").gameObject.SetActive (true);
		StartCoroutine(bakery_bar_fill(bakery_time));
	}
	IEnumerator bakery_bar_fill(float bakery_time)
	{
		// The bar's x-scale i rises by smoothDeltaTime / bakery_time each frame, so it reaches 1
		// after about bakery_time seconds. With 6 seconds at 60 frames per second, that is about
		// 0.0028 per frame over roughly 360 frames. The last step can push i slightly past 1
		// before the loop exits.
		float rate = 1 / bakery_time;
		float i = 0;
		while (i < 1)
		{
			i += Time.smoothDeltaTime * rate;
			transform.FindChild("bar_upper").gameObject.transform.localScale = new Vector3 (i, 1, 1); // set the scale of the object to "i"
			yield return 0;
		}
		// gen_bakery runs only after the loop finishes.
		gen_bakery ();
	}
	void gen_bakery(){
		//play sound
		SoundHandler.ismicrowave_sound = true;

		transform.FindChild("bar_base").gameObject.SetActive(false);
		transform.FindChild("bar_upper").gameObject.SetActive(false);
		// Level 1 makes one baked item and any other level makes two, at fixed spots with
		// sortingOrder 5 and 7. counter_health is not changed here.
		if (upgrade_value == 1) {
			go = Instantiate(food_item_load) as GameObject;
			go.transform.parent = transform;
			go.transform.localPosition = new Vector3(-0.1411529f, -0.3474452f, 0f);
			go.transform.localScale = new Vector3(1, 1, 1);
			go.GetComponent<SpriteRenderer>().sortingOrder = 5;
			go.name = "New Sprite";
			go.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[counter_number - 1];
		} else {
			go = Instantiate(food_item_load) as GameObject;
			go.transform.parent = transform;
			go.transform.localPosition = new Vector3(-0.3954964f, -0.2480309f, 0f);
			go.transform.localScale = new Vector3(1, 1, 1);
			go.GetComponent<SpriteRenderer>().sortingOrder = 5;
			go.name = "New Sprite";
			go.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[counter_number - 1];

			GameObject go2 = Instantiate(food_item_load) as GameObject;
			go2.transform.parent = transform;
			go2.transform.localPosition = new Vector3(0.09247589f, -0.4970019f, 0f);
			go2.transform.localScale = new Vector3(1, 1, 1);
			go2.GetComponent<SpriteRenderer>().sortingOrder = 7;
			go2.name = "New Sprite";
			go2.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[counter_number - 1];
		}

		//tutorial
		if (!PlayerPrefsX.GetBool ("bakery_tutorial")
		    && home_script.mode_no == 1 && home_script.mode1_level_no == 30) {
			// This tutorial hint appears only in mode 1, level 30, while the saved
			// 'bakery_tutorial' flag is still false.
			GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr15_true ();
		}

		transform.FindChild ("on").gameObject.SetActive (false);
		// Set last, after the items are spawned.
		microwave_baking_done = true;
	}

	/// <summary>
	/// Used on a juice or drink counter. With room left, it starts a new drink and disables the
	/// collider until the drink coroutine turns it back on. When the counter is full, it hands
	/// upgrade_value cups to an empty-handed player. Example: at level 2 with max 6 and stock 6,
	/// the hand receives 2, stock drops to 4 and two cup children are destroyed.
	/// </summary>
	public void vacant_check_fn(){
		if (counter_health [0] < counter_max_health) {
			juice_on_fn ();
			GetComponent<BoxCollider2D> ().enabled = false;
		} else {
			// On a full counter, juice_off_fn and front_plate_idle_anim are called whether or not
			// the hand-off below happens.
			player_obj.GetComponent<waypointMover>().juice_off_fn();
			// The hand-off needs an empty hand and a player not moving outside; otherwise the
			// counter stays full.
			if (!player_obj.Player_hand_full && !player_obj.player_move_for_outside) {
				player_obj.Player_hand_full = true;
				player_obj.player_hand_counter_name = food_name;
				player_obj.player_hand_counter_count = upgrade_value;
				// Stock is reduced by upgrade_value up front, regardless of how many cup children
				// the loop below finds.
				counter_health [0] -= upgrade_value;
				// Local counter that shadows the field limit and caps how many cup children are
				// consumed.
				int limit = upgrade_value;
				foreach (Transform item in transform) {
					if (limit > 0) {
						// Only children named after one of the six drinks count as cups.
						if (item.name == "kiwi" || item.name == "berry" || 
							item.name == "orange" || item.name == "coffee" || item.name == "tea" || item.name == "shake") {
							// At level 1 the single cup's image goes into request_bg_1. At level 2
							// the first cup found fills img_request1 of request_bg_3 and the
							// second fills img_request2, depending on whether the local limit is
							// still 2.
							if (upgrade_value == 1) {
								switch (item.name) {
								case "kiwi":
									player_obj.transform.FindChild ("request_bg_1/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.kiwi;
									break;
								case "berry":
									player_obj.transform.FindChild ("request_bg_1/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.berry;
									break;
								case "orange":
									player_obj.transform.FindChild ("request_bg_1/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.orange;
									break;
								case "coffee":
									player_obj.transform.FindChild ("request_bg_1/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.coffee;
									break;
								case "tea":
									player_obj.transform.FindChild ("request_bg_1/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.tea;
									break;
								case "shake":
									player_obj.transform.FindChild ("request_bg_1/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.shake;
									break;
								}
							} else if (upgrade_value == 2) {
								if (limit == 2) {
									switch (item.name) {
									case "kiwi":
										player_obj.transform.FindChild ("request_bg_3/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.kiwi;
										break;
									case "berry":
										player_obj.transform.FindChild ("request_bg_3/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.berry;
										break;
									case "orange":
										player_obj.transform.FindChild ("request_bg_3/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.orange;
										break;
									case "coffee":
										player_obj.transform.FindChild ("request_bg_3/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.coffee;
										break;
									case "tea":
										player_obj.transform.FindChild ("request_bg_3/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.tea;
										break;
									case "shake":
										player_obj.transform.FindChild ("request_bg_3/img_request1").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.shake;
										break;
									}
								} else {
									switch (item.name) {
									case "kiwi":
										player_obj.transform.FindChild ("request_bg_3/img_request2").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.kiwi;
										break;
									case "berry":
										player_obj.transform.FindChild ("request_bg_3/img_request2").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.berry;
										break;
									case "orange":
										player_obj.transform.FindChild ("request_bg_3/img_request2").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.orange;
										break;
									case "coffee":
										player_obj.transform.FindChild ("request_bg_3/img_request2").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.coffee;
										break;
									case "tea":
										player_obj.transform.FindChild ("request_bg_3/img_request2").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.tea;
										break;
									case "shake":
										player_obj.transform.FindChild ("request_bg_3/img_request2").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.shake;
										break;
									}
								}
							}
							limit--;
							// Destroy is deferred to the end of the frame, so removing a child
							// inside the foreach does not break the iteration.
							Destroy(item.gameObject);
						}
					}
				}
				// The bubble shows the carried count as fixed text; levels other than 1 and 2 show
				// no bubble.
				if (upgrade_value == 1) {
					player_obj.transform.FindChild ("request_bg_1/orderNumber").GetComponent<TextMesh> ().text = "1";
					player_obj.transform.FindChild ("request_bg_1").gameObject.SetActive (true);
				} else if (upgrade_value == 2) {
					player_obj.transform.FindChild ("request_bg_3/orderNumber").GetComponent<TextMesh> ().text = "2";
					player_obj.transform.FindChild ("request_bg_3").gameObject.SetActive (true);
				}
			}
			player_obj.front_plate_idle_anim ();
		}
	}
	/// <summary>
	/// Hides the order marker and chooses by how many drink types are unlocked. With one type, the
	/// drink is picked (orange for juice, tea otherwise) and started at once. With two or three,
	/// the matching selection panel is shown, and any other count shows nothing.
	/// </summary>
	public void juice_on_fn(){
		transform.FindChild ("orderNumber").gameObject.SetActive (false);
		transform.FindChild ("order_img").gameObject.SetActive (false);
		int i = 1;
		if (food_name == "juice") {
			// A juice counter reads the unlocked juice list; every other food_name reads the drink
			// list.
			i = cust_manage_obj.types_juice_unlock.Count;
		} else {
			i = cust_manage_obj.types_drink_unlock.Count;
		}
		switch (i) {
		case 1:
			transform.FindChild ("selection_2").gameObject.SetActive (false);
			transform.FindChild ("selection_3").gameObject.SetActive (false);
			if (food_name == "juice") {
				juice_select_string = "orange";
			} else {
				juice_select_string = "tea";
			}
			juice_selected ();
			break;
		case 2:
			// The two-choice tutorial is shown once; only the existence of the stored key matters,
			// not its value.
			if (!PlayerPrefs.HasKey ("juice_selection_tutorial")) {
				GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr16_true ();
				PlayerPrefs.SetInt ("juice_selection_tutorial", 0);
			}
			transform.FindChild ("selection_2").gameObject.SetActive (true);
			transform.FindChild ("selection_3").gameObject.SetActive (false);
			break;
		case 3:
			transform.FindChild ("selection_2").gameObject.SetActive (false);
			transform.FindChild ("selection_3").gameObject.SetActive (true);
			break;
		}
	}
	/// <summary>
	/// Starts making the drink named by juice_select_string. At level 1 the stock rises by 1 only
	/// when juice_anim_on finishes. At other levels it rises now, by 2 if that fits and by 1
	/// otherwise. Example: with max 6 and stock 5, 5 + 2 &gt; 6, so one cup is made and the stock
	/// becomes 6.
	/// </summary>
	public void juice_selected(){
		if (upgrade_value == 1) {
			juice_make_time = 4;
			// juice_select_string builds paths such as 'upgrade_1/base/orange-juice'. A name
			// without matching '-juice', '-cup' and tap children makes FindChild return null and
			// SetActive throw.
			transform.FindChild ("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-juice").gameObject.SetActive (true);
			transform.FindChild ("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-cup").gameObject.SetActive (true);
			transform.FindChild("upgrade_" + upgrade_value + "/base/" + "tap_anim").gameObject.SetActive (true);
			StartCoroutine (juice_anim_on(juice_make_time));
		} else {
			juice_make_time = 6;
			transform.FindChild ("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-juice").gameObject.SetActive (true);
			// Here the stock is raised before the wait, unlike the level 1 path.
			if (counter_health [0] + 2 <= counter_max_health) {
				counter_health [0] += 2;
				gen_1_2 = 2;
				transform.FindChild ("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-cup_1").gameObject.SetActive (true);
				transform.FindChild ("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-cup_2").gameObject.SetActive (true);
				transform.FindChild("upgrade_" + upgrade_value + "/base/" + "tap_anim_1").gameObject.SetActive (true);
				transform.FindChild("upgrade_" + upgrade_value + "/base/" + "tap_anim_2").gameObject.SetActive (true);
			} else {
				counter_health [0] += 1;
				gen_1_2 = 1;
				transform.FindChild ("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-cup_1").gameObject.SetActive (true);
				transform.FindChild("upgrade_" + upgrade_value + "/base/" + "tap_anim_1").gameObject.SetActive (true);
			}
			StartCoroutine (juice_anim_upgrade (juice_make_time));
		}
	}
	/// <summary>
	/// Level 1 drink: waits juice_make_time seconds, hides the animation, spawns one cup in the
	/// lowest free slot and adds it to the stock.
	/// </summary>
	IEnumerator juice_anim_on(float juice_make_time){
		player_obj.GetComponent<waypointMover> ().juice_off_fn ();
		// The player's juice state is switched off at the start of the wait, not at the end.
		yield return new WaitForSeconds (juice_make_time);
		transform.FindChild("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-juice").gameObject.SetActive (false);
		transform.FindChild("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-cup").gameObject.SetActive (false);
		transform.FindChild("upgrade_" + upgrade_value + "/base/" + "tap_anim").gameObject.SetActive (false);
		// Collects the slot numbers of existing cup children so the new cup avoids them. Example:
		// with cups in slots 1 and 3, the new one goes to slot 2. If all three slots are taken,
		// pos_no stays 1.
		List<int> place_number = new List<int> ();
		if (transform.FindChild ("upgrade_" + upgrade_value) != null) {
			foreach (Transform item in transform) {
				if (item.name == "kiwi" || item.name == "berry" || 
					item.name == "orange" || item.name == "coffee" || item.name == "tea" || item.name == "shake") {
					place_number.Add (item.GetComponent<juice_cup_gen> ().position_number);
				}
			}
		}
		// The new cup is named after the drink, so later slot scans and vacant_check_fn recognise
		// it as a cup.
		go = Instantiate(juice_load) as GameObject;
		go.transform.localScale = new Vector3(1, 1, 1);
		go.transform.parent = transform;
		go.name = juice_select_string; 
		go.GetComponent<juice_cup_gen> ().call_function = juice_select_string;
		// Sends the drink name as a message to the new cup, so a component on it can run a method
		// of that name; a missing receiver is not an error.
		go.SendMessage(go.GetComponent<juice_cup_gen> ().call_function, SendMessageOptions.DontRequireReceiver);
		// With no cups present, slot 1 gets sortingOrder -1099 for juice and drink counters alike;
		// only the switch below gives drinks their own -116x band.
		if (place_number.Count == 0) {
			go.GetComponent<juice_cup_gen> ().position_number = 1;
			go.transform.localPosition = new Vector3 (1.730029f, 0.6576568f, 0f);
			go.GetComponent<SpriteRenderer> ().sortingOrder = -1099;
		} else {
			int pos_no = 1;
			for(int i = 1;i<=3;i++){
				if (!place_number.Contains (i)) {
					pos_no = i;
					break;
				}
			}
			go.GetComponent<juice_cup_gen> ().position_number = pos_no;
			switch (pos_no) {
			case 1:
				go.transform.localPosition = new Vector3 (1.730029f, 0.6576568f, 0f);
				if (food_name == "juice") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1099;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1169;
				}
				break;
			case 2:
				go.transform.localPosition = new Vector3 (1.487287f, 0.5437733f, 0f);
				if (food_name == "juice") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1098;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1168;
				}
				break;
			case 3:
				go.transform.localPosition = new Vector3 (1.256681f, 0.4270517f, 0f);
				if (food_name == "juice") {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1097;
				} else {
					go.GetComponent<SpriteRenderer> ().sortingOrder = -1167;
				}
				break;
			}
		}
		// For level 1 the stock grows only here, after the wait. The collider disabled in
		// vacant_check_fn is turned back on so the counter can be tapped again.
		counter_health [0] += 1;
		GetComponent<BoxCollider2D> ().enabled = true;
	}
	/// <summary>
	/// Upgraded drink: after the wait, hides both cups and both taps, then spawns gen_1_2 cups into
	/// free slots 1 to 6. The stock was already raised in juice_selected.
	/// </summary>
	IEnumerator juice_anim_upgrade(float juice_make_time){
		player_obj.GetComponent<waypointMover> ().juice_off_fn ();
		yield return new WaitForSeconds (juice_make_time);
		transform.FindChild("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-juice").gameObject.SetActive (false);
		transform.FindChild("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-cup_1").gameObject.SetActive (false);
		transform.FindChild("upgrade_" + upgrade_value + "/base/" + juice_select_string + "-cup_2").gameObject.SetActive (false);
		transform.FindChild("upgrade_" + upgrade_value + "/base/" + "tap_anim_1").gameObject.SetActive (false);
		transform.FindChild("upgrade_" + upgrade_value + "/base/" + "tap_anim_2").gameObject.SetActive (false);
		for (int i = 0; i < gen_1_2; i++) {
			// The slot list is rebuilt on each pass, so the second cup sees the first, which was
			// parented to the counter on the previous pass.
			List<int> place_number = new List<int> ();
			if (transform.FindChild ("upgrade_" + upgrade_value) != null) {
				foreach (Transform item in transform) {
					if (item.name == "kiwi" || item.name == "berry" || 
						item.name == "orange" || item.name == "coffee" || item.name == "tea" || item.name == "shake") {
						place_number.Add (item.GetComponent<juice_cup_gen> ().position_number);
					}
				}
			}
			go = Instantiate (juice_load) as GameObject;
			go.transform.localScale = new Vector3 (1, 1, 1);
			go.transform.parent = transform;
			go.name = juice_select_string;
			go.GetComponent<juice_cup_gen> ().call_function = juice_select_string;
			go.SendMessage (go.GetComponent<juice_cup_gen> ().call_function, SendMessageOptions.DontRequireReceiver);
			if (place_number.Count == 0) {
				go.GetComponent<juice_cup_gen> ().position_number = 1;
				go.transform.localPosition = new Vector3 (1.814926f, 0.8507566f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1099;
			} else {
				int pos_no = 1;
				// Takes the lowest free slot from 1 to 6; if all are taken, pos_no stays 1.
				for (int j = 1; j <= 6; j++) {
					if (!place_number.Contains (j)) {
						pos_no = j;
						break;
					}
				}
				go.GetComponent<juice_cup_gen> ().position_number = pos_no;
				switch (pos_no) {
				case 1:
					go.transform.localPosition = new Vector3 (1.814926f, 0.8507566f, 0f);
					if (food_name == "juice") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1099;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1169;
					}
					break;
				case 2:
					go.transform.localPosition = new Vector3 (1.572184f, 0.7368731f, 0f);
					if (food_name == "juice") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1098;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1168;
					}
					break;
				case 3:
					go.transform.localPosition = new Vector3 (1.341579f, 0.620151f, 0f);
					if (food_name == "juice") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1097;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1167;
					}
					break;
				case 4:
					go.transform.localPosition = new Vector3 (2.065599f, 0.6675725f, 0f);
					if (food_name == "juice") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1096;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1166;
					}
					break;
				case 5:
					go.transform.localPosition = new Vector3 (1.822855f, 0.5536895f, 0f);
					if (food_name == "juice") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1095;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1165;
					}
					break;
				case 6:
					go.transform.localPosition = new Vector3 (1.592251f, 0.4369686f, 0f);
					if (food_name == "juice") {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1094;
					} else {
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1164;
					}
					break;
				}
			}
		}
		// Unlike juice_anim_on, this does not touch the stock; it only re-enables the collider.
		GetComponent<BoxCollider2D> ().enabled = true;
	}
	/// <summary>
	/// Shows the sticker child and moves it to the spot for the current food and level; fruit and
	/// vegetables also get their own sticker sprite. Combinations without a case leave the sticker
	/// where it is.
	/// </summary>
	void sticker_fn(){
		GameObject t = transform.FindChild ("sticker").gameObject;
		t.SetActive (true);
		// Bakery and ice cream have positions for levels 1 and 2, and chips for levels 1 to 3.
		if(food_name == "bakery") {
			switch (upgrade_value) {
			case 1:
				t.transform.localPosition = new Vector3 (0.07671595f, 1.154424f, 0f);
				break;
			case 2:
				t.transform.localPosition = new Vector3 (0.05341911f, 1.534534f, 0f);
				break;
			}
		}else if(food_name == "icecream") {
			switch (upgrade_value) {
			case 1:
				t.transform.localPosition = new Vector3 (-0.3869705f, 0.05679417f, 0f);
				break;
			case 2:
				t.transform.localPosition = new Vector3 (-0.3322973f, 0.02432299f, 0f);
				break;
			}
		}else if(food_name == "chips" ) {
			switch (upgrade_value) {			
			case 1:
				t.transform.localPosition = new Vector3 (-0.4254162f, -0.3356304f, 0f);
				break;
			case 2:
				t.transform.localPosition = new Vector3 (-0.4539297f, -0.1336374f, 0f);
				break;
			case 3:
				t.transform.localPosition = new Vector3 (-0.4184451f, -0.1296945f, 0f);
				break;
			}
		}else if(food_name == "carrot" || food_name == "corn" 
			|| food_name == "cabbage" || food_name == "banana"
			|| food_name == "watermelon" || food_name == "pumpkin" ) {
			switch (food_name) {
			case "carrot":
				t.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.carrot_sticker;
				break;
			case "corn":
				t.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.corn_sticker;
				break;
			case "cabbage":
				t.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.cabbage_sticker;
				break;
			case "banana":
				t.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.banana_sticker;
				break;
			case "watermelon":
				t.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.watermelon_sticker;
				break;
			case "pumpkin":
				t.GetComponent<SpriteRenderer> ().sprite = counter_img_obj.pumpkin_sticker;
				break;
			}
			switch (upgrade_value) {
			case 1:
				t.transform.localPosition = new Vector3 (-0.2765221f, 1.400947f, 0f);
				break;
			case 2:
				t.transform.localPosition = new Vector3 (-0.4880449f, 1.733686f, 0f);
				break;
			case 3:
				t.transform.localPosition = new Vector3 (-0.3322495f, 1.833455f, 0f);
				break;
			}
		}

	}
	/// <summary>
	/// Unity calls this when the counter's collider is clicked. Tapping the store while the player
	/// is inside it does nothing. Otherwise, an unselected counter is added to the route and a
	/// selected one is removed, unless it is the current destination.
	/// </summary>
	void OnMouseDown(){  
		if (food_name == "store" && wphold.player_in_store) {
		} else {
			//get the name of food counter and add to list
			if (!player_obj.Food_counter_name_list.Contains (food_counter_name)) {  //can add food points in one time only chooses one 
				//add food Number to list and show
				player_obj.Food_counter_filling_list.Add (counter_number.ToString ());
				// The marker shows the counter's position in the filling list: the third counter
				// selected shows 3.
				transform.FindChild ("orderNumber").gameObject.SetActive (true);
				transform.FindChild ("order_img").gameObject.SetActive (true);
				transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = "" + player_obj.Food_counter_filling_list.Count;
				player_obj.Food_counter_name_list.Add (food_counter_name);
				//adjust order and plan route
				wphold.click_on_item ();  //update waypoint

				//tutorial
				if (food_name == "store" && home_script.mode1_level_no == 1
				    && !PlayerPrefsX.GetBool ("play_how_tutorial")
				    && home_script.mode_no == 1 && GameObject.Find ("UI Root").GetComponent<UIManager> ().check_5_counter_fill <= 5) {
					// Level 1 how-to-play tutorial: tapping the store or salami advances the
					// arrows and disables that counter's collider, so further taps on it are
					// ignored during the step.
					GetComponent<BoxCollider2D> ().enabled = false;
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr1_false ();
				} else if (food_name == "salami" && home_script.mode1_level_no == 1
					&& !PlayerPrefsX.GetBool ("play_how_tutorial")
				    && home_script.mode_no == 1 && GameObject.Find ("UI Root").GetComponent<UIManager> ().check_5_counter_fill < 5) {
					GetComponent<BoxCollider2D> ().enabled = false;
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr2_false ();
				} else if (home_script.mode1_level_no == 1
					&& !PlayerPrefsX.GetBool ("play_how_tutorial")
				    && home_script.mode_no == 1) {
					// Cheese, fish, meat and milk each hide their own arrow and stop taking taps
					// while fewer than five counters are filled. Every tap reaching this branch
					// increments check_5_counter_fill, and reaching 5 calls tut_arr3_false.
					if (GameObject.Find ("UI Root").GetComponent<UIManager> ().check_5_counter_fill < 5) {
						switch (food_name) {
						case "cheese":
							GameObject.Find ("UI Root").transform.FindChild ("tutorial/tut4/arrow2").gameObject.SetActive (false);
							GetComponent<BoxCollider2D> ().enabled = false;
							break;
						case "fish":
							GameObject.Find ("UI Root").transform.FindChild ("tutorial/tut4/arrow3").gameObject.SetActive (false);
							GetComponent<BoxCollider2D> ().enabled = false;
							break;
						case "meat":
							GameObject.Find ("UI Root").transform.FindChild ("tutorial/tut4/arrow1").gameObject.SetActive (false);
							GetComponent<BoxCollider2D> ().enabled = false;
							break;
						case "milk":
							GameObject.Find ("UI Root").transform.FindChild ("tutorial/tut4/arrow4").gameObject.SetActive (false);
							GetComponent<BoxCollider2D> ().enabled = false;
							break;
						}
					}
					GameObject.Find ("UI Root").GetComponent<UIManager> ().check_5_counter_fill++;
					if (GameObject.Find ("UI Root").GetComponent<UIManager> ().check_5_counter_fill == 5) {
						GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr3_false ();
					}
				} else if (food_name == "microwave"
					&& !PlayerPrefsX.GetBool ("bakery_tutorial")
				    && home_script.mode_no == 1
				    && home_script.mode1_level_no == 30
				    && GameObject.Find ("UI Root").GetComponent<UIManager> ().check_mirowave_tap == 0) {
					// Level 30 bakery tutorial: the first microwave tap (check_mirowave_tap 0) and
					// the second (check_mirowave_tap 1) each lead to a different hint; later taps
					// match neither branch.
					GameObject.Find ("UI Root").GetComponent<UIManager> ().check_mirowave_tap++;
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr14_false ();
				} else if (food_name == "microwave"
					&& !PlayerPrefsX.GetBool ("bakery_tutorial")
				    && home_script.mode_no == 1
				    && home_script.mode1_level_no == 30
				    && GameObject.Find ("UI Root").GetComponent<UIManager> ().check_mirowave_tap == 1) {
					GameObject.Find ("UI Root").GetComponent<UIManager> ().check_mirowave_tap++;
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr12_true ();
				} else if (food_name == "bakery"
					&& !PlayerPrefsX.GetBool ("bakery_tutorial")
				    && home_script.mode_no == 1
				    && home_script.mode1_level_no == 30) {
					// Tapping the bakery counter in the same tutorial removes the hint shown after
					// the second microwave tap.
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr12_false ();
				}

				// Selecting the store stops its UI animation whether or not a tutorial is running.
				if (food_name == "store") {
					GameObject.Find ("UI Root").GetComponent<UIManager> ().store_anim_false ();
				}
			} else if (wphold.destination_point_name != food_counter_name.Substring (12) && wphold.destination_point_name != "5000" ) { //if counter_name != destination_name[like current price name]
				// Removes the first matching number string from the filling list, then replans the
				// route through wphold.
				player_obj.Food_counter_filling_list.Remove (counter_number.ToString ());
				transform.FindChild ("orderNumber").gameObject.SetActive (false);
				transform.FindChild ("order_img").gameObject.SetActive (false);
				player_obj.Food_counter_name_list.Remove (food_counter_name);
				wphold.update_other_food_counter_index (); //update waypoint
			}
		}
	}
}
