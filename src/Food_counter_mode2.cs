/*
 * Manages one shop counter: it loads the counter's capacity and upgrade level, shows the matching
 * counter art, and restocks from the player's cart. Awake parses the counter number from the
 * object name. Start then looks up the player, waypoint holder, customer manager and image
 * manager, and fills counter_health by calling a counter_details_mode2 method through reflection,
 * chosen by food_name. Clicking the counter adds it to, or removes it from, the player's queue
 * lists and asks the waypoint holder to route. The public fill methods, add_foods_acc_health,
 * vacant_check_fn and cake_gen_fn, move stock from Player_cart_health into counter_health[0] and
 * rebuild the visible items. The layout methods rely on limit and upgrade_value being set first,
 * and on generate_fn leaving its newest clone in go.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Each instance must sit on a GameObject whose name has a numeric suffix starting at character 12
/// and which has orderNumber and order_img children. Most methods also look up upgrade_N children
/// by name and throw if a needed one is missing.
/// </summary>
public class Food_counter_mode2 : MonoBehaviour {

	/// <summary>
	/// Picks the counter_details_mode2 method called in Start (food_name + "_health"), the item
	/// layout used by add_foods_acc_health, the sorting band in several layouts and the sticker
	/// sprite. The value "store" takes its own setup branch in Start and is ignored by clicks while
	/// the player is inside.
	/// </summary>
	public string food_name = string.Empty;
	public string veg_fruit_name = string.Empty;
	/// <summary>
	/// Prefab cloned for each displayed food item and for each cake tier. Its clones need a
	/// SpriteRenderer, because every caller sets a sprite or sorting order on them right after
	/// cloning.
	/// </summary>
	public GameObject food_item_load;
	/// <summary>
	/// Prefab cloned as the root-level cup1 and cup2 objects when a coffee refill starts in
	/// coffee_on_fn.
	/// </summary>
	public GameObject coffee_load;
	
	/// <summary>
	/// Number parsed from the object name in Awake. It is also used as index plus one into
	/// total_food_sprite, and as the string stored in the player's filling list.
	/// </summary>
	public int counter_number;
	/// <summary>
	/// The cached object name, used as the key in the player's Food_counter_name_list; its suffix
	/// after character 12 is compared with the waypoint destination.
	/// </summary>
	private string food_counter_name;
	private counter_details_mode2 fc_details;
	private Player_script_mode2 player_obj;
	private wayPointHolder_mode2 wphold;
	
	/// <summary>
	/// Created fresh in Awake, so any list assigned in the Inspector is replaced before Start runs.
	/// </summary>
	public List<string> waiting_customer_name;
	
	/// <summary>
	/// Filled by the reflected details method, which must leave at least two entries because Start
	/// reads indices 0 and 1. After Start, index 0 is the live stock. Index 1 is the upgrade level
	/// for food counters and the waiting time for the store.
	/// </summary>
	public List<int> counter_health = new List<int>();
	/// <summary>
	/// Copied from counter_health[0] in Start, before that slot is reused as live stock. Every fill
	/// path caps the stock at this value.
	/// </summary>
	public int counter_max_health;
	/// <summary>
	/// Layout selector set from counter_health[1]. Values 1, 2 and 3 pick the upgrade_N child and
	/// the slot tables. Any other value matches no case, so no items or art are shown.
	/// </summary>
	public int upgrade_value = 1;
	public int waiting_customer_count;
	public int store_waiting_time;
	/// <summary>
	/// Most recent clone made by generate_fn. Every layout case calls generate_fn first and then
	/// positions this field, so those two steps must stay in that order.
	/// </summary>
	private GameObject go;
	
	public bool microwave_baking;
	public bool microwave_baking_done;
	
	private customer_manager_mode2 cust_manage_obj;
	
	private counter_img_manager_mode2 counter_img_obj;
	
	/// <summary>
	/// Stock level after a fill. The fill methods write it, and the layout loops read it as the
	/// number of slots to draw from index 0 upward.
	/// </summary>
	private int limit;
	
	public bool prank_on;
	public string prank_type = string.Empty;
	
	/// <summary>
	/// Number of cups, 1 or 2, that the upgrade-2 coffee coroutine adds to counter_health[0] when
	/// it finishes.
	/// </summary>
	private int count_fill;
	
	/// <summary>
	/// Runs before Start, so counter_number and the hidden order markers are ready before any click
	/// arrives.
	/// </summary>
	void Awake(){
		
		waiting_customer_name = new List<string>();
		fc_details = new counter_details_mode2();
		food_counter_name = gameObject.name;
		// Takes everything after the first 12 characters of the name. For example, a 12-character
		// prefix followed by "7" gives 7. A name of 12 characters or fewer, or a non-numeric
		// suffix, makes Substring or int.Parse throw.
		counter_number = int.Parse(food_counter_name.Substring(12));
		// The order markers start hidden. OnMouseDown shows them when the counter is queued and
		// hides them when it is removed.
		gameObject.transform.FindChild("orderNumber").gameObject.SetActive(false);
		gameObject.transform.FindChild("order_img").gameObject.SetActive(false);
	}//end Awake fn ()
	
	// Use this for initialization
	void Start () {
	
		// Writes the per-food upgrade key as 1 only the first time. This class never reads the key
		// back: upgrade_value comes from counter_health[1] instead.
		if(!PlayerPrefs.HasKey((food_name+"_upgrade"))){
			PlayerPrefs.SetInt((food_name+"_upgrade"),1);
		}//end if
		
		// GameObject.Find matches by name and only finds active objects. Each of these four
		// objects must therefore exist and be active when Start runs, or the GetComponent call on
		// a null result throws.
		player_obj = GameObject.Find ("Player").GetComponent<Player_script_mode2>();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder_mode2>();
		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<customer_manager_mode2>();
		counter_img_obj = GameObject.Find ("counter_img_manager").GetComponent<counter_img_manager_mode2>();
		
		// Food counters reuse index 0 as live stock starting from empty, and index 1 as the
		// upgrade level. The store keeps index 0 at its full loaded value and reads index 1 as a
		// waiting time.
		if(food_name!="store"){
		
			// Reflection picks the method by name: for example, food_name "hotdog" calls
			// hotdog_health on fc_details with this list as its only argument. If no public method
			// has that name, GetMethod returns null and the Invoke call fails.
			typeof(counter_details_mode2).GetMethod((food_name+"_health")).Invoke(fc_details,new object[]{counter_health});
			counter_max_health = counter_health[0];
			// Stock starts at zero for every food counter, whatever value the details method wrote
			// into this slot.
			counter_health[0] = 0;
			upgrade_value = counter_health[1];
			
			// Must run after upgrade_value is read from counter_health[1], so that the correct
			// upgrade_N art is the one left visible.
			counter_img_change_on_upgrade();
		}else{
		
			// Same reflected lookup as above. Here the list is read as capacity plus waiting time,
			// and index 0 is not reset.
			typeof(counter_details_mode2).GetMethod((food_name+"_health")).Invoke(fc_details,new object[]{counter_health});
			counter_max_health = counter_health[0];
			store_waiting_time = counter_health[1];
		}//end else
		// Shows the sticker only on counters that have one and start empty. For the store, index 0
		// keeps the loaded capacity, so this is true there only when that capacity is 0.
		if(gameObject.transform.FindChild("sticker")!=null && counter_health[0]==0){
			sticker_fn();
		}//end if
		
		
		// The optional prank children start hidden. Each is checked for null first, because not
		// every counter has them.
		if(gameObject.transform.FindChild("prank_wet_floor")!=null){
			gameObject.transform.FindChild("prank_wet_floor").gameObject.SetActive(false);
		}//end if
		if(gameObject.transform.FindChild("prank_spray")!=null){
			gameObject.transform.FindChild("prank_spray").gameObject.SetActive(false);
		}//end if
		
	}//end start
	
	/// <summary>
	/// Moves stock from the cart, capped at capacity, then redraws every item. With capacity 6 and
	/// stock 2, a cart of 10 covers the 4 missing, so stock becomes 6 and the cart 6. A cart of 3
	/// does not, so stock becomes 5 and the cart 0. An empty cart still rebuilds the display at the
	/// current stock.
	/// </summary>
	public void add_foods_acc_health(){
	
		if(player_obj.Player_cart_health >= counter_max_health - counter_health[0]){
			limit = counter_max_health;
			player_obj.Player_cart_health -= (counter_max_health - counter_health[0]);
		}else{
			limit = counter_health[0]+player_obj.Player_cart_health;
			player_obj.Player_cart_health = 0;
		}//end else
		// limit now holds the new stock and is read by the layout method chosen below as the count
		// of slots to fill.
		counter_health[0] = limit;
		
		// Removes every previously drawn item before redrawing. The layouts always start at slot
		// 0, so old clones would otherwise stay under the new ones. Clones from generate_fn live
		// under upgrade_N; the else branch searches the counter's direct children when that child
		// is missing.
		if(gameObject.transform.FindChild(("upgrade_"+upgrade_value))!=null){
			// Destroy takes effect later in the frame, so destroying children inside this loop
			// does not change the set of children being iterated.
			foreach(Transform t in gameObject.transform.FindChild(("upgrade_"+upgrade_value)).transform){
				if(t.name=="New Sprite"){
					Destroy(t.gameObject);
				}//end if
			}//end foreach
		}else{
			foreach(Transform t in gameObject.transform){
				if(t.name=="New Sprite"){
					Destroy(t.gameObject);
				}//end if
			}//end foreach
		}//end else
		
		// Maps each food name to one of five layout families. Any name not listed here gets its
		// stock updated above but no items drawn.
		switch(food_name){
		
		case "doughnut":
			doughnut_cranberry_pie_gen_fn();
			break;
		case "cranberry_pie":
			doughnut_cranberry_pie_gen_fn();
			break;
		case "tuna_fish_can":
			tuna_fish_jar_cake_fn();
			break;
		case "jar_cake":
			tuna_fish_jar_cake_fn();
			break;
		case "cake_pastry":
			glass_showcases();
			break;
		case "chicken_sandwich":
			glass_showcases();
			break;
		case "egg_sandwich":
			glass_showcases();
			break;
		case "fruit_cookies":
			glass_showcases();
			break;
		case "baguette":
			well_struture_counter();
			break;
		case "challah_bread":
			well_struture_counter();
			break;
		case "hotdog":
			well_struture_counter();
			break;
		case "bun_bread":
			well_struture_counter();
			break;
		case "cookies":
			well_struture_counter();
			break;
		case "lofa_bread":
			well_struture_counter();
			break;
		case "pastry":
			pastry_gen_fn();
			break;
		}//end switch
		
	}//end fn void add_foods_acc_health(){
	
	/// <summary>
	/// Single six-slot layout that ignores upgrade_value. When limit is above 6, the loop runs on
	/// but matches no case, so at most six items appear.
	/// </summary>
	void pastry_gen_fn(){
	
		for(int i=0;i<limit;i++){
		
			// Each case is one fixed slot. generate_fn creates the item under upgrade_N, and the
			// case then sets that item's local position and sorting order.
			switch(i){
			
			case 0:
				generate_fn();
				go.transform.localPosition = new Vector3(0.4859514f,-0.04486418f,0.0f);
				// Sorting orders in this table rise from -1199 at slot 0 to -1192 at slot 5, so
				// each later slot draws over the earlier ones.
				go.GetComponent<SpriteRenderer>().sortingOrder = -1199;
				break;
			case 1:
				generate_fn();
				go.transform.localPosition = new Vector3(0.1847596f,-0.1918585f,0.0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1198;
				break;
			case 2:
				generate_fn();
				go.transform.localPosition = new Vector3(0.5069052f,0.5517967f,0.0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1196;
				break;
			case 3:
				generate_fn();
				go.transform.localPosition = new Vector3(0.2027422f,0.3925529f,0.0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1195;
				break;
			case 4:
				generate_fn();
				go.transform.localPosition = new Vector3(0.5398163f,1.202225f,0.0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1193;
				break;
			case 5:
				generate_fn();
				go.transform.localPosition = new Vector3(0.2356542f,1.042978f,0.0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1192;
				break;
			}//end switch
		}//end for
	}//end fn void pastry_gen_fn(){
	
	/// <summary>
	/// Layout for doughnut and cranberry pie, with 6, 8 or 12 slots for upgrades 1, 2 and 3. Only
	/// the first limit slots are filled, in table order, and any index beyond the table draws
	/// nothing.
	/// </summary>
	void doughnut_cranberry_pie_gen_fn(){
	
		// upgrade_value picks the slot table here and, through generate_fn, the upgrade_N parent
		// the items go under, so the two always agree.
		switch(upgrade_value){
			case 1:
				for(int i=0;i<limit;i++){
				
					switch(i){
					
					case 0:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.03181744f,0.4355209f,0.0f);
						// Orders in this table are not in fill order: slot 3 at -199 draws behind
						// slot 0 at -194. Each item's depth is set individually by the table.
						go.GetComponent<SpriteRenderer>().sortingOrder = -194;
						break;
					case 1:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3351603f,0.5949705f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -195;
						break;
					case 2:
						generate_fn();
						go.transform.localPosition = new Vector3(0.6727686f,0.762347f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -196;
						break;
					case 3:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3377595f,0.9405923f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -199;
						break;
					case 4:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.007301807f,0.7736685f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -198;
						break;
					case 5:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.3618488f,0.6131241f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -197;
						break;
					}//end switch
				}//end for
			break;
			
			// Eight slots. Slots 4 to 7 use orders -191 to -194, above the -196 to -199 used by
			// slots 0 to 3, so the later four draw in front.
			case 2:
				for(int i=0;i<limit;i++){
				
					switch(i){
					
					case 0:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.03942204f,0.2627318f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -196;
						break;
					case 1:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3687172f,0.4378402f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -197;
						break;
					case 2:
						generate_fn();
						go.transform.localPosition = new Vector3(0.03902769f,0.6934984f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -199;
						break;
					case 3:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.4037461f,0.4831789f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -198;
						break;
					case 4:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.03942204f,0.641161f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -191;
						break;
					case 5:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3353267f,0.8162687f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -192;
						break;
					case 6:
						generate_fn();
						go.transform.localPosition = new Vector3(0.0779829f,1.01071f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -194;
						break;
					case 7:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.2924438f,0.8393459f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -193;
						break;
					
					}//end switch
				}//end for
			break;
			
			// Twelve slots in two groups. Slots 0 to 5 sort between -199 and -194, and slots 6 to
			// 11 between -191 and -186, so the second group always draws in front of the first.
			case 3:
				for(int i=0;i<limit;i++){
					
					switch(i){
						
					case 0:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.0742135f,0.280833f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -194;
						break;
					case 1:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3131332f,0.4542725f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -195;
						break;
					case 2:
						generate_fn();
						go.transform.localPosition = new Vector3(0.7004809f,0.6566179f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -196;
						break;
					case 3:
						generate_fn();
						go.transform.localPosition = new Vector3(0.4056349f,0.8878703f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -199;
						break;
					case 4:
						generate_fn();
						go.transform.localPosition = new Vector3(0.01250696f,0.6913061f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -198;
						break;
					case 5:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.4037466f,0.4831791f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -197;
						break;
					case 6:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.003531456f,0.6868346f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -186;
						break;
					case 7:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3593841f,0.8994324f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -187;
						break;
					case 8:
						generate_fn();
						go.transform.localPosition = new Vector3(0.7236061f,1.049747f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -188;
						break;
					case 9:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3998532f,1.18999f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -191;
						break;
					case 10:
						generate_fn();
						go.transform.localPosition = new Vector3(0.01250601f,1.003496f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -190;
						break;
					case 11:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.3401523f,0.824276f,0.0f);
						go.GetComponent<SpriteRenderer>().sortingOrder = -189;
						break;
					}//end switch	
					
				}//end for
			break;
		}//end switch
	}//end fn void doughnut_cranberry_pie_gen_fn(){
	
	/// <summary>
	/// Layout shared by tuna_fish_can and jar_cake, with 4, 8 or 12 slots. Both foods use identical
	/// positions and differ only in their sorting band.
	/// </summary>
	void tuna_fish_jar_cake_fn(){
	
		switch(upgrade_value){
			case 1:
				for(int i=0;i<limit;i++){
					switch(i){
					
					case 0:
						generate_fn();
						go.transform.localPosition = new Vector3(0.2594697f,1.113397f,0.0f);
						// For the same slot, jar_cake gets an order 200 higher than tuna_fish_can,
						// for example -397 against -597 here. The same split is repeated in every
						// case below.
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -397;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -597;
						}//end else
						break;
					case 1:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.1327509f,1.171267f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -399;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -599;
						}//end else
						break;
					case 2:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.2420579f,0.9397898f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -396;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -596;
						}//end else
						break;
					case 3:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.61499f,0.9526474f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -398;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -598;
						}//end else
						break;

					}//end switch
				}//end for
			break;
			
			// Eight slots. Slots 4 to 7 (-390 to -393 for jar cake) draw in front of slots 0 to 3
			// (-396 to -399).
			case 2:
				for(int i=0;i<limit;i++){
					
					switch(i){
					
					case 0:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.420638f,0.8187699f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -396;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -596;
						}//end else
						break;
					case 1:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.05779994f,0.9934688f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -397;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -597;
						}//end else
						break;
					case 2:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.3064121f,1.174886f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -399;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -599;
						}//end else
						break;
					case 3:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.7028441f,1.013626f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -398;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -598;
						}//end else
						break;
					case 4:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.420638f,1.102232f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -390;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -590;
						}//end else
						break;
					case 5:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.05779994f,1.27693f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -391;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -591;
						}//end else
						break;
					case 6:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.3099918f,1.456558f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -393;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -593;
						}//end else
						break;
					case 7:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.6786789f,1.291045f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -392;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -592;
						}//end else
						break;
					
					}//end switch
					
				}//end for
			break;
			
			// Twelve slots. Slots 6 to 11 (jar cake orders -387 to -392) draw in front of slots 0
			// to 5 (-394 to -399); the tuna orders are 200 lower throughout.
			case 3:
				for(int i=0;i<limit;i++){
					
					switch(i){
					
					case 0:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.3820426f,0.8297331f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -394;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -594;
						}//end else
						break;
					case 1:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.02900267f,1.002649f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -395;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -595;
						}//end else
						break;
					case 2:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3024217f,1.161158f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -396;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -596;
						}//end else
						break;
					case 3:
						generate_fn();
						go.transform.localPosition = new Vector3(0.04304695f,1.3701f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -399;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -599;
						}//end else
						break;
					case 4:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.295584f,1.226001f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -398;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -598;
						}//end else
						break;
					case 5:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.6486228f,1.060288f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -397;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -597;
						}//end else
						break;
					case 6:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.3820426f,1.153952f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -387;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -587;
						}//end else
						break;
					case 7:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.02900267f,1.326868f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -388;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -588;
						}//end else
						break;
					case 8:
						generate_fn();
						go.transform.localPosition = new Vector3(0.3024218f,1.485377f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -389;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -589;
						}//end else
						break;
					case 9:
						generate_fn();
						go.transform.localPosition = new Vector3(0.04304695f,1.694319f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -392;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -592;
						}//end else
						break;
					case 10:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.295584f,1.55022f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -391;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -591;
						}//end else
						break;
					case 11:
						generate_fn();
						go.transform.localPosition = new Vector3(-0.6486228f,1.384507f,0.0f);
						if(food_name == "jar_cake"){
							go.GetComponent<SpriteRenderer>().sortingOrder = -390;
						}else{
							go.GetComponent<SpriteRenderer>().sortingOrder = -590;
						}//end else
						break;
					}//end switch
					
				}//end for
			break;
		}//end switch
	}//end fn void tuna_fish_jar_cake_fn(){
	
	/// <summary>
	/// Layout for the four glass-showcase foods, with 4, 8 or 12 slots. cake_pastry and
	/// chicken_sandwich use the -39x sorting band; every other caller, which here means
	/// egg_sandwich or fruit_cookies, uses the -59x band.
	/// </summary>
	void glass_showcases(){
		switch(upgrade_value){
		
		// Four slots. Within the band, slot 3 at -399 draws lowest and slot 2 at -396 highest.
		case 1:
			for(int i=0;i<limit;i++){
		
				switch(i){
				
				case 0:
					generate_fn();
					go.transform.localPosition = new Vector3(0.3363316f,1.140444f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -397;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -597;
					}//end else
					break;
				case 1:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.1056519f,1.183415f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -398;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -598;
					}//end else
					break;
				case 2:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.1363449f,0.9133151f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -396;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -596;
					}//end else
					break;
				case 3:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.5906029f,0.9133151f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -399;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -599;
					}//end else
					break;
				}//end switch
			}//end for
		break;
		
		// Eight slots with the same depth split as the eight-slot tuna table: slots 4 to 7 draw in
		// front of slots 0 to 3.
		case 2:
			for(int i=0;i<limit;i++){
					
				switch(i){
				
				case 0:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.412513f,0.7752312f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -396;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -596;
					}//end else
					break;
				case 1:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.004275322f,0.9655373f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -397;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -597;
					}//end else
					break;
				case 2:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.2621477f,1.165004f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -399;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -599;
					}//end else
					break;
				case 3:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.6918647f,0.9685495f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -398;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -598;
					}//end else
					break;
				case 4:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.3943871f,1.090905f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -390;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -590;
					}//end else
					break;
				case 5:
					generate_fn();
					go.transform.localPosition = new Vector3(0.01385045f,1.281211f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -391;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -591;
					}//end else
					break;
				case 6:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.2440222f,1.480678f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -393;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -593;
					}//end else
					break;
				case 7:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.6737388f,1.284224f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -392;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -592;
					}//end else
					break;
				}//end switch
			}//end for
		break;
		
		// Twelve slots. Slots 6 to 11 (orders -388 to -392) draw in front of slots 0 to 5 (-394 to
		// -399); slots 8 and 11 share the same order.
		case 3:
			for(int i=0;i<limit;i++){
					
				switch(i){
				
				case 0:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.3677452f,0.725956f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -394;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -594;
					}//end else
					break;
				case 1:
					generate_fn();
					go.transform.localPosition = new Vector3(0.009407282f,0.9321318f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -395;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -595;
					}//end else
					break;
				case 2:
					generate_fn();
					go.transform.localPosition = new Vector3(0.4068561f,1.111672f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -396;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -596;
					}//end else
					break;
				case 3:
					generate_fn();
					go.transform.localPosition = new Vector3(0.1252477f,1.34802f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -399;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -599;
					}//end else
					break;
				case 4:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.2721987f,1.16848f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -398;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -598;
					}//end else
					break;
				case 5:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.6493504f,0.9623036f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -397;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -597;
					}//end else
					break;
				case 6:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.3346291f,1.096524f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -388;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -588;
					}//end else
					break;
				case 7:
					generate_fn();
					go.transform.localPosition = new Vector3(0.01914215f,1.291018f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -389;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -589;
					}//end else
					break;
				case 8:
					generate_fn();
					go.transform.localPosition = new Vector3(0.4224349f,1.488095f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -390;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -590;
					}//end else
					break;
				case 9:
					generate_fn();
					go.transform.localPosition = new Vector3(0.1700541f,1.677673f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -392;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -592;
					}//end else
					break;
				case 10:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.2273908f,1.498139f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -391;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -591;
					}//end else
					break;
				case 11:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.6045432f,1.291962f,0.0f);
					if(food_name == "cake_pastry" || food_name == "chicken_sandwich"){
						go.GetComponent<SpriteRenderer>().sortingOrder = -390;
					}else{
						go.GetComponent<SpriteRenderer>().sortingOrder = -590;
					}//end else
					break;
				}//end switch
			}//end for
		break;
		}//end switch
	}//end fn void glass_showcases(){
	
	/// <summary>
	/// Layout for the six bread, hotdog and cookie foods, with 4, 8 or 12 slots. Unlike the other
	/// layouts, it also tilts each item about z. It uses one sorting band for every food, so
	/// food_name is not checked.
	/// </summary>
	void well_struture_counter(){
		switch(upgrade_value){
		
		case 1:
			for(int i=0;i<limit;i++){
		
				switch(i){
				
				case 0:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.8180616f,1.185684f,0.0f);
					// Rotation is set per slot after the position. In upgrades 1 and 2, each group
					// of four slots repeats the angles 7.57, -7.93, -13.91 and -19.06 degrees in
					// that order.
					go.transform.localEulerAngles = new Vector3(0,0,7.57f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -898;
					break;
				case 1:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.6626428f,1.214823f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-7.93f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -897;
					break;
				case 2:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.4780824f,1.166257f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-13.91f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -896;
					break;
				case 3:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.2643817f,1.04969f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -895;
					break;
				}//end switch
			}//end for
		break;
		
		// Eight slots. The group at slots 0 to 3 (-895 to -898) draws behind the group at slots 4
		// to 7 (-888 to -891).
		case 2:
		
			for(int i=0;i<limit;i++){
		
				switch(i){
				
				case 0:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.2352427f,1.496521f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,7.570038f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -898;
					break;
				case 1:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.07982379f,1.525661f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-7.93f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -897;
					break;
				case 2:
					generate_fn();
					go.transform.localPosition = new Vector3(0.1047372f,1.477095f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-13.91f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -896;
					break;
				case 3:
					generate_fn();
					go.transform.localPosition = new Vector3(0.318437f,1.360528f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -895;
					break;
				case 4:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.8321279f,1.187026f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,7.570038f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -891;
					break;
				case 5:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.676708f,1.216165f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-7.93f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -890;
					break;
				case 6:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.4921466f,1.1676f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-13.91f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -889;
					break;
				case 7:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.2784465f,1.051033f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -888;
					break;
				}//end switch
			}//end for
		break;
		
		// Twelve slots in three groups of four. Each group draws in front of the one before it,
		// with bands -895 to -898, -888 to -891 and -882 to -885.
		case 3:
			
			for(int i=0;i<limit;i++){
		
				switch(i){
				case 0:
					generate_fn();
					go.transform.localPosition = new Vector3(0.1649066f,1.644403f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,7.570038f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -898;
					break;
				case 1:
					generate_fn();
					go.transform.localPosition = new Vector3(0.3203278f,1.673542f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-7.93f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -897;
					break;
				case 2:
					generate_fn();
					go.transform.localPosition = new Vector3(0.5048889f,1.624977f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-13.91f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -896;
					break;
				case 3:
					generate_fn();
					go.transform.localPosition = new Vector3(0.7185887f,1.50841f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -895;
					break;
				
				case 4:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.3014929f,1.378404f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,7.570038f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -891;
					break;
				case 5:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.1460726f,1.407542f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-7.93f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -890;
					break;
				case 6:
					generate_fn();
					go.transform.localPosition = new Vector3(0.0384f,1.358977f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-13.91f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -889;
					break;
				case 7:
					generate_fn();
					go.transform.localPosition = new Vector3(0.2521908f,1.242411f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -888;
					break;
				
				// Slots 8 to 11 all use -19.06 degrees, unlike the repeating angle sequence of the
				// first two groups.
				case 8:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.8234319f,1.091337f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -885;
					break;
				case 9:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.6680116f,1.120476f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -884;
					break;
				case 10:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.4834487f,1.071911f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -883;
					break;
				case 11:
					generate_fn();
					go.transform.localPosition = new Vector3(-0.2697474f,0.9553438f,0.0f);
					go.transform.localEulerAngles = new Vector3(0,0,-19.06f);
					go.GetComponent<SpriteRenderer>().sortingOrder = -882;
					break;
				}//end switch
			}//end for
		break;
		}//end switch
	}//end fn void well_structure_counter(){
	
	/// <summary>
	/// Clones food_item_load, places it under the upgrade_N child for the current level, and gives
	/// it this counter's sprite from total_food_sprite[counter_number - 1]; for example, counter 3
	/// uses index 2. The clone is left in go for the calling case to position.
	/// </summary>
	void generate_fn(){
	
		go = Instantiate(food_item_load) as GameObject;
		// Callers set localPosition again after this method returns, so this value never survives.
		go.transform.localPosition = transform.position;
		go.transform.localScale = new Vector3(1,1,1);
		// Assigning parent keeps the world position, which is why each caller overwrites
		// localPosition after the parent change. A missing upgrade_N child makes this line throw.
		go.transform.parent = gameObject.transform.FindChild("upgrade_"+upgrade_value).transform;
		// This name must stay "New Sprite" to match the destroy loops in add_foods_acc_health,
		// which use it to clear old items before redrawing.
		go.name = "New Sprite";
		go.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[counter_number-1];
	
	}//end fn void generate_fn(){
	
	/// <summary>
	/// Hides all upgrade art, then shows only the child for upgrade_value. upgrade_1 and upgrade_2
	/// must exist. upgrade_3 is optional when hiding, but required when upgrade_value is 3.
	/// </summary>
	void counter_img_change_on_upgrade(){
	
		gameObject.transform.FindChild("upgrade_1").gameObject.SetActive(false);
		gameObject.transform.FindChild("upgrade_2").gameObject.SetActive(false);
		
		if(gameObject.transform.FindChild("upgrade_3")!=null){
			gameObject.transform.FindChild("upgrade_3").gameObject.SetActive(false);
		}//end if
		
		switch(upgrade_value){
			case 1:
				gameObject.transform.FindChild("upgrade_1").gameObject.SetActive(true);
			break;
			case 2:
				gameObject.transform.FindChild("upgrade_2").gameObject.SetActive(true);
			break;
			case 3:
				gameObject.transform.FindChild("upgrade_3").gameObject.SetActive(true);
			break;
		}//end switch
	}//end fn void counter_img_change_on_upgrade(){
	
	
	/// <summary>
	/// Activates the sticker child. For the six well-structure foods it also sets the sprite from
	/// counter_img_obj and picks one of two positions: one for upgrade 3, another for levels 1 and
	/// 2. Any other food name gets the sticker shown with its existing sprite and position.
	/// </summary>
	void sticker_fn(){
		
		// This local variable hides the go field, so the last item made by generate_fn stays in
		// the field.
		GameObject go = gameObject.transform.FindChild("sticker").gameObject;
		go.SetActive(true);
		
		switch(food_name){
			
			case "baguette":
				go.GetComponent<SpriteRenderer>().sprite = counter_img_obj.baguette_sticker;
				if(upgrade_value == 3){
					go.transform.localPosition = new Vector3(-0.9065968f,0.8950542f,0.0f);
				}else{
					go.transform.localPosition = new Vector3(-0.8010713f,0.9280315f,0.0f);
				}//end else
				break;
			case "bun_bread":
				go.GetComponent<SpriteRenderer>().sprite = counter_img_obj.bun_bread_sticker;
				if(upgrade_value == 3){
					go.transform.localPosition = new Vector3(-0.9065968f,0.8950542f,0.0f);
				}else{
					go.transform.localPosition = new Vector3(-0.8010713f,0.9280315f,0.0f);
				}//end else
				break;
			case "challah_bread":
				go.GetComponent<SpriteRenderer>().sprite = counter_img_obj.challah_bread_sticker;
				if(upgrade_value == 3){
					go.transform.localPosition = new Vector3(-0.9014318f,0.8829845f,0.0f);
				}else{
					go.transform.localPosition = new Vector3(-0.8044882f,0.9358636f,0.0f);
				}//end else
				break;
			case "cookies":
				go.GetComponent<SpriteRenderer>().sprite = counter_img_obj.cookies_sticker;
				if(upgrade_value == 3){
					go.transform.localPosition = new Vector3(-0.9014318f,0.8829845f,0.0f);
				}else{
					go.transform.localPosition = new Vector3(-0.8044882f,0.9358636f,0.0f);
				}//end else
				break;
			case "hotdog":
				go.GetComponent<SpriteRenderer>().sprite = counter_img_obj.hotdog_sticker;
				if(upgrade_value == 3){
					go.transform.localPosition = new Vector3(-0.8787231f,0.8890163f,0.0f);
				}else{
					go.transform.localPosition = new Vector3(-0.8216968f,0.9397066f,0.0f);
				}//end else
				break;
			case "lofa_bread":
				go.GetComponent<SpriteRenderer>().sprite = counter_img_obj.lofa_bread_sticker;
				if(upgrade_value == 3){
					go.transform.localPosition = new Vector3(-0.8787231f,0.8890163f,0.0f);
				}else{
					go.transform.localPosition = new Vector3(-0.8216968f,0.9397066f,0.0f);
				}//end else
				break;
		}//end switch
	}//end fn void sticker_fn(){
	
	/// <summary>
	/// Starts a coffee refill when stock is below capacity. Otherwise it tells the player's
	/// waypointMover_mode2 to finish at once through coffee_off_fn. Turning the collider off stops
	/// OnMouseDown on this counter until a refill coroutine turns it back on.
	/// </summary>
	public void vacant_check_fn(){
	
		if(counter_health[0] < counter_max_health){
			coffee_on_fn();
			GetComponent<BoxCollider2D>().enabled = false;
		}else{
			player_obj.GetComponent<waypointMover_mode2>().coffee_off_fn();
		}//end else
	}//end fn void vacant_check_fn(){
	
	/// <summary>
	/// Hides the order markers, shows the machine art for the current level, starts the matching
	/// coroutine and spawns cup clones from coffee_load. Only upgrade values 1 and 2 have branches.
	/// </summary>
	private void coffee_on_fn(){
	
		gameObject.transform.FindChild("orderNumber").gameObject.SetActive(false);
		gameObject.transform.FindChild("order_img").gameObject.SetActive(false);
		
		switch(upgrade_value){
			case 1:
			{
				gameObject.transform.FindChild("upgrade_1/tap_anim").gameObject.SetActive(true);
				gameObject.transform.FindChild("upgrade_1/cup1").gameObject.SetActive(true);
				gameObject.transform.FindChild("upgrade_1/machine_anim").gameObject.SetActive(true);
				
				// Started by name, so the same string can stop it. The coroutine runs a 3 s plus 2
				// s sequence and then sets stock to capacity.
				StartCoroutine("coffee_anim_off");
				
				// This clone is parented to the counter root. It is separate from the
				// upgrade_1/cup1 child that the coroutine shows and later hides.
				GameObject toy_load = Instantiate(coffee_load) as GameObject;
				toy_load.transform.localScale = new Vector3(1,1,1);
				toy_load.transform.parent = gameObject.transform;
				toy_load.name = "cup1";
				toy_load.transform.localPosition = new Vector3(-0.06160808F,0.1397042f,0.0f);
				toy_load.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;
			}
			break;
			
			case 2:
			
			// count_fill is set before the coroutine starts, because the coroutine reads it only
			// at its end to know how much stock to add.
			count_fill = 0;
			// An empty counter fills two cups at once and shows both taps; otherwise one cup and
			// one tap. For example, stock 0 ends at 2 and stock 1 ends at 2.
			if(counter_health[0]==0){
				
				gameObject.transform.FindChild("upgrade_2/tap_anim1").gameObject.SetActive(true);
				gameObject.transform.FindChild("upgrade_2/tap_anim2").gameObject.SetActive(true);
				gameObject.transform.FindChild("upgrade_2/cup1").gameObject.SetActive(true);
				gameObject.transform.FindChild("upgrade_2/cup2").gameObject.SetActive(true);
				gameObject.transform.FindChild("upgrade_2/machine_anim").gameObject.SetActive(true);
				
				count_fill = 2;
				StartCoroutine("coffee_anim_off_upgrade_2");
				
				GameObject toy_load = Instantiate(coffee_load) as GameObject;
				toy_load.transform.localScale = new Vector3(1,1,1);
				toy_load.transform.parent = gameObject.transform;
				toy_load.name = "cup1";
				toy_load.transform.localPosition = new Vector3(0.08828783f,0.1923201f,0.0f);
				toy_load.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;
				
				GameObject toy_load1 = Instantiate(coffee_load) as GameObject;
				toy_load1.transform.localScale = new Vector3(1,1,1);
				toy_load1.transform.parent = gameObject.transform;
				toy_load1.name = "cup2";
				toy_load1.transform.localPosition = new Vector3(-0.208499f,0.06735706f,0.0f);
				toy_load1.transform.GetComponent<SpriteRenderer>().sortingOrder = -1147;
				
			}else{
				
				gameObject.transform.FindChild("upgrade_2/tap_anim1").gameObject.SetActive(true);
				gameObject.transform.FindChild("upgrade_2/cup1").gameObject.SetActive(true);
				gameObject.transform.FindChild("upgrade_2/machine_anim").gameObject.SetActive(true);
				
				count_fill = 1;
				StartCoroutine("coffee_anim_off_upgrade_2");
				
				GameObject toy_load = Instantiate(coffee_load) as GameObject;
				toy_load.transform.localScale = new Vector3(1,1,1);
				toy_load.transform.parent = gameObject.transform;
				toy_load.name = "cup1";
				toy_load.transform.localPosition = new Vector3(0.08828783f,0.1923201f,0.0f);
				toy_load.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;
			}//end else
			break;
		}//end switch
	}//end fn void coffee_on_fn(){
	
	/// <summary>
	/// Level-1 refill sequence. coffee_off_fn is called immediately rather than after the
	/// animation. Tap and machine art then play for 3 s and blink for 2 s, and after 5 s stock is
	/// set to capacity and the collider is re-enabled.
	/// </summary>
	IEnumerator coffee_anim_off(){
		
		player_obj.GetComponent<waypointMover_mode2>().coffee_off_fn();
		yield return new WaitForSeconds(3);
		
		gameObject.transform.FindChild("upgrade_1/tap_anim").gameObject.SetActive(false);
		gameObject.transform.FindChild("upgrade_1/machine_anim").gameObject.SetActive(false);
		
		gameObject.transform.FindChild("upgrade_1/blink").gameObject.SetActive(true);
		yield return new WaitForSeconds(2);
		
		gameObject.transform.FindChild("upgrade_1/blink").gameObject.SetActive(false);
		gameObject.transform.FindChild("upgrade_1/cup1").gameObject.SetActive(false);
		// Level 1 always refills completely, however much stock was missing.
		counter_health[0] = counter_max_health;
		gameObject.GetComponent<BoxCollider2D>().enabled = true;
		StopCoroutine("coffee_anim_off");
	}//end fn void coffee_anim_off(){
	
	/// <summary>
	/// Same timing as coffee_anim_off, but for the upgrade_2 art. It adds count_fill instead of
	/// filling to capacity; count_fill is read 5 s after coffee_on_fn set it, while the collider is
	/// still off.
	/// </summary>
	IEnumerator coffee_anim_off_upgrade_2(){
		
		player_obj.GetComponent<waypointMover_mode2>().coffee_off_fn();
		yield return new WaitForSeconds(3);
		
		gameObject.transform.FindChild("upgrade_2/tap_anim1").gameObject.SetActive(false);
		gameObject.transform.FindChild("upgrade_2/tap_anim2").gameObject.SetActive(false);
		gameObject.transform.FindChild("upgrade_2/machine_anim").gameObject.SetActive(false);
		
		gameObject.transform.FindChild("upgrade_2/blink").gameObject.SetActive(true);
		yield return new WaitForSeconds(2);
		
		gameObject.transform.FindChild("upgrade_2/blink").gameObject.SetActive(false);
		gameObject.transform.FindChild("upgrade_2/cup1").gameObject.SetActive(false);
		gameObject.transform.FindChild("upgrade_2/cup2").gameObject.SetActive(false);
		// For example, stock 0 with count_fill 2 becomes 2, and stock 1 with count_fill 1 becomes
		// 2.
		counter_health[0] += count_fill;
		gameObject.GetComponent<BoxCollider2D>().enabled = true;
		StopCoroutine("coffee_anim_off_upgrade_2");
	}//end fn void coffee_anim_off_upgrade_2(){
	
	/// <summary>
	/// Refills a cake counter from the cart, using the same capped transfer as
	/// add_foods_acc_health, then rebuilds the cake objects. An empty cart skips both steps and
	/// only calls cake_off_fn, so the player's mover is told to finish either way.
	/// </summary>
	public void cake_gen_fn(){
		if(player_obj.Player_cart_health>0){
			// With capacity 3 and stock 1, a cart of 5 covers the 2 missing, so stock becomes 3
			// and the cart 3. A cart of 1 makes stock 2 and the cart 0.
			if(player_obj.Player_cart_health >= counter_max_health - counter_health[0]){
				limit = counter_max_health;
				player_obj.Player_cart_health -= (counter_max_health - counter_health[0]);
			}else{
				limit = counter_health[0]+player_obj.Player_cart_health;
				player_obj.Player_cart_health = 0;
			}//end else
			counter_health[0] = limit;
			
			// Removes the cake1 to cake3 clones from the previous refill before cake_on_fn
			// recreates them under the same names. Missing names are skipped by the null check.
			for(int i=1;i<=3;i++){
				if(gameObject.transform.FindChild("cake"+i)!=null){
					Destroy(gameObject.transform.FindChild("cake"+i).gameObject);
				}//end if
			}//end for
			cake_on_fn();
		}else{
			player_obj.GetComponent<waypointMover_mode2>().cake_off_fn();
		}//end else
		
	}//end fn void cake_gen_fn(){
	
	/// <summary>
	/// The number of cakes shown follows upgrade_value (1, 2 or 3 tiers), not the stock level. Each
	/// tier has a fixed position, sprite cake1, cake2 or cake3, and a higher sorting order (-1148,
	/// -1146, -1144), so upper tiers draw in front. cake_off_fn runs after the switch whatever the
	/// level.
	/// </summary>
	void cake_on_fn(){
	
		switch(upgrade_value){
			case 1:
					GameObject cake1 = Instantiate(food_item_load) as GameObject;
				cake1.transform.localScale = new Vector3(1,1,1);
				cake1.transform.parent = gameObject.transform;
				cake1.name = "cake1";
				cake1.transform.localPosition = new Vector3(-0.0166502f,-0.1252183f,0.0f);
				cake1.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
				cake1.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;
			break;
			
			case 2:
				GameObject cake2 = Instantiate(food_item_load) as GameObject;
				cake2.transform.localScale = new Vector3(1,1,1);
				cake2.transform.parent = gameObject.transform;
				cake2.name = "cake1";
				cake2.transform.localPosition = new Vector3(-0.02845097f,-0.1579792f,0.0f);
				cake2.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
				cake2.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;
				
				GameObject cake2_2 = Instantiate(food_item_load) as GameObject;
				cake2_2.transform.localScale = new Vector3(1,1,1);
				cake2_2.transform.parent = gameObject.transform;
				cake2_2.name = "cake2";
				cake2_2.transform.localPosition = new Vector3(-0.07129765f,0.5329483f,0.0f);
				cake2_2.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake2;
				cake2_2.transform.GetComponent<SpriteRenderer>().sortingOrder = -1146;
			break;
			
			case 3:
				GameObject cake3 = Instantiate(food_item_load) as GameObject;
				cake3.transform.localScale = new Vector3(1,1,1);
				cake3.transform.parent = gameObject.transform;
				cake3.name = "cake1";
				cake3.transform.localPosition = new Vector3(-0.04301882f,-0.1269201f,0.0f);
				cake3.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
				cake3.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;
				
				GameObject cake3_1 = Instantiate(food_item_load) as GameObject;
				cake3_1.transform.localScale = new Vector3(1,1,1);
				cake3_1.transform.parent = gameObject.transform;
				cake3_1.name = "cake2";
				cake3_1.transform.localPosition = new Vector3(-0.02138567f,0.5909773f,0.0f);
				cake3_1.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake2;
				cake3_1.transform.GetComponent<SpriteRenderer>().sortingOrder = -1146;
				
				GameObject cake3_2 = Instantiate(food_item_load) as GameObject;
				cake3_2.transform.localScale = new Vector3(1,1,1);
				cake3_2.transform.parent = gameObject.transform;
				cake3_2.name = "cake3";
				cake3_2.transform.localPosition = new Vector3(-0.02906847f,1.35308f,0.0f);
				cake3_2.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake3;
				cake3_2.transform.GetComponent<SpriteRenderer>().sortingOrder = -1144;
			break;
		}//end switch
		player_obj.GetComponent<waypointMover_mode2>().cake_off_fn();
	}//end void cake_on_fn(){
	
	/// <summary>
	/// Toggles this counter in the player's work queue. The first click appends the counter number
	/// and name to the player's two lists, shows the marker, and calls click_on_item. A later click
	/// removes the counter again, unless the waypoint destination is this counter or "5000".
	/// </summary>
	void OnMouseDown(){
		// Clicks on the store are ignored while the player is inside it.
		if(food_name == "store" && wphold.player_in_store){
		
			return;
		}//end if
		
		// The name list is the membership check. Entries are added only when the name is absent,
		// so each counter appears at most once in both lists.
		if(!player_obj.Food_counter_name_list.Contains(food_counter_name)){
			player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			gameObject.transform.FindChild("orderNumber").gameObject.SetActive(true);
			gameObject.transform.FindChild("order_img").gameObject.SetActive(true);
			// The marker shows the filling list's length after the add. For example, it shows "3"
			// when two counters were already queued.
			gameObject.transform.FindChild("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add(food_counter_name);
			wphold.click_on_item();
		}else if(wphold.destination_point_name != food_counter_name.Substring(12) && wphold.destination_point_name != "5000"){
			// Remove deletes the first matching string. Both lists are cleared together before
			// update_other_food_counter_index is called.
			player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
			gameObject.transform.FindChild("orderNumber").gameObject.SetActive(false);
			gameObject.transform.FindChild("order_img").gameObject.SetActive(false);
			
			player_obj.Food_counter_name_list.Remove(food_counter_name);
			wphold.update_other_food_counter_index();
		}//end else if
	}//end OnMouseDown ()
}//end class
