/*
 * Drives the player object along a list of waypoints and, when a route ends, runs the game action
 * for the destination it reached. These actions include filling food counters, serving an outside
 * customer, cleaning, emptying hands at the dustbin, handling baskets and recovering lost items.
 * Update moves the object only while the static isStartMoving flag is set and suspended is false.
 * Reaching a waypoint sends that waypoint's callFunction messages, which land on the sorting-order
 * and task methods further down. Many end-of-route actions finish with remove_item, which hands
 * control back to the waypoint holder, while coroutines and flags carry a task across timed
 * pauses, later frames or a second route leg.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class waypointMover_mode4 : MonoBehaviour {
	
	/// <summary>
	/// When set, IgnorePositionByAxis replaces that coordinate of each target with the object's
	/// own, so arrival checks and steering work only in the remaining axes.
	/// </summary>
	public bool ignorePositionAtAxis_X;
	public bool ignorePositionAtAxis_Y;
	public bool ignorePositionAtAxis_Z;
	
	/// <summary>
	/// The route that Start and Update walk, indexed by currentWaypoint; it is assigned in the
	/// inspector, whereas wphold is looked up by name in Start.
	/// </summary>
	public wayPointHolder_mode4 waypointsHolder;
	
	/// <summary>
	/// Selects the steering branch in Update; Simple is the branch that also switches sprites and
	/// sorting orders by heading, moving through MoveOnPath.
	/// </summary>
	public enum FollowType {
		Simple,
		Facing,
		SmoothFacing,
		SmoothDamping,
		Simple2D,
		Facing2D,
		SmoothFacing2D
	}
	
	public FollowType followingType;
	
	/// <summary>
	/// Decides what Update does when currentWaypoint runs past either end of the list; only Once
	/// runs the destination actions.
	/// </summary>
	public enum LoopType {
		Once,
		Cycled,
		PingPong,
		SeveralTimes
	}
	
	public LoopType loopingType;
	
	/// <summary>
	/// MoveOnWayImmediately teleports to the first target in Start; StartFromNearestWaypoint makes
	/// the closest waypoint the first target instead of index 0.
	/// </summary>
	public bool MoveOnWayImmediately;
	public bool StartFromNearestWaypoint;
	
	/// <summary>
	/// Read only by LoopType.SeveralTimes; because loopNumber starts at 1, a value of 3 gives three
	/// passes over the list.
	/// </summary>
	public int numberOfLoops;
	public float damping = 3;
	public float movementSpeed = 5;
	/// <summary>
	/// Arrival radius in world units: a waypoint counts as reached once the distance to the
	/// axis-filtered target drops below it.
	/// </summary>
	public float waypointActivationDistance = 0.01f;
	
	/// <summary>
	/// Zero or less turns the capsule check in Update off; with smoothCollisionPreventing the speed
	/// is scaled by how near the obstacle is, otherwise any hit blocks movement.
	/// </summary>
	public float preventCollisionDistance;
	public bool smoothCollisionPreventing;
	
	/// <summary>
	/// When set, Update re-reads the current waypoint's position each frame, so a waypoint that
	/// moves is followed.
	/// </summary>
	public bool dynamicWaypointsUpdate;
	
	/// <summary>
	/// Either +1 or -1; only PingPong flips it, and after each arrival the next index is
	/// currentWaypoint + direction.
	/// </summary>
	int direction = 1;
	int loopNumber = 1;
	
	/// <summary>
	/// Static, so it is shared by every instance and visible to other scripts; it holds the current
	/// waypoint position after IgnorePositionByAxis.
	/// </summary>
	public static Vector3 targetPosition;
	
	/// <summary>
	/// Time.time until which Update holds still after reaching a waypoint that has a delay; it
	/// starts at 0, so there is no initial wait.
	/// </summary>
	float delayTillTime;
	
	/// <summary>
	/// Set once Update passes the suspend, block and delay checks, and cleared only while
	/// suspended; isMoving exposes it.
	/// </summary>
	bool inMove;
	public bool suspended;
	/// <summary>
	/// Static index into waypointsHolder.waypoints; -1 ends the route and stops movement until
	/// something sets it to 0 or higher.
	/// </summary>
	public static int currentWaypoint = 0;
	public static int previousWaypoint;
	
	/// <summary>
	/// Heading computed in the Simple branch from the last step; its z Euler angle selects the
	/// sprite direction.
	/// </summary>
	Quaternion rotat = Quaternion.identity;
	
	/// <summary>
	/// Base speed that the collision slowdown scales from; ChangeWaypointMoverSpeed updates it
	/// together with movementSpeed.
	/// </summary>
	float initialMovementSpeed;
	/// <summary>
	/// Set on each arrival and cleared once the exit message fires, so a waypoint's exit message
	/// goes out once per departure.
	/// </summary>
	bool callExitFunction;
	
	/// <summary>
	/// Static gates shared with other scripts: Update does nothing while isStartMoving is false,
	/// and isObjectFilling is set when a Once route ends.
	/// </summary>
	public static bool isStartMoving;
	public static bool isObjectFilling;
	
	/// <summary>
	/// wphold is the object named "WaypointsHolder"; destination names, route flags and the
	/// player's current waypoint are read from and written to it.
	/// </summary>
	wayPointHolder_mode4 wphold;
	Player_script_mode4 p_sobj;
	GameObject Player;
	basket_entry_counter_mode4 basket_obj;
	
	/// <summary>
	/// Set when the player reaches the cash counter while customers wait; Update then polls
	/// Food_counter1000 and calls remove_item once the waiting count reaches zero.
	/// </summary>
	bool check_waiting_queue_counter;
	/// <summary>
	/// Carry the lost-item task across two route legs: move_to_target_of_item_waypoint sets one of
	/// them, and the next end of route consumes it in Update.
	/// </summary>
	bool remove_after_lost_reached;
	bool remove_after_lost_hands_full;
	
	customer_manager_mode4 cust_manage_obj;
	
	/// <summary>
	/// Food names collected for the outside customer during the current request; a count of 3 means
	/// every requested item is in hand, and a name is added at most once.
	/// </summary>
	List<string> temp_outside_save = new List<string>();
    
	/// <summary>
	/// Player sprite parts; check_player_facing and wait_inside index them from 0 to 8, so every
	/// index they touch must be assigned in the inspector.
	/// </summary>
	public GameObject[] p_img_plus_child = new GameObject[9];
	
	/// <summary>
	/// flag_door alternates the store door between opening and closing in waypoint_2000_fn;
	/// first_time alternates the two sorting orders of waypoint_999_fn.
	/// </summary>
	bool flag_door;
	bool first_time = true;
	
	// Use this for initialization
	void Start () {
		// Scene objects are found by name, so Start needs objects named "WaypointsHolder",
		// "customer_manager", "Player" and "movein_basket" to exist.
		wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>();
		
		cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode4>();
		
		// With a cashier present, three waypoints are deleted and "waypoint 1000_1" takes the name
		// "waypoint 1000", which the Simple branch in Update compares names against.
		if(customer_manager_mode4.cashier_on_counter)
		{
			Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 999").gameObject);
			Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000").gameObject);
			Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000_2").gameObject);
			
			waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000_1").name = "waypoint 1000";
		}
		
		Player = GameObject.Find("Player");
		p_sobj = Player.GetComponent<Player_script_mode4>();
		
		basket_obj = GameObject.Find("movein_basket").GetComponent<basket_entry_counter_mode4>();
		
		// Statics outlive this instance, so Start resets them; the object stays still until
		// another script sets isStartMoving.
		isStartMoving = false;
		isObjectFilling = false;
		
		//disable rotation in the axis X or Y
        if (rigidbody)
            rigidbody.freezeRotation = true;
        
		// Captured after inspector values are applied, as the base for the collision slowdown.
		initialMovementSpeed = movementSpeed;
	
		// Compares plain distances after axis filtering; a tie keeps the lower index, so distances
		// 4, 2, 2 pick index 1. The lookups after this block need at least one waypoint.
		if (StartFromNearestWaypoint) {
			//target the nearest waypoint in the path. The closest waypoint will be found in the first round, and then continued with all waypoints in the list
			//search for the nearest waypoint:
			Vector3 currentPosition;
	            int   closestWaypointNumber = 0;
	            float closestDistanceSqrd   = Mathf.Infinity;
                float currentDistanceSqrd;
	            for (int i = 0; i < waypointsHolder.waypoints.Count; i += 1) {
                    currentPosition = waypointsHolder.waypoints[i].gameObject.transform.position;
					currentPosition = IgnorePositionByAxis (currentPosition);
	                currentDistanceSqrd = Vector3.Distance(transform.position, currentPosition);
	                if (currentDistanceSqrd < closestDistanceSqrd) {
	                    closestWaypointNumber = i;
	                    closestDistanceSqrd = currentDistanceSqrd;
	                }
	            }
		
				currentWaypoint = closestWaypointNumber;
		}
		else
			currentWaypoint = 0;
		
		// Teleporting puts the object at distance 0 from its first target, so the first moving
		// frame in Update counts as an arrival and that waypoint's messages fire at once.
		if (MoveOnWayImmediately)
			transform.position = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
		
		targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
		targetPosition = IgnorePositionByAxis (targetPosition);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Runs before the isStartMoving gate, so the deferred cash-counter wait is polled even
		// while movement is stopped.
		if(check_waiting_queue_counter)
		{
			int w_count = GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode4>().waiting_customer_count;
			if(w_count <= 0)
			{
				
				remove_item();
				check_waiting_queue_counter = false;
			}
		}
		
		if(isStartMoving)
		{
			
			//check for collision:
			//first we test if there's a collision ahead with a capsuleCast:
			bool pathAblocked = false;
			RaycastHit obstacleHit = new RaycastHit();
			// p1 equals p2, so the capsule cast reduces to a sphere of radius 0.5 swept along
			// transform.forward.
			Vector3 p1 = transform.position; //raycasts are casted from the bottom of the agent
			Vector3 p2 = p1;
			if (preventCollisionDistance > 0) {
				if (Physics.CapsuleCast(p1, p2, 0.5f, transform.forward, out obstacleHit, preventCollisionDistance)) {
					if (!smoothCollisionPreventing) {
						pathAblocked = true;
					}
					else {
						// Speed falls linearly with the hit distance: with a base speed of 5, a
						// preventCollisionDistance of 4 and a hit 2 units away, the speed is 2.5.
						// The test below reduces to a hit closer than 1 world unit: at 0.8 units
						// the speed is 1.0, which is under 5/4 = 1.25, so the path counts as
						// blocked.
						movementSpeed = initialMovementSpeed * Vector3.Distance(transform.position, obstacleHit.point)/preventCollisionDistance;
						if (movementSpeed < initialMovementSpeed / preventCollisionDistance) {
							pathAblocked = true;
						}
					}
				}
				else {
					// A clear cast restores the base speed, which undoes an earlier smooth
					// slowdown.
					movementSpeed = initialMovementSpeed;
	           	}
			}
			
			//if enabled, check for a change of target waypoint:
			if (dynamicWaypointsUpdate && currentWaypoint >= 0)
			{
				// The raw waypoint position is compared and looked at before axis filtering is
				// applied to the stored target.
				if (targetPosition != waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position) {
					targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
					transform.LookAt(targetPosition);
					targetPosition = IgnorePositionByAxis (targetPosition);
				}
			}
			
			if (!suspended) {
	       		if (!pathAblocked) {
	       			//if the object is activated to move:
					
					if (currentWaypoint >= 0) {
						// While a delay runs, nothing below moves the object, though inMove keeps
						// its last value.
						if (delayTillTime < Time.time) {
							inMove = true;
							
							if (Vector3.Distance(transform.position, targetPosition) < waypointActivationDistance) {
								//fix delay if we have it in current waypoint
								if (waypointsHolder.waypoints[currentWaypoint].delay > 0)
									delayTillTime = Time.time + waypointsHolder.waypoints[currentWaypoint].delay;
								
								//call function of reaching a waypoint, if specified
								if (waypointsHolder.waypoints[currentWaypoint].callFunction != string.Empty) {
									gameObject.SendMessage(waypointsHolder.waypoints[currentWaypoint].callFunction, SendMessageOptions.DontRequireReceiver);
								}
								if (waypointsHolder.waypoints[currentWaypoint].callFunction_2 != string.Empty) {
									gameObject.SendMessage(waypointsHolder.waypoints[currentWaypoint].callFunction_2, SendMessageOptions.DontRequireReceiver);
								}
								//change moving speed to come to a new waypoint, if specified
								if (waypointsHolder.waypoints[currentWaypoint].newMoverSpeed > 0) {
										ChangeWaypointMoverSpeed(waypointsHolder.waypoints[currentWaypoint].newMoverSpeed);
								}
								
								
								// previousWaypoint keeps the waypoint just reached so its exit
								// message can be sent once the object has moved away.
								previousWaypoint = currentWaypoint;
								//move to another waypoint:
								currentWaypoint += direction;
								//check if at the end of the loop or the route
								if (currentWaypoint > waypointsHolder.waypoints.Count-1 || currentWaypoint < 0) {
									switch (loopingType) {
										case LoopType.Once:
											// The branches below are tested in order and the first
											// match runs the destination action; setting
											// currentWaypoint to -1 first stops movement unless an
											// action restarts the route.
											isObjectFilling = true;
											//no more waypoint are available, so:
											currentWaypoint = -1;
											
											// player_position comes from the destination name only
											// when a counter of that name exists; int.Parse throws
											// if that name is not digits.
											if(GameObject.Find("Food_counter"+wphold.destination_point_name) != null)
												p_sobj.player_position = int.Parse(wphold.destination_point_name);
											else
												p_sobj.player_position = 0;
											
											if(p_sobj.player_move_for_outside && wphold.destination_point_name == "2000")
												p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(true);
											
											
											
											if(wphold.player_on_counter || wphold.player_fill_basket_counter)
											{
												//check if use vacant or wating 
												
												if(wphold.player_on_counter)
												{
													// Customers are still queued, so remove_item is
													// deferred to the poll at the top of Update, and the
													// order badges are hidden meanwhile.
													if(GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode4>().waiting_customer_count > 0)
													{
														p_sobj.front_idle_anim();
														check_waiting_queue_counter = true;
														GameObject.Find("Food_counter1000").transform.FindChild("orderNumber").gameObject.SetActive(false);
														GameObject.Find("Food_counter1000").transform.FindChild("order_img").gameObject.SetActive(false);
													}
													else
													{
														// player_on_counter is true inside this branch, so
														// the first test holds and the front idle animation
														// plays.
														if(wphold.player_on_counter)
															p_sobj.front_idle_anim();
														else if(wphold.player_fill_basket_counter)
														{
															if(p_sobj.Player_hand_full)
																p_sobj.front_plate_idle_anim();
															else
																p_sobj.ideal_stand_front_anim();	
														}
														
														remove_item();
													}
												}
												else
												{
													if(wphold.player_on_counter)
														p_sobj.front_idle_anim();
													else if(wphold.player_fill_basket_counter)
													{
														if(p_sobj.Player_hand_full)
															p_sobj.front_plate_idle_anim();
														else
															p_sobj.ideal_stand_front_anim();	
													}
													
													remove_item();
												}
												
												// With a cashier present, the standing pose replaces
												// the idle pose played above and sprite part 1 is
												// shown.
												if(wphold.player_on_counter && customer_manager_mode4.cashier_on_counter)
												{
													p_sobj.ideal_stand_front_anim();
													p_img_plus_child[1].gameObject.SetActive(true);
												}
												
												
											}
											else if(p_sobj.player_move_to_cleaner)
											{
												// cleaning_check_on starts the cleaning on the
												// holder; otherwise the cleaning round is over and
												// it is paid for.
												if(wphold.cleaning_check_on)
												{
													wayPointHolder_mode4.cleaning_check_remove_dust = true;
													wphold.start_cleaning_fn();
												}
												else
												{
													wayPointHolder_mode4.cleaning_check_remove_dust = false;
													
													// A PlayerPrefs value of 1 for "cleaner4_upgrade"
													// shows the upgrade_1 wiper and any other value
													// shows the upgrade_2 wiper;
													// player_start_cleaning_on hides the same one.
													if(PlayerPrefs.GetInt("cleaner4_upgrade") == 1)
														GameObject.Find("Food_counter5000").transform.FindChild("upgrade_1/wiper").gameObject.SetActive(true);
													else
														GameObject.Find("Food_counter5000").transform.FindChild("upgrade_2/wiper").gameObject.SetActive(true);
													
													// The reward is 5, added to both the wiper amount
													// and the player's money and passed to the UI
													// animation.
													customer_manager_mode4.wiper_cleaner_amount+=5;
													
													p_sobj.player_collect_money += 5;
													
													GameObject.Find("UI Root").GetComponent<UIManager>().cleaner_anim(5);
													
													
													p_sobj.player_start_cleaning = false;
													p_sobj.player_move_to_cleaner = false;
													
													if(p_sobj.Player_hand_full)
													{	
														p_sobj.hand_full_anim_play();
														p_sobj.front_plate_idle_anim();	
													}	
													else
														p_sobj.ideal_stand_front_anim();
													
													remove_item();
												}
											}
											else if(remove_after_lost_hands_full)
											{
												remove_after_lost_hands_full = false;
												wphold.forget_item_reached = false; 
												remove_item();
											}
											else if(remove_after_lost_reached)
											{
												remove_after_lost_reached = false;
												// The item was carried to its target, so the hand
												// state is cleared and the holder is told it
												// arrived.
												wphold.forget_item_reached = true; 
												
												p_sobj.Player_hand_full = false;
												p_sobj.player_hand_counter_name = string.Empty;
												p_sobj.player_hand_counter_count = 0;
												
												remove_item();
											}
											
											
											else if(wphold.player_carry_impdata)
											{
												// First leg of a lost-item trip: movement is paused
												// while move_to_target_of_item_waypoint builds the
												// new route, then it resets currentWaypoint to 0 and
												// unsuspends.
												suspended = true;
												move_to_target_of_item_waypoint();
											}
											else if(p_sobj.Food_counter_name_list.Count > 0 && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode4>() != null)
											{
												//check if coffee or other carrier
												if(GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode4>().food_name == "coffee4")
												{
													p_sobj.on_coffee_counter_idle_anim();
													GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode4>().vacant_check_fn();
												}
												else if(GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode4>().food_name == "cake4")
												{
													// A cake needs cart stock and a free hand; otherwise
													// the animation shows why, and the queue item is
													// dropped.
													if(p_sobj.Player_cart_health > 0 && !p_sobj.Player_hand_full)
														StartCoroutine("cake_gen_fn_anim");
													else
													{
														if(p_sobj.Player_hand_full)
															p_sobj.hand_full_anim_play();
														else if(p_sobj.Player_cart_health <= 0)
															p_sobj.empty_cart_anim_play();
														
														remove_item();
														
														p_sobj.on_coffee_counter_idle_anim();
													}
												}
												else
													StartCoroutine("wait_for_filling");
											}	
											else if(p_sobj.player_move_for_basket)
											{
												p_sobj.hand_full_anim_play();
												p_sobj.front_plate_idle_anim();
												p_sobj.player_move_for_basket = false;
												remove_item();
											}
											else if(wphold.destination_point_name == "4000")
											{
												empty_hands();
												p_sobj.ideal_stand_front_anim();
												remove_item();
											}
											else if(p_sobj.player_move_for_outside)
											{
												// Delivery pays out only when all three items are
												// collected and Food_counter18's touched-customer
												// list contains the current outside customer;
												// otherwise the queue item is dropped and the hands
												// stay full.
												if(temp_outside_save.Count == 3 && GameObject.Find("Food_counter18").GetComponent<outsider_touch_mode4>().customer_name.Contains(p_sobj.outside_customer_name))
												{
													p_sobj.front_plate_idle_anim();
													outside_customer_get_money_set();
												}
												else
												{
													p_sobj.front_plate_idle_anim();
													remove_item();
												}
												
											}
											else if(wphold.destination_point_name == "18")
											{
												// Destination "18" takes the outside customer's
												// order and fills the request bubble.
												reach_to_outsider();
												remove_item();
											}
											else
												StartCoroutine("wait_for_filling");
											
											if(wphold.player_curr_way.name == "waypoint 16")
												turn_face_right();
										break;
										case LoopType.Cycled:
											// Cycled starts again at index 0 and never ends the
											// route.
											currentWaypoint = 0;
										break;
										case LoopType.PingPong:
										// inverse direction of waypoint order
											direction = -direction;
											currentWaypoint += 2 * direction;
										break;
										case LoopType.SeveralTimes:
											// SeveralTimes ends like Once with -1 but runs none of
											// the destination actions.
											if (loopNumber < numberOfLoops) {
												currentWaypoint = 0;
												loopNumber += 1;
											}
											else {
												currentWaypoint = -1;
											}
										break;
									}
								}
								//change target position to the new waypoint, only if we didn't come to its end
								if (currentWaypoint >= 0 && waypointsHolder.waypoints[currentWaypoint]) {
									targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
									targetPosition = IgnorePositionByAxis (targetPosition);
								}
								else {
									if (currentWaypoint < waypointsHolder.waypoints.Count && currentWaypoint >= 0)
										currentWaypoint += -direction;
								}
								callExitFunction = true;
							}
							else {
								//call function of exiting waypoint, if we just exited it
								if (waypointsHolder.waypoints[previousWaypoint].callExitFunction != string.Empty) {
									// Fires only after the object has moved at least the
									// activation distance away from the waypoint it last reached.
									if (callExitFunction && Vector3.Distance(transform.position, waypointsHolder.waypoints[previousWaypoint].gameObject.transform.position) >= waypointActivationDistance) {
										gameObject.SendMessage(waypointsHolder.waypoints[previousWaypoint].callExitFunction, SendMessageOptions.DontRequireReceiver);
										callExitFunction = false;
									}
								}
							}
							
							//change position of the object toward the specified destination, according to type of following
							if (followingType == FollowType.SmoothFacing) {
				                //to look at the destination...
				                Quaternion rotation = Quaternion.LookRotation(targetPosition-transform.position);
				                // The turn rate is Time.deltaTime × 1, independent of damping, so
				                // at 60 fps about 1/60 of the remaining turn is made per frame;
				                // the object moves along its local forward while turning, so the
				                // path curves.
				                transform.rotation  = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 1);
								
								transform.Translate(Vector3.forward * movementSpeed * Time.deltaTime);
							}
							else if (followingType == FollowType.Facing) {
								//simple way: looking to targetposition every frame
								transform.LookAt(targetPosition);
								// Turns instantly toward the target each frame, then moves
								// straight along the new forward.
								transform.Translate(Vector3.forward * movementSpeed * Time.deltaTime);
							}
							else if (followingType == FollowType.Simple) {
								//the algorithm which goes along the way but can change diretion of movement different to it
				                if(currentWaypoint != -1)
								{
									Vector3 position = new Vector3();
									//assign a look-ahead point
									position = MoveOnPath( transform.position,ref rotat);
									
									Vector3 correctedPosition = position - transform.position; 
									float correctedAtan = (Mathf.Atan2(correctedPosition.y,
										correctedPosition.x) * Mathf.Rad2Deg);	
										
									rotat = Quaternion.AngleAxis(
										 correctedAtan, Vector3.forward );
									
									// The four ranges exclude 0, 90, 180 and 270, so an exactly
									// axis-aligned step, or standing still, where Atan2(0, 0) is
									// 0, leaves the sprite unchanged. The empty-cart and
									// loaded-cart branches switch sorting orders for different
									// waypoint names.
									if(p_sobj.player_cart_empty)
                                    {
										if ((rotat.eulerAngles.z > 0) && rotat.eulerAngles.z < 90)//east
										{
											if(!wphold.player_reached_counter)
												p_sobj.change_img_to_1();	
										}
										else if ((rotat.eulerAngles.z > 90) && (rotat.eulerAngles.z < 180)) //west
										{
											
											if(currentWaypoint > 0)
											{
												// For a name ending in "_2", the digit at index 9 of
												// callFunction is parsed and lowered by one:
												// "waypoint_3_fn" gives 3, then 2, and
												// "waypoint_2_fn" is sent; 0 is raised to 1.
												// callFunction needs a digit at index 9, or
												// int.Parse throws.
												if(waypointsHolder.waypoints[currentWaypoint].name.Substring((waypointsHolder.waypoints[currentWaypoint].name.Length-2)) == "_2")
												{
													 int temp_index_no = int.Parse(waypointsHolder.waypoints[currentWaypoint].callFunction.Substring(9,1));
													 temp_index_no -= 1;
													 
													if(temp_index_no == 0)
														temp_index_no = 1;
													
													SendMessage("waypoint_"+temp_index_no+"_fn", SendMessageOptions.DontRequireReceiver);
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 5000_1")
												{
													waypoint_4_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 4000_1")
												{
													waypoint_3_fn();
												}
											}
											
											p_sobj.change_img_to_1_rotate();	
										}
										else if ((rotat.eulerAngles.z > 180) && (rotat.eulerAngles.z < 270)) // south
										{
											if(currentWaypoint > 0)
											{
												if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 4000_1")
													waypoint_4_fn();
											}
											
											p_sobj.change_img_to_2();
										}
										else if ((rotat.eulerAngles.z > 270) && (rotat.eulerAngles.z < 360)) //north
										{
											if(currentWaypoint > 0)
											{
												// waypoint_3_fn is what sets -300, so a player
												// already at that order keeps it; otherwise both
												// names fall through to waypoint_4_fn.
												if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 5000_1" && Player.GetComponent<SpriteRenderer>().sortingOrder == -300)
												{
													waypoint_3_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 4000_1" && Player.GetComponent<SpriteRenderer>().sortingOrder == -300)
												{
													waypoint_3_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 5000_1" || waypointsHolder.waypoints[currentWaypoint].name == "waypoint 4000_1")
												{
													waypoint_4_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 1000")
												{
													waypoint_1000_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 30002")
												{
													waypoint_6_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name.Substring(waypointsHolder.waypoints[currentWaypoint].name.Length-2) == "_1")
												{
													// Raising the index by one: "waypoint_5_fn" gives 6,
													// while "waypoint_6_fn" gives 7, which is lowered
													// back to 6. DontRequireReceiver makes a name with
													// no matching method a no-op.
													int temp_index_no = int.Parse(waypointsHolder.waypoints[currentWaypoint].callFunction.Substring(9,1));
													temp_index_no += 1;
													
													if(temp_index_no == 7)
														temp_index_no = 6;
													
													SendMessage("waypoint_"+temp_index_no+"_fn", SendMessageOptions.DontRequireReceiver);
												}
											}
											
											p_sobj.change_img_to_2_rotate();	
										}
									}
									else
									{
										if ((rotat.eulerAngles.z > 0) && rotat.eulerAngles.z < 90)//east
										{
											if(currentWaypoint > 0)
											{
												// Unlike the empty-cart branch, east travel with
												// stock in the cart also switches to the "waypoint
												// 1000" order.
												if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 1000")
												{
													waypoint_1000_fn();
												}
											}
											
											if(!wphold.player_reached_counter)
												p_sobj.change_img_to_1();	
										}
										
										else if ((rotat.eulerAngles.z > 90) && (rotat.eulerAngles.z < 180)) //west
										{
											if(currentWaypoint > 0)
											{
												if(waypointsHolder.waypoints[currentWaypoint].name.Substring((waypointsHolder.waypoints[currentWaypoint].name.Length-2)) == "_2")
												{
													int temp_index_no = int.Parse(waypointsHolder.waypoints[currentWaypoint].callFunction.Substring(9,1));
													temp_index_no -= 1;
													
													if(temp_index_no == 0)
													temp_index_no = 1;
													
													SendMessage("waypoint_"+temp_index_no+"_fn", SendMessageOptions.DontRequireReceiver);
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 5000_1")
												{
													waypoint_4_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 4000_1")
												{
													waypoint_3_fn();
												}
											}
											
											p_sobj.change_img_to_1_rotate();	
										}
										else if ((rotat.eulerAngles.z > 180) && (rotat.eulerAngles.z < 270)) // south
										{
											// South with stock in the cart changes only the
											// sprite, not the sorting order.
											p_sobj.change_img_to_2();
										}
										else if ((rotat.eulerAngles.z > 270) && (rotat.eulerAngles.z < 360)) //north
										{
											
											if(currentWaypoint > 0)
											{
												// Here both names use waypoint_3_fn whatever the
												// current sorting order.
												if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 5000_1" || waypointsHolder.waypoints[currentWaypoint].name == "waypoint 4000_1")
												{
													waypoint_3_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 1000")
												{
													waypoint_1000_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 30002")
												{
													waypoint_6_fn();
												}
												else if(waypointsHolder.waypoints[currentWaypoint].name.Substring(waypointsHolder.waypoints[currentWaypoint].name.Length-2) == "_1")
												{
													int temp_index_no = int.Parse(waypointsHolder.waypoints[currentWaypoint].callFunction.Substring(9,1));
													temp_index_no += 1;
													
													if(temp_index_no == 7)
														temp_index_no = 6;
													
													SendMessage("waypoint_"+temp_index_no+"_fn", SendMessageOptions.DontRequireReceiver);
												}
											}
											p_sobj.change_img_to_2_rotate();	
										}
									}
									
									
								}
							}
							else if (followingType == FollowType.Simple2D) {
								//2D default version: changed default SLPATH.cs script
								SmoothLookAt2D (transform, (Vector2)targetPosition, damping);
								// Sprites face local +x, so the 2D modes move along
								// transform.right after turning.
								transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);
							}
							else if (followingType == FollowType.Facing2D) {
								//2D facing: instantly check for facing of current object to go on waypoint:
								Vector3 targetDir = targetPosition - transform.position;
				            	// Vector3.Angle is unsigned, so the cross product gives the turn's
				            	// sign. A 3-degree dead band stops it from jittering.
				            	float angle = Vector3.Angle(targetDir, transform.right);
				            	if (angle > 3) {
				      	    		Vector3 rotation = transform.rotation.eulerAngles;
				      	    		// The cross product's z sign gives the turn direction: a
				      	    		// target 30 degrees counterclockwise of right adds +30 in one
				      	    		// frame.
				      	    		rotation.z += Mathf.Sign(Vector3.Cross(transform.right, targetDir).z) * angle;
				      	    		transform.rotation = Quaternion.Euler(rotation);
				            	}
								transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);
							}
							else if (followingType == FollowType.SmoothFacing2D) {
								//2D smooth facing: unstant facing checks plus smoothing angle of facing:
								Vector3 targetDir = targetPosition - transform.position;
				            	float angle = Vector3.Angle(targetDir, transform.right);
				            	if (angle > 3) {
				      	    		Vector3 rotation = transform.rotation.eulerAngles;
				      	    		// Lerp(0, x, t) is x × t with t clamped to [0, 1]: a damping
				      	    		// of 3 at 60 fps gives t = 0.05, a turn of 5% of the angle
				      	    		// this frame, and once damping × deltaTime reaches 1 the full
				      	    		// turn happens at once.
				      	    		rotation.z += Mathf.Lerp (0f, Mathf.Sign(Vector3.Cross(transform.right, targetDir).z) * angle, damping * Time.deltaTime);
				      	    		transform.rotation = Quaternion.Euler(rotation);
				            	}
								
				            	transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
							}
						}
					}
	            }
	        }
			else {
				// While suspended the object holds position, but the collision and
				// dynamic-waypoint checks above still run each frame.
				inMove = false;
			}
		}
		
	}
	
	
	bool isMoving () {
		return inMove;
	}
	
	/// <summary>
	/// Pauses movement without touching route state; clearing it resumes toward the same target.
	/// </summary>
	void Suspend (bool state) {
		suspended = state;
	}
	
	/// <summary>
	/// Both values change together, so a later collision slowdown scales from the new speed and a
	/// clear path restores it.
	/// </summary>
	void ChangeWaypointMoverSpeed (float newSpeed) {
		movementSpeed = newSpeed;
		initialMovementSpeed = movementSpeed;
	}
	
	/// <summary>
	/// Example: with Z ignored, a waypoint at (3, 4, 10) seen by an object at (0, 0, 2) becomes (3,
	/// 4, 2), so depth never affects the arrival distance.
	/// </summary>
	Vector3 IgnorePositionByAxis (Vector3 positionToUpdate) {
		Vector3 temp_positionToUpdate = positionToUpdate;
		if (ignorePositionAtAxis_X)
			temp_positionToUpdate.x = transform.position.x;
		
		if (ignorePositionAtAxis_Y)
			temp_positionToUpdate.y = transform.position.y;
		
		if (ignorePositionAtAxis_Z)
			temp_positionToUpdate.z = transform.position.z;
		
		return temp_positionToUpdate;
	}
	
	void SmoothLookAt2D (Transform objectTransform, Vector2 targetPosition, float smoothingValue) {
		// InverseTransformPoint puts the target in local space, so Atan2 gives its angle from
		// local +x. LerpAngle takes the short way round: a target 90 degrees to the left with
		// smoothing 3 at 60 fps rotates 4.5 degrees this frame.
		Vector3 targetDir = objectTransform.InverseTransformPoint(targetPosition);
		float angle = Mathf.Atan2 (targetDir.y,  targetDir.x) * Mathf.Rad2Deg;
		objectTransform.Rotate(0, 0, Mathf.LerpAngle(0, angle, Time.deltaTime * smoothingValue));
	}
	
	void wait_inside()
	{
		// wait inside for some amount of time
		if(wphold.player_in_store)
		{
			// A cart that is already full waits 0 seconds; otherwise the wait comes from
			// Food_counter2000's store_waiting_time.
			int wait_time = GameObject.Find("Food_counter2000").GetComponent<Food_counter_mode4>().store_waiting_time;
			if(p_sobj.Player_cart_health == p_sobj.Player_cart_max_health)
				wait_time = 0;
			
			// StartCoroutine runs only to the first yield here, so suspended = true below is
			// already set before the coroutine clears it after the wait.
			StartCoroutine(wait_in_store(wait_time));
			//change the sorting layer of all images here and off other gameobjects that are player attaches to
			
			p_img_plus_child[4].GetComponent<SpriteRenderer>().sortingOrder = -1000; 
			p_img_plus_child[0].GetComponent<SpriteRenderer>().sortingOrder = -999;
			p_img_plus_child[1].GetComponent<SpriteRenderer>().sortingOrder = -998;
			p_img_plus_child[2].GetComponent<SpriteRenderer>().sortingOrder = -997;
			p_img_plus_child[5].GetComponent<SpriteRenderer>().sortingOrder = -997;
			p_img_plus_child[8].GetComponent<SpriteRenderer>().sortingOrder = -998;
			
						
			suspended = true;
			// The cart is refilled to its maximum and cart_health_calculation recomputes from the
			// new value.
			p_sobj.Player_cart_health = p_sobj.Player_cart_max_health;
			
			p_sobj.player_cart_empty = false;
			p_sobj.cart_health_calculation();
		}
	}
	
	/// <summary>
	/// The wait is in whole seconds; resuming clears suspended so Update moves again.
	/// </summary>
	IEnumerator wait_in_store(int wait_time)
	{
		yield return new WaitForSeconds(wait_time);
		suspended = false;
	}
	
	void player_reach_counter()
	{
		// Each call flips player_reached_counter, and the front idle animation plays only when the
		// flag turns on.
		if(wphold.player_reached_counter)
		{
			wphold.player_reached_counter = false;
		}
		else
		{
			p_sobj.front_idle_anim();
			wphold.player_reached_counter = true;
		}
	}
	
	
	public Vector3 MoveOnPath(Vector3 currentPosition,ref Quaternion rotation)
	{
      // Here we implement our own movepath algorithm for performance reasons 
	  // we use transform.position = and can therfore not use rigidbody/charactercontroller
		
		transform.position = Vector3.MoveTowards(currentPosition, targetPosition, movementSpeed * Time.smoothDeltaTime);
      
        // The returned value is the argument, the position before the move, which Update uses to
        // find the heading; the rotation argument is not read or written.
        return currentPosition;
    }

	
	IEnumerator wait_for_filling(){
		// Waiting 0 seconds still resumes on a later frame, so the rest runs after the Update that
		// started it has finished.
		yield return new WaitForSeconds(0);
		// fcc is the destination's counter; the branches that read it need a Food_counter with
		// that name to exist.
		GameObject fcc = GameObject.Find("Food_counter"+wphold.destination_point_name);
		
		// A spray prank on the queue head is cleaned first: the player shifts 0.8 units left,
		// cleans for 3 seconds, shows the fill effect for 0.5 seconds and shifts back. This is not
		// an else branch, so the checks below still run, and with prank_on cleared the counter can
		// be filled in the same pass.
		if(p_sobj.Food_counter_filling_list.Count > 0 && !p_sobj.Player_hand_full && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode4>() != null && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode4>().prank_on && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode4>().prank_type=="prank_spray")
		{
			p_sobj.transform.position += new Vector3(-0.8f,0,0);
			p_sobj.counter_clean_anim();
			
			yield return new WaitForSeconds(3f);
			
			GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			
			p_sobj.transform.position -= new Vector3(-0.8f,0,0);
			GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(false);
			
			fcc.GetComponent<Food_counter_mode4>().prank_on = false;
			
			if(fcc.GetComponent<Food_counter_mode4>().prank_type != null)
				fcc.transform.FindChild(fcc.GetComponent<Food_counter_mode4>().prank_type).gameObject.SetActive(false);
		}
		
		if(p_sobj.Player_cart_health > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside)
		{	
			// Fills only a counter below its maximum with no active prank; the effect plays on the
			// queue-head counter for 0.5 seconds before the queue advances.
			if(fcc.GetComponent<Food_counter_mode4>().counter_health[0] < fcc.GetComponent<Food_counter_mode4>().counter_max_health && !fcc.GetComponent<Food_counter_mode4>().prank_on)
			{
				p_sobj.add_food_to_counter_anim();
				
				if(fcc.transform.FindChild("sticker") != null)
					fcc.transform.FindChild("sticker").gameObject.SetActive(false);
				
				yield return new WaitForSeconds(0.3f);
				fcc.GetComponent<Food_counter_mode4>().add_foods_acc_health();
				SoundHandler.isitem_refill_counter = true;
				GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(false);
				
				p_sobj.cart_health_calculation();
				p_sobj.ideal_stand_front_anim();
				remove_item();
			}
			else if(wphold.player_in_store)
			{
				p_sobj.player_cart_empty = false;
				p_sobj.Player_cart_health = p_sobj.Player_cart_max_health;
				p_sobj.outside_store_anim();
				p_sobj.set_text_label_neg();
				
				if(wphold.request_bg_1_bool)
				{
					p_sobj.transform.FindChild("request_bg_1").gameObject.SetActive(true);
					wphold.request_bg_1_bool = false;
				}
				
				if(wphold.request_bg_3_bool)
				{
					p_sobj.transform.FindChild("request_bg_3").gameObject.SetActive(true);
					wphold.request_bg_3_bool = false;
				}
				
				yield return new WaitForSeconds(0);
				remove_item();
			}
			else
			{
				yield return new WaitForSeconds(0);
				p_sobj.ideal_stand_front_anim();
				remove_item();
			}
		}
		else if(p_sobj.Player_hand_full && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<dustbin_mode4>() != null)
		{
			//wait for some secs till the dustbin arranged with animmation
			empty_hands();
			p_sobj.ideal_stand_front_anim();
			yield return new WaitForSeconds(0.5f);
			remove_item();
		}
		else if(p_sobj.player_move_for_outside)
		{
			//check for request compare and fill item on the hand
			if(fcc.GetComponent<Food_counter_mode4>().counter_health[0] >= 1 && p_sobj.player_outside_counter_name.Contains(fcc.GetComponent<Food_counter_mode4>().food_name) &&  !temp_outside_save.Contains(fcc.GetComponent<Food_counter_mode4>().food_name))
			{
				p_sobj.front_plate_idle_anim();
				
				temp_outside_save.Add(fcc.GetComponent<Food_counter_mode4>().food_name);
				fcc.GetComponent<Food_counter_mode4>().counter_health[0] -- ;
				
				if(fcc.GetComponent<Food_counter_mode4>().counter_health[0] == 0 && fcc.transform.FindChild("sticker") != null)
					fcc.transform.FindChild("sticker").gameObject.SetActive(false);
				
				// Renaming the hidden "New Sprite" lets the next FindChild("New Sprite") find
				// another shown item. If none sits directly on the counter, the search moves to
				// its "upgrade_<upgrade_value>" child.
				if(fcc.transform.FindChild("New Sprite") != null)
				{
					fcc.transform.FindChild("New Sprite").gameObject.SetActive(false);
					fcc.transform.FindChild("New Sprite").gameObject.name = "New Sprite_1";
				}
				else
				{
					fcc = GameObject.Find("Food_counter"+wphold.destination_point_name+"/upgrade_"+fcc.GetComponent<Food_counter_mode4>().upgrade_value);
					if(fcc.transform.FindChild("New Sprite") != null)
					{
						fcc.transform.FindChild("New Sprite").gameObject.SetActive(false);
						fcc.transform.FindChild("New Sprite").gameObject.name = "New Sprite_1";
					}
				}
				
				set_check_for_outsider();
			}
			else if(p_sobj.Player_cart_health > 0 && fcc.GetComponent<Food_counter_mode4>().counter_health[0] == 0 && p_sobj.player_outside_counter_name.Contains(fcc.GetComponent<Food_counter_mode4>().food_name) && !temp_outside_save.Contains(fcc.GetComponent<Food_counter_mode4>().food_name))
			{
				p_sobj.outsider_request_fill_cart_img();
				
				p_sobj.front_plate_idle_anim();
				fcc.GetComponent<Food_counter_mode4>().add_foods_acc_health();
				p_sobj.cart_health_calculation();
				SoundHandler.isitem_refill_counter = true;
				GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(false);
				
				if(fcc.transform.FindChild("sticker") != null)
					fcc.transform.FindChild("sticker").gameObject.SetActive(false);
				
				temp_outside_save.Add(fcc.GetComponent<Food_counter_mode4>().food_name);
				fcc.GetComponent<Food_counter_mode4>().counter_health[0] -- ;
				
				
				if(fcc.transform.FindChild("New Sprite") != null)
				{
					fcc.transform.FindChild("New Sprite").gameObject.SetActive(false);
					fcc.transform.FindChild("New Sprite").gameObject.name = "New Sprite_1";
				}
				else
				{
					fcc = GameObject.Find("Food_counter"+wphold.destination_point_name+"/upgrade_"+fcc.GetComponent<Food_counter_mode4>().upgrade_value);
					if(fcc.transform.FindChild("New Sprite") != null)
					{
						fcc.transform.FindChild("New Sprite").gameObject.SetActive(false);
						fcc.transform.FindChild("New Sprite").gameObject.name = "New Sprite_1";
					}
				}
				
				set_check_for_outsider();
			}
			else if (p_sobj.Player_cart_health <= 0 && fcc.GetComponent<Food_counter_mode4>().counter_health[0] == 0 && p_sobj.player_outside_counter_name.Contains(fcc.GetComponent<Food_counter_mode4>().food_name))
			{
				p_sobj.empty_cart_anim_play();
				p_sobj.front_plate_idle_anim();
			}
			else
			{
				p_sobj.hand_full_anim_play();
				p_sobj.front_plate_idle_anim();
			}
			remove_item();
		}
		else
		{
			yield return new WaitForSeconds(0);
			
			if(wphold.player_in_store)
			{
				p_sobj.player_cart_empty = false;
				p_sobj.Player_cart_health = p_sobj.Player_cart_max_health;
				p_sobj.outside_store_anim();
				p_sobj.set_text_label_neg();
				if(wphold.request_bg_1_bool)
				{
					p_sobj.transform.FindChild("request_bg_1").gameObject.SetActive(true);
					wphold.request_bg_1_bool = false;
				}
				
				if(wphold.request_bg_3_bool)
				{
					p_sobj.transform.FindChild("request_bg_3").gameObject.SetActive(true);
					wphold.request_bg_3_bool = false;
				}
			}
			else
			p_sobj.ideal_stand_front_anim();
			
			if(p_sobj.Player_hand_full && !wphold.player_in_store)
			{
				p_sobj.hand_full_anim_play();
				p_sobj.front_plate_idle_anim();
			}
			else if(p_sobj.player_cart_empty)
			{
				p_sobj.empty_cart_anim_play();
			}
		   
			remove_item();
		}
		
		// Checked after whichever branch ran, so an emptied cart is flagged before the next
		// destination.
		if(p_sobj.Player_cart_health <= 0)
		{
			update_player_basket_empt();	
			p_sobj.player_cart_empty = true;
		}
		
	}
	
	void update_player_basket_empt()
	{
		//for counter
		if(wphold.player_reached_counter)
		{
			// Only while at a counter does an empty cart switch to the front idle pose.
			p_sobj.front_idle_anim();
		}
	}
	
	//handling movein and moveout baskets here
	void get_moveout_basket()
	{
		// Takes the whole move-out basket only with free hands and no outside request; the amount
		// is copied into transfer_basket_amount before the count is zeroed.
		if(basket_obj.moveout_basket_health > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside)
		{
			//proceed getting
			basket_obj.transfer_basket_amount = basket_obj.moveout_basket_health;
			
			SoundHandler.isshopping_cart_sound = true;
			p_sobj.show_basket_dialog(basket_obj.transfer_basket_amount);
			
			Transform temp_parent = GameObject.Find("moveout_basket").transform;
			
			// Destroy takes effect at the end of the frame, so the loop still visits every child.
			foreach(Transform child_bask in temp_parent)
			{
				if(child_bask.name == "New Sprite")
				{
					Destroy(child_bask.gameObject);
				}
			}
			
			basket_obj.moveout_basket_health = 0;
		}
		else if(p_sobj.Player_hand_full)
		{
			p_sobj.front_plate_idle_anim();
			p_sobj.hand_full_anim_play();
		}
	}
	
	void get_movein_basket()
	{
		// Sets the move-in basket down from transfer_basket_amount, the amount collected by the
		// two methods around it.
		if(basket_obj.transfer_basket_amount > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside)
		{
			SoundHandler.isshopping_cart_sound = true;
			basket_obj.add_movein_basket();
		}
	}
	
	void remove_basket_on_floor()
	{
		// Substring(0, 12) needs a queue-head name of at least 12 characters, or it throws; the
		// prefix marks a basket left on the floor.
		if(("bask_counter" == p_sobj.Food_counter_name_list[0].Substring(0,12)) && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside)
		{
			//check for child new sprite and destroy them here
			GameObject temp_n_c_c = GameObject.Find(p_sobj.Food_counter_name_list[0]);
			if(temp_n_c_c != null)
			{
				foreach(Transform child_bask in temp_n_c_c.transform)
				{
					if(child_bask.name == "New Sprite")
					{
						// Each "New Sprite" child counts as one basket unit before the floor
						// basket itself is destroyed.
						basket_obj.transfer_basket_amount++;
						Destroy(child_bask.gameObject);
					}
				}
				Destroy(temp_n_c_c);
			}
			
			p_sobj.show_basket_dialog(basket_obj.transfer_basket_amount);
			
			isStartMoving = false;
			//update next target possition here for bakset in floor
			//if more than one is available in the same place
			if(p_sobj.Food_counter_name_list.Count > 1 && ("bask_counter" == p_sobj.Food_counter_name_list[1].Substring(0,12)) && p_sobj.Food_counter_name_list[1] != "bask_counter3000_1")
			{
				wphold.player_curr_way = waypointsHolder.waypoints[currentWaypoint];
				wphold.player_fill_basket_counter = false;
				wphold.dont_check_for_basket = false;
				remove_item();
			}
			else
			{
				wphold.waypoints.Add(GameObject.Find("waypoint 30002").GetComponent<wayPoint>());
				wphold.waypoints.Add(GameObject.Find("waypoint 30003").GetComponent<wayPoint>());
				wphold.waypoints.Add(GameObject.Find("waypoint 3000_2").GetComponent<wayPoint>());
				wphold.player_curr_way = GameObject.Find("waypoint 3000_2").GetComponent<wayPoint>();
				wphold.dont_check_for_basket = true;
				wphold.desti_parent_value ="3000";
				wphold.destination_point_name = "3000";
				p_sobj.player_position = 3000;
				wphold.player_fill_basket_counter = true;
			}
			
			isStartMoving = true;
			
			// Cleared so a later arrival at this waypoint does not send the basket message again.
			waypointsHolder.waypoints[currentWaypoint].callFunction_2 = "";
		}
	}
	
	void move_to_target_of_item_waypoint()
	{
		// Rebuilds the route as three waypoints: the player's current spot, the first child of a
		// waypoint_holder object, and the waypoint next to the item's target.
		wphold.waypoints = new List<wayPoint>();
		wphold.waypoints.Add(wphold.player_curr_way);
		
		wayPoint temp_ly_item_waypoint = GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<item_lost_mode4>().target_of_item_waypoint;
		// Dropping the first four characters of the target's name and adding "waypoint " maps, for
		// example, "abcd3000" to "waypoint 3000".
		string temp_target_num = temp_ly_item_waypoint.name.Substring(4);
		temp_ly_item_waypoint = GameObject.Find("waypoint "+temp_target_num).GetComponent<wayPoint>();
		
		string temp_parent = GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<item_lost_mode4>().parent_food_counter_num;
		GameObject temp_souce_par = GameObject.Find("waypoint_holder"+temp_parent.Substring(0,1));
		GameObject temp_desti_par = GameObject.Find("waypoint_holder"+temp_target_num.Substring(0,1));
		
		// The destination holder's entry is used when either number starts with "2", or when the
		// parent number from index 2 on is exactly "1", as in "101"; otherwise the source holder's
		// entry is used.
		if(temp_parent.Substring(0,1) == "2" || temp_target_num.Substring(0,1) == "2")
		{
			wphold.waypoints.Add((temp_desti_par.transform.GetChild(0)).GetComponent<wayPoint>());
		}
		else if(temp_parent.Substring(2) == "1")
		{
			wphold.waypoints.Add((temp_desti_par.transform.GetChild(0)).GetComponent<wayPoint>());
		}
		else
			wphold.waypoints.Add((temp_souce_par.transform.GetChild(0)).GetComponent<wayPoint>());
		
		wphold.waypoints.Add(temp_ly_item_waypoint);
		wphold.player_curr_way = temp_ly_item_waypoint;
		
		// With free hands the item is picked up and remove_after_lost_reached is set; with full
		// hands nothing is taken and the trip ends through remove_after_lost_hands_full.
		if(!p_sobj.Player_hand_full)
		{
			p_sobj.Player_hand_full = true;
			p_sobj.player_hand_counter_count = 1;
			p_sobj.player_hand_counter_name = "lost_item";
			wphold.player_carry_impdata = true;
			remove_after_lost_reached = true;
			GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<item_lost_mode4>().collect_item_lost();
		}
		else
		{
			wphold.player_carry_impdata = false;
			remove_after_lost_hands_full = true;	
		}
		
		wphold.save_dest_waypoint_after_lost_move();
		
		// Indices restart at 0 for the new list and isStartMoving is set, so Update resumes on the
		// new route.
		suspended = false;
		previousWaypoint = 0;
		currentWaypoint = 0;
		isStartMoving = true;
	}
	
	public void coffee_off_fn()
	{
		// Public entry point that only advances the player's queue through remove_item.
		remove_item();
	}
	
	public void cake_off_fn()
	{
		remove_item();
	}
	
	void reach_to_outsider()
	{
		GameObject c_obj = GameObject.Find(p_sobj.outside_customer_name);
		
		// The order is taken only if the customer object exists and the hands are free; the
		// customer's own mover is paused while its request is copied.
		if(c_obj != null && !p_sobj.Player_hand_full)
		{
			c_obj.GetComponent<wayMover_mode4>().suspended = true;
			if(GameObject.Find("Food_counter18") != null)
				GameObject.Find("Food_counter18").GetComponent<BoxCollider2D>().enabled = false;
			
			GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
			
			p_sobj.player_move_for_outside = true;
			p_sobj.Player_hand_full = true;
			p_sobj.front_plate_idle_anim();
			
			p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(true);
			
			GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(false);
			
			for(int i = 0; i < 3; i++)
			{
				if(c_obj != null)
				{
					int temp_food_cnt_num = 0;
					// Sprite index is counter number minus 1: counter 4 at upgrade 2 shows
					// total_food_sprite2[3]. An upgrade value other than 1, 2 or 3 leaves that
					// bubble slot unchanged.
					temp_food_cnt_num = c_obj.GetComponent<customer_mode4>().food_counter_list[i];
					
					p_sobj.player_outside_counter_name.Add(c_obj.GetComponent<customer_mode4>().food_req_list[i]);
					p_sobj.player_outside_counter_number.Add(c_obj.GetComponent<customer_mode4>().food_counter_list[i]);
					
					int t_up_vlue = GameObject.Find("Food_counter"+c_obj.GetComponent<customer_mode4>().food_counter_list[i]).GetComponent<Food_counter_mode4>().upgrade_value;
					if(t_up_vlue == 1)
						p_sobj.transform.FindChild("request_bg_2/"+(i+1)).GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[p_sobj.player_outside_counter_number[i]-1];
					else if(t_up_vlue == 2)
						p_sobj.transform.FindChild("request_bg_2/"+(i+1)).GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite2[p_sobj.player_outside_counter_number[i]-1];
					else if(t_up_vlue == 3)
						p_sobj.transform.FindChild("request_bg_2/"+(i+1)).GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite3[p_sobj.player_outside_counter_number[i]-1];
					
					if(GameObject.Find("Food_counter"+temp_food_cnt_num) != null)
						GameObject.Find("Food_counter"+temp_food_cnt_num).transform.FindChild("outsider_effect").gameObject.SetActive(true);
				}
				else
				{
					i = 5;// dummy value
					p_sobj.outside_customer_name = string.Empty;
					p_sobj.player_move_for_outside = false;
				}
			}
			
			if(currentWaypoint != -1)
				waypointsHolder.waypoints[currentWaypoint].callFunction_2 = "";
			// The customer's mover resumes once all three requests are copied onto the player.
			c_obj.GetComponent<wayMover_mode4>().suspended= false;
		}
		else if(p_sobj.Player_hand_full)
		{
			p_sobj.front_plate_idle_anim();
		}
		else
		{
			p_sobj.outside_customer_name = string.Empty;
			p_sobj.player_move_for_outside = false;
		}
	}
	
	void set_check_for_outsider()
	{
		for(int i = 0; i < 3; i++)
		{
			
			// The destination counter is looked up again on each of the three iterations.
			int temp_cnt_num = GameObject.Find("Food_counter"+wphold.destination_point_name).GetComponent<Food_counter_mode4>().counter_number;
			int temp_up_val = GameObject.Find("Food_counter"+wphold.destination_point_name).GetComponent<Food_counter_mode4>().upgrade_value;
			
			// A slot matches when its sprite name equals the sprite this counter shows at its
			// upgrade level; a match removes the counter's highlight and ticks that slot.
			if(temp_up_val == 1 && p_sobj.transform.FindChild("request_bg_2/"+(i+1)).GetComponent<SpriteRenderer>().sprite.name == cust_manage_obj.total_food_sprite[temp_cnt_num-1].name)
			{
				GameObject.Find("Food_counter"+wphold.destination_point_name).transform.FindChild("outsider_effect").gameObject.SetActive(false);
				p_sobj.transform.FindChild("request_bg_2/"+(i+1)+"/check").gameObject.SetActive(true);
			}
			else if(temp_up_val == 2 && p_sobj.transform.FindChild("request_bg_2/"+(i+1)).GetComponent<SpriteRenderer>().sprite.name == cust_manage_obj.total_food_sprite2[temp_cnt_num-1].name)
			{
				GameObject.Find("Food_counter"+wphold.destination_point_name).transform.FindChild("outsider_effect").gameObject.SetActive(false);
				p_sobj.transform.FindChild("request_bg_2/"+(i+1)+"/check").gameObject.SetActive(true);
			}
			else if(temp_up_val == 3 && p_sobj.transform.FindChild("request_bg_2/"+(i+1)).GetComponent<SpriteRenderer>().sprite.name == cust_manage_obj.total_food_sprite3[temp_cnt_num-1].name)
			{
				GameObject.Find("Food_counter"+wphold.destination_point_name).transform.FindChild("outsider_effect").gameObject.SetActive(false);
				p_sobj.transform.FindChild("request_bg_2/"+(i+1)+"/check").gameObject.SetActive(true);
			}
		}
		
		// Once all three items are collected and the customer still exists, Food_counter18's
		// collider and effect come back so the delivery can be started.
		if(temp_outside_save.Count == 3 && GameObject.Find(p_sobj.outside_customer_name) != null)
		{
			
			if(GameObject.Find("Food_counter18") != null)
				GameObject.Find("Food_counter18").GetComponent<BoxCollider2D>().enabled = true;
			
			GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(true);
		}
	}
	
	void remove_item()
	{
		// remove_food_item runs before click_on_item; both are on the holder.
		wphold.remove_food_item();
		
		wphold.click_on_item();
	}
	
	void outside_customer_get_money_set()
	{
		if(GameObject.Find(p_sobj.outside_customer_name) != null)
		{
			p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(false);
			p_sobj.player_move_for_outside = false;
			p_sobj.Player_hand_full = false;
			
			List<string> collect_money_temp = new List<string>{};
			
			counter_details_mode4 counter_cmp = new counter_details_mode4();
			// The same list is passed to every invoked method, and element [1] is parsed as that
			// item's price.
			object[] parametersArray = new object[] { collect_money_temp };
			
			int total_collected_money = 0;
			for(int i = 0; i < temp_outside_save.Count; i++)
			{
				string mtd_name = temp_outside_save[i];
				
				// The method is looked up by the food name plus "_fn"; if no such method exists,
				// GetMethod returns null and Invoke throws a NullReferenceException.
				typeof (counter_details_mode4).GetMethod(mtd_name+"_fn").Invoke(counter_cmp,parametersArray);
				total_collected_money += int.Parse(collect_money_temp[1]);
				
				p_sobj.player_collect_money += int.Parse(collect_money_temp[1]);
			}
			
			customer_manager_mode4.customer_served++;
			
			//show money transfer animation here
			GameObject.Find("UI Root").GetComponent<UIManager>().outsider_amount_anim(total_collected_money);
			
			p_sobj.player_outside_counter_name.Clear();
			p_sobj.player_outside_counter_number.Clear();
			temp_outside_save.Clear();
			
			GameObject.Find(p_sobj.outside_customer_name).transform.FindChild("request_bg_2").gameObject.SetActive(false);
			
			GameObject.Find(p_sobj.outside_customer_name).GetComponent<customer_mode4>().food_req_list.Clear();
			GameObject.Find(p_sobj.outside_customer_name).GetComponent<customer_mode4>().food_counter_list.Clear();
			GameObject.Find(p_sobj.outside_customer_name).GetComponent<wayHolder_mode4>().outsider_served = true;
			
			GameObject.Find(p_sobj.outside_customer_name).GetComponent<wayHolder_mode4>().outsider_go_back();
			
			// The customer name is cleared only after the lookups above that use it.
			p_sobj.outside_customer_name = string.Empty;
			
			for(int i = 0; i < 3; i++)
				p_sobj.transform.FindChild("request_bg_2/"+(i+1)+"/check").gameObject.SetActive(false);
			
			p_sobj.ideal_stand_front_anim();
			remove_item();
		}
		else
		{
			p_sobj.hand_full_anim_play();
		}
	}
	
	IEnumerator dustbin_anim()
	{
		// Starts on a later frame, then shows the dustbin lid for 0.5 seconds.
		yield return new WaitForSeconds(0);
		
		GameObject.Find("Food_counter4000").transform.FindChild("on_dustbin").gameObject.SetActive(true);
		
		yield return new WaitForSeconds(0.5f);
		
		GameObject.Find("Food_counter4000").transform.FindChild("on_dustbin").gameObject.SetActive(false);
	}
	
	void empty_hands()
	{
		StartCoroutine("dustbin_anim");
		
		if(p_sobj.player_move_for_outside)
		{
			List<string> collect_money_temp = new List<string>{};
			
			counter_details_mode4 counter_cmp = new counter_details_mode4();
			object[] parametersArray = new object[] { collect_money_temp };
	
			if(temp_outside_save.Count == 0)//if outsider don't order
			{
				
			}
			else
			{
				for(int i = 0; i < temp_outside_save.Count; i++)
				{
					string mtd_name = temp_outside_save[i];
					
					typeof (counter_details_mode4).GetMethod(mtd_name+"_fn").Invoke(counter_cmp,parametersArray);
					
					// The penalty is 24% of each price, truncated: 50 gives 12 and 30 gives 7.2,
					// which truncates to 7.
					p_sobj.player_lost_money += ((int)(0.24f*(int.Parse(collect_money_temp[1]))));
					
				}
			}
			
			if(GameObject.Find(p_sobj.outside_customer_name) != null)
			{
				// The outsider plate and collider return only when that customer is not marked as
				// the end customer.
				if(!GameObject.Find(p_sobj.outside_customer_name).GetComponent<wayHolder_mode4>().end_customer)
				{
					GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(true);
					if(GameObject.Find("Food_counter18") != null)
						GameObject.Find("Food_counter18").GetComponent<BoxCollider2D>().enabled = true;
				}
				
				GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
			}
			
			p_sobj.player_move_for_outside = false;
			p_sobj.Player_hand_full = false;
			
			p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(false);
			
			p_sobj.player_outside_counter_name.Clear();
			p_sobj.player_outside_counter_number.Clear();
			temp_outside_save.Clear();
			
			p_sobj.outside_customer_name = string.Empty;
			
			for(int i = 0; i < 3; i++)
				p_sobj.transform.FindChild("request_bg_2/"+(i+1)+"/check").gameObject.SetActive(false);
		}
		else if(wphold.player_carry_impdata)
		{
			p_sobj.Player_hand_full = false;
			p_sobj.player_hand_counter_name = string.Empty;
			p_sobj.player_hand_counter_count = 0;
			wphold.player_carry_impdata = false;
			wphold.forget_item_reached = false;
			// Throwing away a carried lost item costs a flat 10.
			p_sobj.player_lost_money += 10;
		}
		
		// Both discard paths, and the case where neither applies, end with the dustbin sound, the
		// charges animation and both request bubbles hidden.
		SoundHandler.isdustbin = true;
		p_sobj.dustbin_charges_anim();
		
		p_sobj.request_bg_1_off();
		p_sobj.request_bg_3_off();	
	}
	
	void clean_prank_counter()
	{
		// The counter of the waypoint reached: in a cleaning round the queue's head is the cleaner.
		GameObject temp_n_c_c = GameObject.Find("Food_counter"+waypointsHolder.waypoints[currentWaypoint].name.Substring(9));
		
		if(temp_n_c_c.GetComponent<Food_counter_mode4>().prank_on && p_sobj.player_start_cleaning)
		{
			temp_n_c_c.GetComponent<Food_counter_mode4>().prank_on = false;
			
			if(temp_n_c_c.GetComponent<Food_counter_mode4>().prank_type != null)
				temp_n_c_c.transform.FindChild(temp_n_c_c.GetComponent<Food_counter_mode4>().prank_type).gameObject.SetActive(false);
			
			// Cleared so a later arrival at this waypoint does not repeat the prank check.
			waypointsHolder.waypoints[currentWaypoint].callFunction_2 = "";
		}
	}
	
	void cleaning_done()
	{
		// Turning cleaning_check_on off makes the next end of route at the cleaner take the payout
		// branch in Update.
		wphold.cleaning_check_on = false;
		waypointsHolder.waypoints[currentWaypoint].callFunction_2 = "";
	}
	
	void player_start_cleaning_on()
	{
		p_sobj.player_start_cleaning = true;
		
		// Hides the wiper that the payout branch in Update shows again, chosen by the same
		// PlayerPrefs test.
		if(PlayerPrefs.GetInt("cleaner4_upgrade") == 1)
			GameObject.Find("Food_counter5000").transform.FindChild("upgrade_1/wiper").gameObject.SetActive(false);
		else
			GameObject.Find("Food_counter5000").transform.FindChild("upgrade_2/wiper").gameObject.SetActive(false);
		
		waypointsHolder.waypoints[currentWaypoint].callFunction_2 = "";
	}
	
	void turn_face_right()
	{
	}
	
	
	void check_player_facing(int layer_no)
	{
		// Stacks the sprite parts around layer_no: when facing_set is 1, parts 0 and 8 sit at +1,
		// parts 1 and 7 at +2, and parts 2 and 5 at +3. Otherwise some parts go below, with 3 at
		// -1, 1, 7 and 6 at -2, and 5 at -3; with layer_no -500, part 5 lands at -503.
		if(p_sobj.facing_set == 1)
		{
			//if facing in west direction
			p_img_plus_child[4].GetComponent<SpriteRenderer>().sortingOrder = layer_no;
	
			p_img_plus_child[0].GetComponent<SpriteRenderer>().sortingOrder = layer_no+1;
			p_img_plus_child[8].GetComponent<SpriteRenderer>().sortingOrder = layer_no+1;
			
			p_img_plus_child[1].GetComponent<SpriteRenderer>().sortingOrder = layer_no+2;
			p_img_plus_child[7].GetComponent<SpriteRenderer>().sortingOrder = layer_no+2;
			
			p_img_plus_child[2].GetComponent<SpriteRenderer>().sortingOrder = layer_no+3;
			p_img_plus_child[5].GetComponent<SpriteRenderer>().sortingOrder = layer_no+3;
		}
		else	
		{
			// if facing in east direction WEST TO EAST
			p_img_plus_child[4].GetComponent<SpriteRenderer>().sortingOrder = layer_no;
			
			p_img_plus_child[0].GetComponent<SpriteRenderer>().sortingOrder = layer_no+1;
			p_img_plus_child[3].GetComponent<SpriteRenderer>().sortingOrder = layer_no-1;
			p_img_plus_child[1].GetComponent<SpriteRenderer>().sortingOrder = layer_no-2;
			p_img_plus_child[7].GetComponent<SpriteRenderer>().sortingOrder = layer_no-2;
			p_img_plus_child[5].GetComponent<SpriteRenderer>().sortingOrder = layer_no-3;
			p_img_plus_child[6].GetComponent<SpriteRenderer>().sortingOrder = layer_no-2;
		}
	}
	
	/// <summary>
	/// Update builds these method names as "waypoint_" + number + "_fn", and SendMessage finds them
	/// by name, so renaming them would break the sorting switches.
	/// </summary>
	void waypoint_6_fn()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -1000;
		
		check_player_facing(-1000);
	}
		
	/// <summary>
	/// The "waypoint_N_fn" names built in Update never produce this name.
	/// </summary>
	void waypoint_6_fn_1()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -2140;
		
		check_player_facing(-2140);
	}
	
	void waypoint_5_fn()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -700;
		
		check_player_facing(-700);
	}
	
	void waypoint_4_fn()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -500;
		
		check_player_facing(-500);
	}
	
	void waypoint_3_fn()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -300;
		
		check_player_facing(-300);
	}
	
	void waypoint_2_fn()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -100;
		
		check_player_facing(-100);
	}
	
	void waypoint_1_fn()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -50;
		
		check_player_facing(-50);
	}
	
	void waypoint_1_fn_front()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -50;
		
		check_player_facing(-50);
	}
	
	void waypoint_999_fn()
	{
		// Successive calls alternate between -1550 and -50, starting with -1550.
		if(first_time)
		{
			Player.GetComponent<SpriteRenderer>().sortingOrder = -1550;
			
			check_player_facing(-1550);
			first_time = false;
		}
		else
		{
			Player.GetComponent<SpriteRenderer>().sortingOrder = -50;
			
			check_player_facing(-50);
			first_time = true;
		}
	}
	
	void waypoint_1000_fn()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -1700;
		
		check_player_facing(-1700);
	}
	
	void waypoint_2000_fn()
	{
		Player.GetComponent<SpriteRenderer>().sortingOrder = -1000;
		
		check_player_facing(-1000);
		
		// Inside the store, the first call opens the door and suspends the player until
		// wait_for_store_door_open resumes it one second later; the next call closes the door.
		if(wphold.player_in_store)
		{
			//do the door open animation
			if(!flag_door)
			{
				p_sobj.ideal_stand_back_anim();
				suspended = true;
				flag_door = true;
				GameObject.Find("store_door_anim").GetComponent<Animator>().enabled = true;
				GameObject.Find("store_door_anim").GetComponent<Animator>().SetBool("door_open",true);
				StartCoroutine("wait_for_store_door_open");
			}
			else
			{
				flag_door = false;
				GameObject.Find("store_door_anim").GetComponent<Animator>().enabled = true;
				GameObject.Find("store_door_anim").GetComponent<Animator>().SetBool("door_open",false);
			}
		}
	}
	
	IEnumerator wait_for_store_door_open(){
		yield return new WaitForSeconds(1);
		p_sobj.ideal_stand_back_anim();
		suspended = false;
	}
	
	IEnumerator cake_gen_fn_anim(){
		// The counter name is captured before the waits, so the fill effect toggles on the counter
		// that started the animation.
		string na_counter = p_sobj.Food_counter_name_list[0];
		p_sobj.add_food_to_counter_anim();
		yield return new WaitForSeconds(0.3f);
		
		GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode4>().cake_gen_fn();
		p_sobj.cart_health_calculation();
		SoundHandler.isitem_refill_counter = true;
		GameObject.Find(na_counter).transform.FindChild("fill_effect").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find(na_counter).transform.FindChild("fill_effect").gameObject.SetActive(false);
	}	
}
