/*
 * Moves a customer sprite along the waypoints of a wayHolder_mode2 each frame, adding queueing,
 * sprite facing, draw order and prank behaviour for a shop scene. Start finds the shared scene
 * objects by name and picks the first target. Update runs only while customer_StartMoving is true.
 * It first runs the queue checks, which register the customer with the basket entry, a food
 * counter or the cash counter and set a stop distance. It then moves toward targetPosition and, on
 * arrival, fires the waypoint's messages, advances the index and handles the end of the route. The
 * check_* flags make a customer join a queue and the reset_* flags let it move up; each branch
 * clears its own flag so it acts once, and the small handlers lower down mostly rewrite
 * sortingOrder and can be reached by name through SendMessage from waypoint callFunction strings.
 */
using UnityEngine;
using System.Collections;

public class wayMover_mode2 : MonoBehaviour {
	public enum FollowType {
		Simple = 0,
		Facing = 1,
		SmoothFacing = 2,
		SmoothDamping = 3,
		Simple2D = 4,
		Facing2D = 5,
		SmoothFacing2D = 6
	}

	public enum LoopType {
		Once = 0,
		Cycled = 1,
		PingPong = 2,
		SeveralTimes = 3
	}

	/// <summary>
	/// When set, the matching coordinate of every target is replaced by the object's own
	/// coordinate, so no movement happens along that axis.
	/// </summary>
	public bool ignorePositionAtAxis_X;
	public bool ignorePositionAtAxis_Y;
	public bool ignorePositionAtAxis_Z;

	public wayHolder_mode2 wayHolder; // Reference to waypoints container.

	public FollowType followingType = FollowType.Simple; // Different ways for following the waypoints, and main function of this script.
	public LoopType loopingType = LoopType.Once; // Different ways for looping after following the waypoints.
	public bool MoveOnWayImmediately = false; // Want initial position of the object to be one of the waypoints?
	public bool StartFromNearestWaypoint = false; // Want initial position of the object to be nearest one of the waypoints?

	public float damping = 3.0f; // Rotation smoothing for the 2D following types.
	public float movementSpeed = 5.0f; // Speed of object's movement.
	public float waypointActivationDistance = 0.01f; // Minimal distance between object and waypoint for its activation.

	public int numberOfLoops = 0; // Number of loops. Works only with LoopType.SeveralTimes

	/// <summary>
	/// Length of the forward sphere cast used to detect an obstacle; 0 turns the check off
	/// entirely.
	/// </summary>
	public float preventCollisionDistance = 0;
	/// <summary>
	/// When true, speed falls in proportion to the distance to the obstacle instead of stopping at
	/// once.
	/// </summary>
	public bool smoothCollisionPreventing = false;

	/// <summary>
	/// When true, targetPosition is re-read from the current waypoint every frame, so moving
	/// waypoints are followed.
	/// </summary>
	public bool dynamicWaypointsUpdate = false;

	public int currentWaypoint = 0; // Current waypoint's index.
	private float delayTillTime = 0; // This is an actual time for proceeding if Waypoint has a delay value.
	private int direction = 1; // This variable is needed for LoopType.PingPong. Don't use it for other purposes.

	public Vector3 targetPosition = Vector3.zero; // Current waypoint's coordinates.

	private bool inMove = false; // Is object on the way or it has finished its way.
	public bool suspended = false; // If you don't want object to move for some time.

	public int previousWaypoint = 0; // Previous waypoint's index.
	private float initialMovementSpeed; // Initial speed of movement which needed in collision preventing. It is changed by smoothCollisionPreventing.

	private int loopNumber = 1; // This variable is needed for LoopType.SeveralTimes. Don't use it for other purposes.

	private bool callExitFunction = false; // This is making every waypoint function called only once.

	/// <summary>
	/// Last facing rotation computed by the Simple follow type; its z angle picks the sprite
	/// variant.
	/// </summary>
	private Quaternion rotat = Quaternion.identity;

	/// <summary>
	/// Master switch for Update: while false, none of the queue checks or movement run.
	/// </summary>
	public bool customer_StartMoving = false;
	/// <summary>
	/// Distance from targetPosition at which the customer halts; only used while stop_next_bool is
	/// true and the value is above 0.
	/// </summary>
	public float stop_next_customer_dist = 0.0f;
	public bool stop_next_bool = false;
	/// <summary>
	/// The check_* flags make the customer join a queue when it reaches the last waypoint, and the
	/// matching reset_* flags let a queued customer move up; each branch clears its own flag after
	/// acting.
	/// </summary>
	public bool check_wait_on_enter = false;
	public bool reset_check_wait_on_enter = false;

	public bool check_waiting_queue=true;
	public bool reset_check_waiting_queue=false;

	public bool check_waiting_queue_counter=true;
	public bool reset_check_waiting_queue_counter=false;

	private basket_entry_counter_mode2 bask_count_obj;
	private wayHolder_mode2 wayhold_obj;
	private Player_script_mode2 ps_obj;

	public int prank_count;


	/// <summary>
	/// These two flags keep the basket door animations at the entry and exit waypoints from
	/// starting more than once per customer.
	/// </summary>
	bool in_anim_start = false;
	bool out_anim_start = false;

	private customer_manager_mode2 cust_manage_obj;

	public GameObject img_go;
	public GameObject bask_go;
	public GameObject eye_go;

	/// <summary>
	/// Set by destroy_outside so that the end of a Once route destroys this object.
	/// </summary>
	private bool destroy_gameobject;

	private string slip_name1 = string.Empty;

	/// <summary>
	/// Time the basket layer stays swapped in the door coroutines; it is overwritten there from the
	/// customer category.
	/// </summary>
	private float close_time=0.4f;

	void Start () {
		// These lookups need scene objects with exactly these names, each with the given
		// component; a missing one makes the following GetComponent call fail.
		cust_manage_obj=GameObject.Find("customer_manager").GetComponent<customer_manager_mode2>();
		bask_count_obj=GameObject.Find ("movein_basket").GetComponent<basket_entry_counter_mode2>();
		ps_obj=GameObject.Find("Player").GetComponent<Player_script_mode2>();
		wayhold_obj=gameObject.GetComponent<wayHolder_mode2>();

		// Only customers that are neither thieves nor outsiders queue at the basket entry.
		if(wayhold_obj.customer_type!="thief" && wayhold_obj.customer_type!="outsider"){
			check_wait_on_enter=true;

		}else{
			check_wait_on_enter=false;
		}
		reset_check_wait_on_enter=false;
		// The food counter and cash counter queue flags start off, whatever the inspector says,
		// and must be raised later.
		check_waiting_queue_counter=false;
		reset_check_waiting_queue_counter=false;
		check_waiting_queue=false;
		reset_check_waiting_queue=false;

		// Freezing rotation keeps physics from spinning the object while the script sets its
		// rotation.
		if (GetComponent<Rigidbody>()) GetComponent<Rigidbody>().freezeRotation = true; // Then it's a rigidbody, we should freeze its rotation to avoid shakings.
		initialMovementSpeed = movementSpeed; // Remember initial speed of movement.

		//prank count
		if(wayhold_obj.customer_type=="prank"){
			// With integer arguments Random.Range excludes the upper bound, so this always yields
			// 1.
			prank_count=UnityEngine.Random.Range(1,2);
		}
		//prank count

		if (StartFromNearestWaypoint) {
			Vector3 cTarget;
			int nearestWaypoint = 0;
			float tempDistance, oldDistance = Mathf.Infinity;

			// A linear scan keeps the index with the smallest distance; on a tie the earlier
			// waypoint wins because the test is strictly less-than.
			for (int i = 0; i < this.wayHolder.waypoints.Count; i++) { // Walk through waypoints and define which one is nearest.
				cTarget = this.wayHolder.waypoints[i].gameObject.transform.position;
				cTarget = IgnorePositionByAxis(cTarget);

				tempDistance = Vector3.Distance (transform.position, cTarget);
				if (tempDistance < oldDistance) {
					nearestWaypoint = i;
					oldDistance = tempDistance;
				}
			}
			this.currentWaypoint = nearestWaypoint;
		} else {
			this.currentWaypoint = 0;
		}

		if (MoveOnWayImmediately) { // If true then move this object to the current waypoint's position.
			// Moving onto the waypoint means the first frame is already within activation
			// distance, so that waypoint's functions fire at once.
			this.transform.position = this.wayHolder.waypoints[this.currentWaypoint].gameObject.transform.position;
		}

		// Initialize the first target position.
		this.targetPosition = this.wayHolder.waypoints[this.currentWaypoint].gameObject.transform.position;

		// Update target position if needed.
		this.targetPosition = IgnorePositionByAxis(this.targetPosition);
	}

	void Update () {
		// A thief is never added to a food counter queue.
		if(wayhold_obj.customer_type=="thief"){
			check_waiting_queue=false;
		}

		if(customer_StartMoving){

			bool wait = false; // Wait while there's another object in front (with preventCollisionDistance > 0), or the customer is queued.

			// Both capsule ends sit at the object's position, so the cast below is in effect a
			// sphere of radius 0.5 swept along transform.forward, using 3D physics.
			RaycastHit hit = new RaycastHit();
			Vector3 point1 = transform.position;
			Vector3 point2 = point1;
			float radius = 0.5f;


			// Joins the basket entry queue once, at the last waypoint, when someone is already
			// waiting and this name is not yet listed. With two customers waiting, the stop
			// distance is 0.3*2 = 0.6, the count becomes 3, customer_waiting_num is 2 and every
			// sprite moves 8 places back in sortingOrder, so customers further back draw behind.
			if(check_wait_on_enter && bask_count_obj.waiting_customer_count>0 && Mathf.Abs(this.currentWaypoint)==(this.wayHolder.waypoints.Count-1) && !bask_count_obj.waiting_customer_name.Contains(gameObject.name)){
				// GetComponent here returns the wayMover_mode2 on this object, so these writes set
				// this component's own stop fields.
				GetComponent<wayMover_mode2>().stop_next_bool=true;
				GetComponent<wayMover_mode2>().stop_next_customer_dist=0.3f*bask_count_obj.waiting_customer_count;

				bask_count_obj.waiting_customer_count=bask_count_obj.waiting_customer_count+1;
				bask_count_obj.waiting_customer_name.Add(gameObject.name);

				wayhold_obj.customer_waiting_num=bask_count_obj.waiting_customer_count-1;

				SpriteRenderer cust_img_order=GetComponent<SpriteRenderer>();
				cust_img_order.sortingOrder=cust_img_order.sortingOrder-(wayhold_obj.customer_waiting_num*4);

				SpriteRenderer cust_shadow_order=img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>();
				cust_shadow_order.sortingOrder=cust_shadow_order.sortingOrder-(wayhold_obj.customer_waiting_num*4);

				SpriteRenderer cust_chair_order=img_go.GetComponent<SpriteRenderer>();
				cust_chair_order.sortingOrder=cust_chair_order.sortingOrder-(wayhold_obj.customer_waiting_num*4);

				SpriteRenderer cust_basket_order=bask_go.GetComponent<SpriteRenderer>();
				cust_basket_order.sortingOrder=cust_basket_order.sortingOrder-(wayhold_obj.customer_waiting_num*4);

				SpriteRenderer cust_eye_order=eye_go.GetComponent<SpriteRenderer>();
				cust_eye_order.sortingOrder=cust_eye_order.sortingOrder-(wayhold_obj.customer_waiting_num*4);

				check_wait_on_enter=false;

			}else if(reset_check_wait_on_enter && bask_count_obj.waiting_customer_count>0){
				customer_StartMoving=true;
				GetComponent<wayMover_mode2>().stop_next_bool=true;
				GetComponent<wayMover_mode2>().stop_next_customer_dist=0.3f*wayhold_obj.customer_waiting_num;
				if(wayhold_obj.init_basket_get){
					GetComponent<SpriteRenderer>().sortingOrder=-2000-(wayhold_obj.customer_waiting_num*4);
					SpriteRenderer cust_shadow_order=img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>();
					cust_shadow_order.sortingOrder=cust_shadow_order.sortingOrder-(wayhold_obj.customer_waiting_num*4);
					img_go.GetComponent<SpriteRenderer>().sortingOrder=-2000-(wayhold_obj.customer_waiting_num*4);
					bask_go.GetComponent<SpriteRenderer>().sortingOrder=-2000-(wayhold_obj.customer_waiting_num*4);
					eye_go.GetComponent<SpriteRenderer>().sortingOrder=-2000-(wayhold_obj.customer_waiting_num*4);
				}
				inMove=true;
				wait=false;
				suspended=false;
				reset_check_wait_on_enter=false;
			}

			// Same pattern for the food counter named by the first entry of food_counter_list. The
			// lookup is repeated inside the condition, so the counter object must exist whenever
			// the list is not empty.
			if(check_waiting_queue && gameObject.GetComponent<customer_mode2>().food_counter_list.Count>0 && GameObject.Find("Food_counter"+gameObject.GetComponent<customer_mode2>().food_counter_list[0]).transform.GetComponent<Food_counter_mode2>().waiting_customer_count>0
			   && Mathf.Abs(this.currentWaypoint)==(this.wayHolder.waypoints.Count-1) && !GameObject.Find("Food_counter"+gameObject.GetComponent<customer_mode2>().food_counter_list[0]).transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Contains(gameObject.name)){

				GameObject food_count_obj=GameObject.Find("Food_counter"+gameObject.GetComponent<customer_mode2>().food_counter_list[0]);

				GetComponent<wayMover_mode2>().stop_next_bool=true;
				GetComponent<wayMover_mode2>().stop_next_customer_dist=0.3f*food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_count;

				food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_count=food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_count+1;
				food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Add(gameObject.name);

				// The order is lowered by one per place rather than four, and the eye sprite is
				// hidden while the customer waits behind someone.
				wayhold_obj.customer_waiting_num=food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_count-1;
				SpriteRenderer cust_img_order=GetComponent<SpriteRenderer>();
				cust_img_order.sortingOrder=cust_img_order.sortingOrder-(wayhold_obj.customer_waiting_num);

				SpriteRenderer bask_img_order=img_go.GetComponent<SpriteRenderer>();
				bask_img_order.sortingOrder=bask_img_order.sortingOrder-(wayhold_obj.customer_waiting_num);

				SpriteRenderer cust_basket_order=bask_go.GetComponent<SpriteRenderer>();
				cust_basket_order.sortingOrder=cust_basket_order.sortingOrder-(wayhold_obj.customer_waiting_num);

				SpriteRenderer img_eye_order=eye_go.GetComponent<SpriteRenderer>();
				img_eye_order.sortingOrder=img_eye_order.sortingOrder-(wayhold_obj.customer_waiting_num);
				eye_go.GetComponent<SpriteRenderer>().enabled=false;

				SpriteRenderer cust_shadow_order=img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>();
				cust_shadow_order.sortingOrder=cust_shadow_order.sortingOrder-(wayhold_obj.customer_waiting_num);


				check_waiting_queue=false;
			}

			// Moves up in the food counter queue; the eye sprite is shown again only for the
			// customer at the front, place 0.
			if(reset_check_waiting_queue && (gameObject.GetComponent<customer_mode2>().food_counter_list.Count>0 && GameObject.Find("Food_counter"+gameObject.GetComponent<customer_mode2>().food_counter_list[0]).transform.GetComponent<Food_counter_mode2>().waiting_customer_count>0)){

				customer_StartMoving=true;
				GetComponent<wayMover_mode2>().stop_next_bool=true;
				GetComponent<wayMover_mode2>().stop_next_customer_dist=0.3f*wayhold_obj.customer_waiting_num;
				inMove=true;
				wait=false;
				suspended=false;
				reset_check_waiting_queue=false;
				if(wayhold_obj.customer_waiting_num==0){
					eye_go.GetComponent<SpriteRenderer>().enabled=true;
				}
			}

			// Cash counter queue, found by the fixed name Food_counter1000. The stop distance is
			// 1.0 + 0.2 per customer already waiting: the third arrival has count 2 and stops 1.4
			// from the target. Sorting order is raised here, not lowered.
			if(check_waiting_queue_counter && (GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode2>().waiting_customer_name.Count>0) && this.currentWaypoint == (this.wayHolder.waypoints.Count-1)){
				GameObject count_food_obj=GameObject.Find("Food_counter1000");
				GetComponent<wayMover_mode2>().stop_next_bool=true;
				GetComponent<wayMover_mode2>().stop_next_customer_dist=1.0f+(0.2f*count_food_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_count);
				
				count_food_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_count=count_food_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_count+1;
				count_food_obj.GetComponent<cash_counter_script_mode2>().waiting_customer_name.Add(gameObject.name);
				
				wayhold_obj.customer_waiting_num=count_food_obj.transform.GetComponent<cash_counter_script_mode2>().waiting_customer_count-1;
				
				SpriteRenderer cust_img_order=GetComponent<SpriteRenderer>();
				cust_img_order.sortingOrder=cust_img_order.sortingOrder+(wayhold_obj.customer_waiting_num+3);

				SpriteRenderer cust_basket_order=img_go.GetComponent<SpriteRenderer>();
				cust_basket_order.sortingOrder=cust_basket_order.sortingOrder+(wayhold_obj.customer_waiting_num+3);

				SpriteRenderer cust_bag_order=bask_go.GetComponent<SpriteRenderer>();
				cust_bag_order.sortingOrder=cust_bag_order.sortingOrder+(wayhold_obj.customer_waiting_num+3);

				SpriteRenderer cust_eye_order=eye_go.GetComponent<SpriteRenderer>();
				cust_eye_order.sortingOrder=cust_eye_order.sortingOrder+(wayhold_obj.customer_waiting_num+3);

				SpriteRenderer cust_shadow_order=img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>();
				cust_shadow_order.sortingOrder=cust_shadow_order.sortingOrder+(wayhold_obj.customer_waiting_num*4);



				check_waiting_queue_counter=false;
			}
			// customer_waiting_num -1 removes the stop. Place 0 gives a distance of 0, which fails
			// the greater-than-0 test below, so the customer walks right up to the target. Any
			// other place stops 1.0 + 0.2*n away.
			if(reset_check_waiting_queue_counter && (GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode2>().waiting_customer_name.Count>0)){
				check_waiting_queue_counter=false;
				customer_StartMoving=true;
				if(wayhold_obj.customer_waiting_num==-1){
					GetComponent<wayMover_mode2>().stop_next_bool=false;
					GetComponent<wayMover_mode2>().stop_next_customer_dist=0.0f;
				}else{
					if(wayhold_obj.customer_waiting_num==0){
						GetComponent<wayMover_mode2>().stop_next_customer_dist=0.0f;
					}else{
						GetComponent<wayMover_mode2>().stop_next_customer_dist=1.0f+(0.2f*wayhold_obj.customer_waiting_num);
					}
					GetComponent<wayMover_mode2>().stop_next_bool=true;
				}
				inMove=true;
				wait=false;
				suspended=false;
				reset_check_waiting_queue_counter=false;
			}

			// Reaching the stop distance sets suspended, which stays set across frames until one
			// of the reset branches above clears it; the local wait only lasts this frame.
			if(stop_next_customer_dist>0  && stop_next_bool){

				float dist_stop;
				dist_stop=Vector3.Distance(transform.position, targetPosition);
				if(dist_stop<=stop_next_customer_dist){
					wait=true;
					suspended=true;

					transform.FindChild("request_bg").gameObject.SetActive(false);
					transform.FindChild("request_item").gameObject.SetActive(false);

					if(gameObject.GetComponent<customer_mode2>().food_counter_list.Count>0){
						if(!wayhold_obj.init_basket_get){
							GameObject food_count_obj=GameObject.Find("Food_counter"+gameObject.GetComponent<customer_mode2>().food_counter_list[0]);
							// A non-milk food counter queue with at least two names: this customer
							// is placed relative to the name just before the last one. If that
							// object no longer exists, its entry is removed, the count and this
							// customer's place drop by one, and reset_check_waiting_queue is
							// raised so the move-up branch runs next frame.
							if(!wayhold_obj.customer_on_counter && food_count_obj.transform.GetComponent<Food_counter_mode2>().food_name!="milk" && !wayhold_obj.forget_item && food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Count>1){
								if(GameObject.Find(food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name[food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Count-2])!=null){
									// Subtracting (-0.26, -0.13) puts this customer 0.26 right of
									// and 0.13 above the customer ahead.
									transform.localPosition=GameObject.Find(food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name[food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Count-2]).transform.position-new Vector3(-0.26f,-0.13f);
								}else{
									Debug.Log ("kkkkkkkkkkkkkkk");
									food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.RemoveAt(food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_name.Count-2);
									food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_count=food_count_obj.transform.GetComponent<Food_counter_mode2>().waiting_customer_count-1;
									customer_StartMoving=true;
									GetComponent<wayMover_mode2>().stop_next_bool=false;
									GetComponent<wayMover_mode2>().stop_next_customer_dist=0.0f;
									wayhold_obj.customer_waiting_num=wayhold_obj.customer_waiting_num-1;
									inMove=true;
									wait=false;
									suspended=false;
									reset_check_waiting_queue=true;
								}
							}
						}
					}

					// The counter wait animation is used only at the counter and while the level
					// has not failed; otherwise the idle wait animation plays.
					if(wayhold_obj.customer_on_counter && !UIManager.customer_stopped_fail_level){
						gameObject.GetComponent<customer_mode2>().counter_wait_anim();
					}else{
						gameObject.GetComponent<customer_mode2>().idle_wait_anim();
					}
				}
			}


			if (preventCollisionDistance > 0) { // Then if object has preventCollision logic, cast a ray and put a wait state if there is an obstacle.
				if (Physics.CapsuleCast(point1, point2, radius, transform.forward, out hit, preventCollisionDistance)) {
					if (!smoothCollisionPreventing) {
						wait = true; // If we have a hit within preventCollisionDistance then go to wait state.
					}
					else { // Calculate temporary speed if we want to object to smoothly stop before obstacle in front of it.
						// Speed scales linearly with the distance to the hit. With
						// initialMovementSpeed 5 and preventCollisionDistance 2, a hit 1 away
						// gives 2.5, and a hit 0.8 away gives 2.0, which is below 5/2 = 2.5, so
						// the object waits.
						this.movementSpeed = this.initialMovementSpeed * Vector3.Distance(this.transform.position, hit.point) / this.preventCollisionDistance;
						if(this.movementSpeed < (this.initialMovementSpeed / this.preventCollisionDistance)) wait = true;
					}
				} else {
					// With no hit, speed goes back to the stored initial speed, undoing any
					// slowdown.
					this.movementSpeed = this.initialMovementSpeed;
				}
			}

			// LookAt is applied before the axis filter, so the facing uses the unfiltered waypoint
			// position.
			if (dynamicWaypointsUpdate && currentWaypoint >= 0) { // Update coordinates in real time.
				if (this.targetPosition != this.wayHolder.waypoints[this.currentWaypoint].gameObject.transform.position) {
					this.targetPosition = this.wayHolder.waypoints[this.currentWaypoint].gameObject.transform.position;
					transform.LookAt(targetPosition);
					// Update target position if needed.
					this.targetPosition = IgnorePositionByAxis(this.targetPosition);
				}
			}
			
			// Moving needs no wait or suspension, a valid index (-1 means the route has ended), a
			// finished delay and a level that has not failed.
			if (!wait && !suspended && currentWaypoint >= 0 && delayTillTime < Time.time && !UIManager.customer_stopped_fail_level) { // Delay is over, Object is moving, or it's the end.
				this.inMove = true;
				
				if (Vector3.Distance(transform.position, targetPosition) < waypointActivationDistance) { // Activate waypoint if Object reaches it.
					// The delay is stored as an absolute time; the movement test above compares it
					// with Time.time on later frames.
					if (this.wayHolder.waypoints[this.currentWaypoint].delay > 0) { // If there is some delay then apply it.
						this.delayTillTime = Time.time + this.wayHolder.waypoints[this.currentWaypoint].delay;
					}


					if (this.wayHolder.waypoints[this.currentWaypoint].callFunction != string.Empty) { // If there is a function to call then call it.
						// SendMessage runs before currentWaypoint advances, so a handler that
						// reads currentWaypoint sees the waypoint just reached.
						SendMessage(this.wayHolder.waypoints[this.currentWaypoint].callFunction, SendMessageOptions.DontRequireReceiver);
					}

					if (this.wayHolder.waypoints[this.currentWaypoint].callFunction_2 != string.Empty) { // If there is a function to call then call it.
						SendMessage(this.wayHolder.waypoints[this.currentWaypoint].callFunction_2, SendMessageOptions.DontRequireReceiver);
					}
					
					if (this.wayHolder.waypoints[this.currentWaypoint].newMoverSpeed > 0) { // Defines if movement speed must be changed at this point of the route.
						ChangeWaypointMoverSpeed(this.wayHolder.waypoints[this.currentWaypoint].newMoverSpeed);
					}
					
					// previousWaypoint is what the exit-function check reads after the object
					// leaves this waypoint.
					previousWaypoint = currentWaypoint; // Remember previous waypoint.
					currentWaypoint = currentWaypoint + direction; // Next waypoint.

					if (currentWaypoint > this.wayHolder.waypoints.Count - 1 || currentWaypoint < 0) { // We are at the end of the waypoints array.
						switch (this.loopingType) {
						case LoopType.Once:
								
							// -1 fails the currentWaypoint >= 0 test, so the object stops moving.
							// The chain below is tried in order and only the first matching case
							// runs, so thief entry and the destroy flags take precedence over the
							// customer-type cases.
							currentWaypoint = -1;

							if(wayhold_obj.thief_on_entry){
								wayhold_obj.thief_on_entry=false;
								transform.FindChild("thief_icon").gameObject.SetActive(true);
								wayhold_obj.thief_start_enter();
							}else if(wayhold_obj.exit_without_cash_bool){
								Destroy(gameObject);
							}else if(destroy_gameobject){
								Destroy(gameObject);
							}else if(wayhold_obj.customer_type=="outsider"){
								wayhold_obj.init_basket_get=false;
								wayhold_obj.outsider_fn_set();
							}
							else if(wayhold_obj.init_basket_get){
								wayhold_obj.wait_on_basket_entry();
							}else if(wayhold_obj.customer_type=="thief"){
								wayhold_obj.create_dust_on_floor();
								wayhold_obj.thief_on_Foodcounter();
							}else if(!wayhold_obj.customer_on_counter){
								wayhold_obj.create_dust_on_floor();
								wayhold_obj.wait_on_Foodcounter();
							}else if(!wayhold_obj.end_customer){
								wayhold_obj.check_on_counter();
							}else{
								Destroy(gameObject);
							}
							
							
							break;
							
						case LoopType.Cycled:
							// Going back to index 0 makes the object travel straight from the last
							// waypoint to the first.
							currentWaypoint = 0;
							break;
							
						case LoopType.PingPong:
							direction = -direction;
							// Stepping back from the bounce point avoids visiting the end waypoint
							// twice. With 5 waypoints, index 5 becomes 3 after the flip.
							currentWaypoint = currentWaypoint + 2 * direction;
							break;
							
						case LoopType.SeveralTimes:
							// loopNumber starts at 1, so numberOfLoops 3 gives three passes; 0 or
							// 1 gives one pass.
							if (loopNumber < numberOfLoops) {
								currentWaypoint = 0;
								loopNumber++;
							} else {
								currentWaypoint = -1;
							}
							break;
						}
					}
					
					// The bool test on the waypoint is false for a destroyed Unity object. When
					// the index is in range but the waypoint is gone, the index steps back one so
					// the next frame targets the previous waypoint again.
					if (currentWaypoint >= 0 && this.wayHolder.waypoints[this.currentWaypoint]) {
						this.targetPosition = this.wayHolder.waypoints[this.currentWaypoint].gameObject.transform.position; // Get coordinates of next waypoint.
						
						// Update target position if needed.
						this.targetPosition = IgnorePositionByAxis(this.targetPosition);
					} else if (this.currentWaypoint < this.wayHolder.waypoints.Count && this.currentWaypoint >= 0) { // If waypoint is removed then show warning.
						currentWaypoint = currentWaypoint - direction;
						Debug.LogWarning("Waypoint is missed in " + wayHolder.gameObject.name);
					}
					
					// Arms the exit function of previousWaypoint; the branch below fires it once
					// and clears this flag.
					this.callExitFunction = true; // Call exiting function of current waypoint.
				} else {
					// The exit function fires once the object has moved beyond activation distance of
					// the waypoint just left.
					if (this.wayHolder.waypoints[previousWaypoint].callExitFunction != string.Empty && this.callExitFunction && Vector3.Distance(this.transform.position, this.wayHolder.waypoints[previousWaypoint].gameObject.transform.position) >= waypointActivationDistance) { // If there is an exiting function then call it...
						gameObject.SendMessage(this.wayHolder.waypoints[previousWaypoint].callExitFunction, SendMessageOptions.DontRequireReceiver); // ...just after finish of movement to waypoint.
						this.callExitFunction = false;
					}
				}
				
				// And, finally, follow te waypoints using different ways.
				if (this.followingType == FollowType.SmoothFacing) {
					// Slerp at a rate of Time.deltaTime turns gradually, while the forward move
					// continues, so tight turns may overshoot the waypoint.
					Quaternion rotation = Quaternion.LookRotation(targetPosition - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 1);
					transform.Translate(Vector3.forward * this.movementSpeed * Time.deltaTime);
				}
				if (this.followingType == FollowType.Facing) {
					transform.LookAt(targetPosition);
					transform.Translate(Vector3.forward * this.movementSpeed * Time.deltaTime);
				}
				
				if (this.followingType == FollowType.Simple) {
					// MoveOnPath moves the object and returns the position from before the step,
					// so direction1 points from the new position back to the old one, opposite to
					// the travel direction.
					Vector3 moveTo=MoveOnPath(transform.position,ref rotat);
					Vector3 direction1 = moveTo - transform.position;
					// Example: moving up and to the right makes direction1 point down and to the
					// left, angle1 is -135, and eulerAngles.z reads 225, which selects the third
					// branch below. Exact multiples of 90 match no branch and leave the sprite
					// unchanged.
					float angle1 = Mathf.Atan2 (direction1.y,direction1.x) * Mathf.Rad2Deg ;
					rotat = Quaternion.AngleAxis (angle1, Vector3.forward);

					if( rotat.eulerAngles.z  > 0)
					{
						if(rotat.eulerAngles.z  < 90)
						{
							if(currentWaypoint>0){
								if(wayHolder.waypoints[currentWaypoint].name=="way 0_10_22" && !in_anim_start){
									StartCoroutine("start_in_iemun");
									in_anim_start=true;
								}
							}
							
							type1();
						}
					}
					if( rotat.eulerAngles.z  > 90)
					{
						if(rotat.eulerAngles.z  < 180)
						{
							if(currentWaypoint>0){
								if(wayHolder.waypoints[currentWaypoint].name=="way 0_20"){
									way_6_fn();
								}else if(wayHolder.waypoints[currentWaypoint].name.Substring((wayHolder.waypoints[currentWaypoint].name.Length)-2)=="_2"){
									// int.Parse throws if callFunction is shorter than five
									// characters or has no digit at index 4.
									int tt=int.Parse(wayHolder.waypoints[currentWaypoint].callFunction.Substring(4,1))-1;
									if(tt==0){
										tt=1;
									}
									SendMessage("way_"+tt.ToString()+"_fn", SendMessageOptions.DontRequireReceiver);
								}
							}
							
							type2();
						}
					}
					if( rotat.eulerAngles.z  > 180)
					{
						
						if(rotat.eulerAngles.z  < 270)
						{
							if(currentWaypoint>0){
								if(wayHolder.waypoints[currentWaypoint].name=="way 0_18_11" && !out_anim_start){
									StartCoroutine("start_out_iemun");
									out_anim_start=true;
								}
							}
							type3();
						}
					}
					if(rotat.eulerAngles.z  > 270)
					{
						if(rotat.eulerAngles.z  < 360 )
						{
							if(currentWaypoint>0){
								if(wayHolder.waypoints[currentWaypoint].name=="way 0_20"){
									way_4_fn();
								}else if(wayHolder.waypoints[currentWaypoint].name.Substring((wayHolder.waypoints[currentWaypoint].name.Length)-2)=="_1"){
									// Mirror of the case above, raised by one and capped at 6:
									// "way_5_fn" sends "way_6_fn".
									int tt=int.Parse(wayHolder.waypoints[currentWaypoint].callFunction.Substring(4,1))+1;
									if(tt==7){
										tt=6;
									}
									SendMessage("way_"+tt.ToString()+"_fn", SendMessageOptions.DontRequireReceiver);
								}
							}
							
							type4();
						}
					}
					
				}
				
				
				if (this.followingType == FollowType.Simple2D) {
					// Rotates toward the target by a damped angle and always moves along local
					// right, so it curves toward the waypoint instead of heading straight to it.
					SmoothLookAt2D (transform, targetPosition, this.damping);
					transform.Translate(Vector3.right * this.movementSpeed * Time.deltaTime);
				}
				if (this.followingType == FollowType.Facing2D) {
					Vector3 dir = targetPosition - transform.position;
					float angle = Vector3.Angle (dir, transform.right);
					// Turns fully in one step when the heading is off by more than 3 degrees; the
					// sign of the cross product's z picks the direction of the turn.
					if (angle > 3f) {
						Vector3 tempEulerAngles;
						tempEulerAngles = transform.rotation.eulerAngles;
						tempEulerAngles.z = tempEulerAngles.z + Mathf.Sign (Vector3.Cross (transform.right, dir).z) * angle;
						transform.rotation = Quaternion.Euler (tempEulerAngles);
					}
					transform.Translate(Vector3.right * this.movementSpeed * Time.deltaTime);
				}
				if (this.followingType == FollowType.SmoothFacing2D) {
					Vector3 dir = targetPosition - transform.position;
					float angle = Vector3.Angle (dir, transform.right);
					if (angle > 3f) {
						Vector3 tempEulerAngles;
						tempEulerAngles = transform.rotation.eulerAngles;
						// The new z is the old z plus a damping-scaled step toward the target
						// angle.
						tempEulerAngles.z = tempEulerAngles.z + Mathf.Lerp(0, Mathf.Sign (Vector3.Cross (transform.right, dir).z) * angle, damping * Time.deltaTime);
						transform.rotation = Quaternion.Euler (tempEulerAngles);
					}
					transform.Translate(Vector3.right * this.movementSpeed * Time.deltaTime);
				}
				
				
			} else { // End of movements, stopping of Object or step to wait state.
				// A failed level sets suspended, which keeps the customer still in later frames
				// even when the level flag changes.
				if (UIManager.customer_stopped_fail_level) {
					suspended = true;
				}
				this.inMove = false;
			}
		}
	}
	
	// This function returns state of Object, true - is moving, false - isn't.
	private bool isMoving (){
		// Private, but SendMessage reaches private methods by name, so waypoint function strings
		// can call this and Suspend.
		return this.inMove;
	}
	
	// This function provide possibility to stop Object at any time.
	private void Suspend (bool state){
		this.suspended = state;
	}
	
	// Change actual movement speed of Object.
	private void ChangeWaypointMoverSpeed (float newSpeed){
		// Changing the initial speed too makes the collision slowdown scale from the new value.
		this.movementSpeed = newSpeed;
		this.initialMovementSpeed = this.movementSpeed;
	}
	
	// This functions remove effect from stron single axis.
	private Vector3 IgnorePositionByAxis (Vector3 positionToUpdate) {
		// Example: target (3,4,5) with the object at (0,0,9) and only Z ignored gives (3,4,9).
		Vector3 result = positionToUpdate;
		
		if (this.ignorePositionAtAxis_X) {
			result.x = this.transform.position.x;
		}
		if (this.ignorePositionAtAxis_Y) {
			result.y = this.transform.position.y;
		}
		if (this.ignorePositionAtAxis_Z) {
			result.z = this.transform.position.z;
		}
		
		return result;
	}
	
	// Smooth rotation.
	private void SmoothLookAt2D (Transform objectTransform, Vector2 targetPosition, float smoothingValue) {
		// The Vector2 parameter drops z, so the point is taken at z 0 and then converted into the
		// object's local space.
		Vector3 lookPos = objectTransform.InverseTransformPoint (targetPosition);
		float angle = Mathf.Atan2 (lookPos.y, lookPos.x) * Mathf.Rad2Deg;
		// LerpAngle from 0 turns by a fraction of the local angle each frame; with damping 3 at 60
		// fps that is about 5 percent of the angle.
		objectTransform.Rotate (0, 0, Mathf.LerpAngle (0, angle, Time.deltaTime * smoothingValue));
	}
	/// <summary>
	/// These four map the facing quadrant of the Simple follow type to one of the customer sprite
	/// variants.
	/// </summary>
	private void type1(){
		gameObject.GetComponent<customer_mode2>().change_img_to_1_rotate();
	}
	private void type2(){
		gameObject.GetComponent<customer_mode2>().change_img_to_1();
	}
	private void type3(){
		gameObject.GetComponent<customer_mode2>().change_img_to_2_rotate();
	}
	private void type4(){
		gameObject.GetComponent<customer_mode2>().change_img_to_2();
	}

	/// <summary>
	/// The handlers below share a layering pattern: body and chair at a base order, basket one
	/// above, eye two above, shadow one below, so the parts keep their order as a group. way_1_fn
	/// differs: its chair, basket and eye go far below the body.
	/// </summary>
	void way_in_fn(){
		if(wayhold_obj.end_customer){
			img_go.GetComponent<SpriteRenderer>().sortingOrder=-1990;
		}else{
			GetComponent<SpriteRenderer>().sortingOrder=-2000;
			img_go.GetComponent<SpriteRenderer>().sortingOrder=-2000;
			bask_go.GetComponent<SpriteRenderer>().sortingOrder=-1999;
			eye_go.GetComponent<SpriteRenderer>().sortingOrder=-1998;
			img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-2001;
		}
		
	}
	void way_6_fn(){
		GetComponent<SpriteRenderer>().sortingOrder=-1000;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-1000;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-999;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-998;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-1001;
	}
	void way_5_fn(){
		GetComponent<SpriteRenderer>().sortingOrder=-700;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-700;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-699;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-698;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-701;

	}
	
	void way_5_fn_2(){
		GetComponent<SpriteRenderer>().sortingOrder=-1000;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-1000;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-999;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-998;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-1001;

	}	
	void way_4_fn(){
		GetComponent<SpriteRenderer>().sortingOrder=-500;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-500;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-499;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-498;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-501;
	}	
	void way_3_fn(){
		GetComponent<SpriteRenderer>().sortingOrder=-300;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-300;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-299;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-298;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-301;
	}	
	void way_2_fn(){
		GetComponent<SpriteRenderer>().sortingOrder=-100;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-100;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-99;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-98;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-101;
	}
	void way_1_fn(){
		GetComponent<SpriteRenderer>().sortingOrder=-50;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-1100;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-1099;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-1098;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-51;
	}
	
	void way_4_fn_1(){
		GetComponent<BoxCollider2D>().enabled=true;
		GetComponent<SpriteRenderer>().sortingOrder=-640;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-640;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-639;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-638;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-641;
	}

	void way_0_13_fn(){
		GetComponent<SpriteRenderer>().sortingOrder=-1520;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-1520;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-1519;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-1518;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-1521;
	}

	void way_0_13_box_off(){
		GetComponent<BoxCollider2D>().enabled=false;
		GetComponent<SpriteRenderer>().sortingOrder=-1520;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-1520;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-1519;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-1518;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-1521;
	}
	
	void way_0_13_fn_2(){
		gameObject.GetComponent<customer_mode2>().change_img_to_2_rotate();
		GetComponent<SpriteRenderer>().sortingOrder=-1520;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-1520;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-1519;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-1518;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-1521;
	}

	void way_late_add(){
		GetComponent<SpriteRenderer>().sortingOrder=-1520;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-1520;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-1519;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-1518;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-1521;
	}

	void way_1790_fn(){
		GetComponent<SpriteRenderer>().sortingOrder=-1790;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-1790;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-1789;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-1788;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-1791;
	}

	void outsider_layer(){
		GetComponent<SpriteRenderer>().sortingOrder=-6000;
		img_go.GetComponent<SpriteRenderer>().sortingOrder=-6000;
		bask_go.GetComponent<SpriteRenderer>().sortingOrder=-5999;
		eye_go.GetComponent<SpriteRenderer>().sortingOrder=-5998;
		img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-6001;
		

	}
	
	/// <summary>
	/// MoveTowards never overshoots targetPosition, so arrival within activation distance is
	/// reached even at high speed. The rotation argument is not used here.
	/// </summary>
	public Vector3 MoveOnPath(Vector3 currentPosition,ref Quaternion rotation) {

		transform.position = Vector3.MoveTowards(currentPosition, targetPosition, movementSpeed *Time.smoothDeltaTime);
		
		return currentPosition;
	}

	private void customer_get_moveout_basket(){

		// Switches the basket sprite to the bag and flags the male or female goodbye sound from
		// the customer name before reporting to the basket counter.
		bask_go.GetComponent<SpriteRenderer>().sprite=cust_manage_obj.poly_bag;

		if(gameObject.GetComponent<customer_mode2>().cust_name=="kari" ||
		   gameObject.GetComponent<customer_mode2>().cust_name=="nikki" ||
		   gameObject.GetComponent<customer_mode2>().cust_name=="peppy" ||
		   gameObject.GetComponent<customer_mode2>().cust_name=="shiwi" ||
		   gameObject.GetComponent<customer_mode2>().cust_name=="milie" ||
		   gameObject.GetComponent<customer_mode2>().cust_name=="kappy" ||
		   gameObject.GetComponent<customer_mode2>().cust_name=="lily"){

			SoundHandler.isfemale_bye=true;
		}else{
			SoundHandler.ismale_bye=true;
		}

		GameObject countt=GameObject.Find("movein_basket");
		countt.GetComponent<basket_entry_counter_mode2>().add_moveout_basket();
	}
	
	private void drop_basket_on_counter(){
		// Clearing callFunction_2 on the waypoint held by wayHolder stops this handler firing
		// again at that waypoint, for any mover reading it.
		wayhold_obj.call_back_customer_on_counter_basket_drop();
		wayHolder.waypoints[this.currentWaypoint].callFunction_2=string.Empty;
	}
	
	void resume_customer_moving(){
		// Only at the last waypoint with a forgotten item; clearing customer_StartMoving halts
		// this script's Update until it is set again.
		if((Mathf.Abs(this.currentWaypoint)==(this.wayHolder.waypoints.Count-1)) && wayhold_obj.forget_item){
			customer_StartMoving=false;
			wayhold_obj.move_to_target();
			wayHolder.waypoints[this.currentWaypoint].callFunction_2=string.Empty;
		}
	}
	private void drop_item_fn(){
		if(wayhold_obj.forget_item){

			wayhold_obj.dd_droped();
			wayHolder.waypoints[this.currentWaypoint].callFunction_2=string.Empty;
		}
	}

	void customer_item_lost(){
		// Acts only for the customer named in wayhold_obj.cust_name; it suspends movement and
		// records the current waypoint as the place the item was dropped.
		if(wayhold_obj.forget_item &&  wayhold_obj.cust_name==gameObject.name){
			suspended=true;
			wayhold_obj.cust_forget_item_waypoint=this.wayHolder.waypoints[this.currentWaypoint];
			Debug.Log (wayhold_obj.cust_forget_item_waypoint);
			wayhold_obj.wait_for_dropped();
			wayHolder.waypoints[this.currentWaypoint].callFunction_2=string.Empty;
		}
	}

	void destroy_outside(){
		// Sets the flag read when a Once route ends, so the object is destroyed there.
		destroy_gameobject=true;
		wayHolder.waypoints[this.currentWaypoint].callFunction_2=string.Empty;
	}

	public void start_prank(){
		GameObject temp_food_counter_obj=GameObject.Find("Food_counter"+gameObject.GetComponent<customer_mode2>().food_counter_list[0]);
		// Integer Range(1,4) gives 1, 2 or 3, so spray comes up one time in three and the wet
		// floor otherwise.
		int sp=UnityEngine.Random.Range(1,4);
		string temp_prank_name=string.Empty;
		if(sp>=3){
			temp_prank_name="prank_spray";
			gameObject.GetComponent<customer_mode2>().spray_anim();
		}else{
			temp_prank_name="prank_wet_floor";
			gameObject.GetComponent<customer_mode2>().water_anim();

		}
		temp_food_counter_obj.GetComponent<Food_counter_mode2>().prank_type=temp_prank_name;
		// The counter's prank child object is switched on one second later by wait_small.
		StartCoroutine(wait_small(temp_food_counter_obj,temp_prank_name));

		transform.FindChild("request_bg").gameObject.SetActive(false);
		transform.FindChild("request_item").gameObject.SetActive(false);
	}

	private IEnumerator wait_small(GameObject goo, string prank_type_name){
		yield return new WaitForSeconds(1.0f);
		goo.transform.FindChild(prank_type_name).gameObject.SetActive(true);

	}

	public void stop_prank(){
		// Reads prank_type before clearing it, because the child to switch off is found by that
		// name.
		GameObject temp_food_counter_obj=GameObject.Find("Food_counter"+gameObject.GetComponent<customer_mode2>().food_counter_list[0]);
		temp_food_counter_obj.GetComponent<Food_counter_mode2>().prank_on=false;
		temp_food_counter_obj.transform.FindChild(temp_food_counter_obj.GetComponent<Food_counter_mode2>().prank_type).gameObject.SetActive(false);
		temp_food_counter_obj.GetComponent<Food_counter_mode2>().prank_type=string.Empty;

	}

	void OnMouseDown () {
		// A click only counts while a thief is in progress; clearing thief_on_process stops a
		// second click paying out again.
		if(wayhold_obj.customer_type=="thief" && wayhold_obj.thief_on_process){
			SoundHandler.isthief_catch=true;
			wayhold_obj.thief_on_process=false;
			// The reward is 25 percent truncated: total_money_given 130 gives 32.
			ps_obj.player_collect_money=ps_obj.player_collect_money+(int)(wayhold_obj.total_money_given*0.25f);
			customer_manager_mode2.bonus_amount=customer_manager_mode2.bonus_amount+(int)(wayhold_obj.total_money_given*0.25f);
			if((int)(wayhold_obj.total_money_given*0.25f)>0){
				GameObject.Find("thief_amount_anim").transform.position=transform.position+new Vector3(0,2,0);
				GameObject.Find("thief_amount_anim").transform.FindChild("anim_price1").GetComponent<TextMesh>().text=((int)(wayhold_obj.total_money_given*0.25f)).ToString();
				GameObject.Find("thief_amount_anim").transform.FindChild("anim_price2").GetComponent<TextMesh>().text=((int)(wayhold_obj.total_money_given*0.25f)).ToString();
				GameObject.Find("thief_amount_anim").transform.FindChild("anim_price1").gameObject.SetActive(true);
				GameObject.Find("thief_amount_anim").transform.FindChild("anim_price2").gameObject.SetActive(true);
				GameObject.Find("UI Root").GetComponent<UIManager>().thief_catch_anim(transform.position);
				GameObject.Find("UI Root").GetComponent<UIManager>().thief_amount_anim((int)(wayhold_obj.total_money_given*0.25f));
				StartCoroutine("thief_am_ani");
			
			}
			GameObject temp_food_counter_obj=GameObject.Find("Food_counter"+gameObject.GetComponent<customer_mode2>().food_counter_list[0]);
			// Removes the thief from the food counter's count before resetting the queue and
			// sending the thief out.
			temp_food_counter_obj.GetComponent<Food_counter_mode2>().waiting_customer_count=temp_food_counter_obj.GetComponent<Food_counter_mode2>().waiting_customer_count-1;
			wayhold_obj.reset_customer_queue_oncounter();
			wayhold_obj.thief_go_out();
		}
		
	}
	
	private IEnumerator thief_am_ani(){
		yield return new WaitForSeconds(2.0f);
		GameObject.Find("thief_amount_anim").transform.FindChild("anim_price1").gameObject.SetActive(false);
		GameObject.Find("thief_amount_anim").transform.FindChild("anim_price2").gameObject.SetActive(false);
	}

	void customer_listen_music(){
		// Acts only for the listening customer whose name matches name_listen, and only once the
		// music is done.
		if(wayhold_obj.customer_type=="listen_music" && wayhold_obj.listen_music_done && wayhold_obj.name_listen==this.name){

			wayhold_obj.listen_music_waiting();
			wayHolder.waypoints[this.currentWaypoint].callFunction_2=string.Empty;
		}
	}

	private IEnumerator start_in_iemun(){
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("movein_basket").transform.FindChild("layer1_inn").gameObject.SetActive(false);
		GameObject.Find("movein_basket").transform.FindChild("layer1_inn_2").gameObject.SetActive(true);

		// The door layer stays open for 1.0 s for slow customers, 0.8 s for normal ones and 0.6 s
		// for any other category.
		if(wayhold_obj.customer_category=="slow"){
			close_time=1.0f;
		}else if(wayhold_obj.customer_category=="normal"){
			close_time=0.8f;
		}else{
			close_time=0.6f;
		}

		yield return new WaitForSeconds(close_time);
		GameObject.Find("movein_basket").transform.FindChild("layer1_inn").gameObject.SetActive(true);
		GameObject.Find("movein_basket").transform.FindChild("layer1_inn_2").gameObject.SetActive(false);

	}

	private IEnumerator start_out_iemun(){
		yield return new WaitForSeconds(0);

		GameObject.Find("moveout_basket").transform.FindChild("layer1_out").gameObject.SetActive(false);
		GameObject.Find("moveout_basket").transform.FindChild("layer1_out_2").gameObject.SetActive(true);
		if(wayhold_obj.customer_category=="slow"){
			close_time=1.0f;
		}else if(wayhold_obj.customer_category=="normal"){
			close_time=0.8f;
		}else{
			close_time=0.6f;
		}
		
		yield return new WaitForSeconds(close_time);
		GameObject.Find("moveout_basket").transform.FindChild("layer1_out").gameObject.SetActive(true);
		GameObject.Find("moveout_basket").transform.FindChild("layer1_out_2").gameObject.SetActive(false);

	}


	void door_open(){


		// Doors are shared: the open animation starts only for the first customer at the door, and
		// each name is recorded.
		if(cust_manage_obj.customer_on_door.Count==0){
			GameObject.Find("door_right").GetComponent<Animator>().enabled=true;
			GameObject.Find("door_left").GetComponent<Animator>().enabled=true;
			
			
			GameObject.Find("door_right").GetComponent<Animator>().SetBool("door_right",true);
			GameObject.Find("door_left").GetComponent<Animator>().SetBool("door_left",true);
		}

		cust_manage_obj.customer_on_door.Add(this.name);

	}
	void door_open_layer(){

		GetComponent<SpriteRenderer>().sortingOrder=-7000;
	}
	void door_close(){

		// Remove takes out one entry for this name, and the doors close only once the list is
		// empty.
		cust_manage_obj.customer_on_door.Remove(this.name);
		if(cust_manage_obj.customer_on_door.Count==0){
			GameObject.Find("door_right").GetComponent<Animator>().enabled=true;
			GameObject.Find("door_left").GetComponent<Animator>().enabled=true;
			
			
			GameObject.Find("door_right").GetComponent<Animator>().SetBool("door_right",false);
			GameObject.Find("door_left").GetComponent<Animator>().SetBool("door_left",false);
		}

	}

	void OnTriggerEnter2D(Collider2D other){
		switch(other.gameObject.name){

		case "foutside":
			GetComponent<SpriteRenderer>().sortingOrder=-6000;
			img_go.GetComponent<SpriteRenderer>().sortingOrder=-6000;
			bask_go.GetComponent<SpriteRenderer>().sortingOrder=-5999;
			eye_go.GetComponent<SpriteRenderer>().sortingOrder=-5998;
			img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder=-6001;
			break;
		case "prank_wet_floor":
			// Prank, thief and exiting customers do not slip. Disabling the collider keeps this
			// trigger from starting the fall twice.
			if(wayhold_obj.customer_type != "prank" && wayhold_obj.customer_type != "thief" && !wayhold_obj.exit_customer){
				GetComponent<BoxCollider2D>().enabled=false;

				slip_name1=other.GetComponent<wet_floor_mode2>().food_counter_name;
				StartCoroutine(fall_wait_anim(slip_name1));
			}

			break;
		}
			
	}

	IEnumerator fall_wait_anim(string slip_name){
		// After 0.3 s the customer stops and falls, and after 2 more seconds it is sent back using
		// the counter name taken from the wet floor.
		yield return new WaitForSeconds(0.3f);
		suspended=true;
		gameObject.GetComponent<customer_mode2>().fall_anim();
		yield return new WaitForSeconds(2.0f);
		wayhold_obj.slipped_customer_go_back(slip_name);

	}
}
