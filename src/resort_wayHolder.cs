/*
 * Drives one resort guest's route and request cycle. It builds the waypoint lists that
 * resort_waymover walks, shows each pending request with a timed mood bar, and settles payment and
 * exit. A guest first walks to the reception. After a room is assigned, move_cust_to_room sends it
 * there, and cust_next_request, remove_food_item_gen_next and wait_to_gen_next_request work
 * through the first entries of food_req_list and food_counter_list until they are empty.
 * BarProgress times each request, and its level decides the money deducted or ends the visit. A
 * parent guest may spawn a child copy that shares its routes, can take a request to a sofa and
 * hands control back when done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class resort_wayHolder : MonoBehaviour {

	/// <summary>
	/// whenever you are creating new list
	/// 	 or
	/// create new () on target script
	/// refer
	/// LevelGenerator script
	/// </summary>
	////////////////////////////////////GAME OBJECT VARIABLES BELOW////////////////////////////////////
	public string customer_type = string.Empty;
	public string customer_category = string.Empty; //normal or vip or prime

	/// <summary>
	/// Money owed at collection. player_collect_money adds the room, vip and decoration amounts to
	/// it, and remove_food_item_gen_next subtracts 1 or 2 for each request served on a mid or late
	/// bar. A value of zero or less after the last request makes the guest leave without the
	/// payment step.
	/// </summary>
	public int total_money_given;

	/// <summary>
	/// Instance of CustomerBar for the request currently timed. add_bar_to_customer creates it, and
	/// it is destroyed when the request ends, the bar expires or money is collected.
	/// </summary>
	private GameObject fillbar;
	public GameObject CustomerBar;
	
	public List<string> get_counter_details = new List<string>();

	public List<wayPoint> waypoints = new List<wayPoint>(); // Holds reference to the waypoints

	public GameObject item_lost;
	/// <summary>
	/// Set on the child by enable_child when it follows the parent out.
	/// </summary>
	public bool end_customer = false;
	//bars smile emotion
	public Sprite happy_smile, normal_smile, sad_smile; //bar front image sprite
	public Sprite happy_bar, normal_bar, sad_bar;	//bar back image sprite

	
	/////////////////////script reference
	resort_counter_details fc_details;
	resort_customer_manager cust_manage_obj;
	resort_waymover waymove_obj;
	resort_player ps_obj;
	resort_customer this_customer;
	public bool gen_next_customer_seq;

	/// <summary>
	/// Seconds a mood bar takes to fill, passed to BarProgress. At 5, a request waits about five
	/// seconds before the bar runs out.
	/// </summary>
	public float wait_time = 5f;
	public float max_time = 100f;

	public GameObject img_go; //img parent gameobject

	resort_UIManager uiob;

	/// <summary>
	/// Set by exit_customer_here once the guest starts walking out.
	/// </summary>
	public bool exit_customer = false;
	/// <summary>
	/// True for a guest without a parent from Start on. It chooses the reception branch when a bar
	/// expires, gates the decoration bonus at payment, and lets a new guest be generated at exit.
	/// </summary>
	public bool move_to_reception = false;
	/// <summary>
	/// True while the guest is heading to or staying in its room. With no requests left,
	/// cust_next_request uses it to finish a lone guest.
	/// </summary>
	public bool move_to_room = false;
	public bool iscust_in_room = false; //for saving cust in room while swiping
	public bool player_serve_room = false; //player is on room, to optimize cust to not check on swiping.
	/// <summary>
	/// Every wayPoint under way_holder_top, in hierarchy order. Room routes walk this array forward
	/// or backward up to the allocated room's entry, and the exit route walks back out from that
	/// entry.
	/// </summary>
	Component[] rooms_desti_parent;
	/// <summary>
	/// Set once the cash request is shown, so that when that bar expires BarProgress sends the
	/// guest out instead of asking for payment again.
	/// </summary>
	public bool customer_pay_wait = false;
	public bool customer_move_up_down;//trigger customer to move up and down.
	/// <summary>
	/// When set, the guest's second request is served on a free sofa instead of in the room.
	/// </summary>
	public bool onsofa_request;
	/// <summary>
	/// Index in rooms_desti_parent of the room entry on the last room route built. The walk to a
	/// sofa retraces the array from here down to 0.
	/// </summary>
	int save_room_index = 0;

	public bool move_tosofa = false;

	/// <summary>
	/// Starts as the prefab. After gen_child_customer it refers to the spawned instance.
	/// </summary>
	public GameObject customer_child;
	/// <summary>
	/// Assigned only on a spawned child; null on a guest that arrived by itself.
	/// </summary>
	public GameObject customer_parent;
	public List<GameObject> all_child_go = new List<GameObject>();

	/// <summary>
	/// Counts calls to cust_next_request that found a pending request. A count of 2 marks the
	/// second request, which may go to a sofa, and a count above 3 brings a sofa guest back to its
	/// room.
	/// </summary>
	int onsecond_request;
	/// <summary>
	/// Last fill level of the running bar, from 0 to 1. remove_food_item_gen_next reads it for the
	/// penalty and then resets it to 0.
	/// </summary>
	float bar_value;
	/// <summary>
	/// Asks the running BarProgress to quit on its next frame without destroying the bar or acting
	/// on expiry.
	/// </summary>
	bool stop_bar_bool = false;
	/// <summary>
	/// Set from outside to end the running bar and destroy it without the expiry actions.
	/// </summary>
	public bool reception_bar_bool = false;
	/// <summary>
	/// Set only by player_collect_money. It keeps exit_customer_here from counting the guest as
	/// lost.
	/// </summary>
	bool paid_money=false; //player paid money.
	/// <summary>
	/// Set when the reception bar runs out, so that exit_customer_here builds the short two-point
	/// exit instead of a route through the rooms.
	/// </summary>
	bool without_entry_exit;
	void Start()
	{
		customer_move_up_down = true;
		iscust_in_room = false;
		player_serve_room = false;
		fc_details = new resort_counter_details ();
		// All scene lookups happen here, so the named objects must exist before this guest's first
		// frame.
		uiob = GameObject.Find ("UI Root").GetComponent<resort_UIManager> ();
		
		cust_manage_obj = GameObject.Find("customer_manager").GetComponent<resort_customer_manager>();
		waymove_obj = GetComponent<resort_waymover>();
		ps_obj = GameObject.Find("Player").GetComponent<resort_player>();
		this_customer = GetComponent<resort_customer>();
		max_time = 100f;

		// Only a guest with no parent starts by heading to the reception. A spawned child gets
		// customer_parent assigned right after Instantiate, before its Start runs, so it skips
		// this.
		if (customer_parent == null) {
			move_to_reception = true;
		}

		waypoints = new List<wayPoint>();
		// Both branches build the same two-point entry route. The child branch also spawns the
		// companion 0.17 s later.
		if (customer_child != null) {
			StartCoroutine ("gen_child_customer");
			waypoints.Add (GameObject.Find ("way 0_1").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 0").GetComponent <wayPoint> ());
			moving ();
		} else {
			waypoints.Add (GameObject.Find ("way 0_1").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 0").GetComponent <wayPoint> ());
			moving ();
		}

		//close additional customer details on the side.
		transform.FindChild ("request_bg").gameObject.SetActive (false);
		transform.FindChild ("request_item").gameObject.SetActive (false);

		// Every later room route and exit route indexes this array. The entry route started above
		// does not use it.
		rooms_desti_parent = GameObject.Find("customer_WayHolder/way_holder_top").transform.GetComponentsInChildren<wayPoint>();

	}

	/// <summary>
	/// After 0.17 s, clones the child prefab, swaps customer_child to the clone and links the clone
	/// back to this guest, which keeps the clone from acting as a reception guest. The clone is
	/// named after this guest with _child appended.
	/// </summary>
	IEnumerator gen_child_customer()
	{
		yield return new WaitForSeconds(0.17f);
		GameObject go = Instantiate(customer_child) as GameObject;
		customer_child = go;
		customer_child.GetComponent<resort_wayHolder>().customer_parent = gameObject;
		go.name = name+"_child";
	}
	/// <summary>
	/// request everything done, then moves to the room afterwards
	/// </summary>
	public void move_cust_to_room()
	{
		transform.FindChild ("request_bg").gameObject.SetActive (false);
		transform.FindChild ("request_item").gameObject.SetActive (false);
		move_to_room = true;
		// Random.Range with ints excludes the upper bound, so val is 0 to 9, and each of the two
		// routes is picked half the time.
		int val = Random.Range (0, 10);
		if (val < 5) {
			waypoints = new List<wayPoint> ();
			waypoints.Add (GameObject.Find ("way 0").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 0_2").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 1_2").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 4").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 1_1").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 2_1").GetComponent <wayPoint> ());
			// Adds each room point before the allocated one, then the allocated one, and saves its
			// index; setting i past the end stops the loop. Example: for points way 1, way 2, way
			// 3 and room 2, the route ends with way 1 and way 2, and save_room_index is 1.
			for (int i = 0; i < rooms_desti_parent.Length; i++) {
				if (rooms_desti_parent [i].name != "way " + ps_obj.room_no_allocate) {
						waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
				} else if (rooms_desti_parent [i].name == "way " + ps_obj.room_no_allocate) {
					waypoints.Add (GameObject.Find ("way " + ps_obj.room_no_allocate).GetComponent <wayPoint> ());
					save_room_index = i;
					i = rooms_desti_parent.Length + 5;
				}
			}
		} else {
			waypoints = new List<wayPoint> ();
			waypoints.Add (GameObject.Find ("way 0").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 0_2").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 1_2").GetComponent <wayPoint> ());
			waypoints.Add (GameObject.Find ("way 2_2").GetComponent <wayPoint> ());
			// The same walk from the far end of the array. With the points above and room 2, it
			// adds way 3, then way 2 with index 1, and i = -5 ends the loop.
			for (int i = rooms_desti_parent.Length - 1; i >= 0; i--) {
				if (rooms_desti_parent [i].name != "way " + ps_obj.room_no_allocate) {
						waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
				} else if (rooms_desti_parent [i].name == "way " + ps_obj.room_no_allocate) {
					save_room_index = i;
					waypoints.Add (GameObject.Find ("way " + ps_obj.room_no_allocate).GetComponent <wayPoint> ());
					i = -5;
				}
			}
		}

		// The child is given the same list object, not a copy, so both walk the identical route.
		if (customer_child != null) {
			customer_child.GetComponent<resort_wayHolder>().waypoints=null;
			customer_child.GetComponent<resort_wayHolder>().waypoints = waypoints;
			customer_child.GetComponent<resort_wayHolder>().moving();
		}
		moving ();
	}

	/// <summary>
	/// Restarts the mover at waypoint 0 of whatever list waypoints holds now, so callers assign the
	/// new route first.
	/// </summary>
	public void moving()
	{

		waymove_obj.suspended = false;
		waymove_obj.previousWaypoint = 0;
		waymove_obj.currentWaypoint = 0;
		waymove_obj.customer_StartMoving = true;
		
	}

	/// <summary>
	/// Takes a guest from its sofa back to its own room after the sofa requests are done. Sofa 1
	/// (way 30) returns by the _1 corridor and scans the rooms forward; sofa 2 (way 31) returns by
	/// the _2 corridor and scans them backward. Then the sofa slot is freed and the walking image
	/// is restored.
	/// </summary>
	void move_custSofaToRoom()
	{
		move_tosofa = false;
		move_to_room = true;

		waypoints = new List<wayPoint> ();
		// alloted_room_name carries the number after its first four characters. For example,
		// room16 gives 16 and so the point way 16.
		int roomno = int.Parse(this_customer.alloted_room_name.Substring(4));
		if(ps_obj.sofa1_request_customer == name)
		{
			waypoints.Add(GameObject.Find("way 30").GetComponent <wayPoint> ());
			waypoints.Add(GameObject.Find("way 3_1").GetComponent <wayPoint> ());
			waypoints.Add(GameObject.Find("way 1_1").GetComponent <wayPoint> ());
			waypoints.Add(GameObject.Find("way 2_1").GetComponent <wayPoint> ());
			for (int i = 0; i < rooms_desti_parent.Length; i++) {
				if (rooms_desti_parent [i].name != "way " + roomno) {
						waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
				} else if (rooms_desti_parent [i].name == "way " + roomno) {
					waypoints.Add (GameObject.Find ("way " + roomno).GetComponent <wayPoint> ());
					save_room_index = i;
					i = rooms_desti_parent.Length + 5;
				}
			}
		}
		else
		{
			waypoints.Add(GameObject.Find("way 31").GetComponent <wayPoint> ());
			waypoints.Add(GameObject.Find("way 3_2").GetComponent <wayPoint> ());
			waypoints.Add(GameObject.Find("way 1_2").GetComponent <wayPoint> ());
			waypoints.Add(GameObject.Find("way 2_2").GetComponent <wayPoint> ());
			for (int i = rooms_desti_parent.Length - 1; i >= 0; i--) {
				if (rooms_desti_parent [i].name != "way " + roomno) {
						waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
				} else if (rooms_desti_parent [i].name == "way " + roomno) {
					save_room_index = i;
					waypoints.Add (GameObject.Find ("way " + roomno).GetComponent <wayPoint> ());
					i = -5;
				}
			}
		}
		// Frees the claimed slot so that another guest can be sent to that sofa.
		if(ps_obj.sofa1_request_customer == name)
		{
			ps_obj.sofa1_request_customer = string.Empty;
		}
		else
		{
			ps_obj.sofa2_request_customer = string.Empty;
		}

				transform.FindChild("sitting_anim").gameObject.SetActive(false);
				transform.FindChild("img/eye").gameObject.SetActive(false);
				transform.FindChild("request_bg").transform.localScale = new Vector3(-0.8f,1,1);
				transform.FindChild("img").gameObject.SetActive(true);
				img_go.SetActive(true);
				img_go.GetComponent<SpriteRenderer>().enabled = true;

		moving ();

	}

	void reset_requestPos()
	{
		// Puts the bubble and its icon back at their normal offsets.
		// reset_customer_queue_onreception moves the icon elsewhere for the invoice.
		if(transform.FindChild("request_bg") != null)
		{
			transform.FindChild("request_bg").transform.localPosition = new Vector3(-0.2697187f,1.959922f,0);
		}
		if(transform.FindChild("request_item") != null)
		{
			transform.FindChild("request_item").transform.localPosition = new Vector3(-0.28f,2.08f,0);
		}
	}

	/// <summary>
	/// called if cust has more request left or not. if yes again ask for more else move to house
	/// </summary>
	public void cust_next_request()
	{
		// A lone guest in its room with nothing left goes on to payment or exit. The last branch,
		// an empty list with a parent, is a child handing control back.
		if(this_customer.food_req_list.Count == 0 && customer_parent == null && customer_child == null && move_to_room)
		{
			remove_food_item_gen_next ();
		}
		else if(this_customer.food_req_list.Count > 0)
		{
			// Counts this request; the second one may be moved to a sofa.
			onsecond_request ++;
			if(onsofa_request && onsecond_request == 2)
			{
				//ask for sofa
				if(ps_obj.sofa1_request_customer == string.Empty || ps_obj.sofa2_request_customer == string.Empty)
				{
					//asktobuy sofa
					move_to_room = false;
					// Route to the sofa: room points from the saved index down to 0, then the _1
					// corridor to sofa 1 at way 30. A guest taking slot 2 continues on to way 31.
					transform.FindChild("request_bg").gameObject.SetActive(false);
					transform.FindChild("request_item").gameObject.SetActive(false);
					waypoints = new List<wayPoint>();
					for(int i=save_room_index;i>=0;i--)
					{
						waypoints.Add(rooms_desti_parent[i].GetComponent <wayPoint>());
					}
					waypoints.Add(GameObject.Find("way 1_1").GetComponent <wayPoint> ());
					waypoints.Add(GameObject.Find("way 3_1").GetComponent <wayPoint> ());
					waypoints.Add(GameObject.Find("way 30").GetComponent <wayPoint> ());
					// Claims the first free slot by storing this guest's name. Later code compares
					// names against the slots to tell the two sofas apart.
					if(ps_obj.sofa1_request_customer == string.Empty)
					{
						ps_obj.sofa1_request_customer = name;
					}
					else
					{
						ps_obj.sofa2_request_customer = name;
						waypoints.Add(GameObject.Find("way 31").GetComponent <wayPoint> ());
					}

						// Returns so that the request bubble is not shown during this walk.
						move_tosofa = true;
						moving ();
						return;
				}
			}
			// Once the sofa requests have run (the count is past 3), the guest walks back to its
			// room. This block builds the same routes as move_custSofaToRoom.
			if(move_tosofa && !move_to_room && onsecond_request > 3)
			{
				move_tosofa = false;
				move_to_room = true;

				waypoints = new List<wayPoint>();
				int roomno = int.Parse(this_customer.alloted_room_name.Substring(4));
				if(ps_obj.sofa1_request_customer == name)
				{
					waypoints.Add(GameObject.Find("way 30").GetComponent <wayPoint> ());
					waypoints.Add(GameObject.Find("way 3_1").GetComponent <wayPoint> ());
					waypoints.Add(GameObject.Find("way 1_1").GetComponent <wayPoint> ());
					waypoints.Add(GameObject.Find("way 2_1").GetComponent <wayPoint> ());
					for (int i = 0; i < rooms_desti_parent.Length; i++) {
						if (rooms_desti_parent [i].name != "way " + roomno) {
								waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
						} else if (rooms_desti_parent [i].name == "way " + roomno) {
							waypoints.Add (GameObject.Find ("way " + roomno).GetComponent <wayPoint> ());
							save_room_index = i;
							i = rooms_desti_parent.Length + 5;
						}
					}
				}
				else
				{
					waypoints.Add(GameObject.Find("way 31").GetComponent <wayPoint> ());
					waypoints.Add(GameObject.Find("way 3_2").GetComponent <wayPoint> ());
					waypoints.Add(GameObject.Find("way 1_2").GetComponent <wayPoint> ());
					waypoints.Add(GameObject.Find("way 2_2").GetComponent <wayPoint> ());
					for (int i = rooms_desti_parent.Length - 1; i >= 0; i--) {
						if (rooms_desti_parent [i].name != "way " + roomno) {
								waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
						} else if (rooms_desti_parent [i].name == "way " + roomno) {
							save_room_index = i;
							waypoints.Add (GameObject.Find ("way " + roomno).GetComponent <wayPoint> ());
							i = -5;
						}
					}
				}

				transform.FindChild("sitting_anim").gameObject.SetActive(false);
				transform.FindChild("img/eye").gameObject.SetActive(false);
				transform.FindChild("request_bg").transform.localScale = new Vector3(-0.8f,1,1);
				transform.FindChild("img").gameObject.SetActive(true);

				if(ps_obj.sofa1_request_customer == name)
				{
					ps_obj.sofa1_request_customer = string.Empty;
				}
				else
				{
					ps_obj.sofa2_request_customer = string.Empty;
				}
				moving ();
			}
			else
			{
				// A guest with a child sends the child to the sofa with its second request instead
				// of going itself. The guest hides and stops, the child receives the sofa route,
				// the first request moves from the guest's lists to the child's, and the child is
				// shown.
				if(customer_child != null && onsecond_request == 2)
				{
					//ask for sofa
					if(ps_obj.sofa1_request_customer == string.Empty || ps_obj.sofa2_request_customer == string.Empty)
					{
						//asktobuy sofa
						transform.FindChild("img").gameObject.SetActive(false);
						GetComponent<resort_waymover>().enabled = false;
						move_to_room = false;
						transform.FindChild("request_bg").gameObject.SetActive(false);
						transform.FindChild("request_item").gameObject.SetActive(false);
						waymove_obj.suspended = true;
						waypoints = new List<wayPoint>();
						for(int i=save_room_index;i>=0;i--)
						{
							waypoints.Add(rooms_desti_parent[i].GetComponent <wayPoint>());
						}
						waypoints.Add(GameObject.Find("way 1_1").GetComponent <wayPoint> ());
						waypoints.Add(GameObject.Find("way 3_1").GetComponent <wayPoint> ());
						waypoints.Add(GameObject.Find("way 30").GetComponent <wayPoint> ());
						if(ps_obj.sofa1_request_customer == string.Empty)
						{
							ps_obj.sofa1_request_customer = customer_child.name;
						}
						else
						{
							ps_obj.sofa2_request_customer = customer_child.name;
							waypoints.Add(GameObject.Find("way 31").GetComponent <wayPoint> ());
						}
						customer_child.GetComponent<resort_wayHolder>().waypoints = waypoints;
						customer_child.GetComponent<resort_wayHolder>().move_tosofa = true;
						customer_child.GetComponent<resort_wayHolder>().move_to_room = false;
						// Copies the request and its counter before they are removed below, so the
						// child asks for exactly what the guest would have.
						customer_child.GetComponent<resort_customer>().food_req_list.Add(this_customer.food_req_list[0]);
						customer_child.GetComponent<resort_customer>().food_counter_list.Add(this_customer.food_counter_list[0]);
						customer_child.GetComponent<resort_wayHolder>().moving();
						if(this_customer.food_req_list.Count > 0)
						{
							this_customer.food_req_list.RemoveAt(0);
						}
						if(this_customer.food_counter_list.Count > 0)
						{
							this_customer.food_counter_list.RemoveAt(0);
						}
						customer_child.SetActive(true);
						moving ();
						return;
					}
				}
				// The child is shown only while it is on its own errand; here the guest asks for
				// itself.
				if(customer_child != null)
				{
					customer_child.SetActive(false);
				}
				this_customer.requesting_item = true;
				// Counter numbers start at 1, so counter 3 uses sprite index 2.
				transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[this_customer.food_counter_list[0]-1];
				transform.FindChild("request_bg").gameObject.SetActive(true);
				transform.FindChild("request_item").gameObject.SetActive(true);
				reset_requestPos();
				add_bar_to_customer();
				
				//BELOW TUTORIAL IS PLAY FOR FIRST CUSTOMER REQUEST SEQ
					if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool ("isResortTutorial")) {
						// Pauses the game for the first-level tutorial. Luggage requests, marked
						// by the "lugg" prefix, get their own hint, and the tutorial luggage's
						// collider is enabled.
						Time.timeScale = 0f;
						if(this_customer.food_req_list[0].Substring(0,4) == "lugg")
						{
							GameObject.Find ("tutorial").transform.FindChild ("tut_selectRoom").gameObject.SetActive (false);
							GameObject.Find ("tutorial").transform.FindChild ("tut_tapLug").gameObject.SetActive (true);
							GameObject.Find("trolly_on_carpet/lugg11").GetComponent<BoxCollider2D>().enabled = true;
						}
						else
						{
						GameObject.Find ("tutorial").transform.FindChild ("tut_itemRequest").gameObject.SetActive (true);
						}
					}

				// Lets a tap the player already made count for this request.
				StartCoroutine("chkForPlayer");
			}
			}
			else if (customer_parent != null) {
					// The child has finished its sofa request. It hides and stops, and the parent
					// is left standing with its mover enabled but not walking. The parent then
					// either shows its next request with a new bar or settles through
					// remove_food_item_gen_next.
					if (customer_parent.GetComponent<resort_customer> ().food_req_list.Count > 0) {
						GetComponent<resort_waymover>().enabled = false;
						transform.FindChild ("img").gameObject.SetActive (false);
						if (customer_child != null) {
							customer_child.SetActive (false);
						}
						customer_parent.GetComponent<resort_wayHolder>().waypoints = null;
						customer_parent.GetComponent<resort_waymover>().enabled = true;
						customer_parent.GetComponent<resort_waymover> ().customer_StartMoving = false;
						customer_parent.transform.FindChild ("img").gameObject.SetActive (true);
						customer_parent.GetComponent<resort_customer> ().idle_wait_front_anim ();
						customer_parent.GetComponent<resort_customer> ().requesting_item = true;
						customer_parent.transform.FindChild ("request_item").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.total_food_sprite [customer_parent.GetComponent<resort_customer> ().food_counter_list [0] - 1];
						customer_parent.transform.FindChild ("request_bg").gameObject.SetActive (true);
						customer_parent.transform.FindChild ("request_item").gameObject.SetActive (true);
						reset_requestPos ();
						customer_parent.GetComponent<resort_wayHolder> ().add_bar_to_customer ();
					} else if (customer_parent.GetComponent<resort_customer> ().food_req_list.Count == 0) {
						GetComponent<resort_waymover>().enabled = false;
						transform.FindChild ("img").gameObject.SetActive (false);
						if (customer_child != null) {
							customer_child.SetActive (false);
						}
						customer_parent.GetComponent<resort_wayHolder>().waypoints = null;
						customer_parent.GetComponent<resort_waymover>().enabled = true;
						customer_parent.GetComponent<resort_waymover> ().customer_StartMoving = false;
						customer_parent.transform.FindChild ("img").gameObject.SetActive (true);
						customer_parent.GetComponent<resort_customer> ().idle_wait_front_anim ();
						customer_parent.GetComponent<resort_wayHolder>().remove_food_item_gen_next();
					}
			}
	}

	IEnumerator chkForPlayer()
	{
		yield return new WaitForSeconds(0.3f);
		// After 0.3 s, if resort_wayPointHolder's destination_point_name already equals this
		// guest's room point, it runs that object's OnMouseDown handler directly, so the player
		// does not have to tap again. The room point is the last two characters of the room name,
		// so room16 gives 16. The claimed sofa's counter number is checked the same way.
		if(!move_tosofa && GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>().destination_point_name == this_customer.alloted_room_name.Substring(this_customer.alloted_room_name.Length-2))
		{
			GameObject.Find (this_customer.alloted_room_name).GetComponent<resort_rooms>().OnMouseDown();
		}
		else if(move_tosofa)
		{
			if(ps_obj.sofa1_request_customer == name)
			{
				if(GameObject.Find("sofa30")!=null)
				if(GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>().destination_point_name == GameObject.Find("sofa30").GetComponent<resort_sofa>().counter_number.ToString())
				{
					GameObject.Find("sofa30").GetComponent<resort_sofa>().OnMouseDown();
				}
			}
			else
			{
				if(GameObject.Find("sofa31")!=null)
				if(GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>().destination_point_name == GameObject.Find("sofa31").GetComponent<resort_sofa>().counter_number.ToString())
				{
					GameObject.Find("sofa31").GetComponent<resort_sofa>().OnMouseDown();
				}
			}
		}
		StopCoroutine("chkForPlayer");
	}
	/// <summary>
	/// removes food item if permited by player and move on next customer
	/// </summary>
	public void remove_food_item_gen_next()
	{
		// Ends the current request. It hides the guest image, removes the bar, stops the timer and
		// charges for the wait before dropping the first request.
		img_go.GetComponent<SpriteRenderer> ().enabled = false;
		if(fillbar!=null)
			Destroy(fillbar);
		
		StopCoroutine("BarProgress");
		stop_bar_bool = true;
		// Waiting costs money. A bar at 0.5 takes 2 off total_money_given, one at 0.8 takes 1, and
		// one below 0.35 takes nothing.
		if(bar_value>=0.35f && bar_value<0.65f)
		{
			total_money_given -= 2;
		}
		else if(bar_value>0.65f)
		{
			total_money_given -= 1;
		}
		bar_value = 0;
		//remove food and generate new
		if(this_customer.food_req_list.Count > 0)
		{
			this_customer.food_req_list.RemoveAt(0);
		}
		if(this_customer.food_counter_list.Count > 0)
		{
			this_customer.food_counter_list.RemoveAt(0);
		}

		this_customer.requesting_item = false;
		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
		// Clears the mover's flags so the guest stands still while the next step starts.
		waymove_obj.stop_next_bool = false;
		waymove_obj.customer_StartMoving = false;
		// One of three follow-ups comes next: the next request after one second, the walk back
		// from the sofa, or the bill. A guest owed nothing leaves at once.
		if(this_customer.food_req_list.Count > 0)
		{
			
			StartCoroutine("wait_to_gen_next_request");
		}
		else if(this_customer.food_req_list.Count == 0 && move_tosofa)
		{
			move_custSofaToRoom();
		}
		else
		{
			if(total_money_given > 0 )
			{
				StartCoroutine("pay_add_bar_wait");
			}
			else
			{
				img_go.GetComponent<SpriteRenderer> ().enabled = true;
				exit_customer_here();
			}
		}
	}

	IEnumerator wait_to_gen_next_request()
	{
		// The one-second gap between requests, during which the guest image stays hidden.
		yield return new WaitForSeconds(1);
		img_go.GetComponent<SpriteRenderer>().enabled = true;
		cust_next_request();
	}

	public void add_bar_to_customer()
	{
		// Flags the waiting sound by gender from a fixed name list; any name outside it counts as
		// male.
		if(this_customer.cust_name == "kari" || this_customer.cust_name=="nikki" || this_customer.cust_name=="peppy" || this_customer.cust_name=="shiwi" || this_customer.cust_name=="milie" || this_customer.cust_name=="kappy" || this_customer.cust_name=="lily")
		{
			SoundHandler.isfemale_waiting = true;
		}
		else
		{
			SoundHandler.ismale_waiting = true;
		}
		fillbar = Instantiate(CustomerBar) as GameObject;
		// don't use parent bcz when new customer or old customer goes to exit, the bar dissapears with him, not even on his own
		
		fillbar.transform.localScale = new Vector3(1,1,1);
		// Parented to the guest so that the bar moves with it.
		fillbar.transform.parent = transform;
		fillbar.transform.localPosition = new Vector3(0.35f,2.32f,0f);
		if(move_tosofa && ps_obj.sofa1_request_customer == name)
		{
			fillbar.transform.localPosition = new Vector3(0.35f,2.32f,0f);
		}
		else if(move_tosofa && ps_obj.sofa2_request_customer == name)
		{
			fillbar.transform.localPosition = new Vector3(0.35f,2.32f,0f);
		}
		// A stop request left over from a bar that already ended must not end this new bar.
		stop_bar_bool = false;
		StartCoroutine(BarProgress(wait_time));
	}
	/// <summary>
	/// gets the value how much bar filled and changes images accordingly.
	/// </summary>
	/// <returns>The progress.</returns>
	/// <param name="time">Time.</param>
	IEnumerator BarProgress(float time)
	{
		// The rate makes i reach 1 after time seconds of summed frame time. With time 5 and 0.02 s
		// frames, i grows 0.004 per frame, and the loop runs about 250 frames.
		float rate = 1.0f/time;
		float i = 0.0f;
		while(i<1.0f) 
		{
		
			i += Time.smoothDeltaTime * rate;
			bar_value = i;
			if(fillbar != null)
			{
			// Scales the fill child vertically with i. The mood sprites switch at 0.35 and 0.65,
			// so 2 s into a 5 s bar (i = 0.4) shows the normal face and bar.
			fillbar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1, i, 1);
			if (i < 0.35f) {
				fillbar.GetComponent<SpriteRenderer> ().sprite = happy_smile;
				if(fillbar.transform.FindChild("FrontBar") != null)
				{
					fillbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().sprite = happy_bar;
				}
			} 
			else if (i >= 0.35f && i < 0.65f) {
				fillbar.GetComponent<SpriteRenderer>().sprite = normal_smile;
				if(fillbar.transform.FindChild("FrontBar") != null)
				{
					fillbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().sprite = normal_bar;
				}
			} 
			else {
				fillbar.GetComponent<SpriteRenderer>().sprite = sad_smile;
				if(fillbar.transform.FindChild("FrontBar") != null)
				{
					fillbar.transform.FindChild("FrontBar").gameObject.GetComponent<SpriteRenderer>().sprite = sad_bar;
				}
			}
			}
			// Checked after drawing, so bar_value keeps the last level reached for the penalty.
			if (stop_bar_bool) {
				stop_bar_bool = false;
				yield break;
			}
			if (reception_bar_bool) {
				reception_bar_bool = false;
				StopCoroutine ("BarProgress");
				Destroy (fillbar);
				yield break;
			}
			yield return 0;
		}
		// The bar ran out. A guest still at the reception leaves the queue, the guests still
		// queued are told to recheck their wait, and it walks out the short way.
		Destroy (fillbar);
		if (move_to_reception) {
			cust_manage_obj.customer_onreception.Remove(name);

			for(int k=0;k<cust_manage_obj.customer_onreception.Count; k++)
			{
				GameObject.Find(cust_manage_obj.customer_onreception[k]).GetComponent<resort_waymover>().reset_check_wait_on_enter = true;
			}
			without_entry_exit = true;
			exit_customer_here ();
		}
		else if (fillbar != null) {
			// A child whose sofa wait ran out goes back to the parent's room. A parent on a sofa
			// ends the request as if served. A guest still owed money drops the request and asks
			// for payment. Otherwise, including after an unpaid cash request, the guest leaves.
			if (customer_parent != null) { //children whose bar going empty then send child back to room
				Destroy (fillbar);
				send_childback_room ();
			} else if (customer_parent == null && move_tosofa) {
				remove_food_item_gen_next ();
			} else if (total_money_given > 0 && customer_pay_wait == false) {

				i = 10;
				bar_value = 0;
				//remove food and generate new
				if (this_customer.food_req_list.Count > 0) {
					this_customer.food_req_list.RemoveAt (0);
				}
				if (this_customer.food_counter_list.Count > 0) {
					this_customer.food_counter_list.RemoveAt (0);
				}

				this_customer.requesting_item = false;
				transform.FindChild ("request_bg").gameObject.SetActive (false);
				transform.FindChild ("request_item").gameObject.SetActive (false);
				waymove_obj.stop_next_bool = false;
				waymove_obj.customer_StartMoving = false;
				StartCoroutine ("pay_add_bar_wait"); 
			} else {
				exit_customer_here();
			}
		}
	}

	IEnumerator pay_add_bar_wait()
	{
		// Ends any request bar, then after one second shows the cash icon with a fresh bar.
		// customer_pay_wait makes that bar's expiry send the guest out.
		StopCoroutine("BarProgress");
		yield return new	WaitForSeconds (1);
		//BELOW TUTORIAL IS PLAY FOR FIRST CUSTOMER COLLECT MONEY
			if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool ("isResortTutorial")) {
				Time.timeScale = 0f;
				GameObject.Find ("tutorial").transform.FindChild ("tut_collectMoney").gameObject.SetActive (true);
			}

		img_go.GetComponent<SpriteRenderer>().enabled = true;
		customer_pay_wait = true;
		this_customer.idle_wait_front_anim();
		if(customer_child != null)
		{
			customer_child.SetActive(false);
		}
		transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cash_img;
		transform.FindChild("request_bg").gameObject.SetActive(true);
		transform.FindChild("request_item").gameObject.SetActive(true);
		reset_requestPos();
		add_bar_to_customer();
	}

	/// <summary>
	/// called when player collect money from customer
	/// </summary>
	public void player_collect_money()
	{
		// Payment adds a base amount by room upgrade: level 1 adds 10, level 2 adds 23 and level 3
		// adds 39. Other levels, or a room that isn't found, add nothing.
		StopCoroutine("BarProgress");
		
		if (GameObject.Find (this_customer.alloted_room_name) != null) {
			
			if (GameObject.Find (this_customer.alloted_room_name).GetComponent<resort_rooms> ().upgrade_value == 1) {
				total_money_given += 10;
			}
			else if (GameObject.Find (this_customer.alloted_room_name).GetComponent<resort_rooms> ().upgrade_value == 2) {
				total_money_given += 23;
			}
			else if (GameObject.Find (this_customer.alloted_room_name).GetComponent<resort_rooms> ().upgrade_value == 3) {
				total_money_given += 39;
			}
		}
		
		if(fillbar != null)
			Destroy(fillbar);
		
		if (this_customer.alloted_room_name != string.Empty) {
			// A vip in room16 adds 9 both to the bill and to the shared bonus total. Example: with
			// 3 deducted for waits and a level 2 room, the bill reads 0 - 3 + 23 + 9 = 29 before
			// the decoration bonus.
			if (customer_category == "vip" && this_customer.alloted_room_name == "room16") {
				resort_customer_manager.bonus_amount += 9;
				total_money_given += 9;
			}
			if (move_to_reception == false)
				chk_for_extra_bonus ();
			uiob.counter_amount_anim (total_money_given, this_customer.alloted_room_name);
		}
		// The bill goes to the player's running total, and the guest counts as served.
		ps_obj.player_collect_money += total_money_given;
		resort_customer_manager.customer_served ++;
		paid_money = true;
		if (this_customer.alloted_room_name != string.Empty)
			uiob.counter_amount_anim (total_money_given, this_customer.alloted_room_name);
		exit_customer_here ();
	}

	void chk_for_extra_bonus()
	{
		// Records the shared bonus total so that only this guest's increase is added to its bill.
		// Example: carpet at 3, pool at 2, parrot below 2 and no entry floor add 2 + 1 = 3.
		int bonus_before = resort_customer_manager.bonus_amount;
		chkBonus ("carpet_upgrade");
		chkBonus ("pool_upgrade");
		chkBonus ("parrot_upgrade");
		if (PlayerPrefs.GetInt ("entry_floor_upgrade") == 1) {
			// Random.Range(0,3) on ints gives 0, 1 or 2.
			int ran = Random.Range(0,3);
			resort_customer_manager.bonus_amount += ran;
		}
		// The guest pays the decoration bonus with the bill, as the vip bonus is paid.
		total_money_given += resort_customer_manager.bonus_amount - bonus_before;
	}

	void chkBonus(string required_key)
	{
		// Upgrade level 2 adds 1 to the shared bonus and level 3 adds 2. A missing key reads as 0
		// and adds nothing.
		switch (PlayerPrefs.GetInt (required_key)) {
		case 2:
			resort_customer_manager.bonus_amount ++;
			break;
		case 3:
			resort_customer_manager.bonus_amount += 2;
			break;
		default:
			break;
		};
	}

	IEnumerator collect_garbage()
	{
		// Waits a frame, plus half a second in the tutorial, then re-enables the room collider
		// that exit_customer_here turned off, so the room can be tapped for its garbage.
		yield return new WaitForSeconds(0);
		//BELOW TUTORIAL IS PLAY FOR FIRST CUSTOMER EXIT
			if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool ("isResortTutorial")) {
				yield return new WaitForSeconds (0.5f);
			}
			GameObject.Find (this_customer.alloted_room_name).GetComponent<BoxCollider2D> ().enabled = true;
			if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool ("isResortTutorial")) {
				Time.timeScale = 0f;
				GameObject.Find ("tutorial").transform.FindChild ("tut_tapGar").gameObject.SetActive (true);
			}
       StopCoroutine("collect_garbage");
	}

	//cust leave room and go back to reception
	void exit_customer_here()
	{
		// Tagged empty as soon as leaving starts.
		tag = "empty";

		//if lagguage to be collected then first collect lagguage and then proceed to collect garbage
		if (this_customer.food_counter_list.Count > 0 && this_customer.food_req_list [0].Substring (0, 4) == "lugg") {
			GameObject.Find("player_cart_panel").GetComponent <resort_cart_slider >().reset_lagguage_ingame(int.Parse(this_customer.alloted_room_name.Substring(4)));
		}
		// Releases the room and marks it with garbage. Its collider stays off until
		// collect_garbage re-enables it.
		if(this_customer.alloted_room_name != string.Empty){
			GameObject.Find (this_customer.alloted_room_name).GetComponent<resort_rooms> ().room_customer = null;
			GameObject.Find (this_customer.alloted_room_name).GetComponent<resort_rooms> ().garbage_in_room = true;

			//force player to collect garbage first before colllecting new customer
			GameObject.Find (this_customer.alloted_room_name).transform.FindChild ("garbage").gameObject.SetActive (true);
			GameObject.Find (this_customer.alloted_room_name).GetComponent<BoxCollider2D> ().enabled = false;
			StartCoroutine ("collect_garbage");
		}

		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);

		//below is for checking how many customer was not able to serve coz of them getting angry and leaving
		if (!paid_money)
			resort_customer_manager.customer_lost ++;
		// Each leaving guest counts level_com_check down; the one that brings it to 0 triggers the
		// level result.
		resort_customer_manager.level_com_check--;
		if (resort_customer_manager.level_com_check == 0)
			uiob.comp_level_category ();

		//below is for checking if time gets over in case of vip or prime customer and why is below code used is to check total customer to leave in below seconds.
		if (resort_customer_manager.isTimeOut && resort_UIManager.customer_leftAfterTime > 0 )
			resort_UIManager.customer_leftAfterTime--;

		// When the time-out countdown reaches 0, the level stops as failed.
		if(resort_customer_manager.isTimeOut && resort_UIManager.customer_leftAfterTime == 0)
		{
			resort_UIManager.customer_stopped_fail_level = true;
			resort_UIManager.customer_stopped = true;
			uiob.stop_timer();
		}

		//////generates walk to exit path
		waypoints = new List<wayPoint>();
		if (without_entry_exit) {
			waypoints.Add(GameObject.Find("way 0").GetComponent <wayPoint> ());
			waypoints.Add(GameObject.Find("way 0_3").GetComponent <wayPoint> ());
		} else {
			// Picks the side at random, as move_cust_to_room does. find_pos ends one past the
			// room's index: with the room at index 2, find_pos is 3, so the left route adds
			// indices 2, 1, 0 and the right one adds 2 to the end.
			int val = Random.Range (0, 10);
			int find_pos = 0;
			for (int i = 0; i < rooms_desti_parent.Length; i++) {
				find_pos++;
				if (rooms_desti_parent [i].name == "way " + this_customer.alloted_room_name.Substring (4)) {
					i = rooms_desti_parent.Length + 5;
				}
			}
			if (val < 5) {
				for (int i = find_pos - 1; i >= 0; i--) {
					waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
				}
				waypoints.Add(GameObject.Find("way 1_1").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 4").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 0_2").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 0_3").GetComponent <wayPoint> ());
			} else {
				for (int i = find_pos - 1; i < rooms_desti_parent.Length; i++) {
					waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
				}
				waypoints.Add(GameObject.Find("way 1_2").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 0_3").GetComponent <wayPoint> ());
			}
		}
		// The child rejoins 0.17 s later on the same exit list.
		if (customer_child != null) {
			StartCoroutine ("enable_child");
		}

		exit_customer = true;
		// A guest leaving with move_to_reception set lets the manager generate another guest.
		if (move_to_reception) {
			GameObject.Find ("customer_manager").GetComponent<resort_customer_manager> ().isGenerateCustomer = true;
		}
		transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sprite = null;
		transform.FindChild ("img/eye").gameObject.SetActive (false);

		moving ();
	}

	/// <summary>
	/// during exit remaining second child enables here.
	/// </summary>
	/// <returns>The child.</returns>
	IEnumerator enable_child()
	{
		// Shows the child walking without eyes, on the parent's exit list object. It clears the
		// room and sofa flags and marks the child end_customer.
		yield return new WaitForSeconds(0.17f);
		customer_child.SetActive(true);
		customer_child.GetComponent<resort_wayHolder>().waypoints = null;
		customer_child.GetComponent<resort_wayHolder>().waypoints = waypoints;
		customer_child.GetComponent<resort_waymover>().enabled = true;

		customer_child.transform.FindChild ("img").gameObject.SetActive (true);
		customer_child.transform.FindChild ("img/eye").gameObject.SetActive (false);
		customer_child.transform.FindChild ("img/eye").GetComponent<SpriteRenderer> ().sprite = null;
		customer_child.GetComponent<resort_wayHolder>().move_to_room = false;
		customer_child.GetComponent<resort_wayHolder>().move_tosofa = false;
		customer_child.GetComponent<resort_wayHolder>().end_customer = true;
		customer_child.GetComponent<resort_wayHolder>().moving();
	}

	/// <summary>
	/// added wait bar on reception when exit customer was busy on room and was not able to do below task player had to wait for him
	/// </summary>
	public void add_wait_on_reception()
	{
		add_bar_to_customer ();
	}

	void reset_customer_queue_onreception()
	{
		// Freezes the guest: animation off, mover suspended, and the invoice icon shown at its own
		// offset and scale with its BoxCollider enabled.
		img_go.GetComponent<Animator>().enabled = false;
		waymove_obj.suspended = true;
		transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.invoice_img;
		transform.FindChild("request_item").transform.localPosition = new Vector3(0.4f,2.16f,0);
		transform.FindChild("request_item").transform.localScale = new Vector3(-0.6f,0.6f,0.6f);
		transform.FindChild("request_item").gameObject.SetActive(true);
		transform.FindChild("request_item").gameObject.GetComponent<BoxCollider> ().enabled = true;
	}

	public void send_childback_room()
	{
		// Runs when a child's sofa bar expires. It stops the bar, stands the child up and, if a
		// request is pending, drops it, walks the child from its sofa to the parent's room and
		// frees the sofa slot. With no request left, it only stands up.
		StopCoroutine("BarProgress");
		transform.FindChild("sitting_anim").gameObject.SetActive(false);
		transform.FindChild("img/eye").gameObject.SetActive(false);
		transform.FindChild("request_bg").transform.localScale = new Vector3(-0.8f,1,1);
		transform.FindChild("img").gameObject.SetActive(true);
		if(fillbar != null)
		{
			Destroy (fillbar);
		}
		// The parent's room number; for example, room16 gives 16. The sofa slots hold this child's
		// own name, which picks the route below.
		int parent_room_allocated = int.Parse(customer_parent.GetComponent<resort_customer>().alloted_room_name.Substring(4));
		
		if(this_customer.food_req_list.Count > 0)
		{
			this_customer.food_req_list.RemoveAt(0);
			this_customer.food_counter_list.RemoveAt(0);

			transform.FindChild("request_bg").gameObject.SetActive(false);
			transform.FindChild("request_item").gameObject.SetActive(false);
			
			move_tosofa = false;
			move_to_room = true;

			waypoints = new List<wayPoint>();
			if(ps_obj.sofa1_request_customer == name)
			{
				waypoints.Add(GameObject.Find("way 30").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 3_1").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 1_1").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 2_1").GetComponent <wayPoint> ());
				for (int i = 0; i < rooms_desti_parent.Length; i++) {
					if (rooms_desti_parent [i].name != "way " + parent_room_allocated) {
						waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
					} else if (rooms_desti_parent [i].name == "way " + parent_room_allocated) {
						waypoints.Add (GameObject.Find ("way " + parent_room_allocated).GetComponent <wayPoint> ());
						save_room_index = i;
						i = rooms_desti_parent.Length + 5;
					}
				}
				
			}
			else
			{
				waypoints.Add(GameObject.Find("way 31").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 3_2").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 1_2").GetComponent <wayPoint> ());
				waypoints.Add(GameObject.Find("way 2_2").GetComponent <wayPoint> ());
				for (int i = rooms_desti_parent.Length - 1; i >= 0; i--) {
					if (rooms_desti_parent [i].name != "way " + parent_room_allocated) {
						waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
					} else if (rooms_desti_parent [i].name == "way " + parent_room_allocated) {
						save_room_index = i;
						waypoints.Add (GameObject.Find ("way " + parent_room_allocated).GetComponent <wayPoint> ());
						i = -5;
					}
				}
			}
			if(ps_obj.sofa1_request_customer == name)
			{
				ps_obj.sofa1_request_customer = string.Empty;
			}
			else
			{
				ps_obj.sofa2_request_customer = string.Empty;
			}
			moving();
			
			
		}
		
	}
}
