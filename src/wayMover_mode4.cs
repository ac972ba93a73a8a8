/*
 * Moves a customer sprite along the waypoints of a wayHolder_mode4 and runs the shop-queue,
 * layering and event behaviour around that walk. Start picks the first waypoint and target. While
 * customer_StartMoving is set, each Update first joins or advances one of three queues: basket
 * entry, a food counter, or the cash counter at Food_counter1000. It then applies the stop
 * distance that holds a queued customer behind the one ahead, applies optional collision slowing,
 * and finally steps toward targetPosition. Reaching a waypoint starts its delay, sends its
 * callFunction and callFunction_2 by SendMessage and advances the index per loopingType; at the
 * end of a Once path the wayHolder_mode4 state decides what the customer does next. State is
 * shared through public flags set by other scripts and through counters and name lists on the
 * basket, food counter and cash counter objects.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Several private methods below are reached by name rather than by direct calls: Update sends
/// waypoint callFunction strings and way_N_fn names through SendMessage, and Unity calls
/// OnMouseDown and OnTriggerEnter2D itself.
/// </summary>
public class wayMover_mode4 : MonoBehaviour {

    /// <summary>
    /// Selects one of the movement branches at the end of Update: the 3D types head along local
    /// forward, the 2D types along local right, and Simple moves straight with MoveTowards and also
    /// picks the sprite facing.
    /// </summary>
    public enum FollowType { Simple, Facing, SmoothFacing, SmoothDamping, Simple2D, Facing2D, SmoothFacing2D }
    public FollowType followingType = FollowType.Simple;

    /// <summary>
    /// Only consulted when the index steps past either end of the list; Once ends the path at -1
    /// and runs the customer end-of-path dispatch in Update.
    /// </summary>
    public enum LoopType { Once, Cycled, PingPong, SeveralTimes }
    public LoopType loopingType = LoopType.Once;

	public bool ignorePositionAtAxis_X,  ignorePositionAtAxis_Y,  ignorePositionAtAxis_Z;      // make true if mover must ignore change position on axis.

    public wayHolder_mode4 wayHolder;
    /// <summary>
    /// Turn-rate factor for Simple2D and SmoothFacing2D, multiplied by Time.deltaTime each frame.
    /// </summary>
    public float damping = 3f;
	public bool MoveOnWayImmediately;		// Activate this to immediate start following at way
	public bool StartFromNearestWaypoint;	// Activate this to start following from the nearest Waypoint
	public float movementSpeed = 5f;
	/// <summary>
	/// Arrival radius: a waypoint counts as reached once the distance to the axis-filtered target
	/// drops below this, and the exit callback is sent once the mover is at least this far from the
	/// previous waypoint.
	/// </summary>
	public float waypointActivationDistance = 0.01f;
	/// <summary>
	/// Either +1 or -1; only PingPong flips it, and the missing-waypoint recovery steps back
	/// against it.
	/// </summary>
	int direction = 1;
	/// <summary>
	/// Position of currentWaypoint after IgnorePositionByAxis; both the movement step and the queue
	/// stop-distance check measure against it.
	/// </summary>
	public Vector3 targetPosition = Vector3.zero;
	public int numberOfLoops;
	/// <summary>
	/// Counts passes for SeveralTimes starting from 1, so numberOfLoops 3 gives three passes along
	/// the path.
	/// </summary>
	int loopNumber = 1;
	/// <summary>
	/// Zero turns collision checking off; otherwise this is the length of the forward capsule cast
	/// in Update.
	/// </summary>
	public float preventCollisionDistance = 0f;
	public bool smoothCollisionPreventing = false;
	public bool dynamicWaypointsUpdate = false;
	/// <summary>
	/// Index into wayHolder.waypoints; -1 means the path has ended, and Update then stops moving
	/// the customer.
	/// </summary>
	public int currentWaypoint = 0;
	/// <summary>
	/// Time.time before which movement stays paused after reaching a waypoint with a delay.
	/// </summary>
	float delayTillTime = 0f;
	bool inMove = false;
	/// <summary>
	/// Holds movement while true; set by the queue stop check, Suspend, slipping and lost items,
	/// and cleared by the queue advance paths in Update.
	/// </summary>
	public bool suspended = false;
	public int previousWaypoint = 0;
	/// <summary>
	/// Baseline speed that collision slowing scales from and returns to; ChangeWaypointMoverSpeed
	/// replaces it as well.
	/// </summary>
	float initialMovementSpeed;
	bool callExitFunction;
    /// <summary>
    /// Master gate for Update: nothing in it runs until another script sets this.
    /// </summary>
    public bool customer_StartMoving;
    /// <summary>
    /// Distance from targetPosition at which the customer halts behind a queue; only used when it
    /// is above zero and stop_next_bool is set.
    /// </summary>
    public float stop_next_customer_dist;
    public bool stop_next_bool;
    /// <summary>
    /// Request flags consumed by Update: each check flag joins a queue on reaching the last
    /// waypoint, each reset flag recomputes the place after the queue moves, and each is cleared
    /// once handled.
    /// </summary>
    public bool check_wait_on_enter;
    public bool reset_check_wait_on_enter;
    public bool check_waiting_queue;
    public bool reset_check_waiting_queue;
    public bool check_waiting_queue_counter;
    public bool reset_check_waiting_queue_counter;
    /// <summary>
    /// Shared basket-entry queue holding a waiting count and a name list, found by name in Start.
    /// </summary>
    basket_entry_counter_mode4 bask_count_obj;
    wayHolder_mode4 wayhold_obj;
    /// <summary>
    /// Facing computed by the Simple follow branch; its z angle decides which sprite image is
    /// shown.
    /// </summary>
    Quaternion rotat = Quaternion.identity;
    Player_script_mode4 ps_obj;
    public int prank_count;
    /// <summary>
    /// Make the basket open-and-close coroutines start at most once per mover.
    /// </summary>
    bool in_anim_start,out_anim_start;
    customer_manager_mode4 cust_manage_obj;
    public GameObject img_go,bask_go,eye_go;
    /// <summary>
    /// Counter name taken from the wet floor that tripped this customer; handed back to the
    /// wayHolder_mode4 after the fall.
    /// </summary>
    string slip_name1 = string.Empty;
    /// <summary>
    /// Overwritten by the basket coroutines from customer_category before each wait.
    /// </summary>
    float close_time = 0.4f;
    /// <summary>
    /// Set by destroy_outside so that the next end of a Once path destroys this object.
    /// </summary>
    bool destroy_gameobject;

    void Start() {
        // GameObject.Find returns null when no object has the name, so a missing customer_manager,
        // movein_basket or Player object makes these lines throw.
        cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode4>();
        bask_count_obj = GameObject.Find("movein_basket").GetComponent<basket_entry_counter_mode4>();
        ps_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();
        wayhold_obj = gameObject.GetComponent<wayHolder_mode4>();
        // Thieves and outsiders never join the basket-entry queue; every other customer starts
        // with that join request armed.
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
		// Rotation is frozen so physics contacts cannot turn the sprite.
		if (GetComponent<Rigidbody> ())
			GetComponent<Rigidbody> ().freezeRotation = true;
		initialMovementSpeed = movementSpeed;
        if (wayhold_obj.customer_type == "prank") {
            prank_count = Random.Range(1, 2);
        }
		// Linear search for the waypoint closest to the current position, measured after axis
		// filtering; the strict less-than keeps the lowest index on ties.
		if (StartFromNearestWaypoint) {
			Vector3 waypointTargetPosition = new Vector3 ();
			int nearestWaypoint = 0;
			float shortestDistance = Mathf.Infinity;
			for (int key = 0; key < wayHolder.waypoints.Count; key++) {
				waypointTargetPosition = wayHolder.waypoints [key].gameObject.transform.position;
				waypointTargetPosition = IgnorePositionByAxis (waypointTargetPosition);
				float vc = Vector3.Distance (transform.position, waypointTargetPosition);
				if (vc < shortestDistance) {
					nearestWaypoint = key;
					shortestDistance = vc;
				}
			}
			currentWaypoint = nearestWaypoint;
		} else
			currentWaypoint = 0;
		// Snaps onto the chosen waypoint instead of walking to it.
		if (MoveOnWayImmediately)
			transform.position = wayHolder.waypoints [currentWaypoint].gameObject.transform.position;
		// The target is filtered so that an ignored axis keeps this object's own coordinate and
		// never needs travelling.
		targetPosition = wayHolder.waypoints [currentWaypoint].gameObject.transform.position;
		targetPosition = IgnorePositionByAxis (targetPosition);
	}

	void Update() {
        // A thief's food-counter join request is cancelled every frame, so thieves never enter
        // that queue.
        if (wayhold_obj.customer_type == "thief") {
            check_waiting_queue = false;
        }
        if (customer_StartMoving) {
            // When true, movement is held for this frame only; it is recomputed every frame from
            // the stop check and the collision cast.
            bool isoffsetAllowed = false;
            RaycastHit sphereCastResult;
            sphereCastResult = new RaycastHit();
            Vector3 start = transform.position;
            // start equals end, so the capsule cast below sweeps a sphere of radius 0.5 along
            // forward.
            Vector3 end = start;
            // Basket-entry queue join, on the last waypoint when others already wait and this name
            // is not yet listed; with nobody waiting it does not run. The spacing is 0.3 per
            // customer ahead. Example: count 2 gives a stop distance of 0.6, the count becomes 3,
            // the place is 2, and all five renderers drop 8 sorting steps, so this customer draws
            // behind those ahead.
            if (check_wait_on_enter && bask_count_obj.waiting_customer_count > 0 && Mathf.Abs(currentWaypoint) == this.wayHolder.waypoints.Count - 1 && !bask_count_obj.waiting_customer_name.Contains(gameObject.name)) {
                gameObject.GetComponent<wayMover_mode4>().stop_next_bool = true;
                gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 0.3f * bask_count_obj.waiting_customer_count;
                bask_count_obj.waiting_customer_count++;
                bask_count_obj.waiting_customer_name.Add(gameObject.name);
                wayhold_obj.customer_waiting_num = bask_count_obj.waiting_customer_count - 1;
                SpriteRenderer img = gameObject.GetComponent<SpriteRenderer>();
                img.sortingOrder = img.sortingOrder - (wayhold_obj.customer_waiting_num * 4);
                SpriteRenderer shadow = img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>();
                shadow.sortingOrder = shadow.sortingOrder - (wayhold_obj.customer_waiting_num * 4);
                SpriteRenderer img1 = img_go.GetComponent<SpriteRenderer>();
                img1.sortingOrder = img1.sortingOrder - (wayhold_obj.customer_waiting_num * 4);
                SpriteRenderer bask_renderer = bask_go.GetComponent<SpriteRenderer>();
                bask_renderer.sortingOrder = bask_renderer.sortingOrder - (wayhold_obj.customer_waiting_num * 4);
                SpriteRenderer eye_renderer = eye_go.GetComponent<SpriteRenderer>();
                eye_renderer.sortingOrder = eye_renderer.sortingOrder - (wayhold_obj.customer_waiting_num * 4);
                check_wait_on_enter = false;
            } else if (reset_check_wait_on_enter && bask_count_obj.waiting_customer_count > 0) {
                customer_StartMoving = true;
                gameObject.GetComponent<wayMover_mode4>().stop_next_bool = true;
                gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 0.3f * wayhold_obj.customer_waiting_num;
                if (wayhold_obj.init_basket_get) {
                    SpriteRenderer img = gameObject.GetComponent<SpriteRenderer>();
                    img.sortingOrder = -2000 - (wayhold_obj.customer_waiting_num * 4);
                    SpriteRenderer shadow = img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>();
                    shadow.sortingOrder = shadow.sortingOrder - (wayhold_obj.customer_waiting_num * 4);
                    SpriteRenderer img1 = img_go.GetComponent<SpriteRenderer>();
                    img1.sortingOrder = -2000 - (wayhold_obj.customer_waiting_num * 4);
                    SpriteRenderer bask_renderer = bask_go.GetComponent<SpriteRenderer>();
                    bask_renderer.sortingOrder = -2000 - (wayhold_obj.customer_waiting_num * 4);
                    SpriteRenderer eye_renderer = eye_go.GetComponent<SpriteRenderer>();
                    eye_renderer.sortingOrder = -2000 - (wayhold_obj.customer_waiting_num * 4);
                }
                inMove = true;
                isoffsetAllowed = false;
                suspended = false;
                reset_check_wait_on_enter = false;
            }

            // Food counter join: the counter object is found by name from the first id in
            // food_counter_list. It uses the same 0.3 spacing per customer ahead as the basket
            // queue, but sorting drops by the place number itself, and the eye sprite is hidden
            // while queued.
            if (check_waiting_queue && gameObject.GetComponent<customer_mode4>().food_counter_list.Count > 0 && GameObject.Find("Food_counter" + gameObject.GetComponent<customer_mode4>().food_counter_list[0]).transform.GetComponent<Food_counter_mode4>().waiting_customer_count > 0 && Mathf.Abs(currentWaypoint) == this.wayHolder.waypoints.Count - 1 && !GameObject.Find("Food_counter" + gameObject.GetComponent<customer_mode4>().food_counter_list[0]).transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Contains(gameObject.name)) {
                GameObject gg = GameObject.Find("Food_counter" + gameObject.GetComponent<customer_mode4>().food_counter_list[0]);
                gameObject.GetComponent<wayMover_mode4>().stop_next_bool = true;
                gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 0.3f * gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_count;
                gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_count++;
                gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Add(gameObject.name);
                wayhold_obj.customer_waiting_num = gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_count - 1;
                SpriteRenderer img = gameObject.GetComponent<SpriteRenderer>();
                img.sortingOrder = img.sortingOrder - (wayhold_obj.customer_waiting_num);
                SpriteRenderer img1 = img_go.GetComponent<SpriteRenderer>();
                img1.sortingOrder = img1.sortingOrder - (wayhold_obj.customer_waiting_num);
                SpriteRenderer bask_renderer = bask_go.GetComponent<SpriteRenderer>();
                bask_renderer.sortingOrder = bask_renderer.sortingOrder - (wayhold_obj.customer_waiting_num);
                SpriteRenderer eye_renderer = eye_go.GetComponent<SpriteRenderer>();
                eye_renderer.sortingOrder = eye_renderer.sortingOrder - (wayhold_obj.customer_waiting_num);
                eye_go.GetComponent<SpriteRenderer>().enabled = false;
                SpriteRenderer shadow = img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>();
                shadow.sortingOrder = shadow.sortingOrder - (wayhold_obj.customer_waiting_num);
                check_waiting_queue = false;
            }

            // Food counter advance: recomputes the stop distance from the current place and
            // resumes; the customer at place 0 shows the eye sprite again.
            if (reset_check_waiting_queue && gameObject.GetComponent<customer_mode4>().food_counter_list.Count > 0 && GameObject.Find("Food_counter" + gameObject.GetComponent<customer_mode4>().food_counter_list[0]).transform.GetComponent<Food_counter_mode4>().waiting_customer_count > 0) {
                customer_StartMoving = true;
                gameObject.GetComponent<wayMover_mode4>().stop_next_bool = true;
                gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 0.3f * wayhold_obj.customer_waiting_num;
                inMove = true;
                isoffsetAllowed = false;
                suspended = false;
                reset_check_waiting_queue = false;
                if (wayhold_obj.customer_waiting_num == 0)
                    eye_go.GetComponent<SpriteRenderer>().enabled = true;
            }

            // Cash counter join, which needs at least one name already listed. The spacing is 1.0
            // plus 0.2 per customer ahead, so count 2 gives 1.4. Here sorting rises by the place
            // plus 3, and the shadow rises by four times the place.
            if (check_waiting_queue_counter && GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode4>().waiting_customer_name.Count > 0 && currentWaypoint == this.wayHolder.waypoints.Count - 1) {
                GameObject gg = GameObject.Find("Food_counter1000");

                gameObject.GetComponent<wayMover_mode4>().stop_next_bool = true;
                gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 1.0f + 0.2f * gg.GetComponent<cash_counter_script_mode4>().waiting_customer_count;
                gg.GetComponent<cash_counter_script_mode4>().waiting_customer_count++;
                gg.GetComponent<cash_counter_script_mode4>().waiting_customer_name.Add(gameObject.name);
                wayhold_obj.customer_waiting_num = gg.transform.GetComponent<cash_counter_script_mode4>().waiting_customer_count - 1;
                SpriteRenderer img = gameObject.GetComponent<SpriteRenderer>();
                img.sortingOrder = img.sortingOrder + (wayhold_obj.customer_waiting_num + 3);
                SpriteRenderer img1 = img_go.GetComponent<SpriteRenderer>();
                img1.sortingOrder= img1.sortingOrder + (wayhold_obj.customer_waiting_num + 3);
                SpriteRenderer bask_renderer = bask_go.GetComponent<SpriteRenderer>();
                bask_renderer.sortingOrder = bask_renderer.sortingOrder + (wayhold_obj.customer_waiting_num + 3);
                SpriteRenderer eye_renderer = eye_go.GetComponent<SpriteRenderer>();
                eye_renderer.sortingOrder = eye_renderer.sortingOrder + (wayhold_obj.customer_waiting_num + 3);
                SpriteRenderer shadow = img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>();
                shadow.sortingOrder = shadow.sortingOrder + (wayhold_obj.customer_waiting_num * 4);
                check_waiting_queue_counter = false;
            }
            // Cash counter advance: place -1 removes the stop entirely. Place 0 leaves
            // stop_next_bool set with a zero distance, which the stop check below ignores, so the
            // customer walks on to the target. Other places use 1.0 + 0.2 per place, so place 2
            // gives 1.4.
            if (reset_check_waiting_queue_counter && GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode4>().waiting_customer_name.Count > 0) {
                check_waiting_queue_counter = false;
                customer_StartMoving = true;
                if (wayhold_obj.customer_waiting_num == -1) {
                    gameObject.GetComponent<wayMover_mode4>().stop_next_bool = false;
                    gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 0.0f;
                } else {
                    if (wayhold_obj.customer_waiting_num == 0)
                        gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 0.0f;
                    else
                        gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 1.0f + 0.2f * (wayhold_obj.customer_waiting_num);

                    gameObject.GetComponent<wayMover_mode4>().stop_next_bool = true;
                }
                inMove = true;
                isoffsetAllowed = false;
                suspended = false;
                reset_check_waiting_queue_counter = false;
            }

            // Stop check: once within the stop distance of the target, movement is held and
            // suspended is set, so the customer stays put until one of the advance paths above
            // clears suspended.
            if (stop_next_customer_dist > 0 && stop_next_bool) {
                float dist = Vector3.Distance(transform.position, targetPosition);
                if (dist <= stop_next_customer_dist) {
                    isoffsetAllowed = true;
                    suspended = true;
                    transform.FindChild("request_bg").gameObject.SetActive(false);
                    transform.FindChild("request_item").gameObject.SetActive(false);
                    // A customer queued at a food counter without the entry basket is placed at a
                    // fixed offset from the customer listed second from the end of that counter's
                    // list.
                    if (gameObject.GetComponent<customer_mode4>().food_counter_list.Count > 0 && !wayhold_obj.init_basket_get) {
                        GameObject gg = GameObject.Find("Food_counter" + gameObject.GetComponent<customer_mode4>().food_counter_list[0]);
                        if (!wayhold_obj.customer_on_counter && 
                            gg.transform.GetComponent<Food_counter_mode4>().food_name != "milk"
                            && !wayhold_obj.forget_item && gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Count>1) {
                            // Subtracting (-0.26, -0.13) puts this customer 0.26 to the right of
                            // and 0.13 above that customer.
                            if (GameObject.Find(gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_name[gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Count - 2]) != null) {
                                transform.localPosition = GameObject.Find(gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_name[gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Count - 2]).transform.position - new Vector3(-0.26f, -0.13f);
                            } else {
                                Debug.Log("kkkkkkkkkkkkkkk");
                                // If that customer's object is gone, its name and one count are
                                // removed, this customer's place drops by one, and
                                // reset_check_waiting_queue is armed so the next frame recomputes
                                // the stop from the new place.
                                gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.RemoveAt(gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Count - 2);
                                gg.transform.GetComponent<Food_counter_mode4>().waiting_customer_count--;
                                customer_StartMoving = true;
                                gameObject.GetComponent<wayMover_mode4>().stop_next_bool = false;
                                gameObject.GetComponent<wayMover_mode4>().stop_next_customer_dist = 0.0f;
                                wayhold_obj.customer_waiting_num--;
                                inMove = true;
                                isoffsetAllowed = false;
                                suspended = false;
                                reset_check_waiting_queue = true;
                            }

                        }
                    }
                    // Held customers play the counter-wait animation once they are at the counter
                    // and the idle wait otherwise; the fail-level flag forces the idle wait.
                    if (wayhold_obj.customer_on_counter && !UIManager.customer_stopped_fail_level) {
                        gameObject.GetComponent<customer_mode4>().counter_wait_anim();
                    } else {
                        gameObject.GetComponent<customer_mode4>().idle_wait_anim();
                    }
                }
            }
            // Collision slowing uses a 3D physics cast, so only 3D colliders ahead along forward
            // are detected.
            if (preventCollisionDistance > 0) {
                if (Physics.CapsuleCast(start, end, 0.5f, transform.forward, out sphereCastResult, preventCollisionDistance)) {
                    if (!smoothCollisionPreventing)
                        isoffsetAllowed = true;
                    else {
                        // Speed scales with the distance to the hit. Example: an initial speed of
                        // 5, preventCollisionDistance 2 and a hit 1 away give 2.5. The threshold
                        // is 5 / 2 = 2.5, so any closer hit holds movement this frame.
                        movementSpeed = initialMovementSpeed * Vector3.Distance(transform.position, sphereCastResult.point) / preventCollisionDistance;
                        if (movementSpeed < initialMovementSpeed / preventCollisionDistance) {
                            isoffsetAllowed = true;
                        }
                    }
                } else {
                    // With nothing ahead, the unslowed speed is restored.
                    movementSpeed = initialMovementSpeed;
                }
            }

            // Follows waypoints that move at runtime. The comparison uses the raw waypoint
            // position while targetPosition holds the filtered one, and LookAt turns toward the
            // unfiltered point.
            if (dynamicWaypointsUpdate && currentWaypoint >= 0 && targetPosition != wayHolder.waypoints[currentWaypoint].gameObject.transform.position) {
                targetPosition = wayHolder.waypoints[currentWaypoint].gameObject.transform.position;
                transform.LookAt(targetPosition);
                targetPosition = IgnorePositionByAxis(targetPosition);
            }
            // Movement runs only when the customer is not held, the path has not ended, any
            // waypoint delay has expired and the fail-level flag is clear.
            if (!suspended && !isoffsetAllowed && currentWaypoint >= 0 && delayTillTime < Time.time && !UIManager.customer_stopped_fail_level) {
                inMove = true;
                // Arrival handling runs in the frame the mover first comes within the activation
                // radius; advancing the index moves the target away, so it does not repeat.
                if (Vector3.Distance(transform.position, targetPosition) < waypointActivationDistance) {
                    // The delay is read before the index advances, so the pause happens at the
                    // waypoint just reached.
                    if (wayHolder.waypoints[currentWaypoint].delay > 0) {
                        delayTillTime = Time.time + wayHolder.waypoints[currentWaypoint].delay;
                    }

                    // SendMessage reaches every component on this GameObject and runs before the
                    // index advances. Handlers below that clear callFunction_2 therefore clear it
                    // on the waypoint just reached. DontRequireReceiver ignores names that have no
                    // handler.
                    if (wayHolder.waypoints[currentWaypoint].callFunction != string.Empty) SendMessage(wayHolder.waypoints[currentWaypoint].callFunction, SendMessageOptions.DontRequireReceiver);
                    if (wayHolder.waypoints[currentWaypoint].callFunction_2 != string.Empty) SendMessage(wayHolder.waypoints[currentWaypoint].callFunction_2, SendMessageOptions.DontRequireReceiver);

                    // A new speed also becomes the baseline for collision slowing.
                    if (wayHolder.waypoints[currentWaypoint].newMoverSpeed > 0f) {
                        ChangeWaypointMoverSpeed(wayHolder.waypoints[currentWaypoint].newMoverSpeed);
                    }

                    previousWaypoint = currentWaypoint;
                    currentWaypoint = currentWaypoint + direction;
                    // The index has stepped past either end of the list; which end depends on
                    // direction.
                    if (currentWaypoint > wayHolder.waypoints.Count - 1 || currentWaypoint < 0) {
                        switch (loopingType) {
                            // End-of-path dispatch, checked in this order: thief entering, leaving
                            // without cash, destroy request, outsider, holding the entry basket,
                            // thief at a counter, not yet at a counter, at a counter and not the
                            // last customer; anything else is destroyed.
                            case LoopType.Once:
                                currentWaypoint = -1;
                                if (wayhold_obj.thief_on_entry) {
                                    wayhold_obj.thief_on_entry = false;
                                    transform.FindChild("thief_icon").gameObject.SetActive(true);
                                    wayhold_obj.thief_start_enter();
                                } else if(wayhold_obj.exit_without_cash_bool){
                                    Destroy(gameObject);
                                } else if (destroy_gameobject) {
                                    Destroy(gameObject);
                                } else if (wayhold_obj.customer_type == "outsider") {
                                    wayhold_obj.init_basket_get = false;
                                    wayhold_obj.outsider_fn_set();
                                } else if (wayhold_obj.init_basket_get) {
                                    wayhold_obj.wait_on_basket_entry();
                                } else if (wayhold_obj.customer_type == "thief") {
                                    wayhold_obj.create_dust_on_floor();
                                    wayhold_obj.thief_on_Foodcounter();
                                } else if (!wayhold_obj.customer_on_counter) {
                                    wayhold_obj.create_dust_on_floor();
                                    wayhold_obj.wait_on_Foodcounter();
                                } else if (!wayhold_obj.end_customer) {
                                    wayhold_obj.check_on_counter();
                                } else {
                                    Destroy(gameObject);
                                }
                            
                                break;
                            case LoopType.Cycled:
                                currentWaypoint = 0;
                                break;
                            // Example with 5 waypoints moving forward: index 4 steps to 5,
                            // direction flips to -1, and 5 + 2 * (-1) gives 3, so the end waypoint
                            // is not visited twice.
                            case LoopType.PingPong:
                                direction = -direction;
                                currentWaypoint = currentWaypoint + 2 * direction;
                                break;
                            case LoopType.SeveralTimes:
                                // loopNumber starts at 1, so the path runs numberOfLoops times in
                                // total before ending at -1.
                                if (loopNumber < numberOfLoops) {
                                    currentWaypoint = 0;
                                    loopNumber++;
                                } else {
                                    currentWaypoint = -1;
                                }
                                break;
                        }
                    }
                    // Unity's object test treats a destroyed or unassigned waypoint as false.
                    if (currentWaypoint >= 0 && wayHolder.waypoints[currentWaypoint]) {
                        targetPosition = wayHolder.waypoints[currentWaypoint].gameObject.transform.position;
                        targetPosition = IgnorePositionByAxis(targetPosition);
                    } else {
                        // A missing waypoint inside the range steps the index back by one against
                        // direction and logs a warning; an index of -1 skips this and leaves the
                        // mover stopped.
                        if (currentWaypoint < wayHolder.waypoints.Count && currentWaypoint >= 0) {
                            currentWaypoint = currentWaypoint - direction;
                            Debug.LogWarning("Waypoint is missed in " + wayHolder.gameObject.name);
                        }
                    }
                    // Arms the exit callback of the waypoint just left. It is sent once, when the
                    // mover is at least the activation distance away from that waypoint.
                    callExitFunction = true;
                }
                else if (wayHolder.waypoints[previousWaypoint].callExitFunction != string.Empty)
                    if (callExitFunction && Vector3.Distance(transform.position, wayHolder.waypoints[previousWaypoint].gameObject.transform.position) >= waypointActivationDistance) {
                        SendMessage(wayHolder.waypoints[previousWaypoint].callExitFunction, SendMessageOptions.DontRequireReceiver);
                        callExitFunction = false;
                    }

                // SmoothFacing turns part of the way toward the target each frame, scaled by
                // Time.deltaTime, then moves along local forward, so its path can curve around a
                // waypoint.
                if (followingType == FollowType.SmoothFacing) {
                    Quaternion lookAtWP1 = Quaternion.LookRotation(targetPosition - transform.position);
                    transform.rotation = Quaternion.Slerp(transform.rotation, lookAtWP1, Time.deltaTime * 1f);
                    transform.Translate(Vector3.forward * movementSpeed * Time.deltaTime);
                }
                if (followingType == FollowType.Facing) {
                    // Facing turns straight at the target every frame and moves along local
                    // forward.
                    transform.LookAt(targetPosition);
                    transform.Translate(Vector3.forward * movementSpeed * Time.deltaTime);
                }
                if (followingType == FollowType.Simple) {
                    // MoveOnPath moves the transform with MoveTowards and returns the position
                    // from before the step, so directionToNextPoint points opposite to the motion.
                    // Example: walking down and to the left gives a vector up and to the right, an
                    // angle between 0 and 90, and type1.
                    Vector3 startPositionOnPath = MoveOnPath(transform.position, ref rotat);
                    Vector3 directionToNextPoint = startPositionOnPath - transform.position;
                    // eulerAngles.z reports 0 to 360, so a negative Atan2 result appears as 360
                    // plus that angle. Exact axis directions, and no movement at all, match none
                    // of the four ranges and leave the image unchanged.
                    float angleBetween = Mathf.Atan2(directionToNextPoint.y, directionToNextPoint.x) * Mathf.Rad2Deg;
                    rotat = Quaternion.AngleAxis(angleBetween, Vector3.forward);

                    if ((rotat.eulerAngles.z > 0.0f) && (rotat.eulerAngles.z < 90.0f)) {
                        // The entry basket coroutine starts once, when this facing is used while
                        // heading for the named waypoint.
                        if (currentWaypoint > 0 && wayHolder.waypoints[currentWaypoint].name == "way 0_10_22" && !in_anim_start) {
                            StartCoroutine("start_in_iemun");
                            in_anim_start = true;
                        }
                            type1();
                    }

                    if ((rotat.eulerAngles.z > 90.0f) && (rotat.eulerAngles.z < 180.0f)) {
                        if (currentWaypoint > 0) {
                            // Heading for way 0_20 in this facing calls way_6_fn. A waypoint whose
                            // name ends in _2 sends way_N_fn, with N one below the digit at index
                            // 4 of its callFunction, raised to 1 when it would be 0. Example:
                            // callFunction way_3_fn sends way_2_fn.
                            if (wayHolder.waypoints[currentWaypoint].name == "way 0_20") {
                                way_6_fn();
                            } else if (wayHolder.waypoints[currentWaypoint].name.Substring(wayHolder.waypoints[currentWaypoint].name.Length - 2) == "_2"){
                                // int.Parse throws if that character is not a digit, and the
                                // Substring calls throw for a name shorter than two characters or
                                // a callFunction shorter than five.
                                int wayno = int.Parse(wayHolder.waypoints[currentWaypoint].callFunction.Substring(4, 1)) - 1;
                                if (wayno == 0)
                                    wayno = 1;
                                SendMessage("way_" + wayno.ToString() + "_fn", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                            type2();
                    }

                    if ((rotat.eulerAngles.z > 180.0f) && (rotat.eulerAngles.z < 270.0f)) {
                        // The exit basket coroutine starts once, when this facing is used while
                        // heading for the named waypoint.
                        if (currentWaypoint > 0 && wayHolder.waypoints[currentWaypoint].name == "way 0_18_11" && !out_anim_start) {
                            StartCoroutine("start_out_iemun");
                            out_anim_start = true;
                        }
                            type3();
                    }

                    if ((rotat.eulerAngles.z > 270.0f) && (rotat.eulerAngles.z < 360.0f)) {
                        if (currentWaypoint > 0) {
                            // Mirror of the branch above: way 0_20 calls way_4_fn, and a name
                            // ending in _1 sends way_N_fn with N one above the digit, capped at 6.
                            // Example: way_6_fn gives 7, which is capped back to way_6_fn.
                            if (wayHolder.waypoints[currentWaypoint].name == "way 0_20") {
                                way_4_fn();
                            } else if (wayHolder.waypoints[currentWaypoint].name.Substring(wayHolder.waypoints[currentWaypoint].name.Length - 2) == "_1") {
                                int wayno = int.Parse(wayHolder.waypoints[currentWaypoint].callFunction.Substring(4, 1)) + 1;
                                if (wayno == 7)
                                    wayno = 6;
                                SendMessage("way_" + wayno.ToString() + "_fn", SendMessageOptions.DontRequireReceiver);
                            }
                        }
                            type4();
                    }
                }
                if (followingType == FollowType.Simple2D) {
                    // Simple2D rotates part of the way toward the target each frame and moves
                    // along local right.
                    SmoothLookAt2D(transform, targetPosition, damping);
                    transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);
                }
                if (followingType == FollowType.Facing2D) {
                    Vector3 differenceVector = targetPosition - transform.position;
                    // Facing2D snaps the z rotation onto the target once it is more than 3 degrees
                    // off; the sign of the cross product picks the turn direction.
                    float nextAngle = Vector3.Angle(differenceVector, transform.right);
                    if (nextAngle > 3f) {
                        Vector3 currentRotation = transform.rotation.eulerAngles;
                        currentRotation.z += Mathf.Sign(Vector3.Cross(transform.right, differenceVector).z) * nextAngle;
                        transform.rotation = Quaternion.Euler(currentRotation);
                    }
                    transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);
                }
                if (followingType == FollowType.SmoothFacing2D) {
                    Vector3 differenceVector = targetPosition - transform.position;
                    float nextAngle = Vector3.Angle(differenceVector, transform.right);
                    if (nextAngle > 3f) {
                        Vector3 currentRotation = transform.rotation.eulerAngles;
                        // Turns damping * deltaTime of the remaining angle per frame; for example,
                        // damping 3 at 0.02 seconds per frame closes 6% of it.
                        currentRotation.z += Mathf.Lerp(0f, Mathf.Sign(Vector3.Cross(transform.right, differenceVector).z) * nextAngle, damping * Time.deltaTime);
                        transform.rotation = Quaternion.Euler(currentRotation);
                    }
                    transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);
                }
            }
            else {
                // When the fail-level flag stops movement, suspended is also set, and it stays set
                // until a queue advance or Suspend clears it.
                if (UIManager.customer_stopped_fail_level) {
                    suspended = true;
                }
                inMove = false;
            }
        }
	}

	/// <summary>
	/// Reports whether the movement block ran on the most recent Update.
	/// </summary>
	bool isMoving() {
		return inMove;
	}

	/// <summary>
	/// Sets the hold flag directly; the queue advance paths in Update also clear it.
	/// </summary>
	void Suspend(bool state) {
		suspended = state;
	}

	/// <summary>
	/// Replaces both the current speed and the baseline, so collision slowing and its recovery use
	/// the new value.
	/// </summary>
	void ChangeWaypointMoverSpeed(float newSpeed) {
		movementSpeed = newSpeed;
		initialMovementSpeed = movementSpeed;
	}

	/// <summary>
	/// Example: with only the Y flag set, a target of (3, 5, 0) seen from a mover at (1, 2, 0)
	/// becomes (3, 2, 0), so distances and movement ignore height.
	/// </summary>
	Vector3 IgnorePositionByAxis(Vector3 positionToUpdate) {				// ignoring change position on axis		
		Vector3 temp = positionToUpdate;
		if (ignorePositionAtAxis_X) {
			temp.x = transform.position.x;
		}
		if (ignorePositionAtAxis_Y) {
			temp.y = transform.position.y;
		}
		if (ignorePositionAtAxis_Z) {
			temp.z = transform.position.z;
		}
		return temp;
	}

	/// <summary>
	/// Converts the target into local space, where its angle from local right is the turn still
	/// needed, then rotates by a deltaTime * smoothingValue fraction of that angle; the Vector2
	/// parameter drops the target's z.
	/// </summary>
	void SmoothLookAt2D(Transform objectTransform, Vector2 targetPosition, float smoothingValue) {
		Vector3 relativePoint = objectTransform.InverseTransformPoint(targetPosition);
		float angle = Mathf.Atan2(relativePoint.y, relativePoint.x) * Mathf.Rad2Deg;
		objectTransform.Rotate(0.0f, 0.0f, Mathf.LerpAngle(0, angle, Time.deltaTime * smoothingValue));
	}
	/// <summary>
	/// type1 to type4 pass the facing chosen in Update on to customer_mode4 image switches.
	/// </summary>
	void type1() {
		gameObject.GetComponent<customer_mode4> ().change_img_to_1_rotate ();
	}
	void type2() {
		gameObject.GetComponent<customer_mode4> ().change_img_to_1 ();
	}
	void type3() {
		gameObject.GetComponent<customer_mode4> ().change_img_to_2_rotate ();
	}
	void type4() {
		gameObject.GetComponent<customer_mode4> ().change_img_to_2 ();

	}
    /// <summary>
    /// The last customer only moves its image sprite to -1990; every other customer gets the full
    /// stack based at -2000.
    /// </summary>
    void way_in_fn() {

        if (wayhold_obj.end_customer) {
            img_go.GetComponent<SpriteRenderer>().sortingOrder = -1990;
        } else {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = -2000;
            img_go.GetComponent<SpriteRenderer>().sortingOrder = -2000;
            bask_go.GetComponent<SpriteRenderer>().sortingOrder = -1999;
            eye_go.GetComponent<SpriteRenderer>().sortingOrder = -1998;
            img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -2001;
        }
	}

    /// <summary>
    /// Like the other way_ layer helpers except way_1_fn, this sets body and image to N, basket to
    /// N+1, eye to N+2 and shadow to N-1; higher orders draw on top, so the shadow stays lowest and
    /// the eye highest.
    /// </summary>
    void way_6_fn() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -1000;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -1000;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -999;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -998;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -1001;
    }

    void way_5_fn() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -700;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -700;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -699;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -698;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -701;
    }

    void way_5_fn_2() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -1000;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -1000;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -999;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -998;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -1001;
    }
    void way_4_fn()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -500;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -500;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -499;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -498;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -501;
    }

    void way_3_fn()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -300;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -300;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -299;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -298;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -301;
    }

    void way_2_fn() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -100;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -100;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -99;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -98;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -101;
    }

    /// <summary>
    /// Unlike its siblings, this gives the body and shadow -50 and -51 while image, basket and eye
    /// go to -1100 and just above.
    /// </summary>
    void way_1_fn() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -50;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -1100;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -1099;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -1098;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -51;
    }

    /// <summary>
    /// Also re-enables the BoxCollider2D that way_0_13_box_off and a wet-floor slip disable.
    /// </summary>
    void way_4_fn_1() {
        GetComponent<BoxCollider2D>().enabled = true;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -640;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -640;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -639;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -638;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -641;
    }

    void way_0_13_fn() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -1520;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -1520;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -1519;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -1518;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -1521;
    }

    /// <summary>
    /// Same layers as way_0_13_fn, but also disables the BoxCollider2D that way_4_fn_1 turns back
    /// on.
    /// </summary>
    void way_0_13_box_off() {
        GetComponent<BoxCollider2D>().enabled = false;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -1520;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -1520;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -1519;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -1518;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -1521;
    }
    /// <summary>
    /// Also switches to the second rotated image before layering.
    /// </summary>
    void way_0_13_fn_2() {
        gameObject.GetComponent<customer_mode4>().change_img_to_2_rotate();
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -1520;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -1520;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -1519;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -1518;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -1521;
    }
    void way_late_add() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -1520;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -1520;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -1519;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -1518;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -1521;
    }
    void way_1790_fn() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -1790;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -1790;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -1789;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -1788;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -1791;
    }
    /// <summary>
    /// Applies the same values as the foutside trigger.
    /// </summary>
    void outsider_layer() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -6000;
        img_go.GetComponent<SpriteRenderer>().sortingOrder = -6000;
        bask_go.GetComponent<SpriteRenderer>().sortingOrder = -5999;
        eye_go.GetComponent<SpriteRenderer>().sortingOrder = -5998;
        img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -6001;
    }
    /// <summary>
    /// MoveTowards never overshoots, so the mover lands exactly on the target, and smoothDeltaTime
    /// evens out frame spikes. The returned value is the input position from before the step.
    /// </summary>
    public Vector3 MoveOnPath(Vector3 currentPosition, ref Quaternion rotation) {
		transform.position = Vector3.MoveTowards (currentPosition, targetPosition, movementSpeed * Time.smoothDeltaTime);
		return currentPosition;
	}

    /// <summary>
    /// Swaps the basket sprite for the manager's poly_bag, sets one of two static farewell sound
    /// flags based on a fixed list of names, and asks the basket counter to add an exit basket.
    /// </summary>
    void customer_get_moveout_basket() {
        bask_go.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.poly_bag;
        if (gameObject.GetComponent<customer_mode4>().cust_name == "kari" || gameObject.GetComponent<customer_mode4>().cust_name == "nikki" || gameObject.GetComponent<customer_mode4>().cust_name == "peppy" || gameObject.GetComponent<customer_mode4>().cust_name == "shiwi" || gameObject.GetComponent<customer_mode4>().cust_name == "milie" || gameObject.GetComponent<customer_mode4>().cust_name == "kappy" || gameObject.GetComponent<customer_mode4>().cust_name == "lily") {
            SoundHandler.isfemale_bye = true;
        } else {
            SoundHandler.ismale_bye = true;
        }
        GameObject.Find("movein_basket").GetComponent<basket_entry_counter_mode4>().add_moveout_basket();
    }
	/// <summary>
	/// Handlers like this one, which end by clearing callFunction_2, run during the arrival
	/// SendMessage while currentWaypoint still indexes the reached waypoint, so their action
	/// happens only on the first arrival there.
	/// </summary>
	void drop_basket_on_counter() {
        wayhold_obj.call_back_customer_on_counter_basket_drop();
		this.wayHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
	}
    /// <summary>
    /// Acts only on the last waypoint and only for a customer who forgot an item: it turns off
    /// Update's gate and hands control to move_to_target.
    /// </summary>
    void resume_customer_moving() {
        if (Mathf.Abs(currentWaypoint) == this.wayHolder.waypoints.Count - 1) {
            if (wayhold_obj.forget_item) {
                customer_StartMoving = false;
                wayhold_obj.move_to_target();
                this.wayHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
            }
        }
    }
    void drop_item_fn() {
        if (wayhold_obj.forget_item) {
            wayhold_obj.dd_droped();
            this.wayHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
        }
    }
    /// <summary>
    /// Only the customer whose name matches cust_name on its own wayHolder_mode4 stops here; the
    /// waypoint is stored before wait_for_dropped runs.
    /// </summary>
    void customer_item_lost() {
        if (wayhold_obj.forget_item && wayhold_obj.cust_name == this.name) {
            suspended = true;
            wayhold_obj.cust_forget_item_waypoint = this.wayHolder.waypoints[currentWaypoint];
            Debug.Log(wayhold_obj.cust_forget_item_waypoint);
            wayhold_obj.wait_for_dropped();
            this.wayHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
        }
    }

    /// <summary>
    /// Leaves the destruction to the end-of-path dispatch in Update.
    /// </summary>
    void destroy_outside() {
        destroy_gameobject = true;
        this.wayHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so the values are 1 to 3 and only 3 picks
    /// the spray: one time in three a spray, two in three a wet floor. The counter's prank object
    /// appears after a one-second delay.
    /// </summary>
    public void start_prank() {
        GameObject gg = GameObject.Find("Food_counter" + gameObject.GetComponent<customer_mode4>().food_counter_list[0]);
        int random_value = Random.Range(1,4);
        string name = string.Empty;
        if (random_value >= 3) {
            name = "prank_spray";
            gameObject.GetComponent<customer_mode4>().spray_anim();
        } else {
            name = "prank_wet_floor";
            gameObject.GetComponent<customer_mode4>().water_anim();
        }
        gg.GetComponent<Food_counter_mode4>().prank_type = name;
        StartCoroutine(wait_small(gg,name));
        transform.FindChild("request_bg").gameObject.SetActive(false);
        transform.FindChild("request_item").gameObject.SetActive(false);
    }
    /// <summary>
    /// Enables the counter child named after the prank type once the wait ends.
    /// </summary>
    IEnumerator wait_small(GameObject goo,string prank_type_name) {
        yield return new WaitForSeconds(1f);
        goo.transform.FindChild(prank_type_name).gameObject.SetActive(true);
    }

    /// <summary>
    /// The child is hidden before prank_type is cleared, since the type is the name used to find
    /// the child.
    /// </summary>
    public void stop_prank() {
        GameObject gg = GameObject.Find("Food_counter" + gameObject.GetComponent<customer_mode4>().food_counter_list[0]);
        gg.GetComponent<Food_counter_mode4>().prank_on = false;
        gg.transform.FindChild(gg.GetComponent<Food_counter_mode4>().prank_type).gameObject.SetActive(false);
        gg.GetComponent<Food_counter_mode4>().prank_type = string.Empty;
    }

    /// <summary>
    /// Unity calls this when the object's collider is clicked. Catching a thief during its run pays
    /// a quarter of total_money_given, truncated, so 50 gives 12. Clearing thief_on_process first
    /// makes later clicks do nothing. The popup shows only for a non-zero amount, but the counter's
    /// waiting count drops by one either way.
    /// </summary>
    void OnMouseDown() {
        if (wayhold_obj.customer_type == "thief" && wayhold_obj.thief_on_process) {
            SoundHandler.isthief_catch = true;
            wayhold_obj.thief_on_process = false;
            ps_obj.player_collect_money += (int)(wayhold_obj.total_money_given * 0.25f);
            customer_manager_mode4.bonus_amount += (int)(wayhold_obj.total_money_given * 0.25f);
            if ((int)(wayhold_obj.total_money_given * 0.25f) > 0) {
                GameObject.Find("thief_amount_anim").transform.position = transform.position + new Vector3(0, 2.0f, 0);
                GameObject.Find("thief_amount_anim").transform.FindChild("anim_price1").GetComponent<TextMesh>().text = ((int)(wayhold_obj.total_money_given * 0.25f)).ToString();
                GameObject.Find("thief_amount_anim").transform.FindChild("anim_price2").GetComponent<TextMesh>().text = ((int)(wayhold_obj.total_money_given * 0.25f)).ToString();
                GameObject.Find("thief_amount_anim").transform.FindChild("anim_price1").gameObject.SetActive(true);
                GameObject.Find("thief_amount_anim").transform.FindChild("anim_price2").gameObject.SetActive(true);
                GameObject.Find("UI Root").GetComponent<UIManager>().thief_catch_anim(transform.position);
                GameObject.Find("UI Root").GetComponent<UIManager>().thief_amount_anim((int)(wayhold_obj.total_money_given * 0.25f));
                StartCoroutine("thief_am_ani");
            }
            GameObject gg = GameObject.Find("Food_counter" + gameObject.GetComponent<customer_mode4>().food_counter_list[0]);
            gg.GetComponent<Food_counter_mode4>().waiting_customer_count--;
            wayhold_obj.reset_customer_queue_oncounter();
            wayhold_obj.thief_go_out();
        }
    }
    /// <summary>
    /// Hides the two price labels two seconds after the catch popup.
    /// </summary>
    IEnumerator thief_am_ani() {
        yield return new WaitForSeconds(2);
        GameObject.Find("thief_amount_anim").transform.FindChild("anim_price1").gameObject.SetActive(false);
        GameObject.Find("thief_amount_anim").transform.FindChild("anim_price2").gameObject.SetActive(false);
    }
    /// <summary>
    /// Runs only for the matching listen_music customer once listening is done, and then clears the
    /// waypoint's callFunction_2.
    /// </summary>
    void customer_listen_music() {
        if (wayhold_obj.customer_type == "listen_music" && wayhold_obj.listen_music_done && wayhold_obj.name_listen == this.name) {
            wayhold_obj.listen_music_waiting();
            this.wayHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
        }
    }
    /// <summary>
    /// Reacts to the name of the trigger entered: foutside applies the outside layers, and
    /// prank_wet_floor trips any customer that is not a prank, a thief or an exiting customer.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {

        switch (other.gameObject.name) {
            case "foutside":
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = -6000;
                img_go.GetComponent<SpriteRenderer>().sortingOrder = -6000;
                bask_go.GetComponent<SpriteRenderer>().sortingOrder = -5999;
                eye_go.GetComponent<SpriteRenderer>().sortingOrder = -5998;
                img_go.transform.FindChild("shadow").GetComponent<SpriteRenderer>().sortingOrder = -6001;
                break;
            case "prank_wet_floor":
                if ((wayhold_obj.customer_type != "prank" && wayhold_obj.customer_type != "thief" && !wayhold_obj.exit_customer)) {
                    // The collider is disabled first so that further trigger entries cannot start
                    // a second fall.
                    GetComponent<BoxCollider2D>().enabled = false;
                    slip_name1 = other.GetComponent<wet_floor_mode4>().food_counter_name;
                    StartCoroutine(fall_wait_anim(slip_name1));
                }
                break;
        }
            
    }
    /// <summary>
    /// After 0.3 seconds the customer halts and falls; 2 seconds later the wayHolder_mode4 sends it
    /// back, given the counter name.
    /// </summary>
    IEnumerator fall_wait_anim(string slip_name) {
        yield return new WaitForSeconds(0.3f);
        suspended = true;
        gameObject.GetComponent<customer_mode4>().fall_anim();
        yield return new WaitForSeconds(2f);
        wayhold_obj.slipped_customer_go_back(slip_name);
    }
    /// <summary>
    /// Swaps the movein_basket layer children, waits longer for slower categories (1.0, 0.8,
    /// otherwise 0.6 seconds), then swaps them back.
    /// </summary>
    IEnumerator start_in_iemun() {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("movein_basket").transform.FindChild("layer1_inn").gameObject.SetActive(false);
        GameObject.Find("movein_basket").transform.FindChild("layer1_inn_2").gameObject.SetActive(true);
        if (wayhold_obj.customer_category == "slow") {
            close_time = 1.0f;
        } else if (wayhold_obj.customer_category == "normal") {
            close_time = 0.8f;
        } else {
            close_time = 0.6f;
        }
        yield return new WaitForSeconds(close_time);
        GameObject.Find("movein_basket").transform.FindChild("layer1_inn").gameObject.SetActive(true);
        GameObject.Find("movein_basket").transform.FindChild("layer1_inn_2").gameObject.SetActive(false);
    }
    /// <summary>
    /// Same as the entry version but for moveout_basket, and without the initial 0.2 second wait.
    /// </summary>
    IEnumerator start_out_iemun() {
        yield return new WaitForSeconds(0f);
        GameObject.Find("moveout_basket").transform.FindChild("layer1_out").gameObject.SetActive(false);
        GameObject.Find("moveout_basket").transform.FindChild("layer1_out_2").gameObject.SetActive(true);
        if (wayhold_obj.customer_category == "slow") {
            close_time = 1.0f;
        } else if (wayhold_obj.customer_category == "normal") {
            close_time = 0.8f;
        } else {
            close_time = 0.6f;
        }
        yield return new WaitForSeconds(close_time);
        GameObject.Find("moveout_basket").transform.FindChild("layer1_out").gameObject.SetActive(true);
        GameObject.Find("moveout_basket").transform.FindChild("layer1_out_2").gameObject.SetActive(false);
    }
    /// <summary>
    /// Customers at the door are tracked by name in a shared list: the first to arrive opens both
    /// doors, and later arrivals only add their names.
    /// </summary>
    void door_open() {
        if (cust_manage_obj.customer_on_door.Count == 0) {
            GameObject.Find("door_right").GetComponent<Animator>().enabled = true;
            GameObject.Find("door_left").GetComponent<Animator>().enabled = true;

            GameObject.Find("door_right").GetComponent<Animator>().SetBool("door_right", true);
            GameObject.Find("door_left").GetComponent<Animator>().SetBool("door_left", true);
        }
        cust_manage_obj.customer_on_door.Add(this.name);
    }
    /// <summary>
    /// Only the body sprite moves; the other parts keep their orders.
    /// </summary>
    void door_open_layer() {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = -7000;
    }
    /// <summary>
    /// Removes one entry for this name and closes the doors once the list is empty; List.Remove
    /// takes only the first match, so a name added twice needs two closes.
    /// </summary>
    void door_close() {
        cust_manage_obj.customer_on_door.Remove(this.name);
        if (cust_manage_obj.customer_on_door.Count == 0) {
            GameObject.Find("door_right").GetComponent<Animator>().enabled = true;
            GameObject.Find("door_left").GetComponent<Animator>().enabled = true;

            GameObject.Find("door_right").GetComponent<Animator>().SetBool("door_right", false);
            GameObject.Find("door_left").GetComponent<Animator>().SetBool("door_left", false);
        }
    }
}
