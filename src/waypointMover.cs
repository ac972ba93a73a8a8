/*
 * Moves a GameObject along the waypoints of a wayPointHolder and, when a one-way route ends, runs
 * the game logic for whatever the player does at the destination. Update steps toward a static
 * target position, advances the static waypoint index on arrival, fires each waypoint's named
 * messages through SendMessage, and then applies the loop rule. With the Once rule it branches
 * into counter filling, basket, cleaning, dustbin, lost-item and outside-customer handlers, and
 * most of these finish by calling remove_item, which hands control back to the wayPointHolder.
 * Nothing moves until the static isStartMoving flag is set. Many remaining methods are message
 * targets that reset sprite sorting orders or flip flags while the player walks.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class waypointMover : MonoBehaviour
{
	/// <summary>
	/// Selects which movement branch Update runs: the 2D variants steer and translate along local x
	/// (transform.right), Facing and SmoothFacing along local z, and Simple moves straight toward
	/// the target through MoveOnPath without turning the transform.
	/// </summary>
	public enum FollowType
	{ 
		Simple, 
		Facing, 
		SmoothFacing, 
		SmoothDamping, 
		Simple2D, 
		Facing2D, 
		SmoothFacing2D
	};
	
	/// <summary>
	/// Decides what Update does once the waypoint index runs past either end of the list; only Once
	/// also runs the arrival handlers that act on counters, baskets and customers.
	/// </summary>
	public enum LoopType
	{ 
		Once, 
		Cycled, 
		PingPong, 
		SeveralTimes
	};

	//these bools are for disabling movement on one or several axes. 
	//Tick a bool to disable movement at its axis.   
	public bool ignorePositionAtAxis_X, ignorePositionAtAxis_Y, ignorePositionAtAxis_Z;
	
	/// <summary>
	/// Route this mover walks; Start and Update index its waypoints list with currentWaypoint. The
	/// separate wphold reference is found by name in Start, and the arrival handlers read and
	/// rebuild that one's route and flags.
	/// </summary>
	public wayPointHolder waypointsHolder; 
	
	//chose the type of following to use: just move (simple) as usual, 
	//turn immediately towards waypoint and move (facing), 
	//turn gradually towards waypoint and move (smoothFacing).
	public FollowType followingType;   
	
	//chose the type of loop. Once means object is moving toward the last waypoint and stop moving. Cycled - object will immediately move 
	//from the last waypoint to the first one. PingPong - object will move from the last waypoint to the first one and then will go the reverse way from the first to the last. SeveralTimes 
	//- object will go to certain number of circle (numberOfLoops).
	public LoopType loopingType;   
	
	//if MoveOnWayImmediately is enabled, plyer will be moved immediately at the first waypoint.
	public bool MoveOnWayImmediately;
	
	//if this option is active, the waypointMover checks the nearest waypoint when scene starts and will go to this waypoint 
	//and then proceed to another ones in the list. If you have set MoveOnWayImmediately bool, then at the beginning the 
	//whole object will be moved to the target waypoint, otherwise only targetPosition will be changed 
	//(this may be helpful for characters to stay at the same place and just change rotation)
	public bool StartFromNearestWaypoint; 

	/// <summary>
	/// Read only by the SeveralTimes loop; a value of 3 gives three passes, while 0 or 1 gives a
	/// single pass because loopNumber starts at 1.
	/// </summary>
	public int numberOfLoops; 
	/// <summary>
	/// Length of the forward capsule cast; zero or less skips obstacle checks entirely and leaves
	/// movementSpeed untouched by them.
	/// </summary>
	public float preventCollisionDistance; 
	/// <summary>
	/// When false, any hit stops the object; when true, speed is scaled down with the hit distance
	/// and the object stops only when the hit is very close.
	/// </summary>
	public bool smoothCollisionPreventing; 
	public bool dynamicWaypointsUpdate;   //if this bool is true, object on scene will see the change in waypoints position we change it during the game. Otherwise, the object 
	//will take the position of waypoint upon the moment of initializing in the Start() function and will target at that point
	
	public float damping = 3.0f;   //the speed of turning player towards waypoint in SmoothFacing2D and SmoothLookAt2D methods. 
	//The higher this value, the faster player will be turned to the appropriate direction.
	
	public float movementSpeed = 5.0f;   //movement speed across the world aka position change
	public float waypointActivationDistance = 0.01f;   //Determines the distance between a waypoint and the object when 
	//the target for the object will change to the next waypoint. 
	//If speed is too fast, value of that variable shoud be increased.
	public static Vector3 targetPosition;   //position of current target the object is going to approach
	
	/// <summary>
	/// Step added to currentWaypoint on each arrival: +1 walks forward, -1 walks backward; only the
	/// PingPong case flips it.
	/// </summary>
	private int direction = 1;
	/// <summary>
	/// Counts passes for SeveralTimes, starting at 1 for the pass already in progress.
	/// </summary>
	private int loopNumber = 1;
	/// <summary>
	/// Time.time before which Update will not move the object; set from a waypoint's delay when the
	/// object reaches that waypoint.
	/// </summary>
	private float delayTillTime;
	/// <summary>
	/// True on frames where the movement block ran, false when it was skipped for suspension, an
	/// obstacle, a finished route or a delay; read back through isMoving.
	/// </summary>
	private bool inMove;
	/// <summary>
	/// While true the object stays where it is; set by Suspend, by wait_inside, and before the
	/// lost-item reroute, and cleared by wait_in_store and move_to_target_of_item_waypoint.
	/// </summary>
	public bool suspended;
	
	/// <summary>
	/// Static, so every waypointMover instance shares one index; -1 marks a finished route and
	/// stops all movement, because each movement and transition check needs it to be 0 or more.
	/// </summary>
	public static int currentWaypoint = 0;  //current waypoint. At the beginning of the scene currentWaypoint variable correspond either 
									  //to the first waypoint in the waypointSet array or to the nearest waypoint 
									  //if StartFromNearestWaypoint bool is true
	
	public static int previousWaypoint;  //either previous waypoint. Need for convenient use at the exit from the current checkpoint if there are any actions needed
	
	/// <summary>
	/// Heading computed each frame in Simple mode from the step just taken; only its z Euler angle
	/// is read, to choose sprites and layers.
	/// </summary>
	private Quaternion rotat = Quaternion.identity;
	private float initialMovementSpeed;
	/// <summary>
	/// Set on every arrival and cleared after the previous waypoint's exit message is sent, so that
	/// message fires once per departure.
	/// </summary>
	private bool callExitFunction;

	//-----Variables for check in waypoint 16----//

	public static bool isStartMoving;
	/// <summary>
	/// Static flag cleared in Start and set when a Once route ends, just before the arrival
	/// handlers run.
	/// </summary>
	public static bool isObjectFilling;
	/// <summary>
	/// Holder found by name in Start; its flags (destination name, in-store, cleaning, lost-item)
	/// choose the arrival branch, and its waypoints list is rebuilt by the basket and lost-item
	/// handlers.
	/// </summary>
	wayPointHolder wphold;
	Player_script p_sobj;
	GameObject Player;
	basket_entry_counter basket_obj;
	/// <summary>
	/// Set when the player reaches the cash counter while customers are waiting; Update then polls
	/// the waiting count every frame and calls remove_item once it drops to zero.
	/// </summary>
	bool check_waiting_queue_counter;
	/// <summary>
	/// Set when a lost item is picked up with empty hands; the next Once arrival clears the
	/// player's hands and calls remove_item.
	/// </summary>
	bool remove_after_lost_reached;
	/// <summary>
	/// Set when a lost-item trip starts with hands already full; the next Once arrival only resets
	/// the holder flag and calls remove_item.
	/// </summary>
	bool remove_after_lost_hands_full;
	/// <summary>
	/// Keeps the in-store tutorial arrow of the first level from being shown more than once per
	/// mover.
	/// </summary>
	bool tut_one_time;

	/// <summary>
	/// Names of items gathered for the current outside customer; a count of 3 means the whole order
	/// is collected, and the list is cleared on delivery or when the order is dumped.
	/// </summary>
	List<string> temp_outside_save = new List<string>();
	/// <summary>
	/// Sprite children of the player whose sorting orders are restacked around the player's own
	/// layer; check_player_facing and wait_inside use indexes 0 to 8.
	/// </summary>
	public GameObject[] p_img_plus_child = new GameObject[9];

	/// <summary>
	/// Toggle for waypoint_999_fn, which alternates between two layers on successive calls.
	/// </summary>
	bool first_time = true;

	//--------------#############-----------------//

	//method to initialize public fields
	//will be called at the beginning of the game
	void Start()
	{
		// wphold is looked up by object name here, independently of the waypointsHolder field
		// assigned in the inspector.
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder> ();
		// With a cashier on the counter, three waypoints under waypoint_holder1000 are destroyed
		// and the alternate one takes the name "waypoint 1000", so later lookups by that name and
		// the layer checks in Update find the alternate node.
		if (customer_manager.cashier_on_counter) {
			Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 999").gameObject); 
			Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000").gameObject);
			Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000_2").gameObject);
			waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000_1").name = "waypoint 1000";
		}
		// Player, p_sobj and basket_obj are fetched by name once here and reused by every handler
		// below, so those scene objects must exist when this Start runs.
		Player = GameObject.Find ("Player");
		p_sobj = Player.GetComponent<Player_script> ();
		basket_obj = GameObject.Find ("movein_basket").GetComponent<basket_entry_counter> ();
		isStartMoving = false;
		isObjectFilling = false;

		//--------------#############-----------------//
		
		if (this.rigidbody)   //freeze rotation for an object body if there is a RigidBody component
		{
			// Keeps physics from spinning the body, so only this script's rotation code turns it.
			this.rigidbody.freezeRotation = true;
		}
		
		initialMovementSpeed = movementSpeed; //Save the current movement speed in initialMovementSpeed so that speed 
											  //being changed by collision preventing process can come back to this value.
		
		if (StartFromNearestWaypoint)
		{    //if waypoints enumeration initialized from the waypoint nearest to the object
			Vector3 positionModified;
			int nearestWayPointNumber = 0;
			float previousDistance = Mathf.Infinity;
			
			//find the nearest waypoint
			for (int i = 0; i < waypointsHolder.waypoints.Count; i++) 
			{                    
				// Distances are measured after IgnorePositionByAxis, so ignored axes do not count;
				// for example with Y ignored, a waypoint straight above the object is at distance
				// 0.
				positionModified = waypointsHolder.waypoints[i].gameObject.transform.position;
				positionModified = IgnorePositionByAxis(positionModified);
				float currentDistance = Vector3.Distance(transform.position, positionModified);
			
				// Strict less-than keeps the earliest index on ties; the list needs at least one
				// waypoint, since index 0 is used below whatever the search finds.
				if (currentDistance < previousDistance)
				{
					nearestWayPointNumber = i;
					previousDistance = currentDistance;
				}
			}
			
			currentWaypoint = nearestWayPointNumber;  //assign number of nearest waypoint to currentWaypoint
		}
		else      //if initial waypoint is the first waypoint in waypointSet
		{
			currentWaypoint = 0; 
		}
	
		if (MoveOnWayImmediately) //if bool is true, place player at the first waypoint before the game starts. 
		{
			transform.position = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;   //place on the first 
		}
		
		// targetPosition is static, so the last mover to start sets the shared target; ignored
		// axes are copied from the object's own position.
		targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;  
		targetPosition = IgnorePositionByAxis(targetPosition);
	}
	
	//method to change the position of the object
	//will be called at each frame
	void Update()
	{
		// Runs even while movement is stopped, because it sits outside the isStartMoving check;
		// the cash counter is looked up by name every frame while the flag is set.
		if (check_waiting_queue_counter && GameObject.Find("Food_counter1000").GetComponent<cash_counter_script>().waiting_customer_count <=0) {
			remove_item ();
			check_waiting_queue_counter = false;
		}

		if (isStartMoving) {
			//declare some local variables
			bool someObstacles = false;              //bool to manipulate object speed
			RaycastHit hit;                     //hit info
			hit = new RaycastHit ();
			// Both capsule ends are the same point, so the cast sweeps a sphere of radius 0.5
			// along transform.forward.
			Vector3 leftBorder = transform.position;
			Vector3 rightBorder = leftBorder;  
		
			if (preventCollisionDistance > 0) {
				//sent ray from object to find collider with is ahead it
				//if returns "true" then process collision preventing methods
				//if there are obstacles then call appropriate methods to find what to do next
				if (Physics.CapsuleCast (leftBorder, rightBorder, 0.5f, transform.forward, out hit, preventCollisionDistance)) {       
					if (!smoothCollisionPreventing) {
						someObstacles = true;
					} else {
						// Speed shrinks in proportion to how far along the cast the hit lies. With
						// initialMovementSpeed 5 and preventCollisionDistance 2, a hit 1 unit away
						// gives 5 * 1 / 2 = 2.5, which equals the threshold 5 / 2 and keeps
						// moving; a hit 0.8 away gives 2.0 and stops. The test works out to
						// stopping whenever the hit is closer than one world unit.
						movementSpeed = initialMovementSpeed * Vector3.Distance (transform.position, hit.point) / preventCollisionDistance;
						if (movementSpeed < initialMovementSpeed / preventCollisionDistance) {
							someObstacles = true;
						}
					}
				} else {
					// Speed is restored only on frames whose cast finds nothing; in non-smooth
					// mode a hit leaves movementSpeed as it was.
					movementSpeed = initialMovementSpeed;
				}
			}
		
			if (dynamicWaypointsUpdate && currentWaypoint >= 0 && targetPosition != waypointsHolder.waypoints [currentWaypoint].gameObject.transform.position) {   //if waypoints following type is dynamic, 
																																		  //then update position data each frame
				targetPosition = waypointsHolder.waypoints [currentWaypoint].gameObject.transform.position;
				transform.LookAt (targetPosition);
				targetPosition = IgnorePositionByAxis (targetPosition);
			}
		
			//check if waypoint is not suspended and collision isn't found. The second option works only if preventCollisionDistance is greater than 0
			if (!suspended && !someObstacles && currentWaypoint >= 0 && delayTillTime < Time.time) {
				inMove = true;
				// Arrival test against the shared target; a fast object may overshoot a very small
				// activation distance in one frame.
				if (Vector3.Distance (transform.position, targetPosition) < waypointActivationDistance) {   //if player approaches the end of the current waypoint, go to next one
					// Starting the delay here blocks movement on following frames through the
					// delayTillTime check, while the index and target already move on to the next
					// waypoint.
					if (waypointsHolder.waypoints [currentWaypoint].delay > 0) {  //if waypoint need to delay then count time with future delayTillTime variable
						delayTillTime = Time.time + waypointsHolder.waypoints [currentWaypoint].delay;
					}
				
					// SendMessage calls a method of that name on every script of this GameObject,
					// including private methods of this class such as wait_inside or
					// waypoint_3_fn; with DontRequireReceiver a name nobody handles is ignored.
					if (waypointsHolder.waypoints [currentWaypoint].callFunction != string.Empty) {   //if waypoint calls any functions, let's find them in scripts attached to object
						SendMessage (waypointsHolder.waypoints [currentWaypoint].callFunction, SendMessageOptions.DontRequireReceiver);
					}

					if (waypointsHolder.waypoints [currentWaypoint].callFunction_2 != string.Empty) {   //if waypoint calls any functions, let's find them in scripts attached to object
						SendMessage (waypointsHolder.waypoints [currentWaypoint].callFunction_2, SendMessageOptions.DontRequireReceiver);	
					}
				
					// Goes through ChangeWaypointMoverSpeed so the collision slowdown returns to
					// the new speed and not the old one.
					if (waypointsHolder.waypoints [currentWaypoint].newMoverSpeed > 0) {    //if a new speed for moving the object appointed for current waypoint then change the current speed to new one
						ChangeWaypointMoverSpeed (waypointsHolder.waypoints [currentWaypoint].newMoverSpeed);
					}

					// Saved before the index changes; the exit-message check below measures
					// distance from this waypoint.
					previousWaypoint = currentWaypoint;   //save previous waypoint
				
					currentWaypoint += direction;   //go to next waypoint

					// Out of range means past the last index when walking forward, or at -1 when
					// walking backward in PingPong.
					if (currentWaypoint > waypointsHolder.waypoints.Count - 1 || currentWaypoint < 0) {
						//if the object reaches the last waypoint proceed further depending on looping type
						switch (loopingType) {
						case LoopType.Once: 
							//--------------#############-----------------//

							isObjectFilling = true;
							// -1 ends the route, so every later check that needs a non-negative
							// index skips movement until a handler resets it.
							currentWaypoint = -1;

							// player_position becomes the numeric destination name only when a
							// matching Food_counter object exists; otherwise it becomes 0.
							if (GameObject.Find ("Food_counter" + wphold.destination_point_name) != null) {
								p_sobj.player_position = int.Parse (wphold.destination_point_name);
							} else {
								p_sobj.player_position = 0;
							}

							if (p_sobj.player_move_for_outside && wphold.destination_point_name == "2000") {
								p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(true);
							} 
							
							// The three bakery branches look at the first queued counter: start
							// baking if it is idle, take baked goods for an outside order if the
							// bakery item is requested and not yet collected, or pick up the baked
							// goods into empty hands on a normal trip.
							if (p_sobj.Food_counter_filling_list [0] == "1" && !GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().microwave_baking) { 
								p_sobj.ideal_stand_front_anim();
								GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().microwave_baking = true;
								GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().microwave_on_fn ();
							} else if (p_sobj.Food_counter_filling_list [0] == "1" && GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().microwave_baking && GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().microwave_baking_done && p_sobj.player_move_for_outside && p_sobj.player_outside_counter_name.Contains ("bakery") && !temp_outside_save.Contains("bakery")) {
								p_sobj.front_plate_idle_anim();

								if (GameObject.Find(p_sobj.Food_counter_name_list [0]).transform.FindChild("upgrade_1").gameObject.activeSelf) {									
									GameObject.Find(p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter>().microwave_baking = false;
									GameObject.Find(p_sobj.Food_counter_name_list [0]).transform.FindChild("upgrade_1").gameObject.SetActive(false);							
								} else {
									GameObject.Find(p_sobj.Food_counter_name_list [0]).transform.FindChild("upgrade_2/plate1").gameObject.SetActive(false);
								}
								Destroy (GameObject.Find(p_sobj.Food_counter_name_list [0]).transform.FindChild("New Sprite").gameObject);
								temp_outside_save.Add ("bakery");
								set_check_for_bakery_outsider ();
							} else if (p_sobj.Food_counter_filling_list [0] == "1" && GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().microwave_baking && GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().microwave_baking_done && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside) {
								p_sobj.Player_hand_full = true;

								if (!PlayerPrefs.HasKey("Bakery_tutorial")) {
									PlayerPrefs.SetInt ("Bakery_tutorial", 1);
								}

								GameObject.Find(p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter>().microwave_baking = false;
								GameObject.Find(p_sobj.Food_counter_name_list [0]).transform.FindChild("upgrade_1").gameObject.SetActive(false);
								GameObject.Find(p_sobj.Food_counter_name_list [0]).transform.FindChild("upgrade_2").gameObject.SetActive(false);
								p_sobj.player_hand_counter_name = "bakery";
								
								foreach (Transform child in GameObject.Find(p_sobj.Food_counter_name_list [0]).transform) {
									if (child.name == "New Sprite") {
										Destroy (child.gameObject);
										p_sobj.player_hand_counter_count++;
									}
								}

								p_sobj.front_plate_idle_anim();
							}
		
							// From here only the first matching case runs, checked in order: cash
							// or basket counter, cleaner, lost-item follow-ups, lost-item carry,
							// first queued food counter, basket, dustbin ("4000"), outside order,
							// outside delivery ("18"), then the default fill routine.
							if (wphold.player_on_counter || wphold.player_fill_basket_counter) {
								// With customers waiting, the player stays at the cash counter and
								// remove_item is deferred to the polling in Update; with none
								// waiting, remove_item runs at once.
								if (wphold.player_on_counter && GameObject.Find ("Food_counter1000").GetComponent<cash_counter_script> ().waiting_customer_count > 0) {
									p_sobj.front_idle_anim ();
									check_waiting_queue_counter = true;
									GameObject.Find("Food_counter1000").transform.FindChild("orderNumber").gameObject.SetActive(false);
									GameObject.Find("Food_counter1000").transform.FindChild("order_img").gameObject.SetActive(false);

								} else {
									if (wphold.player_on_counter) {
										p_sobj.front_idle_anim ();
									} else if (wphold.player_fill_basket_counter) {
										if (p_sobj.Player_hand_full) {
											p_sobj.front_plate_idle_anim ();
										} else {
											
											// First-level tutorial only: the first basket-counter
											// visit unlocks Food_counter2000, and each later one
											// unlocks Food_counter5000.
											if (home_script.mode1_level_no == 1 && !PlayerPrefsX.GetBool ("play_how_tutorial") && home_script.mode_no == 1) {
												GameObject.Find ("UI Root").GetComponent<UIManager> ().check_1_basket_counter++;
												if (GameObject.Find ("UI Root").GetComponent<UIManager> ().check_1_basket_counter == 1) {
													GameObject.Find ("Food_counter2000").GetComponent<BoxCollider2D> ().enabled = true;
													GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr1_true ();
												} else {
													GameObject.Find ("Food_counter5000").GetComponent<BoxCollider2D> ().enabled = true;											
													GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr7_true ();
												}
											}
											
											p_sobj.ideal_stand_front_anim ();
										}
									}	
									remove_item ();
								}
								
								// When a cashier is also on the counter, the idle pose is swapped
								// and child 1 of the player is shown.
								if (wphold.player_on_counter && customer_manager.cashier_on_counter) {
									p_sobj.ideal_stand_front_anim();
									p_img_plus_child[1].gameObject.SetActive(true);
								}
							} else if (p_sobj.player_move_to_cleaner) {
								// While cleaning_check_on is set, arrival only starts the holder's
								// cleaning routine; the wiper, payment and remove_item run on the
								// arrival after that flag has been cleared.
								if (wphold.cleaning_check_on) {
									wayPointHolder.cleaning_check_remove_dust = true;
									wphold.start_cleaning_fn ();
								} else {
									wayPointHolder.cleaning_check_remove_dust = false;
									if (PlayerPrefs.GetInt ("cleaner_upgrade") == 1) {
										GameObject.Find("Food_counter5000").transform.FindChild ("upgrade_1/wiper").gameObject.SetActive (true);
									} else {
										GameObject.Find("Food_counter5000").transform.FindChild ("upgrade_2/wiper").gameObject.SetActive (true);
									}
									// Each finished cleaning adds 5 to the static cleaner total
									// and to the player's collected money, and shows the same 5 in
									// the UI.
									customer_manager.wiper_cleaner_amount += 5;
									p_sobj.player_collect_money += 5;
									GameObject.Find ("UI Root").GetComponent<UIManager> ().cleaner_anim (5);
									
									if (!PlayerPrefsX.GetBool ("play_how_tutorial") && home_script.mode_no == 1 && home_script.mode1_level_no == 1) {
										GameObject.Find ("UI Root").GetComponent<UIManager> ().tut27_clean_tut ();
									}
									
									p_sobj.player_start_cleaning = false;
									p_sobj.player_move_to_cleaner = false;

									if (p_sobj.Player_hand_full) {

										if (!PlayerPrefs.HasKey ("dustbin_tutorial")) {
											GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr13_true ();
											PlayerPrefs.SetInt("dustbin_tutorial", 1);
										}
										p_sobj.hand_full_anim_play ();
										p_sobj.front_plate_idle_anim ();
									} else {
										p_sobj.ideal_stand_front_anim ();
									}
									
									remove_item ();
								}
							} else if (remove_after_lost_hands_full) {
								remove_after_lost_hands_full = false;
								wphold.forget_item_reached = false;
								remove_item ();
							} else if (remove_after_lost_reached) {
								remove_after_lost_reached = false;
								wphold.forget_item_reached = true;
								p_sobj.Player_hand_full = false;
								p_sobj.player_hand_counter_name = string.Empty;
								p_sobj.player_hand_counter_count = 0;
								remove_item ();
							} else if (wphold.player_carry_impdata) {
								suspended = true;
								move_to_target_of_item_waypoint();
							} else if ((p_sobj.Food_counter_name_list.Count > 0) && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter>() != null) {
								if (GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().food_name == "juice" || GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().food_name == "drink") {
									p_sobj.on_juice_counter_idle_anim();
					                GameObject.Find(p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter>().vacant_check_fn();
								} else {
					               	StartCoroutine ("wait_for_filling");
								}
							} else if (p_sobj.player_move_for_basket) {
								p_sobj.hand_full_anim_play();
								p_sobj.front_plate_idle_anim();
								if (!PlayerPrefs.HasKey ("dustbin_tutorial")) {
									GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr13_true ();
									PlayerPrefs.SetInt("dustbin_tutorial", 1);
								}
								p_sobj.player_move_for_basket = false;
								remove_item ();
							} else if (wphold.destination_point_name == "4000") {
								empty_hands();
								p_sobj.ideal_stand_front_anim ();
								remove_item ();
							} else if (p_sobj.player_move_for_outside) {
								// Delivers only when all three items are collected and the waiting
								// customer's name is among those registered on Food_counter18;
								// otherwise the trip is just closed.
								if (temp_outside_save.Count == 3 && GameObject.Find ("Food_counter18").GetComponent<outsider_touch> ().customer_name.Contains (p_sobj.outside_customer_name)) {
									p_sobj.front_plate_idle_anim ();
									outside_customer_get_money_set ();
								} else {
									p_sobj.front_plate_idle_anim ();
									remove_item ();
								}

							} else if (wphold.destination_point_name == "18") {
								reach_to_outsider ();
								remove_item ();	
							} else {
								StartCoroutine ("wait_for_filling");
							}
							//----------------###############----------------//

							if (wphold.player_curr_way.name == "waypoint 16") {
								turn_face_right(); 								
							}
							break;
						// Cycled jumps straight back to index 0 without any arrival handler.
						case LoopType.Cycled: 
							currentWaypoint = 0;
							break;
						case LoopType.PingPong: 
							// Reversing the direction and stepping twice puts the index back inside
							// the list. From past the end it lands before the last index. For example,
							// with 5 waypoints, index 5 becomes 3.
							direction = -direction;
							currentWaypoint += 2 * direction;
							break;
						case LoopType.SeveralTimes: 
							// loopNumber counts passes; with numberOfLoops 2 the list runs twice,
							// then the index becomes -1 and the object stops.
							if (loopNumber < numberOfLoops) {
							
								currentWaypoint = 0;  
								loopNumber++;
							} else {
								currentWaypoint = -1;
							}
							break;
						}

					}
		
					//proceed waypoints transmission. Objects target is the next waypoint now
					if (currentWaypoint >= 0 && waypointsHolder.waypoints [currentWaypoint]) {
						targetPosition = waypointsHolder.waypoints [currentWaypoint].gameObject.transform.position; 
						targetPosition = IgnorePositionByAxis (targetPosition);
					} else if (currentWaypoint < waypointsHolder.waypoints.Count && currentWaypoint >= 0) {
						currentWaypoint -= direction;
						Debug.LogWarning ("Waypoint is missed in " + waypointsHolder.gameObject.name);
					}
					// Arms the exit message for the waypoint just left.
					callExitFunction = true;
				} else if (waypointsHolder.waypoints [previousWaypoint].callExitFunction != string.Empty && callExitFunction && (Vector3.Distance (transform.position, waypointsHolder.waypoints [previousWaypoint].gameObject.transform.position) >= waypointActivationDistance)) {
					//if exist any functions to call when player exits from waypoint. Works only once
					SendMessage (waypointsHolder.waypoints [previousWaypoint].callExitFunction, SendMessageOptions.DontRequireReceiver);
					callExitFunction = false;
				}

				//move in different way depending to object following type
				if (followingType == FollowType.SmoothFacing) {
					//use spherical interpolation function Slerp
					Quaternion destRotate = Quaternion.LookRotation (targetPosition - transform.position);
					// The Slerp factor is Time.deltaTime, so at 50 frames per second each frame
					// turns about 2 percent of the remaining angle; damping is not used in this
					// mode.
					transform.rotation = Quaternion.Slerp (transform.rotation, destRotate, Time.deltaTime * 1f);
					transform.Translate (Vector3.forward * movementSpeed * Time.deltaTime);
				
				} else if (followingType == FollowType.Facing) {
					//object turns immediately towards targetPosition
					transform.LookAt (targetPosition);  
					// The object faces the target exactly each frame, then moves along its own
					// forward axis.
					transform.Translate (Vector3.forward * movementSpeed * Time.deltaTime);
				
				} else if (followingType == FollowType.Simple) {
					//movement method with no rotation transformations
					if (currentWaypoint != -1) {
						// MoveOnPath moves the transform and returns the position from before the
						// move.
						Vector3 pos = MoveOnPath (transform.position, ref rotat);
						Vector3 delta = pos - transform.position;
						// delta is old position minus new, so it points opposite to travel. Moving
						// up-right gives delta (-,-), an angle near -135 and eulerAngles.z near
						// 225, the 180 to 270 band; moving down-left gives z near 45, the 0 to 90
						// band. Exact 0, 90, 180 and 270 fall in no band, so pure horizontal or
						// vertical steps change no sprite.
						float angle = Mathf.Atan2 (delta.y, delta.x) * Mathf.Rad2Deg;
						rotat = Quaternion.AngleAxis (angle, Vector3.forward);

						if (p_sobj.player_cart_empty) {
							// Bands of z pick the player's sprite through change_img_to_*; on the
							// way, waypoint names pick which layer method to call, so the player
							// is drawn in front of or behind scenery.
							if (rotat.eulerAngles.z > 0 && rotat.eulerAngles.z < 90) {
							
								if (!wphold.player_reached_counter) {
									p_sobj.change_img_to_1 ();
								}
							} else if (rotat.eulerAngles.z > 90 && rotat.eulerAngles.z < 180) {
								if (currentWaypoint > 0) {


									// For a waypoint ending in "_2", the digit at index 9 of its
									// callFunction is read, since "waypoint_" is nine characters:
									// "waypoint_3_fn" gives 3, minus 1 sends "waypoint_2_fn"; a
									// result of 0 is raised to 1.
									if (waypointsHolder.waypoints [currentWaypoint].name.Substring (waypointsHolder.waypoints [currentWaypoint].name.Length - 2) == "_2") {
										int i = int.Parse (waypointsHolder.waypoints [currentWaypoint].callFunction.Substring (9, 1)) - 1;
										if (i == 0) {
											i++;
										}
										SendMessage ("waypoint_" + (i).ToString () + "_fn", SendMessageOptions.DontRequireReceiver);
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 5000_1") {
										waypoint_4_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 4000_1") {
										waypoint_3_fn ();
									}
								}
								
								p_sobj.change_img_to_1_rotate ();
							} else if (rotat.eulerAngles.z > 180 && rotat.eulerAngles.z < 270) {
								if (currentWaypoint > 0 && waypointsHolder.waypoints [currentWaypoint].name == "waypoint 4000_1") {
									waypoint_4_fn ();
								}
								p_sobj.change_img_to_2 ();
							} else if (rotat.eulerAngles.z > 270 && rotat.eulerAngles.z < 360) {
								if (currentWaypoint > 0) {
									// A player already on layer -300 (the value waypoint_3_fn
									// sets) stays on that layer at these two waypoints; otherwise
									// they switch to waypoint_4_fn's layer.
									if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 5000_1" && GameObject.Find ("Player").GetComponent<SpriteRenderer> ().sortingOrder == -300) {
										waypoint_3_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 4000_1" && GameObject.Find ("Player").GetComponent<SpriteRenderer> ().sortingOrder == -300) {
										waypoint_3_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 5000_1" || waypointsHolder.waypoints [currentWaypoint].name == "waypoint 4000_1") {
										waypoint_4_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 1000") {
										waypoint_1000_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 30002") {
										waypoint_6_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name.Substring (waypointsHolder.waypoints [currentWaypoint].name.Length - 2) == "_1") {
										// Mirror of the "_2" case: "waypoint_3_fn" gives 3 + 1 and
										// sends "waypoint_4_fn", and a result of 7 is lowered to
										// 6.
										int j = int.Parse (waypointsHolder.waypoints [currentWaypoint].callFunction.Substring (9, 1)) + 1;
										if (j == 7) {
											j--;
										}
										SendMessage ("waypoint_" + (j).ToString () + "_fn", SendMessageOptions.DontRequireReceiver);
									}
								}
								
								p_sobj.change_img_to_2_rotate ();
							}
						} else {
							// Cart not empty: the bands match the empty-cart set, except that
							// waypoint 1000 is also handled in the first band, the 180 to 270 band
							// calls no layer method, and 4000_1 and 5000_1 always use
							// waypoint_3_fn.
							if (rotat.eulerAngles.z > 0 && rotat.eulerAngles.z < 90) {
								if (currentWaypoint > 0 && waypointsHolder.waypoints [currentWaypoint].name == "waypoint 1000") {
									waypoint_1000_fn ();
								}
								if (!wphold.player_reached_counter) {
									p_sobj.change_img_to_1 ();
								}
							} else if (rotat.eulerAngles.z > 90 && rotat.eulerAngles.z < 180) {
								if (currentWaypoint > 0) {


									if (waypointsHolder.waypoints [currentWaypoint].name.Substring (waypointsHolder.waypoints [currentWaypoint].name.Length - 2) == "_2") {
										int i = int.Parse (waypointsHolder.waypoints [currentWaypoint].callFunction.Substring (9, 1)) - 1;
										if (i == 0) {
											i++;
										}
										SendMessage ("waypoint_" + (i).ToString () + "_fn", SendMessageOptions.DontRequireReceiver);
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 5000_1") {
										waypoint_4_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 4000_1") {
										waypoint_3_fn ();
									}
								}
								
								p_sobj.change_img_to_1_rotate ();
							} else if (rotat.eulerAngles.z > 180 && rotat.eulerAngles.z < 270) {
						
								p_sobj.change_img_to_2 ();
							} else if (rotat.eulerAngles.z > 270 && rotat.eulerAngles.z < 360) {
								if (currentWaypoint > 0) {
									if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 5000_1" || waypointsHolder.waypoints [currentWaypoint].name == "waypoint 4000_1") {
										waypoint_3_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 1000") {
										waypoint_1000_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name == "waypoint 30002") {
										waypoint_6_fn ();
									} else if (waypointsHolder.waypoints [currentWaypoint].name.Substring (waypointsHolder.waypoints [currentWaypoint].name.Length - 2) == "_1") {
										int j = int.Parse (waypointsHolder.waypoints [currentWaypoint].callFunction.Substring (9, 1)) + 1;
										if (j == 7) {
											j--;
										}
										SendMessage ("waypoint_" + (j).ToString () + "_fn", SendMessageOptions.DontRequireReceiver);
									}
								}
								
								p_sobj.change_img_to_2_rotate ();
							}
						}
					}
				
				} else if (followingType == FollowType.Simple2D) {

					// Passing the Vector3 target to SmoothLookAt2D's Vector2 parameter drops its
					// z.
					SmoothLookAt2D (transform, targetPosition, damping);   //turn smoothly in 2D space
					transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
				
				} else if (followingType == FollowType.Facing2D) {
					//same as Facing algorithm, but only in 2D space
					Vector3 targetDirection = targetPosition - transform.position;
					float rangeAngle = Vector3.Angle (targetDirection, transform.right);
					// Turns of 3 degrees or less are skipped, so the heading does not jitter
					// around the target direction.
					if (rangeAngle > 3) {
						Vector3 targetAngle = transform.rotation.eulerAngles;
						// The sign of the cross product's z tells which way to turn: positive
						// rotates counterclockwise by the full gap, negative clockwise.
						targetAngle.z += Mathf.Sign (Vector3.Cross (transform.right, targetDirection).z) * rangeAngle;
						transform.rotation = Quaternion.Euler (targetAngle);
					}
					transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
				
				} else if (followingType == FollowType.SmoothFacing2D) {
					//same as SmoothFacing algorithm, but only in 2D space
					Vector3 targetDirection = targetPosition - transform.position;
					float rangeAngle = Vector3.Angle (targetDirection, transform.right);
					if (rangeAngle > 3) {
						Vector3 targetAngle = transform.rotation.eulerAngles;
						// This sets the angle to a lerp between the current angle and the
						// turned angle.
						targetAngle.z = Mathf.Lerp(transform.rotation.eulerAngles.z, transform.rotation.eulerAngles.z + Mathf.Sign (Vector3.Cross (transform.right, targetDirection).z) * rangeAngle, damping * Time.deltaTime);
						transform.rotation = Quaternion.Euler (targetAngle);
					}
					transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
				}
			} else {
				// Reached when suspended, blocked, finished (-1) or delayed.
				inMove = false;
			}
		}
	}


	//method to determine if the object is moving
	bool isMoving() {
		return inMove;
	}
	
	//method to suspend and resume waypointMover. Uses in other scripts.
	void Suspend(bool state)
	{
		suspended = state;
	}
	
	//method to change speed of the object at specific waypoint
	void ChangeWaypointMoverSpeed(float newSpeed)
	{
		// Resetting initialMovementSpeed too keeps collision slowdowns scaling from the new speed.
		movementSpeed = newSpeed;
		initialMovementSpeed = movementSpeed;
	}
	
	//method to point whether to ignore object movement at specific axis
	Vector3 IgnorePositionByAxis (Vector3 positionToUpdate)
	{
		// Each ignored axis takes the object's current coordinate, so movement and distance along
		// it are zero; for example with X ignored, target (4, 2, 0) seen from (1, 0, 0) becomes
		// (1, 2, 0).
		Vector3 newPosition = positionToUpdate;
		
		if (ignorePositionAtAxis_X) {
			newPosition.x = transform.position.x;
		}
		
		if (ignorePositionAtAxis_Y) {
			newPosition.y = transform.position.y;
		}
		
		if (ignorePositionAtAxis_Z) {
			newPosition.z = transform.position.z;
		}
		return newPosition;
	}
	
	//method to transform object smoothly in 2D space
	void SmoothLookAt2D (Transform objectTransform, Vector2 targetPosition, float smoothingValue)
	{
		// The target in local space gives the angle to turn relative to the current heading. With
		// smoothingValue 3 and a 0.02 s frame, LerpAngle turns 6 percent of the gap, 5.4 degrees
		// of a 90 degree gap.
		Vector3 targetRelative = objectTransform.InverseTransformPoint (targetPosition);
		float angle = Mathf.Atan2 (targetRelative.y, targetRelative.x) * Mathf.Rad2Deg;
		objectTransform.Rotate (0, 0, Mathf.LerpAngle (0, angle, Time.deltaTime * smoothingValue));
	}

	//--------------#############-----------------//

	void wait_inside()
	{
		// Store stop: the wait is the store counter's store_waiting_time, or zero when the cart is
		// already full. StartCoroutine runs up to its first yield at once, so the unsuspend always
		// comes after the suspended = true set here, even with a zero wait.
		if (wphold.player_in_store) {
			int temp = GameObject.Find("Food_counter2000").GetComponent<Food_counter>().store_waiting_time;
			if (p_sobj.Player_cart_health == p_sobj.Player_cart_max_health) {
				temp = 0;	
			}
			StartCoroutine (wait_in_store (temp));
			// Fixed sorting orders put the player's child sprites between -1000 and -997 while
			// inside the store.
			p_img_plus_child [4].GetComponent<SpriteRenderer> ().sortingOrder = -1000;
			p_img_plus_child[0].GetComponent<SpriteRenderer>().sortingOrder = -999;
			p_img_plus_child[1].GetComponent<SpriteRenderer>().sortingOrder = -998;
			p_img_plus_child[2].GetComponent<SpriteRenderer>().sortingOrder = -997;
			p_img_plus_child[5].GetComponent<SpriteRenderer>().sortingOrder = -997;
			p_img_plus_child[8].GetComponent<SpriteRenderer>().sortingOrder = -998;

			suspended = true;
			// The cart is refilled to maximum as soon as the player enters, before the wait ends.
			p_sobj.Player_cart_health = p_sobj.Player_cart_max_health;
			p_sobj.player_cart_empty = false;
			p_sobj.cart_health_calculation ();
		}
	}

	IEnumerator wait_in_store(int wait_time){		
		yield return new WaitForSeconds(wait_time);
		suspended = false;		
	}

	/// <summary>
	/// Toggles the reached-counter flag: the first call sets it and plays the front idle pose, the
	/// next clears it.
	/// </summary>
	void player_reach_counter()
	{
		if (wphold.player_reached_counter) {
			wphold.player_reached_counter = false;
		} else {
			p_sobj.front_idle_anim();
			wphold.player_reached_counter = true;
		}
	}
		
	//method to move the object towards the target position
	public Vector3 MoveOnPath(Vector3 currentPosition, ref Quaternion rotation)
	{
		// Moves at most movementSpeed * smoothDeltaTime toward the shared target without
		// overshooting it; the returned value is the input position, not the new one.
		transform.position = Vector3.MoveTowards(currentPosition, targetPosition, movementSpeed * Time.smoothDeltaTime);
		return currentPosition;
	}


	/// <summary>
	/// Arrival routine started by name from the Once handler. The zero wait pushes the work to a
	/// later frame. A spray prank is cleaned first, then one case runs: refill a food counter from
	/// the cart, throw items into a dustbin, stock baked goods, collect for an outside order, or
	/// just idle. At the end the cart is marked empty when its health is gone.
	/// </summary>
	IEnumerator wait_for_filling() {
		yield return new WaitForSeconds(0f);
		GameObject fcc = GameObject.Find ("Food_counter" + wphold.destination_point_name);

		if (p_sobj.Food_counter_filling_list.Count > 0 && !p_sobj.Player_hand_full && GameObject.Find(p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> () != null && GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().prank_on && GameObject.Find(p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter>().prank_type == "prank_spray") {
			// The player shifts 0.8 units left for the cleaning animation and back after the 3.5 s
			// of waits.
			p_sobj.transform.position += new Vector3 (-0.8f, 0, 0); 
			p_sobj.counter_clean_anim ();
			yield return new WaitForSeconds (3f);
			GameObject.Find (p_sobj.Food_counter_name_list [0]).transform.FindChild("fill_effect").gameObject.SetActive (true);
			yield return new WaitForSeconds (.5f);
			p_sobj.transform.position -= new Vector3 (-0.8f, 0, 0);
			GameObject.Find (p_sobj.Food_counter_name_list [0]).transform.FindChild("fill_effect").gameObject.SetActive (false);
					
			fcc.GetComponent<Food_counter> ().prank_on = false;
			if (fcc.GetComponent<Food_counter> ().prank_type != null) {
				fcc.transform.FindChild (fcc.GetComponent<Food_counter> ().prank_type).gameObject.SetActive (false);
			}

		}

		// Normal refill: the cart has stock, hands are free, there is no outside errand, and the
		// first queued counter holds food other than bakery or microwave.
		if (p_sobj.Player_cart_health > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside && p_sobj.Food_counter_name_list.Count > 0 && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter>() != null && (GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter>().food_name != "bakery" && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter>().food_name != "microwave")) {
			// Fills only a counter below maximum health with no prank active; otherwise an
			// in-store visit refills the cart, and any other visit just idles.
			if (fcc.GetComponent<Food_counter>().counter_health[0] < fcc.GetComponent<Food_counter>().counter_max_health && !fcc.GetComponent<Food_counter>().prank_on) {



				p_sobj.add_food_to_counter_anim();
				if (fcc.transform.FindChild ("sticker") != null) {
					fcc.transform.FindChild ("sticker").gameObject.SetActive (false);
				}
				yield return new WaitForSeconds(0.3f);
				fcc.GetComponent<Food_counter>().add_foods_acc_health();
				SoundHandler.isitem_refill_counter = true;
				GameObject.Find (p_sobj.Food_counter_name_list [0]).transform.FindChild("fill_effect").gameObject.SetActive (true);
				yield return new WaitForSeconds (.5f);
				GameObject.Find (p_sobj.Food_counter_name_list [0]).transform.FindChild("fill_effect").gameObject.SetActive (false);

				p_sobj.cart_health_calculation();
				p_sobj.ideal_stand_front_anim();
				
				if (home_script.mode1_level_no == 1 && !PlayerPrefsX.GetBool("play_how_tutorial") && home_script.mode_no == 1
				    && GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<Food_counter> ().food_name == "salami"
				    && GameObject.Find ("UI Root").GetComponent<UIManager> ().check_5_counter_fill < 2) {
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr3_true ();
					GameObject.Find ("UI Root").GetComponent<UIManager> ().check_5_counter_fill++;
				}
				remove_item ();
			} else if (wphold.player_in_store) {
				
				p_sobj.player_cart_empty = false;
				p_sobj.Player_cart_health = p_sobj.Player_cart_max_health;
				p_sobj.outside_store_anim();
				p_sobj.set_text_label_neg();
				if (wphold.request_bg_1_bool) {
					p_sobj.transform.FindChild("request_bg_1").gameObject.SetActive(true);
					wphold.request_bg_1_bool = false;
				}
				if (wphold.request_bg_3_bool) {
					p_sobj.transform.FindChild("request_bg_3").gameObject.SetActive(true);
					wphold.request_bg_3_bool = false;
				}
				if (home_script.mode1_level_no == 1 && !PlayerPrefsX.GetBool("play_how_tutorial") && home_script.mode_no == 1 && !tut_one_time) {
					tut_one_time = true;
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr2_true ();
					GameObject.Find ("Food_counter8").GetComponent<BoxCollider2D> ().enabled = true;
				}
				yield return new WaitForSeconds(0f);
				remove_item ();

			} else {
				yield return new WaitForSeconds(0f);
				p_sobj.ideal_stand_front_anim();
				remove_item ();
			}
		} else if (p_sobj.Player_hand_full && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<dustbin>() != null) {
			empty_hands ();
			p_sobj.ideal_stand_front_anim();
			yield return new WaitForSeconds(.5f);
			remove_item ();
		} else if (p_sobj.Player_hand_full && p_sobj.player_hand_counter_name == "bakery" && p_sobj.Food_counter_name_list [0] != "Food_counter18" && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter>().food_name == "bakery") {
			p_sobj.add_food_to_counter_anim();
			yield return new WaitForSeconds(0.3f);
			fcc.GetComponent<Food_counter>().add_bakery_food_fn();
			SoundHandler.isitem_refill_counter = true;
			GameObject.Find (p_sobj.Food_counter_name_list [0]).transform.FindChild("fill_effect").gameObject.SetActive (true);
			yield return new WaitForSeconds (.5f);
			GameObject.Find (p_sobj.Food_counter_name_list [0]).transform.FindChild("fill_effect").gameObject.SetActive (false);
			p_sobj.cart_health_calculation();
			p_sobj.ideal_stand_front_anim();
			remove_item ();
		} else if (p_sobj.player_move_for_outside) {
			
			// Takes one item from stock when the counter has at least one, the customer asked for
			// it and it is not yet collected; the name recorded in temp_outside_save blocks taking
			// it twice.
			if (fcc.GetComponent<Food_counter>().counter_health[0] >= 1 && p_sobj.player_outside_counter_name.Contains (fcc.GetComponent<Food_counter>().food_name) && !temp_outside_save.Contains (fcc.GetComponent<Food_counter>().food_name)) {

				p_sobj.front_plate_idle_anim();
				temp_outside_save.Add (fcc.GetComponent<Food_counter>().food_name);
				fcc.GetComponent<Food_counter>().counter_health[0]--;
				if (fcc.GetComponent<Food_counter>().counter_health[0] == 0 && fcc.transform.FindChild ("sticker") != null) {
					fcc.transform.FindChild ("sticker").gameObject.SetActive (false);
				}
				// The taken item's sprite is the counter's last child when that child is "New
				// Sprite"; otherwise the last child of the counter's upgrade_N child is checked.
				if (fcc.transform.GetChild (fcc.transform.childCount -1).gameObject.name == "New Sprite") {
					Destroy(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject);
				} else {
					fcc = GameObject.Find ("Food_counter" + wphold.destination_point_name + "/upgrade_" +
					fcc.GetComponent<Food_counter> ().upgrade_value);

					if (fcc.transform.GetChild (fcc.transform.childCount -1).gameObject.name == "New Sprite") {
						Destroy(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject);
					}
				}

				set_check_for_outsider ();

			} else if (p_sobj.Player_cart_health > 0 && fcc.GetComponent<Food_counter>().counter_health[0] == 0 && p_sobj.player_outside_counter_name.Contains (fcc.GetComponent<Food_counter>().food_name) && !temp_outside_save.Contains (fcc.GetComponent<Food_counter>().food_name)) {

				p_sobj.outsider_request_fill_cart_img();
				p_sobj.front_plate_idle_anim();
				fcc.GetComponent<Food_counter>().add_foods_acc_health();
				p_sobj.cart_health_calculation();	
				SoundHandler.isitem_refill_counter = true;
				GameObject.Find (p_sobj.Food_counter_name_list [0]).transform.FindChild("fill_effect").gameObject.SetActive (true);
				yield return new WaitForSeconds (.5f);
				GameObject.Find (p_sobj.Food_counter_name_list [0]).transform.FindChild("fill_effect").gameObject.SetActive (false);
				if (fcc.transform.FindChild ("sticker") != null) {
					fcc.transform.FindChild ("sticker").gameObject.SetActive (false);
				}
				temp_outside_save.Add (fcc.GetComponent<Food_counter> ().food_name);

				fcc.GetComponent<Food_counter>().counter_health[0]--;
				if (fcc.transform.GetChild (fcc.transform.childCount -1).gameObject.name == "New Sprite") {
					Destroy(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject);
				} else {
					fcc = GameObject.Find ("Food_counter" + wphold.destination_point_name + "/upgrade_" +
						fcc.GetComponent<Food_counter> ().upgrade_value);

					if (fcc.transform.GetChild (fcc.transform.childCount -1).gameObject.name == "New Sprite") {
						Destroy(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject);
					}
				}
				
				set_check_for_outsider ();

			} else if (p_sobj.Player_cart_health <= 0 && fcc.GetComponent<Food_counter>().counter_health[0] == 0 && p_sobj.player_outside_counter_name.Contains (fcc.GetComponent<Food_counter>().food_name)) {
	
				p_sobj.empty_cart_anim_play();
				p_sobj.front_plate_idle_anim();

			} else {

				if (!PlayerPrefs.HasKey ("dustbin_tutorial")) {
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr13_true ();
					PlayerPrefs.SetInt("dustbin_tutorial", 1);
				}
				p_sobj.hand_full_anim_play();
				p_sobj.front_plate_idle_anim();

			}
			remove_item ();
		} else {
			yield return new WaitForSeconds(0f);
			if (wphold.player_in_store) {
				
				p_sobj.player_cart_empty = false;
				p_sobj.Player_cart_health = p_sobj.Player_cart_max_health;
				p_sobj.outside_store_anim();
				p_sobj.set_text_label_neg();
				if (wphold.request_bg_1_bool) {
					p_sobj.transform.FindChild("request_bg_1").gameObject.SetActive(true);
					wphold.request_bg_1_bool = false;
				}
				if (wphold.request_bg_3_bool) {
					p_sobj.transform.FindChild("request_bg_3").gameObject.SetActive(true);
					wphold.request_bg_3_bool = false;
				}
				p_sobj.ideal_stand_front_anim();

			} else {
				p_sobj.ideal_stand_front_anim();
			}

			// Carrying something outside the store shows the hands-full feedback; the dustbin
			// tutorial is skipped when desti_parent_value is "1".
			if (p_sobj.Player_hand_full && !wphold.player_in_store) {
				if (wphold.desti_parent_value != "1" && !PlayerPrefs.HasKey("dustbin_tutorial")) {
					GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr13_true ();
					PlayerPrefs.SetInt("dustbin_tutorial", 1);  
				}
				p_sobj.hand_full_anim_play();
				p_sobj.front_plate_idle_anim();
			} else if (p_sobj.player_cart_empty) {
				p_sobj.empty_cart_anim_play();
			}

			remove_item ();
		}

		// Runs after whichever branch ran, so a fill that used up the cart marks it empty.
		if (p_sobj.Player_cart_health <= 0) {
			update_player_basket_empt();
			p_sobj.player_cart_empty = true;
		}
	}

	void update_player_basket_empt() {
		if (wphold.player_reached_counter) {
			p_sobj.front_idle_anim();
		}
	}

	void get_moveout_basket()
	{
		// Picks up the whole move-out basket: its health is copied into transfer_basket_amount,
		// its "New Sprite" children are destroyed, and its health is set to 0.
		if (basket_obj.moveout_basket_health > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside) {
			SoundHandler.isshopping_cart_sound = true;
			basket_obj.transfer_basket_amount = basket_obj.moveout_basket_health;
			p_sobj.show_basket_dialog(basket_obj.transfer_basket_amount);

			Transform ts = GameObject.Find("moveout_basket").transform;
			foreach (Transform child in ts) {
				if (child.name == "New Sprite") {
					Destroy (child.gameObject);
				}
			}
			basket_obj.moveout_basket_health = 0;
		} else if (p_sobj.Player_hand_full) {
			p_sobj.front_plate_idle_anim();
			p_sobj.hand_full_anim_play();
			if (!PlayerPrefs.HasKey ("dustbin_tutorial")) {
				GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr13_true ();
				PlayerPrefs.SetInt("dustbin_tutorial", 1);
			}
		}
	}

	void get_movein_basket()
	{
		// Drops a carried basket amount into the move-in basket when there is one and the player
		// has free hands and no outside errand.
		if (basket_obj.transfer_basket_amount > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside) {
			SoundHandler.isshopping_cart_sound = true;
			basket_obj.add_movein_basket ();
		}
	}
	void remove_basket_on_floor(){
		// "bask_counter" is twelve characters, so this matches any queued name starting with it;
		// names shorter than twelve characters make Substring throw.
		if ("bask_counter" == p_sobj.Food_counter_name_list[0].Substring(0, 12) && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside) {
			GameObject g = GameObject.Find (p_sobj.Food_counter_name_list [0]);
			if (g != null) {
				foreach (Transform child in g.transform) {
					if (child.name == "New Sprite") {
						// Each "New Sprite" child counts as one unit added to the transfer amount
						// before the object is destroyed.
						basket_obj.transfer_basket_amount++;
						Destroy (child.gameObject);
					}
				}
				Destroy (g);
			}
			p_sobj.show_basket_dialog(basket_obj.transfer_basket_amount);
			// Movement is paused while the route is edited and restarted afterwards.
			isStartMoving = false;
			// If the next queued target is another floor basket (except "bask_counter3000_1"), the
			// queue simply advances; otherwise three waypoints leading to 3000 are appended and
			// the destination becomes 3000 with basket filling on.
			if (p_sobj.Food_counter_name_list.Count > 1 && "bask_counter" == p_sobj.Food_counter_name_list [1].Substring(0, 12) && p_sobj.Food_counter_name_list [1] != "bask_counter3000_1") {
				wphold.player_curr_way = waypointsHolder.waypoints [currentWaypoint];
				wphold.player_fill_basket_counter = false;
				wphold.dont_check_for_basket = false;
				remove_item ();
			} else {
				wphold.waypoints.Add (GameObject.Find ("waypoint 30002").GetComponent<wayPoint> ());
				wphold.waypoints.Add (GameObject.Find ("waypoint 30003").GetComponent<wayPoint> ());
				wphold.waypoints.Add (GameObject.Find ("waypoint 3000_2").GetComponent<wayPoint> ());
				wphold.player_curr_way = GameObject.Find ("waypoint 3000_2").GetComponent<wayPoint> ();
				wphold.dont_check_for_basket = true;
				wphold.desti_parent_value = "3000";
				wphold.destination_point_name = "3000";
				p_sobj.player_position = 3000;
				wphold.player_fill_basket_counter = true;
			}
			isStartMoving = true;
			// Clearing callFunction_2 stops this waypoint from calling the pickup again on a later
			// arrival.
			waypointsHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
		}
	}

	void move_to_target_of_item_waypoint() {
		// The route is rebuilt from scratch as: current waypoint, the first child of a waypoint
		// holder, then the lost item's target waypoint.
		wphold.waypoints = new List<wayPoint> ();
		wphold.waypoints.Add (wphold.player_curr_way);

		wayPoint target_way = GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<item_lost> ().target_of_item_waypoint;

		// The first four characters of the target's name are dropped, and the remainder both finds
		// "waypoint " plus that text and supplies the digit that picks a holder.
		string target_waypoint_name = target_way.name.Substring (4);
		target_way = GameObject.Find ("waypoint " + target_waypoint_name).GetComponent<wayPoint> ();

		string parent_food_counter_number = GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<item_lost> ().parent_food_counter_num;
		GameObject waypoint_holder_parent_food_show = GameObject.Find ("waypoint_holder" + parent_food_counter_number.Substring (0, 1));
		GameObject target_waypoint_holder_parent = GameObject.Find ("waypoint_holder" + target_waypoint_name.Substring (0, 1));
		// The target's holder is used when either the parent counter number or the target name
		// starts with "2", or the parent number from its third character on is "1"; otherwise the
		// parent counter's holder is used.
		if (parent_food_counter_number.Substring (0, 1) == "2" || target_waypoint_name.Substring (0, 1) == "2") {
			wphold.waypoints.Add (target_waypoint_holder_parent.transform.GetChild (0).GetComponent<wayPoint> ());
		} else if (parent_food_counter_number.Substring (2) == "1") {
			wphold.waypoints.Add (target_waypoint_holder_parent.transform.GetChild (0).GetComponent<wayPoint> ());
		} else {
			wphold.waypoints.Add (waypoint_holder_parent_food_show.transform.GetChild (0).GetComponent<wayPoint> ());
		}

		wphold.waypoints.Add (target_way);

		wphold.player_curr_way = target_way;

		// Empty hands pick up the lost item, flagged to be cleared when the target is reached;
		// full hands leave it and only remove it from the queue on arrival.
		if (!p_sobj.Player_hand_full) {
			p_sobj.Player_hand_full = true;
			p_sobj.player_hand_counter_count = 1;
			p_sobj.player_hand_counter_name = "lost_item";
			wphold.player_carry_impdata = true;
			remove_after_lost_reached = true;
			GameObject.Find (p_sobj.Food_counter_name_list [0]).GetComponent<item_lost> ().collect_item_lost ();
		} else {
			wphold.player_carry_impdata = false;
			remove_after_lost_hands_full = true;
		}
		wphold.save_dest_waypoint_after_lost_move ();

		suspended = false;
		// Both static indexes restart at 0 for the new three-point route, and movement resumes at
		// once.
		previousWaypoint = 0;
		currentWaypoint = 0;
		isStartMoving = true;
	}

	public void juice_off_fn () {
		remove_item ();
	}

	void reach_to_outsider()
	{
		// The outside customer's own mover is suspended while its order is copied into the player
		// and is released at the end.
		customer_manager cmobj = GameObject.Find("customer_manager").GetComponent<customer_manager> ();
		GameObject ocustomer = GameObject.Find (p_sobj.outside_customer_name);
		if (ocustomer != null && !p_sobj.Player_hand_full) {
			ocustomer.GetComponent<wayMover> ().suspended = true;
			if (GameObject.Find ("Food_counter18")!= null) { 
				GameObject.Find ("Food_counter18").GetComponent<BoxCollider2D> ().enabled = false;
			}
			GameObject.Find("outsider_base").transform.FindChild ("outsider_effect").gameObject.SetActive (false);

			p_sobj.player_move_for_outside = true;
			p_sobj.Player_hand_full = true;		
			p_sobj.front_plate_idle_anim();

			p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(true);
			if (!PlayerPrefsX.GetBool ("outsider_tutorial")) {
				GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr18_true ();
			}

			GameObject.Find ("outsider_base").transform.FindChild("plate").gameObject.SetActive (false);

			// Reads the customer's three requests into the player's lists and shows them on
			// request_bg_2. The sprite index is the counter number minus one, so counter 3 shows
			// total_food_sprite[2]. Each requested counter gets its outsider_effect marker.
			for (int read_out_customer_name = 0; read_out_customer_name < 3; read_out_customer_name++) {				
				if (ocustomer != null) {
					int temp = 0;
					temp = ocustomer.GetComponent<customer> ().food_counter_list [read_out_customer_name];

					p_sobj.player_outside_counter_name.Add (ocustomer.GetComponent<customer> ().food_req_list [read_out_customer_name]);
					p_sobj.player_outside_counter_number.Add(ocustomer.GetComponent<customer> ().food_counter_list [read_out_customer_name]);
					p_sobj.transform.FindChild("request_bg_2/" + (read_out_customer_name + 1)).GetComponent<SpriteRenderer> ().sprite = cmobj.total_food_sprite [p_sobj.player_outside_counter_number [read_out_customer_name] - 1];
					if (GameObject.Find ("Food_counter" + temp) != null) {
						GameObject.Find ("Food_counter" + temp).transform.FindChild ("outsider_effect").gameObject.SetActive (true);
					}
				} else {
					// Setting the loop variable to 5 ends the loop, since 5 is not below 3.
					read_out_customer_name = 5;	
					p_sobj.outside_customer_name = string.Empty;
					p_sobj.player_move_for_outside = false;
				}
			}

			if (currentWaypoint != -1) {
				waypointsHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
			}
			ocustomer.GetComponent<wayMover> ().suspended = false;
		} else if (p_sobj.Player_hand_full) {
			p_sobj.front_plate_idle_anim();
		} else {
			p_sobj.outside_customer_name = string.Empty;
			p_sobj.player_move_for_outside = false;
		}
	}
		
	void set_check_for_outsider () {

		for (int i = 0; i < 3; i++) {
			// Ticks each request slot whose icon sprite name equals the destination counter's
			// food_name.
			if (p_sobj.transform.FindChild("request_bg_2/" + (i+1)).GetComponent<SpriteRenderer>().sprite.name == GameObject.Find("Food_counter" + wphold.destination_point_name).GetComponent<Food_counter>().food_name) {
				GameObject.Find("Food_counter" + wphold.destination_point_name).transform.FindChild("outsider_effect").gameObject.SetActive(false);
				p_sobj.transform.FindChild("request_bg_2/" + (i+1) + "/check").gameObject.SetActive(true);
			}

		}

		// Once all three items are collected and the customer still exists, Food_counter18 becomes
		// clickable so the order can be delivered.
		if (temp_outside_save.Count == 3 && GameObject.Find(p_sobj.outside_customer_name) != null) {
			if (GameObject.Find ("Food_counter18") != null) {
				GameObject.Find ("Food_counter18").GetComponent<BoxCollider2D> ().enabled = true;
			}
			if (!PlayerPrefsX.GetBool ("outsider_tutorial")) {
				GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr19_true ();
			}
			GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(true);
		} 
	}

	void set_check_for_bakery_outsider () {
		
		for (int i = 0; i < 3; i++) {
			// Counter numbers 1 and 2 are the ones ticked when the bakery item is collected.
			if (p_sobj.player_outside_counter_number[i] == 1 || p_sobj.player_outside_counter_number[i] == 2) {
				GameObject.Find("Food_counter2").transform.FindChild("outsider_effect").gameObject.SetActive(false);
				p_sobj.transform.FindChild("request_bg_2/" + (i+1) + "/check").gameObject.SetActive(true);
			}
			
		}
		
		if (temp_outside_save.Count == 3 && GameObject.Find(p_sobj.outside_customer_name) != null) {
			if (GameObject.Find ("Food_counter18") != null) {
				GameObject.Find ("Food_counter18").GetComponent<BoxCollider2D> ().enabled = true;
			}
			if (!PlayerPrefsX.GetBool ("outsider_tutorial")) {
				GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr19_true ();
			}
			GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(true);
		} 
	}

	
	/// <summary>
	/// Both holder calls run in this order; nearly every handler here ends with this to let the
	/// holder move to the next queued action.
	/// </summary>
	void remove_item () {
		wphold.remove_food_item ();
		wphold.click_on_item ();
	}

	void outside_customer_get_money_set() {

		if (GameObject.Find (p_sobj.outside_customer_name) != null) {
			
			p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(false);
			p_sobj.player_move_for_outside = false;
			p_sobj.Player_hand_full = false;

			List<string> count_list = new List<string>();

			counter_details cdscript = new counter_details();
			object[] f_amount = new object[1] {count_list};

			int outsider_collected_amount = 0;
			// For each collected item, reflection calls counter_details' method named item + "_fn"
			// (for example "salami" calls salami_fn) with count_list as its one argument, then
			// parses index 1 of that list as the amount paid for the item.
			for (int fcount = 0; fcount < temp_outside_save.Count; fcount++) {
				string res = temp_outside_save[fcount];
				cdscript.GetType ().GetMethod (res + "_fn").Invoke (cdscript, f_amount);
				outsider_collected_amount += int.Parse(count_list[1]);
				p_sobj.player_collect_money += int.Parse(count_list[1]);
			}
			// After payment every trace of the order is cleared on the player, the customer is
			// marked served and sent back, and the three check marks are hidden.
			customer_manager.customer_served++;
			GameObject.Find ("UI Root").GetComponent<UIManager> ().outsider_amount_anim (outsider_collected_amount);
			p_sobj.player_outside_counter_name.Clear();
			p_sobj.player_outside_counter_number.Clear();
			temp_outside_save.Clear ();
			GameObject.Find(p_sobj.outside_customer_name).transform.FindChild("request_bg_2").gameObject.SetActive(false);
			GameObject.Find(p_sobj.outside_customer_name).GetComponent<customer> ().food_req_list.Clear();
			GameObject.Find(p_sobj.outside_customer_name).GetComponent<customer> ().food_counter_list.Clear();
			GameObject.Find(p_sobj.outside_customer_name).GetComponent<wayHolder> ().outsider_served = true;
			GameObject.Find(p_sobj.outside_customer_name).GetComponent<wayHolder> ().outsider_go_back();
			p_sobj.outside_customer_name = string.Empty;
			for (int i = 0; i < 3; i++) {
				p_sobj.transform.FindChild("request_bg_2/" + (i+1) + "/check").gameObject.SetActive(false);
			}
			p_sobj.ideal_stand_front_anim();
			remove_item ();
		} else {
			if (!PlayerPrefs.HasKey ("dustbin_tutorial")) {
				GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr13_true ();
				PlayerPrefs.SetInt("dustbin_tutorial", 1);
			}
			p_sobj.hand_full_anim_play();
		}
	}

	/// <summary>
	/// Shows the dustbin's on_dustbin child for half a second.
	/// </summary>
	IEnumerator dustbin_anim() {
		yield return new WaitForSeconds(0f);
		GameObject.Find ("Food_counter4000").transform.FindChild ("on_dustbin").gameObject.SetActive (true);
		
		yield return new WaitForSeconds(.5f);
		GameObject.Find ("Food_counter4000").transform.FindChild ("on_dustbin").gameObject.SetActive (false);
	}

	/// <summary>
	/// Throws away what the player carries and adds penalties to player_lost_money; the sound and
	/// dustbin animations run whichever case applies.
	/// </summary>
	void empty_hands () {
		StartCoroutine ("dustbin_anim");

		List<string> count_list = new List<string>();

		counter_details cdscript = new counter_details();
		object[] f_amount = new object[1] {count_list};

		if (p_sobj.player_move_for_outside) {
			if (temp_outside_save.Count == 0) {
			} else {
				// Each collected outside item costs 24 percent of its amount, truncated by the int
				// cast: an amount of 10 costs 2.
				for (int fcount = 0; fcount < temp_outside_save.Count; fcount++) {
					string res = temp_outside_save[fcount];
					cdscript.GetType ().GetMethod (res + "_fn").Invoke (cdscript, f_amount);
					p_sobj.player_lost_money += (int)(0.24f * int.Parse(count_list[1]));
				}

			}
			
			if (GameObject.Find (p_sobj.outside_customer_name) != null) {
				if (!GameObject.Find (p_sobj.outside_customer_name).GetComponent<wayHolder> ().end_customer) {
					GameObject.Find ("outsider_base").transform.FindChild ("plate").gameObject.SetActive (true);
					if (GameObject.Find ("Food_counter18") != null) {
						GameObject.Find ("Food_counter18").GetComponent<BoxCollider2D> ().enabled = true;
					}
				}
				GameObject.Find ("outsider_base").transform.FindChild ("outsider_effect").gameObject.SetActive (false);
			}
			
			p_sobj.player_move_for_outside = false;
			p_sobj.Player_hand_full = false;	
			p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(false);
			p_sobj.player_outside_counter_name.Clear();
			p_sobj.player_outside_counter_number.Clear();
			temp_outside_save.Clear ();
			p_sobj.outside_customer_name = string.Empty;
			for (int i = 0; i < 3; i++) {
				p_sobj.transform.FindChild("request_bg_2/" + (i+1) + "/check").gameObject.SetActive(false);
			}
			
		
		} else if (wphold.player_carry_impdata) {
			p_sobj.Player_hand_full = false;
			p_sobj.player_hand_counter_name = string.Empty;
			p_sobj.player_hand_counter_count = 0;
			wphold.player_carry_impdata = false;
			wphold.forget_item_reached = false;
			p_sobj.player_lost_money += 10;
		} else if (p_sobj.Player_hand_full) {
			p_sobj.Player_hand_full = false;
			if (p_sobj.player_hand_counter_name == "bakery") {
				// Baked goods cost 24 percent of the microwave amount per carried item, so three
				// items at 10 cost 3 * 2 = 6.
				cdscript.GetType ().GetMethod ("microwave_fn").Invoke (cdscript, f_amount);

				for (int loop = 0; loop < p_sobj.player_hand_counter_count; loop++) {
					p_sobj.player_lost_money += (int)(0.24f * int.Parse(count_list[1]));
				}
				p_sobj.player_hand_counter_name = string.Empty;
				p_sobj.player_hand_counter_count = 0;
			} else if (p_sobj.player_hand_counter_name == "juice" || p_sobj.player_hand_counter_name == "drink") {

				cdscript.GetType ().GetMethod (p_sobj.player_hand_counter_name + "_fn").Invoke (cdscript, f_amount);

				for (int loop = 0; loop < p_sobj.player_hand_counter_count; loop++) {
					// Juice or drink costs 4 per carried item; the reflected call runs but its
					// amount is not used.
					p_sobj.player_lost_money += 4;
				}
				p_sobj.player_hand_counter_name = string.Empty;
				p_sobj.player_hand_counter_count = 0;
			}
		}
		SoundHandler.isdustbin = true;
		p_sobj.dustbin_charges_anim ();
		p_sobj.request_bg_1_off ();
		p_sobj.request_bg_3_off ();
	}

	void clean_prank_counter() {
		// The counter of the waypoint reached: in a cleaning round the queue's head is the cleaner.
		GameObject counter = GameObject.Find ("Food_counter" + waypointsHolder.waypoints [currentWaypoint].name.Substring (9));
		if (counter.GetComponent<Food_counter> ().prank_on && p_sobj.player_start_cleaning) {
			counter.GetComponent<Food_counter> ().prank_on = false;
			if (counter.GetComponent<Food_counter> ().prank_type != null) {
				counter.transform.FindChild (counter.GetComponent<Food_counter> ().prank_type).gameObject.SetActive (false);
			}
			waypointsHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
		}
	}

	/// <summary>
	/// Clearing callFunction_2 keeps the waypoint from repeating the cleaning step on a later
	/// arrival.
	/// </summary>
	void cleaning_done () {
		wphold.cleaning_check_on = false;
		waypointsHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
	}
	/// <summary>
	/// Starts cleaning by hiding the wiper on the upgrade child chosen by the cleaner_upgrade
	/// preference, and clears callFunction_2 so the step runs once.
	/// </summary>
	void player_start_cleaning_on() {
		p_sobj.player_start_cleaning = true;
		if (PlayerPrefs.GetInt ("cleaner_upgrade") == 1) {
			GameObject.Find("Food_counter5000").transform.FindChild ("upgrade_1/wiper").gameObject.SetActive (false);
		} else {
			GameObject.Find("Food_counter5000").transform.FindChild ("upgrade_2/wiper").gameObject.SetActive (false);
		}
		waypointsHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
	}

	void turn_face_right() {

	}

	/// <summary>
	/// Restacks the player's child sprites around layer_no. Facing 1 puts children above it: for
	/// -500, child 4 gets -500, children 0 and 8 get -499, 1 and 7 get -498, 2 and 5 get -497.
	/// Other facings put child 0 just above and children 3, 1, 7, 5 and 6 below.
	/// </summary>
	void check_player_facing(int layer_no) {
		if (p_sobj.facing_set == 1) {
			p_img_plus_child [4].GetComponent<SpriteRenderer> ().sortingOrder = layer_no;
			p_img_plus_child[0].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 1;

			p_img_plus_child[8].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 1;

			p_img_plus_child[1].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 2;

			p_img_plus_child[7].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 2;

			p_img_plus_child[2].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 3;
			p_img_plus_child[5].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 3;
		} else {
			p_img_plus_child [4].GetComponent<SpriteRenderer> ().sortingOrder = layer_no;

			p_img_plus_child[0].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 1; 
			p_img_plus_child[3].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 1;

			p_img_plus_child[1].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 2;
			p_img_plus_child[7].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 2;

			p_img_plus_child[5].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 3;
			p_img_plus_child[6].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 2;
		}
	}

	/// <summary>
	/// Each waypoint_N_fn sets the player's own sorting order and the same base for the children;
	/// these names are also what the Simple movement branch sends through SendMessage.
	/// </summary>
	void waypoint_6_fn() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -1000;
		check_player_facing (-1000);
	}

	void waypoint_6_fn_1() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -2140;
		check_player_facing (-2140);
	}

	void waypoint_5_fn() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -700;
		check_player_facing (-700);
	}

	void waypoint_4_fn() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -500;
		check_player_facing (-500);
	}

	void waypoint_3_fn() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -300;
		check_player_facing (-300);
	}

	void waypoint_2_fn() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -100;
		check_player_facing (-100);
	}

	void waypoint_1_fn() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -50;
		check_player_facing (-50);
	}

	void waypoint_1_fn_front() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -50;
		check_player_facing (-50);
	}

	/// <summary>
	/// Alternates on each call between layer -1550 and layer -50, starting with -1550.
	/// </summary>
	void waypoint_999_fn() {

		if (first_time) {
			Player.GetComponent<SpriteRenderer> ().sortingOrder = -1550;
			check_player_facing (-1550);
			first_time = false;
		} else {
			Player.GetComponent<SpriteRenderer> ().sortingOrder = -50;
			check_player_facing (-50);
			first_time = true;
		}
	}

	void waypoint_1000_fn() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -1700;
		check_player_facing (-1700);
	}

	void waypoint_2000_fn() {
		Player.GetComponent<SpriteRenderer>().sortingOrder = -1000;
		check_player_facing (-1000);
	}

	//--------------#############-----------------//
}
