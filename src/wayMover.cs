/*
 * Moves a customer object along the waypoints of a wayHolder and runs the shop behaviour tied to
 * that path: joining and leaving queues, sprite layering, pranks, thief catching, slipping and the
 * door and basket animations. Start picks the first waypoint and target. Each frame, Update
 * handles the queue flags, stops the customer at its queue spacing, checks for obstacles, and
 * steps to the next waypoint when the current one is reached. A waypoint's callFunction,
 * callFunction_2 and callExitFunction strings are sent with SendMessage, so methods here can run
 * on arrival or departure. Queue state is shared with basket_entry_counter, Food_counter and
 * cash_counter_script objects in the scene: this class adds to their waiting counts and name
 * lists, and takes its place from them.
 */
using UnityEngine;
using System.Collections;

public class wayMover : MonoBehaviour
{
	/// <summary>
	/// Chooses the movement branch at the end of Update. Simple moves straight with MoveTowards and
	/// picks a sprite by direction. Facing and SmoothFacing turn the object and move along local
	/// forward. The 2D variants turn around z and move along local right.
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
	}

	/// <summary>
	/// Decides what happens once currentWaypoint runs past either end of the path; the loop
	/// handling in Update shows the result for each value.
	/// </summary>
	public enum LoopType
	{
		Once,
		Cycled,
		PingPong,
		SeveralTimes
	}

	/// <summary>
	/// Each ignore flag makes IgnorePositionByAxis copy the mover's own coordinate into a target,
	/// so there is no motion or distance along that axis.
	/// </summary>
	public bool ignorePositionAtAxis_X;
	public bool ignorePositionAtAxis_Y;
	public bool ignorePositionAtAxis_Z;
	/// <summary>
	/// Supplies the waypoint list. wayhold_obj is read separately from this GameObject and holds
	/// the customer's state.
	/// </summary>
	public wayHolder wayHolder;
	public wayMover.FollowType followingType;
	public wayMover.LoopType loopingType;
	public bool MoveOnWayImmediately;
	public bool StartFromNearestWaypoint;
	/// <summary>
	/// Read only by LoopType.SeveralTimes. Because loopNumber starts at 1, a value of 3 gives three
	/// full passes before stopping.
	/// </summary>
	public int numberOfLoops;
	/// <summary>
	/// Zero or less turns off the obstacle cast in Update.
	/// </summary>
	public float preventCollisionDistance;
	public bool smoothCollisionPreventing;
	public bool dynamicWaypointsUpdate;
	/// <summary>
	/// Index of the waypoint being approached. Once the path is finished it is -1, and the moving
	/// branch in Update requires it to be 0 or more.
	/// </summary>
	public int currentWaypoint;
	public float damping = 3f;
	public float movementSpeed = 5f;
	/// <summary>
	/// The mover counts as arrived once it is closer than this to targetPosition.
	/// </summary>
	public float waypointActivationDistance = 0.01f;
	/// <summary>
	/// After arriving at a waypoint with a delay, Time.time must pass this value before the mover
	/// moves again.
	/// </summary>
	private float delayTillTime;
	private bool inMove;
	public bool suspended;
	/// <summary>
	/// The last waypoint reached. Its callExitFunction is sent once the mover has left it.
	/// </summary>
	public int previousWaypoint;
	/// <summary>
	/// Baseline speed. Smooth collision slowing scales it, and a clear cast restores movementSpeed
	/// to it.
	/// </summary>
	private float initialMovementSpeed;
	/// <summary>
	/// Armed on each arrival and cleared once the exit message has been sent, so the exit message
	/// goes out once per waypoint.
	/// </summary>
	private bool callExitFunction;
	/// <summary>
	/// Either +1 or -1. Only PingPong flips it.
	/// </summary>
	private int direction = 1;
	public Vector3 targetPosition = Vector3.zero;
	private int loopNumber = 1;
	/// <summary>
	/// Facing rotation worked out from the last step in Simple mode. Only its z angle is used, to
	/// choose the sprite.
	/// </summary>
	private Quaternion rotat = Quaternion.identity;
	/// <summary>
	/// Master switch: Update does nothing for this customer while it is false.
	/// </summary>
	public bool customer_StartMoving;
	/// <summary>
	/// While stop_next_bool is set and this is above zero, the customer halts once it is within
	/// this distance of targetPosition. This leaves room for the customers ahead of it.
	/// </summary>
	public float stop_next_customer_dist;
	public bool stop_next_bool;
	/// <summary>
	/// Each check flag enrols the customer in one queue (entry basket, food counter or cashier) and
	/// then clears itself. Each matching reset flag reapplies the stop distance from the stored
	/// waiting number and also clears itself.
	/// </summary>
	public bool check_wait_on_enter;
	public bool reset_check_wait_on_enter;
	public bool check_waiting_queue;
	public bool reset_check_waiting_queue;
	public bool check_waiting_queue_counter;
	public bool reset_check_waiting_queue_counter;
	private basket_entry_counter bask_count_obj;
	private wayHolder wayhold_obj;
	private Player_script ps_obj;
	public int prank_count;
	private bool in_anim_start;
	private bool out_anim_start;
	/// <summary>
	/// Name of the food counter whose wet floor made this customer slip. It is passed back to
	/// wayHolder after the fall.
	/// </summary>
	private string slip_name1 = string.Empty;
	/// <summary>
	/// How long the basket door layer stays swapped in the door coroutines. It is overwritten from
	/// the customer category each time.
	/// </summary>
	private float close_time = 0.4f;
	private customer_manager cust_manage_obj;					//customer manage object
	public GameObject img_go;					//customer's child object
	public GameObject bask_go;					//customer's child basket object
	public GameObject eye_go;					//customer's eye object
	private bool destroy_gameobject;					//destroy customer(outside)

	// Basic Waypoint System features
	private void Start ()
	{
		// These lookups go by object name in the scene. If an object is missing, GameObject.Find
		// returns null and the GetComponent call that follows throws.
		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<customer_manager> ();
		bask_count_obj = GameObject.Find ("movein_basket").GetComponent<basket_entry_counter> ();
		ps_obj = GameObject.Find ("Player").GetComponent<Player_script> ();
		wayhold_obj = GetComponent<wayHolder> ();
		// Thieves and outsiders never wait in the entry queue.
		if (wayhold_obj.customer_type != "thief" && wayhold_obj.customer_type != "outsider") {
			check_wait_on_enter = true;
		} else {	
			check_wait_on_enter = false;
		}
		reset_check_wait_on_enter = false;
		check_waiting_queue_counter = false;
		reset_check_waiting_queue_counter = false;
		check_waiting_queue = false;
		reset_check_waiting_queue = false;
		// Stops physics from turning the object, so only this script sets its rotation.
		if (rigidbody) {
			rigidbody.freezeRotation = true;
		}

		// Saved before any waypoint can change the speed, so collision slowing has a baseline.
		initialMovementSpeed = movementSpeed;
		if (wayhold_obj.customer_type == "prank") {			//if customer is prank, set random number
			prank_count = Random.Range (1, 2);
		}

		//get nearest way - set initial waypoint
		if (StartFromNearestWaypoint) {
			// Picks the waypoint closest to the current position, measured after axis-ignoring.
			// The comparison is strict, so on a tie the lower index wins. With no waypoints the
			// index stays 0, and the lookup below fails.
			Vector3 curWaypoint;
			int initWaypoint = 0;
			float distance = float.PositiveInfinity;
            
			for (int i = 0; i < wayHolder.waypoints.Count; i++) {					//find min distance
				curWaypoint = wayHolder.waypoints [i].gameObject.transform.position;
				curWaypoint = IgnorePositionByAxis (curWaypoint);
				float curDistance = Vector3.Distance (transform.position, curWaypoint);

				if (curDistance < distance) {
					initWaypoint = i;
					distance = curDistance;
				}
			}

			currentWaypoint = initWaypoint;
		} else {
			currentWaypoint = 0;
		}

		//Move object to closer waypoint immediately
		if (MoveOnWayImmediately) {
			transform.position = wayHolder.waypoints [currentWaypoint].gameObject.transform.position;
		}
		//set initial targetPosition
		targetPosition = wayHolder.waypoints [currentWaypoint].gameObject.transform.position;
		targetPosition = IgnorePositionByAxis (targetPosition);
	}

	private void Update ()
	{
		// Runs every frame, so a thief can never join a food counter queue, whatever set the flag.
		if (wayhold_obj.customer_type == "thief") {			//if customer is thief, disable queue waiting
			check_waiting_queue = false;
		}
		
		//Handle customer move								//if customer can move (maybe in start enter,counter,end(cashier counter) waiting queue..)
		if (customer_StartMoving) {
			// Reset every frame. Only the stop-distance check or the obstacle cast below can set
			// it.
			bool isObstacle = false;
			RaycastHit raycastHit = new RaycastHit ();
			//handling the obstacles
			Vector3 startVector3 = transform.position;
			// Start and end are the same point, so the capsule cast below acts as a sphere of
			// radius 0.5 swept along transform.forward.
			Vector3 endVector3 = startVector3;
			
			// Joins the entry queue only if someone is already waiting, the customer is on the
			// last waypoint and its name is not in the list yet. For example, with 2 already
			// waiting: stop distance 0.6, count becomes 3, waiting number 2, and every sprite
			// order drops by 8.
			if (check_wait_on_enter && bask_count_obj.waiting_customer_count > 0 && Mathf.Abs (currentWaypoint) == wayHolder.waypoints.Count - 1 && !bask_count_obj.waiting_customer_name.Contains (gameObject.name)) {
				GetComponent<wayMover> ().stop_next_bool = true;												//on start enter waiting
				GetComponent<wayMover> ().stop_next_customer_dist = 0.3f * bask_count_obj.waiting_customer_count;//every customer different wait distance
				bask_count_obj.waiting_customer_count++;
				bask_count_obj.waiting_customer_name.Add (gameObject.name);
				wayhold_obj.customer_waiting_num = bask_count_obj.waiting_customer_count - 1;
				SpriteRenderer main_sp = GetComponent<SpriteRenderer> ();							//change sorting order every customers
				// Each queue place lowers the order by 4. A customer's parts span from shadow at
				// -1 to eye at +2, so the step of 4 keeps neighbours' parts from mixing, and
				// customers further back are drawn behind.
				main_sp.sortingOrder = main_sp.sortingOrder - wayhold_obj.customer_waiting_num * 4;
				SpriteRenderer main_sp_shadow = img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ();
				main_sp_shadow.sortingOrder = main_sp_shadow.sortingOrder - wayhold_obj.customer_waiting_num * 4;
				SpriteRenderer cop_sp = img_go.GetComponent<SpriteRenderer> ();
				cop_sp.sortingOrder = cop_sp.sortingOrder - wayhold_obj.customer_waiting_num * 4;
				SpriteRenderer bask_sp = bask_go.GetComponent<SpriteRenderer> ();
				bask_sp.sortingOrder = bask_sp.sortingOrder - wayhold_obj.customer_waiting_num * 4;
				SpriteRenderer eye_sp = eye_go.GetComponent<SpriteRenderer> ();
				eye_sp.sortingOrder = eye_sp.sortingOrder - wayhold_obj.customer_waiting_num * 4;
				check_wait_on_enter = false;
			} else if (reset_check_wait_on_enter && bask_count_obj.waiting_customer_count > 0) {		//if customer in front of him go, wait him back
				customer_StartMoving = true;
				GetComponent<wayMover> ().stop_next_bool = true;
				GetComponent<wayMover> ().stop_next_customer_dist = 0.3f * wayhold_obj.customer_waiting_num;
				if (wayhold_obj.init_basket_get) {
					// Customers carrying the entry basket get absolute orders based at -2000,
					// matching way_in_fn, minus 4 per place. The shadow is shifted from its
					// current value instead.
					GetComponent<SpriteRenderer> ().sortingOrder = -2000 - wayhold_obj.customer_waiting_num * 4;				//change sorting order
					SpriteRenderer main_sp_shadow = img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ();
					main_sp_shadow.sortingOrder = main_sp_shadow.sortingOrder - wayhold_obj.customer_waiting_num * 4;
					img_go.GetComponent<SpriteRenderer> ().sortingOrder = -2000 - wayhold_obj.customer_waiting_num * 4;
					bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -2000 - wayhold_obj.customer_waiting_num * 4;
					eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -2000 - wayhold_obj.customer_waiting_num * 4;
				}
				inMove = true;
				isObstacle = false;
				suspended = false;
				reset_check_wait_on_enter = false;
			}
			// Food counter queue: the counter object is found by name from the first entry of
			// food_counter_list. The rules match the entry queue, but sprite orders drop by 1 per
			// place, not 4.
			if (check_waiting_queue && GetComponent<customer> ().food_counter_list.Count > 0 && wayhold_obj.customer_type != "thief" && GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]) != null && GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]).transform.GetComponent<Food_counter> ().waiting_customer_count > 0 && Mathf.Abs (currentWaypoint) == wayHolder.waypoints.Count - 1 && !GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]).transform.GetComponent<Food_counter> ().waiting_customer_name.Contains (gameObject.name)) {
				GameObject food_counter_obj = GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]);
				GetComponent<wayMover> ().stop_next_bool = true;
				GetComponent<wayMover> ().stop_next_customer_dist = 0.3f * food_counter_obj.transform.GetComponent<Food_counter> ().waiting_customer_count;
				food_counter_obj.transform.GetComponent<Food_counter> ().waiting_customer_count++;
				food_counter_obj.transform.GetComponent<Food_counter> ().waiting_customer_name.Add (gameObject.name);
				wayhold_obj.customer_waiting_num = food_counter_obj.transform.GetComponent<Food_counter> ().waiting_customer_count - 1;
				SpriteRenderer main_sp = GetComponent<SpriteRenderer> ();
				main_sp.sortingOrder = main_sp.sortingOrder - wayhold_obj.customer_waiting_num;
				SpriteRenderer cop_sp = img_go.GetComponent<SpriteRenderer> ();
				cop_sp.sortingOrder = cop_sp.sortingOrder - wayhold_obj.customer_waiting_num;
				SpriteRenderer bask_sp = bask_go.GetComponent<SpriteRenderer> ();
				bask_sp.sortingOrder = bask_sp.sortingOrder - wayhold_obj.customer_waiting_num;
				SpriteRenderer eye_sp = eye_go.GetComponent<SpriteRenderer> ();
				eye_sp.sortingOrder = eye_sp.sortingOrder - wayhold_obj.customer_waiting_num;
				// The eye sprite is hidden while queued. The reset branch shows it again once this
				// customer's waiting number is 0.
				eye_go.GetComponent<SpriteRenderer> ().enabled = false;
				SpriteRenderer shadow_sp = img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ();
				shadow_sp.sortingOrder = shadow_sp.sortingOrder - wayhold_obj.customer_waiting_num;
				check_waiting_queue = false;
			}
			// Spacing is reapplied only while the counter still has waiting customers. The eye
			// check runs either way.
			if (reset_check_waiting_queue && GetComponent<customer> ().food_counter_list.Count > 0 && GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]) != null) {
				if (GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]).transform.GetComponent<Food_counter> ().waiting_customer_count > 0) {
					customer_StartMoving = true;
					GetComponent<wayMover> ().stop_next_bool = true;
					GetComponent<wayMover> ().stop_next_customer_dist = 0.3f * wayhold_obj.customer_waiting_num;
					inMove = true;
					isObstacle = false;
					suspended = false;
					reset_check_waiting_queue = false;
				}
				if (wayhold_obj.customer_waiting_num == 0) {
					eye_go.GetComponent<SpriteRenderer> ().enabled = true;
				}
			}
			
			//queue manager
			if (check_waiting_queue_counter && GameObject.Find ("Food_counter1000").GetComponent<cash_counter_script> ().waiting_customer_name.Count > 0 && currentWaypoint == wayHolder.waypoints.Count - 1) {	//on end wait at queue that cashier counter
				GameObject food_counter_obj = GameObject.Find ("Food_counter1000");									//cashier counter 
				GetComponent<wayMover> ().stop_next_bool = true;
				GetComponent<wayMover> ().stop_next_customer_dist = 1 + 0.2f * food_counter_obj.GetComponent<cash_counter_script> ().waiting_customer_count;
				food_counter_obj.GetComponent<cash_counter_script> ().waiting_customer_count++;
				food_counter_obj.GetComponent<cash_counter_script> ().waiting_customer_name.Add (gameObject.name);
				wayhold_obj.customer_waiting_num = food_counter_obj.transform.GetComponent<cash_counter_script> ().waiting_customer_count - 1;
				SpriteRenderer main_sp = GetComponent<SpriteRenderer> ();
				main_sp.sortingOrder = main_sp.sortingOrder + wayhold_obj.customer_waiting_num * 4;
				SpriteRenderer cop_sp = img_go.GetComponent<SpriteRenderer> ();
				cop_sp.sortingOrder = cop_sp.sortingOrder + wayhold_obj.customer_waiting_num * 4;
				SpriteRenderer bask_sp = bask_go.GetComponent<SpriteRenderer> ();
				bask_sp.sortingOrder = bask_sp.sortingOrder + wayhold_obj.customer_waiting_num * 4;
				SpriteRenderer eye_sp = eye_go.GetComponent<SpriteRenderer> ();
				eye_sp.sortingOrder = eye_sp.sortingOrder + wayhold_obj.customer_waiting_num * 4;
				SpriteRenderer shadow_sp = img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ();
				shadow_sp.sortingOrder = shadow_sp.sortingOrder + wayhold_obj.customer_waiting_num * 4;
				check_waiting_queue_counter = false;
			}
			if (reset_check_waiting_queue_counter && GameObject.Find ("Food_counter1000").GetComponent<cash_counter_script> ().waiting_customer_name.Count > 0) {
				check_waiting_queue_counter = false;
				customer_StartMoving = true;
				// A waiting number of -1 removes the stop. For 0 the distance is 0, which fails
				// the check below that needs a distance above zero, so the front customer walks to
				// the target. Others get 1 + 0.2 × place.
				if (wayhold_obj.customer_waiting_num == -1) {
					GetComponent<wayMover> ().stop_next_bool = false;													//is last customer
					GetComponent<wayMover> ().stop_next_customer_dist = 0;
				} else if (wayhold_obj.customer_waiting_num == 0) {
					GetComponent<wayMover> ().stop_next_customer_dist = 0;
					GetComponent<wayMover> ().stop_next_bool = true;
				} else {
					GetComponent<wayMover> ().stop_next_customer_dist = 1 + 0.2f * wayhold_obj.customer_waiting_num;
					GetComponent<wayMover> ().stop_next_bool = true;
				}
				inMove = true;
				isObstacle = false;
				suspended = false;
				reset_check_waiting_queue_counter = false;
			}
			// The distance is measured to the current target waypoint, so customers with spacings
			// 0, 0.3, 0.6 and so on halt in a line in front of it.
			if (stop_next_customer_dist > 0 && stop_next_bool) {					//handling stop in waiting
				float distance = Vector3.Distance (transform.position, targetPosition);
				if (distance <= stop_next_customer_dist) {
					isObstacle = true;
					suspended = true;
					transform.FindChild ("request_bg").gameObject.SetActive (false);				//hiding request bg
					transform.FindChild ("request_item").gameObject.SetActive (false);				//hiding request item
					// This branch covers food-counter waiting. Customers who still carry the entry
					// basket fall through to the next check.
					if (GetComponent<customer> ().food_counter_list.Count > 0 && !wayhold_obj.init_basket_get) {
						GameObject food_counter_map = GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]);

						// For a non-milk counter with at least two listed, the second-to-last name
						// is treated as the customer ahead. If it exists, this customer is placed
						// at its position plus 0.26 in x and 0.13 in y.
						if (!wayhold_obj.customer_on_counter && food_counter_map.transform.GetComponent<Food_counter> ().food_name != "milk" && !wayhold_obj.forget_item && food_counter_map.transform.GetComponent<Food_counter> ().waiting_customer_name.Count > 1) {		
							if (GameObject.Find (food_counter_map.transform.GetComponent<Food_counter> ().waiting_customer_name [food_counter_map.transform.GetComponent<Food_counter> ().waiting_customer_name.Count - 2]) != null) {			//when other customer's on the counter
								transform.localPosition = GameObject.Find (food_counter_map.transform.GetComponent<Food_counter> ().waiting_customer_name [food_counter_map.transform.GetComponent<Food_counter> ().waiting_customer_name.Count - 2]).transform.position - new Vector3 (-0.26f, -0.13f);	//wait at counter
							} else {
								Debug.Log ("kkkkkkkkkkkkkkk");			//if other customers are not on the counter, customer forward one waiting queue
								// If the shopper ahead no longer exists, its entry is
								// dropped and this shopper moves up one place.
								// reset_check_waiting_queue then re-queues it on the next frame.
								food_counter_map.transform.GetComponent<Food_counter> ().waiting_customer_name.RemoveAt (food_counter_map.transform.GetComponent<Food_counter> ().waiting_customer_name.Count - 2);
								food_counter_map.transform.GetComponent<Food_counter> ().waiting_customer_count--;
								customer_StartMoving = true;
								GetComponent<wayMover> ().stop_next_bool = false;											//is last customer
								GetComponent<wayMover> ().stop_next_customer_dist = 0;
								wayhold_obj.customer_waiting_num--;
								inMove = true;
								isObstacle = false;
								suspended = false;
								reset_check_waiting_queue = true;
							}
						}
					} else if (GetComponent<customer> ().food_counter_list.Count > 0 && wayhold_obj.init_basket_get && !ps_obj.GetComponent<Player_script> ().Food_counter_name_list.Contains ("Food_counter3000") && GameObject.Find ("movein_basket").GetComponent<basket_entry_counter> ().movein_basket_health <= 0 && !UIManager.tut_waiting_customer) {
						if (home_script.mode1_level_no == 2 || home_script.mode1_level_no == 3 || home_script.mode1_level_no == 4) {		//when customer on the door and need help, our game freeze
							UIManager.tut_waiting_customer = true;
							GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr21_true ();
						}
					}
					// While stopped in a queue, the customer plays its counter animation at the
					// counter and its idle animation elsewhere.
					if (wayhold_obj.customer_on_counter && !UIManager.customer_stopped_fail_level) {		//cust waiting anim
						GetComponent<customer> ().counter_wait_anim ();
					} else {
						GetComponent<customer> ().idle_wait_anim ();
					}
				}
			}

			//check possible route
			if (preventCollisionDistance > 0) {
				if (Physics.CapsuleCast (startVector3, endVector3, 0.5f, transform.forward, out raycastHit, preventCollisionDistance)) {
					
					if (!smoothCollisionPreventing) {
						isObstacle = true;
					} else {
						// Speed scales with the distance to the hit. The stop test below reduces
						// to the hit being closer than 1 unit: with base 5 and range 2, a hit at 1
						// gives 2.5, which is not below 5/2, while a hit at 0.9 gives 2.25 and
						// stops the mover.
						movementSpeed = initialMovementSpeed * Vector3.Distance (transform.position, raycastHit.point) / preventCollisionDistance;
						if (movementSpeed < initialMovementSpeed / preventCollisionDistance) {
							isObstacle = true;
						}
					}
				} else {
					movementSpeed = initialMovementSpeed;
				}
			}

			//Update targetPosition if waypoints are not static
			if (dynamicWaypointsUpdate && currentWaypoint >= 0 && targetPosition != wayHolder.waypoints [currentWaypoint].gameObject.transform.position) {
				targetPosition = wayHolder.waypoints [currentWaypoint].gameObject.transform.position;
				transform.LookAt (targetPosition);
				targetPosition = IgnorePositionByAxis (targetPosition);
			}
			
			//moving
			if (!suspended && !isObstacle && currentWaypoint >= 0 && delayTillTime < Time.time && !UIManager.customer_stopped_fail_level) {	
				inMove = true;
				if (Vector3.Distance (transform.position, targetPosition) < waypointActivationDistance) {
					//delay
					if (this.wayHolder.waypoints [currentWaypoint].delay > 0) {
						delayTillTime = Time.time + this.wayHolder.waypoints [currentWaypoint].delay;
					}
					
					// Both function names are sent while currentWaypoint still points at the
					// waypoint just reached. Receivers that clear callFunction_2 therefore clear
					// it on that waypoint object, and every mover reading it is affected.
					if (this.wayHolder.waypoints [currentWaypoint].callFunction != string.Empty) {			//callfunction(shopper icon) 
						this.SendMessage (this.wayHolder.waypoints [currentWaypoint].callFunction, SendMessageOptions.DontRequireReceiver);
					}
					if (this.wayHolder.waypoints [currentWaypoint].callFunction_2 != string.Empty) {		//callcallfunction_2
						this.SendMessage (this.wayHolder.waypoints [currentWaypoint].callFunction_2, SendMessageOptions.DontRequireReceiver);
					}
					if (this.wayHolder.waypoints [currentWaypoint].newMoverSpeed > 0) {
						// Changes both the current and the baseline speed from here on.
						ChangeWaypointMoverSpeed (this.wayHolder.waypoints [currentWaypoint].newMoverSpeed);
					}
					
					previousWaypoint = currentWaypoint;
					currentWaypoint += direction;
					//Loop handling
					if (currentWaypoint > wayHolder.waypoints.Count - 1 || currentWaypoint < 0) {
						switch (loopingType) {
						case LoopType.Once:
							// -1 stops all further movement. The first matching condition then
							// chooses the next stage, so the order matters: the thief entry flag
							// comes first, and destruction is the fallback.
							currentWaypoint = -1;
							if (wayhold_obj.thief_on_entry) {			//if customer is thief
								wayhold_obj.thief_on_entry = false;
								transform.FindChild ("thief_icon").gameObject.SetActive (true);
								wayhold_obj.thief_start_enter ();
							} else if (wayhold_obj.exit_without_cash_bool) {	//if customer is don't ordered, got to exit
								Destroy (this.gameObject);
							} else if (destroy_gameobject) {					//if outisde customer
								Destroy (this.gameObject);
							} else if (wayhold_obj.customer_type == "outsider") {				//outside out
								wayhold_obj.init_basket_get = false;
								wayhold_obj.outsider_fn_set ();
							} else if (wayhold_obj.init_basket_get) {							//init enter
								wayhold_obj.wait_on_basket_entry ();
							} else if (wayhold_obj.customer_type == "thief") {					
								wayhold_obj.create_dust_on_floor ();
								wayhold_obj.thief_on_Foodcounter ();								
							} else if (!wayhold_obj.customer_on_counter) {						//if customer is come to the queue
								wayhold_obj.create_dust_on_floor ();
								wayhold_obj.wait_on_Foodcounter ();
							} else if (!wayhold_obj.end_customer) {								//if customer is come to the front of cashier counter
								wayhold_obj.check_on_counter ();
							} else {
								Destroy (this.gameObject);
							}
							break;
						case LoopType.Cycled:
							currentWaypoint = 0;
							break;
						// Example with 5 waypoints: after index 4 the index becomes 5, direction
						// flips to -1, and 5 + 2 × (-1) = 3. At the low end, -1 becomes 1.
						case LoopType.PingPong:
							// At either end the direction flips, and two steps are taken back so the
							// end waypoint is not visited twice.
							direction = -direction;
							currentWaypoint += 2 * direction;
							break;
						case LoopType.SeveralTimes:
							// With numberOfLoops 2, the first end sees loopNumber 1 < 2, so it
							// restarts and loopNumber becomes 2. The second end sets -1.
							if (loopNumber < numberOfLoops) {
								currentWaypoint = 0;
								loopNumber++;
							} else {
								currentWaypoint = -1;
							}
							break;
						default:
							break;
						}
					}
					
					//change targetposition
					if (currentWaypoint >= 0 && this.wayHolder.waypoints [currentWaypoint]) {
						targetPosition = wayHolder.waypoints [currentWaypoint].gameObject.transform.position;
						targetPosition = IgnorePositionByAxis (targetPosition);	
					} else if (currentWaypoint < wayHolder.waypoints.Count && currentWaypoint >= 0) {
						currentWaypoint -= direction;
						Debug.LogWarning ("Waypoint is missed in " + this.wayHolder.gameObject.name);
					}
					
					callExitFunction = true;
				} else if (this.wayHolder.waypoints [previousWaypoint].callExitFunction != string.Empty
                   && callExitFunction
                   && Vector3.Distance (transform.position, this.wayHolder.waypoints [previousWaypoint].gameObject.transform.position) >= waypointActivationDistance) {
					
					this.SendMessage (this.wayHolder.waypoints [previousWaypoint].callExitFunction, SendMessageOptions.DontRequireReceiver);
					callExitFunction = false;
				}
				
				/*Simple Movement*/
				if (followingType == FollowType.SmoothFacing) {
					// Turns toward the target at a rate of Time.deltaTime each frame while moving
					// forward, so it curves in rather than snapping.
					Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 1f);
					transform.Translate (Vector3.forward * movementSpeed * Time.deltaTime);
				}
				if (followingType == FollowType.Facing) {
					transform.LookAt (targetPosition);
					transform.Translate (Vector3.forward * movementSpeed * Time.deltaTime);
				}
				
				if (followingType == FollowType.Simple) {
					// MoveOnPath moves the transform and returns the position from before the
					// move. dir therefore points from the new position back to the old one, and
					// rot is that angle about z.
					Vector3 v = MoveOnPath (transform.position, ref rotat);
					Vector3 dir = v - transform.position;
					float rot = Mathf.Atan2 (dir.y, dir.x) * 180f / Mathf.PI;
					rotat = Quaternion.AngleAxis (rot, Vector3.forward);
					if (!suspended) {										//start move animation setting
						// Each open 90° range of the z angle picks one of four sprites. An angle
						// of exactly 0, 90, 180 or 270 matches no range, so the sprite stays as it
						// is.
						if (rotat.eulerAngles.z > 0 &&
							rotat.eulerAngles.z < 90) {
							// The entry door coroutine starts once, the first time this quadrant
							// is active while heading for that named waypoint.
							if (currentWaypoint > 0 &&
								wayHolder.waypoints [currentWaypoint].name == "way 0_10_22" && !in_anim_start) {
								StartCoroutine ("start_in_iemun");
								in_anim_start = true;
							}
							type1 ();
						} else if (rotat.eulerAngles.z > 90 &&
							rotat.eulerAngles.z < 180) {
							if (currentWaypoint > 0) {
								if (wayHolder.waypoints [currentWaypoint].name == "way 0_20") {
									way_6_fn ();
								} else if (wayHolder.waypoints [currentWaypoint].name.Substring (wayHolder.waypoints [currentWaypoint].name.Length - 2) == "_2") {
									int xx = int.Parse (wayHolder.waypoints [currentWaypoint].callFunction.Substring (4, 1));
									xx = xx - 1;
									if (xx == 0) {
										xx = 1;
									}
									SendMessage ("way_" + xx.ToString () + "_fn", SendMessageOptions.DontRequireReceiver);
								}
							}
							type2 ();
						} else if (rotat.eulerAngles.z > 180 &&
							rotat.eulerAngles.z < 270) {
							// The exit door coroutine starts once, guarded by out_anim_start.
							if (currentWaypoint > 0 &&
								wayHolder.waypoints [currentWaypoint].name == "way 0_18_11" && !out_anim_start) {
								StartCoroutine ("start_out_iemun");
								out_anim_start = true;
							}
							type3 ();
						} else if (rotat.eulerAngles.z > 270 &&
							rotat.eulerAngles.z < 360) {
							if (currentWaypoint > 0) {
								if (wayHolder.waypoints [currentWaypoint].name == "way 0_20") {
									way_4_fn ();
								} else if (wayHolder.waypoints [currentWaypoint].name.Substring (wayHolder.waypoints [currentWaypoint].name.Length - 2) == "_1") {
									// Mirrors the case above: the digit is raised by 1 and capped
									// at 6, so "way_5_fn" sends way_6_fn.
									int xx = int.Parse (wayHolder.waypoints [currentWaypoint].callFunction.Substring (4, 1));
									xx = xx + 1;
									if (xx == 7) {
										xx = 6;
									}
									SendMessage ("way_" + xx.ToString () + "_fn", SendMessageOptions.DontRequireReceiver);
								}
							}
							type4 ();
						}
					}
				}
				
				
				/*2D movement to 1 Axis rotation*/
				if (followingType == FollowType.Simple2D) {
					// Turns part of the way toward the target each frame, then moves along local
					// right.
					SmoothLookAt2D (transform, targetPosition, damping);
					transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
				}
				if (followingType == FollowType.Facing2D) {
					Vector3 localTargetPosition = targetPosition - transform.position;
					float angleDif = Vector3.Angle (localTargetPosition, transform.right);
					// Differences of 3° or less are ignored. Above that the angle is closed fully
					// in one step, and the sign of the cross product's z gives the turn direction.
					if (angleDif > 3f) {
						Vector3 newRotation = transform.rotation.eulerAngles;
						newRotation.z += Mathf.Sign (Vector3.Cross (transform.right, localTargetPosition).z) * angleDif;
						transform.rotation = Quaternion.Euler (newRotation);
					}
					transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
				}
				if (followingType == FollowType.SmoothFacing2D) {
					Vector3 localTargetPosition = targetPosition - transform.position;
					float angleDif = Vector3.Angle (localTargetPosition, transform.right);
					//different angle for smooth damping
					if (angleDif > 3f) {
						Vector3 newRotation = transform.rotation.eulerAngles;
						// Lerp moves z a fraction of the way toward the target, turning the same
						// way as Facing2D above.
						newRotation.z = Mathf.Lerp (transform.rotation.eulerAngles.z, transform.rotation.eulerAngles.z + Mathf.Sign (Vector3.Cross (transform.right, localTargetPosition).z) * angleDif, damping * Time.deltaTime);
						transform.rotation = Quaternion.Euler (newRotation);
					}
					transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
				}
			} else {
				// A failed level suspends the customer, so it stays stopped even if the fail flag
				// is later cleared.
				if (UIManager.customer_stopped_fail_level) {		//failed level, stop all the customers
					suspended = true;
				}
				inMove = false;
			}
		}
	}
	
	//Return true if waypoint mover is moving
	private bool isMoving ()
	{
		return inMove;
	}
	
	//Suspend/Resume movement
	private void Suspend (bool state)
	{
		suspended = state;
	}
	
	//Change speed, and reset initial speed
	private void ChangeWaypointMoverSpeed (float newSpeed)
	{
		movementSpeed = newSpeed;
		initialMovementSpeed = movementSpeed;
	}
	
	//correct positions by axis
	private Vector3 IgnorePositionByAxis (Vector3 positionToUpdate)
	{
		Vector3 updatedPosition = positionToUpdate;
		if (ignorePositionAtAxis_X) {
			updatedPosition.x = transform.position.x;
		}
		if (ignorePositionAtAxis_Y) {
			updatedPosition.y = transform.position.y;
		}
		if (ignorePositionAtAxis_Z) {
			updatedPosition.z = transform.position.z;
		}
		return updatedPosition;
	}
	
	//2D rotation
	private void SmoothLookAt2D (Transform objectTransform, Vector2 targetPosition, float smoothingValue)
	{
		Vector3 localSpaceTargetPosition = objectTransform.InverseTransformPoint (targetPosition);
		float angleToTarget = Mathf.Atan2 (localSpaceTargetPosition.y, localSpaceTargetPosition.x) * Mathf.Rad2Deg;
		objectTransform.Rotate (0, 0, Mathf.LerpAngle (0, angleToTarget, Time.deltaTime * smoothingValue));
	}

	/// <summary>
	/// type1 to type4 map the four angle ranges of Simple movement to customer sprite changes.
	/// </summary>
	private void type1 ()
	{
		gameObject.GetComponent<customer> ().change_img_to_1_rotate ();
	}

	private void type2 ()
	{
		gameObject.GetComponent<customer> ().change_img_to_1 ();
	}

	private void type3 ()
	{
		gameObject.GetComponent<customer> ().change_img_to_2_rotate ();
	}

	private void type4 ()
	{
		gameObject.GetComponent<customer> ().change_img_to_2 ();
	}

	/// <summary>
	/// layering orders fns
	/// </summary>
	private void way_in_fn ()									//customer start enter,play start anim and spritesorting
	{
		// The end customer only has its image layer changed.
		if (wayhold_obj.end_customer) {
			img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1990;
		} else {
			GetComponent<SpriteRenderer> ().sortingOrder = -2000;
			img_go.GetComponent<SpriteRenderer> ().sortingOrder = -2000;
			bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -1999;
			eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -1998;
			img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -2001;
		}
	}

	private void way_b_out ()								//end customer maybe go out to the outside
	{
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -2000;
	}

	/// <summary>
	/// The layering methods share one scheme around a base order: body and image at the base,
	/// basket at +1, eye at +2, shadow at -1. A higher base draws the customer in front of lower
	/// ones.
	/// </summary>
	private void way_6_fn ()
	{
		GetComponent<SpriteRenderer> ().sortingOrder = -1000;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1000;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -999;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -998;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -1001;
	}

	private void way_5_fn ()
	{
		GetComponent<SpriteRenderer> ().sortingOrder = -700;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -700;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -699;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -698;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -701;
	}

	private void way_5_fn_2 ()
	{
		GetComponent<SpriteRenderer> ().sortingOrder = -1000;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1000;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -999;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -998;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -1001;
		// Shown only on the first level of mode 1 with the tutorial not yet done. It sets the time
		// scale to 0 to pause the game and stores a key, so the tutorial appears once.
		if (!PlayerPrefsX.GetBool ("play_how_tutorial") && home_script.mode_no == 1 && home_script.mode1_level_no == 1 && !PlayerPrefs.HasKey ("cust_icon_tut")) {	//game paused. tut show
			Time.timeScale = 0f;
			GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr4_true ();
			PlayerPrefs.SetInt ("cust_icon_tut", 1);
		}
	}

	private void way_4_fn ()
	{
		GetComponent<SpriteRenderer> ().sortingOrder = -500;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -500;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -499;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -498;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -501;
	}

	private void way_3_fn ()
	{
		GetComponent<SpriteRenderer> ().sortingOrder = -300;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -300;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -299;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -298;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -301;
	}

	private void way_2_fn ()
	{
		GetComponent<SpriteRenderer> ().sortingOrder = -100;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -100;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -99;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -98;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -101;
	}

	private void way_1_fn ()
	{
		// Here the body and shadow stay near -50 while the image, basket and eye drop to the -1100
		// range.
		GetComponent<SpriteRenderer> ().sortingOrder = -50;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1100;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -1099;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -1098;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -51;
	}

	private void way_4_fn_1 ()
	{
		// Turns the 2D collider back on. way_0_13_box_off turns it off at the same layer as
		// way_0_13_fn.
		GetComponent<BoxCollider2D> ().enabled = true;
		GetComponent<SpriteRenderer> ().sortingOrder = -640;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -640;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -639;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -638;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -641;
	}

	private void way_0_13_fn ()
	{	
		GetComponent<SpriteRenderer> ().sortingOrder = -1520;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1520;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -1519;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -1518;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -1521;
	}

	private void way_0_13_box_off ()
	{
		GetComponent<BoxCollider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().sortingOrder = -1520;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1520;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -1519;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -1518;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -1521;
	}

	private void way_0_13_fn_2 ()
	{
		gameObject.GetComponent<customer> ().change_img_to_2_rotate ();
		GetComponent<SpriteRenderer> ().sortingOrder = -1520;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1520;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -1519;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -1518;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -1521;
	}

	private void way_late_add ()
	{
		GetComponent<SpriteRenderer> ().sortingOrder = -1520;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1520;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -1519;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -1518;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -1521;
	}

	private void way_1790_fn ()
	{
		GetComponent<SpriteRenderer> ().sortingOrder = -1790;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -1790;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -1789;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -1788;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -1791;
	}

	private void outsider_layer ()
	{
		// Same values as the foutside trigger, which puts outsiders behind everything else in the
		// scene.
		GetComponent<SpriteRenderer> ().sortingOrder = -6000;
		img_go.GetComponent<SpriteRenderer> ().sortingOrder = -6000;
		bask_go.GetComponent<SpriteRenderer> ().sortingOrder = -5999;
		eye_go.GetComponent<SpriteRenderer> ().sortingOrder = -5998;
		img_go.transform.FindChild ("shadow").GetComponent<SpriteRenderer> ().sortingOrder = -6001;
	}
	
	//Move object to waypoints
	public Vector3 MoveOnPath (Vector3 currentPosition, ref Quaternion rotation)
	{
		// MoveTowards never overshoots the target, and steps by movementSpeed × smoothDeltaTime.
		// The rotation argument is neither read nor written.
		transform.position = Vector3.MoveTowards (currentPosition, targetPosition, movementSpeed * Time.smoothDeltaTime);
		return currentPosition;
	}

	/// <summary>
	/// way merge functions
	/// </summary>
	private void customer_get_moveout_basket ()				//customer get the moveout basket at cashier counter
	{
		// Swaps the carried basket for the bag sprite. The customer's name picks which goodbye
		// sound flag is set.
		bask_go.GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.poly_bag;
		if (GetComponent<customer> ().cust_name == "kari" ||
            GetComponent<customer> ().cust_name == "nikki" ||
            GetComponent<customer> ().cust_name == "peppy" ||
            GetComponent<customer> ().cust_name == "shiwi" ||
            GetComponent<customer> ().cust_name == "milie" ||
            GetComponent<customer> ().cust_name == "kappy" ||
            GetComponent<customer> ().cust_name == "lily") {
			SoundHandler.isfemale_bye = true;
		} else {
			SoundHandler.ismale_bye = true;
		}
		GameObject.Find ("movein_basket").GetComponent<basket_entry_counter> ().add_moveout_basket ();			//add moveout basket in basket layer
	}
	
	private void drop_basket_on_counter ()						//reseting customer_on_counter variables
	{
		// Clears callFunction_2 on the waypoint that sent it, so the basket drop fires only once.
		wayhold_obj.call_back_customer_on_counter_basket_drop ();
		this.wayHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
	}

	private void resume_customer_moving ()
	{
		// Mathf.Abs lets a finished index of -1 match when the path has exactly two waypoints.
		// Control then passes to wayHolder.move_to_target, with this mover switched off.
		if (Mathf.Abs (currentWaypoint) == wayHolder.waypoints.Count - 1 && wayhold_obj.forget_item) {
			customer_StartMoving = false;
			wayhold_obj.move_to_target ();
			this.wayHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
		}
	}

	private void drop_item_fn ()
	{
		if (wayhold_obj.forget_item) {
			wayhold_obj.dd_droped ();
			this.wayHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
		}
	}

	private void customer_item_lost ()
	{
		// Applies only to the customer whose name wayHolder recorded. It stops the mover and
		// stores the waypoint where the item was lost.
		if (wayhold_obj.forget_item && wayhold_obj.cust_name == name) {
			suspended = true;
			wayhold_obj.cust_forget_item_waypoint = wayHolder.waypoints [currentWaypoint];
			Debug.Log (wayhold_obj.cust_forget_item_waypoint);
			wayhold_obj.wait_for_dropped ();
			this.wayHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
		}
	}

	private void destroy_outside ()
	{
		// Marks the customer for destruction when LoopType.Once finishes its path.
		destroy_gameobject = true;
		this.wayHolder.waypoints [currentWaypoint].callFunction_2 = string.Empty;
	}

	public void start_prank ()
	{
		GameObject food_counter_obj = GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]);
		// Integer Random.Range(1, 4) yields 1, 2 or 3, so a spray prank happens one time in three
		// and a wet floor otherwise. The hazard object under the counter appears after
		// wait_small's one-second delay.
		int prank_num = Random.Range (1, 4);
		string prank_type = string.Empty;
		if (prank_num >= 3) {
			prank_type = "prank_spray";
			GetComponent<customer> ().spray_anim ();
		} else {
			prank_type = "prank_wet_floor";
			GetComponent<customer> ().water_anim ();
		}
		food_counter_obj.GetComponent<Food_counter> ().prank_type = prank_type;
		StartCoroutine (wait_small (food_counter_obj, prank_type));
		transform.FindChild ("request_bg").gameObject.SetActive (false);
		transform.FindChild ("request_item").gameObject.SetActive (false);
	}

	private IEnumerator wait_small (GameObject goo, string prank_type_name)
	{
		yield return new WaitForSeconds (1f);
		goo.transform.FindChild (prank_type_name).gameObject.SetActive (true);
	}

	public void stop_prank ()
	{
		GameObject food_counter_obj = GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]);
		// Relies on prank_type still holding the name of the active hazard. It is cleared only
		// after that child has been hidden.
		food_counter_obj.GetComponent<Food_counter> ().prank_on = false;
		food_counter_obj.transform.FindChild (food_counter_obj.GetComponent<Food_counter> ().prank_type).gameObject.SetActive (false);
		food_counter_obj.GetComponent<Food_counter> ().prank_type = string.Empty;
	}

	private void OnMouseDown ()										//thief catch
	{
		// thief_on_process is cleared first, so further clicks pay nothing. The reward is 25%
		// truncated: 150 given pays 37. It is added to both the player's money and the bonus.
		if (wayhold_obj.customer_type == "thief" && wayhold_obj.thief_on_process) {
			SoundHandler.isthief_catch = true;
			wayhold_obj.thief_on_process = false;
			ps_obj.player_collect_money += (int)(wayhold_obj.total_money_given * 0.25f);
			customer_manager.bonus_amount += (int)(wayhold_obj.total_money_given * 0.25f);
			if ((int)(wayhold_obj.total_money_given * 0.25f) > 0) {
				GameObject.Find ("thief_amount_anim").transform.position = transform.position + new Vector3 (0, 2f, 0);
				GameObject.Find ("thief_amount_anim").transform.FindChild ("anim_price1").GetComponent<TextMesh> ().text = ((int)(wayhold_obj.total_money_given * 0.25f)).ToString ();
				GameObject.Find ("thief_amount_anim").transform.FindChild ("anim_price2").GetComponent<TextMesh> ().text = ((int)(wayhold_obj.total_money_given * 0.25f)).ToString ();
				GameObject.Find ("thief_amount_anim").transform.FindChild ("anim_price1").gameObject.SetActive (true);
				GameObject.Find ("thief_amount_anim").transform.FindChild ("anim_price2").gameObject.SetActive (true);
				GameObject.Find ("UI Root").GetComponent<UIManager> ().thief_catch_anim (transform.position);		
				GameObject.Find ("UI Root").GetComponent<UIManager> ().thief_amount_anim ((int)(wayhold_obj.total_money_given * 0.25f));
				StartCoroutine ("thief_am_ani");
			}
			GameObject food_counter_obj = GameObject.Find ("Food_counter" + GetComponent<customer> ().food_counter_list [0]);
			// Frees the thief's place in its food counter queue before the other customers are
			// reset.
			food_counter_obj.GetComponent<Food_counter> ().waiting_customer_count--;
			wayhold_obj.reset_customer_queue_oncounter ();
			wayhold_obj.thief_go_out ();
		}
	}

	private IEnumerator thief_am_ani ()
	{
		// Hides the reward labels again after two seconds.
		yield return new WaitForSeconds (2f);
		GameObject.Find ("thief_amount_anim").transform.FindChild ("anim_price1").gameObject.SetActive (false);
		GameObject.Find ("thief_amount_anim").transform.FindChild ("anim_price2").gameObject.SetActive (false);

	}

	private void customer_listen_music ()
	{
		// Applies only to the recorded listener once the music is done. It also clears
		// callFunction_2, so the event fires once.
		if (wayhold_obj.customer_type == "listen_music" && wayhold_obj.listen_music_done && wayhold_obj.name_listen == name) {
			wayhold_obj.listen_music_waiting ();
            this.wayHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
		}
	}

    private void OnTriggerEnter2D (Collider2D other)
    {
        // Trigger objects are matched by name.
        switch (other.gameObject.name)
        {
            case "foutside":
                GetComponent<SpriteRenderer>().sortingOrder = -6000;
                img_go.GetComponent<SpriteRenderer>().sortingOrder = -6000;
                bask_go.GetComponent<SpriteRenderer>().sortingOrder = -5999;
                eye_go.GetComponent<SpriteRenderer>().sortingOrder = -5998;
                img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -6001;
                break;
            case "prank_wet_floor":
                if (wayhold_obj.customer_type != "prank" && wayhold_obj.customer_type != "thief" && !wayhold_obj.exit_customer)
                {
                    //fall
                    GetComponent<BoxCollider2D>().enabled = false;
                    slip_name1 = other.GetComponent<wet_floor>().food_counter_name;
                    StartCoroutine(fall_wait_anim(slip_name1));
                }
                break;
        }
    }

	private IEnumerator fall_wait_anim (string slip_name)
	{
		// The slip takes effect 0.3 s after contact. After the 2-second fall, wayHolder sends the
		// customer back using the counter name.
		yield return new WaitForSeconds (0.3f);
		suspended = true;
		GetComponent<customer> ().fall_anim ();
		yield return new WaitForSeconds (2);
		wayhold_obj.slipped_customer_go_back (slip_name);
	}

	//on enter anim
	private IEnumerator start_in_iemun ()
	{
		yield return new WaitForSeconds (0);
		GameObject.Find ("movein_basket").transform.FindChild ("layer1_inn").gameObject.SetActive (false);
		GameObject.Find ("movein_basket").transform.FindChild ("layer1_inn_2").gameObject.SetActive (true);
		// Slow customers keep the door layer swapped for 1 s, normal ones for 0.8 s and the rest
		// for 0.6 s.
		if (wayhold_obj.customer_category == "slow") {
			close_time = 1;
		} else if (wayhold_obj.customer_category == "normal") {
			close_time = 0.8f;
		} else {
			close_time = 0.6f;
		}
		yield return new WaitForSeconds (close_time);
		GameObject.Find ("movein_basket").transform.FindChild ("layer1_inn").gameObject.SetActive (true);
		GameObject.Find ("movein_basket").transform.FindChild ("layer1_inn_2").gameObject.SetActive (false);
	}

	//on exit anim
	private IEnumerator start_out_iemun ()
	{
		yield return new WaitForSeconds (0);
		GameObject.Find ("moveout_basket").transform.FindChild ("layer1_out").gameObject.SetActive (false);
		GameObject.Find ("moveout_basket").transform.FindChild ("layer1_out_2").gameObject.SetActive (true);
		if (wayhold_obj.customer_category == "slow") {
			close_time = 1;
		} else if (wayhold_obj.customer_category == "normal") {
			close_time = 0.8f;
		} else {
			close_time = 0.6f;
		}
		yield return new WaitForSeconds (close_time);
		GameObject.Find ("moveout_basket").transform.FindChild ("layer1_out").gameObject.SetActive (true);
		GameObject.Find ("moveout_basket").transform.FindChild ("layer1_out_2").gameObject.SetActive (false);
	}

	//door open anim
	private void door_open ()
	{
		// customer_on_door works like a reference count. The doors open only when the first name
		// is added, and close only when door_close empties the list.
		if (cust_manage_obj.customer_on_door.Count == 0) {
			GameObject.Find ("door_right").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("door_left").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("door_right").GetComponent<Animator> ().SetBool ("door_right", true);
			GameObject.Find ("door_left").GetComponent<Animator> ().SetBool ("door_left", true);
		}
		cust_manage_obj.customer_on_door.Add (name);
	}

	//door close anim
	private void door_close ()
	{
		// Remove takes out one matching name. The doors close only when no names remain.
		cust_manage_obj.customer_on_door.Remove (name);
		if (cust_manage_obj.customer_on_door.Count == 0) {
			GameObject.Find ("door_right").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("door_left").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("door_right").GetComponent<Animator> ().SetBool ("door_right", false);
			GameObject.Find ("door_left").GetComponent<Animator> ().SetBool ("door_left", false);
		}
	}
}
