/*
 * Moves its object along a list of waypoints each frame and, when a one-way route ends, runs the
 * game action for the destination. Those actions include filling food counters, the cashier queue,
 * baskets, cleaning, lost items, the store and outside orders. Start picks the first waypoint and
 * target. Update steps toward targetPosition, sends each waypoint's callFunction, callFunction_2
 * and callExitFunction by name with SendMessage, advances currentWaypoint by direction and applies
 * the looping rule. Methods reached through those SendMessage calls run while currentWaypoint
 * still indexes the waypoint just reached. State is shared with wphold, p_sobj and the static
 * fields, and most errands end through remove_item.
 */
using UnityEngine;
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;




  // This script should be attached to the object that will move through waypoints.


public class waypointMover_mode2 : MonoBehaviour
{
  /// <summary>
  /// When set, IgnorePositionByAxis replaces that coordinate of every target with the mover's own,
  /// so travel and arrival distance ignore that axis.
  /// </summary>
  public bool ignorePositionAtAxis_X;
  public bool ignorePositionAtAxis_Y;
  public bool ignorePositionAtAxis_Z;
  /// <summary>
  /// Supplies the waypoint list that Start and Update index by currentWaypoint; it is assigned in
  /// the Inspector, while wphold is looked up by name in Start.
  /// </summary>
  public wayPointHolder_mode2 waypointsHolder;
  // How fast your object will move to the targetted waypoint
  public float damping = 3.0f;
  /// <summary>
  /// Units per second for MoveTowards and the Translate-based modes; the obstacle check may scale
  /// it down each frame and ChangeWaypointMoverSpeed replaces it. damping above is read only as the
  /// turn rate of Simple2D and SmoothFacing2D.
  /// </summary>
  public float movementSpeed = 5f;
  // The smaller radius size, the more precisely you will need to move to the waypoint before it switches to the next one
  public float waypointActivationDistance = 0.01f;
  // Different types of movement your object can make between waypoints

  public enum FollowType
  {
    /// <summary>
    /// Simple moves with MoveTowards and picks the player's sprite and draw order from the step's
    /// direction; Facing and SmoothFacing turn toward the target and translate along local forward.
    /// </summary>
    Simple = 0,
    Facing = 1,
    SmoothFacing = 2,
    SmoothDamping = 3,
    /// <summary>
    /// The 2D modes turn about z and translate along local right instead of forward.
    /// </summary>
    Simple2D = 4,
    Facing2D = 5,
    SmoothFacing2D = 6
  }

  // Object can either move in circled or ping-pong fashion through waypoints, or move once until the last waypoint is reached and stop there
  public enum LoopType
  {
    /// <summary>
    /// Once stops after the last waypoint, with currentWaypoint at -1, and then runs the
    /// destination logic in Update's end-of-route branch.
    /// </summary>
    Once = 0,
    Cycled = 1,
    /// <summary>
    /// PingPong reverses direction at either end, while Cycled jumps back to index 0.
    /// </summary>
    PingPong = 2,
    /// <summary>
    /// SeveralTimes repeats the forward pass numberOfLoops times, counted by loopNumber, and then
    /// stops at -1.
    /// </summary>
    SeveralTimes = 3
  }

  // Type of following through waypoints must be set in the Inspector
  public FollowType followingType;
  // Type of looping through waypoints must be set in the Inspector
  public LoopType loopingType;

  /// <summary>
  /// Time.time until which movement is held after arriving at a waypoint with a positive delay;
  /// Update moves only once Time.time has passed it.
  /// </summary>
  private float delayTillTime;
  /// <summary>
  /// True on frames where the movement gate in Update is open; read through isMoving.
  /// </summary>
  private bool inMove;
  // direction > 0 corresponds to forward movement from first to last waypoint, direction < 0 is a movement in reverse
  private int direction = 1;
  // loopNumber - is a necessary variable for SeveralTimes type of looping
  private int loopNumber = 1;
  // Places the object on the starting waypoint's position before it starts moving
  public bool MoveOnWayImmediately = false;
  // This value specifies at what distance mover should stop before a possible obstacle
  // and start not moving closer, yet rotating to face waypoint's target
  public float preventCollisionDistance = 0f;
  // Starts movement from the waypoint nearest to the object's current position
  public bool StartFromNearestWaypoint;
  // Number of loops for SeveralTimes type of loop
  public int numberOfLoops;
  // Slows down in place of obstacle or smoothly decreases current speed in direct proportion to the value you
  // assigned to this variable: preventCollisionDistance
  public bool smoothCollisionPreventing;
  // Set to true to suspend movement, set back to false to resume it
  public bool suspended;
  // Follows changes of the current waypoint's position while moving

  public bool dynamicWaypointsUpdate;
  /// <summary>
  /// Index of the waypoint last arrived at, used to send its callExitFunction once the mover leaves
  /// it. Being static, it is shared by every instance of this class.
  /// </summary>
  public static int previousWaypoint;
  // Saved waypointMover's initial speed to be able to restore it later after
  // avoiding obstacles and decreasing movement speed
  private float initialMovementSpeed;
  // This tells us to call function attached to waypoint to be called at moment of leaving the waypoint, not while reaching
  private bool callExitFunction = false;
  /// <summary>
  /// World position the mover is heading for, with ignored axes already replaced; static like
  /// currentWaypoint, so all instances share one value.
  /// </summary>
  public static Vector3 targetPosition;
  /// <summary>
  /// Heading of the last Simple-mode step as a rotation about z, rebuilt every frame from the
  /// step's direction.
  /// </summary>
  private Quaternion rotat = Quaternion.identity;
  /// <summary>
  /// Food names already collected for the outside customer's current order; a count of three is
  /// what lets the order be paid out.
  /// </summary>
  List<string> temp_outside_save = new List<string>();

  /// <summary>
  /// Index into waypointsHolder.waypoints of the waypoint being approached; -1 halts the mover.
  /// Static, so every instance reads and changes the same value.
  /// </summary>
  public static int currentWaypoint = 0;
  /// <summary>
  /// Master switch for Update's movement; Start clears it, and remove_basket_on_floor and
  /// move_to_target_of_item_waypoint set it.
  /// </summary>
  public static bool isStartMoving = false;
  /// <summary>
  /// Set when a Once route finishes; Start clears it.
  /// </summary>
  public static bool isObjectFilling = false;

  /// <summary>
  /// Child sprites of the player whose sortingOrder is set by check_player_facing and wait_inside;
  /// indices 0 to 8 are used.
  /// </summary>
  public GameObject[] p_img_plus_child = new GameObject[9];

  /// <summary>
  /// Holder found by the name WaypointsHolder; it carries the destination and errand flags that
  /// Update and the handlers read and write.
  /// </summary>
  private wayPointHolder_mode2 wphold;
  private Player_script_mode2 p_sobj;
  private GameObject Player;
  /// <summary>
  /// Alternates waypoint_999_fn between its two draw orders.
  /// </summary>
  private bool first_time = true;
  private basket_entry_counter_mode2 basket_obj;
  /// <summary>
  /// Set when the player reaches the cashier counter while customers are still waiting; Update then
  /// polls each frame and calls remove_item once waiting_customer_count drops to zero.
  /// </summary>
  private bool check_waiting_queue_counter = false;
  /// <summary>
  /// Set after picking up a lost item, so the next finished route clears the player's hands and
  /// sets wphold.forget_item_reached.
  /// </summary>
  private bool remove_after_lost_reached = false;
  /// <summary>
  /// Set when a lost-item route began with hands already full, so the next finished route just ends
  /// the errand.
  /// </summary>
  private bool remove_after_lost_hands_full = false;
	/// <summary>
	/// Alternates waypoint_2000_fn between opening and closing the store door.
	/// </summary>
	private bool flag_door = false;

  /// <summary>
  /// Resolves scene objects by name, adjusts the cashier route, and chooses the first waypoint and
  /// target. It must run before Update reads waypointsHolder, p_sobj or wphold. The waypoint list
  /// needs at least one entry, because index currentWaypoint is read below.
  /// </summary>
  void Start()
  {
    wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode2>();
    // With cashier_on_counter set, three waypoints under waypoint_holder1000 are destroyed and
    // waypoint 1000_1 takes the name waypoint 1000, so later lookups by that name find the
    // remaining one.
    if(customer_manager_mode2.cashier_on_counter)
    {
      Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 999").gameObject);
      Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000").gameObject);
      Destroy(waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000_2").gameObject);
      waypointsHolder.transform.FindChild("waypoint_holder1000/waypoint 1000_1").name = "waypoint 1000";
    }

    Player = GameObject.Find("Player");
    p_sobj = Player.GetComponent<Player_script_mode2>();
    basket_obj = GameObject.Find("movein_basket").GetComponent<basket_entry_counter_mode2>();
    // These statics are shared, so starting any instance resets movement and the filling flag for
    // all of them.
    isStartMoving = false;
    isObjectFilling = false;

    if (GetComponent<Rigidbody>())
    {
      // Keeps physics from spinning the body; heading is set by this script alone.
      GetComponent<Rigidbody>().freezeRotation = true;
    }

    // Saved so the obstacle slow-down can scale from, and later restore, the configured speed.
    initialMovementSpeed = movementSpeed;

    if (StartFromNearestWaypoint){
      int currWay = 0;
      Vector3 candidate;
      float distanceToWay = Mathf.Infinity;
      for (int i = 0; i < waypointsHolder.waypoints.Count; ++i){
        candidate = waypointsHolder.waypoints[i].gameObject.transform.position;
        // Ignored axes take the mover's own coordinate, so they add nothing to the distance. With
        // X ignored, a waypoint at (10,2,0) seen from (0,0,0) measures 2.
        candidate = IgnorePositionByAxis(candidate);
        float distanceToCandidate = Vector3.Distance (transform.position, candidate);
        // Strict less-than keeps the lowest index when two waypoints are equally close.
        if (distanceToCandidate < distanceToWay) {
          currWay = i;
          distanceToWay = distanceToCandidate;
        }
      }
      currentWaypoint = currWay;
    } else {
      currentWaypoint = 0;
    }

    if (MoveOnWayImmediately){
      // Snaps to the chosen waypoint's full position, including any ignored axes.
      transform.position = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
    }

    targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
    targetPosition = IgnorePositionByAxis(targetPosition);
  }

  /// <summary>
  /// Runs once per frame. First comes the cashier-queue poll. Then, while isStartMoving is true, it
  /// handles obstacles, refreshes the target if needed, processes arrival and takes one movement
  /// step for the chosen FollowType.
  /// </summary>
  void Update()
  {
    if(check_waiting_queue_counter)
    {
      // Finds the counter by name every frame while waiting; the errand ends through remove_item
      // when no customers are left.
      if(GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode2>().waiting_customer_count <= 0)
      {
        remove_item();
        check_waiting_queue_counter = false;
      }
    }
    if (isStartMoving)
    {
      bool preventObstacleHit = false;
      RaycastHit hit;
      hit = new RaycastHit();
      // Start and end are the same point, so the capsule cast is a sphere of radius 0.5 swept
      // along transform.forward for preventCollisionDistance.
      Vector3 raycastHitStart = transform.position;
      Vector3 raycastHitEnd = raycastHitStart;

      if (preventCollisionDistance > 0.0f)
      {
        if (Physics.CapsuleCast (raycastHitStart, raycastHitEnd, 0.5f, transform.forward, out hit, preventCollisionDistance))
        {
          // Without smoothing, any hit halts movement for this frame: arrival handling and the
          // movement step are skipped, but the dynamic target refresh still runs.
          if (!smoothCollisionPreventing)
          {
            preventObstacleHit = true;
          } else
          {
            // Decrease movement speed value in proportion to distance between the object and obstacle: the closer it will get to the obstacle - the slower it will go (and vice versa)
            movementSpeed = initialMovementSpeed * Vector3.Distance (transform.position,
              hit.point) / preventCollisionDistance;
            // For any positive initial speed this holds exactly when the hit point is closer than
            // 1 unit. With initial speed 5 and distance 2, a hit 0.5 away gives speed 1.25, below
            // the 2.5 limit, so the mover stops.
            if (movementSpeed < initialMovementSpeed / preventCollisionDistance)
              preventObstacleHit = true;
          }
        } else
        {
          // Clear path: speed returns to the saved value from Start or ChangeWaypointMoverSpeed.
          movementSpeed = initialMovementSpeed;
        }
      }

      // Follows a waypoint that moves. The comparison is against the raw position while
      // targetPosition has ignored axes replaced, so when an ignored axis differs this branch runs
      // every frame.
      if (dynamicWaypointsUpdate && currentWaypoint >= 0)
      {
        if (targetPosition != waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position)
        {
          targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
          // LookAt uses the full position, before ignored axes are replaced.
          transform.LookAt (targetPosition);
          targetPosition = IgnorePositionByAxis(targetPosition);
        }
      }

      // Movement gate: everything below needs the mover not suspended, no obstacle stop, a valid
      // index and any waypoint delay elapsed.
      if (!suspended && !preventObstacleHit && currentWaypoint >= 0 && delayTillTime < Time.time)
      {
        inMove = true;

        // Arrival test. Every step in this block sees currentWaypoint still pointing at the
        // waypoint just reached, until it is advanced below.
        if (Vector3.Distance(transform.position, targetPosition) < waypointActivationDistance)
        {
          // Only positive delays hold the mover; the gate above compares this time with Time.time.
          if (waypointsHolder.waypoints[currentWaypoint].delay > 0.0f)
          {
            delayTillTime = Time.time + waypointsHolder.waypoints[currentWaypoint].delay;
          }

          if (waypointsHolder.waypoints[currentWaypoint].callFunction != string.Empty)
          {
            // callFunction is sent before callFunction_2, and both before the index advances.
            // Methods in this class that clear waypoints[currentWaypoint].callFunction_2, such as
            // cleaning_done, rely on running at this point. DontRequireReceiver means a name with
            // no matching method is ignored.
            SendMessage (waypointsHolder.waypoints[currentWaypoint].callFunction, SendMessageOptions.DontRequireReceiver);
          }

          if (waypointsHolder.waypoints[currentWaypoint].callFunction_2 != string.Empty)
          {
            SendMessage (waypointsHolder.waypoints[currentWaypoint].callFunction_2, SendMessageOptions.DontRequireReceiver);
          }

          if (waypointsHolder.waypoints[currentWaypoint].newMoverSpeed > 0.0f)
          {
            // Replaces both the current and the saved speed, so the obstacle code restores to the
            // new value.
            ChangeWaypointMoverSpeed (waypointsHolder.waypoints[currentWaypoint].newMoverSpeed);
          }

          previousWaypoint = currentWaypoint;
          // direction is +1 going forward and -1 after a PingPong turn.
          currentWaypoint += direction;

          // Stepped past either end of the list; the looping type decides the next index.
          if (currentWaypoint > (waypointsHolder.waypoints.Count - 1) || currentWaypoint < 0)
          {
            switch (loopingType)
            {
            case LoopType.Once:
              {
                isObjectFilling = true;
                // -1 closes the movement gate. The branches below then decide what the player does
                // at the destination, and the first matching condition wins.
                currentWaypoint = -1;
                // player_position becomes the numeric destination when a counter with that suffix
                // exists, else 0; int.Parse needs destination_point_name to be digits in that
                // case.
                if(GameObject.Find("Food_counter"+wphold.destination_point_name) != null)
                {
                  p_sobj.player_position = int.Parse(wphold.destination_point_name);
                }
                else
                {
                  p_sobj.player_position = 0;
                }
                // At destination 2000 during an outside order, the player's request bubble is
                // shown again.
                if(p_sobj.player_move_for_outside && wphold.destination_point_name == "2000")
                {
                  p_sobj.transform.FindChild("request_bg_2").gameObject.SetActive(true);
                }
                if(wphold.player_on_counter || wphold.player_fill_basket_counter)
                {
                    // At the cashier counter with customers waiting, the order icons are hidden
                    // and the errand stays open; Update's poll ends it later.
                    if(wphold.player_on_counter && GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode2>().waiting_customer_count > 0)
                    {
                      p_sobj.front_idle_anim();
                      check_waiting_queue_counter = true;
                      GameObject.Find("Food_counter1000").transform.FindChild("orderNumber").gameObject.SetActive(false);
                      GameObject.Find("Food_counter1000").transform.FindChild("order_img").gameObject.SetActive(false);
                    }
                    else
                    {
                      if(wphold.player_on_counter)
                      {
                        p_sobj.front_idle_anim();
                      }
                      else if(wphold.player_fill_basket_counter)
                      {
                        if(p_sobj.Player_hand_full)
                        {
                          p_sobj.front_plate_idle_anim();
                        }
                        else
                        {
                          p_sobj.ideal_stand_front_anim();
                        }
                      }
                      remove_item();
                    }
                    // Runs after either path above when cashier_on_counter is set, switching to
                    // the standing animation and showing child 1 of p_img_plus_child.
                    if(wphold.player_on_counter && customer_manager_mode2.cashier_on_counter)
                    {
                      Debug.Log("om mmmmm");
                      p_sobj.ideal_stand_front_anim();
                      p_img_plus_child[1].gameObject.SetActive(true);
                    }
                }
                else if(p_sobj.player_move_to_cleaner)
                {
                  // A pending cleaning check starts the cleaning flow through wphold. Otherwise
                  // cleaning has finished: the wiper is shown again on the upgrade child chosen by
                  // the cleaner2_upgrade preference, 5 coins are added and the errand ends.
                  if(wphold.cleaning_check_on)
                  {
                    wayPointHolder_mode2.cleaning_check_remove_dust = true;
                    wphold.start_cleaning_fn();
                  }
                  else
                  {
                    wayPointHolder_mode2.cleaning_check_remove_dust = false;
                    if(PlayerPrefs.GetInt("cleaner2_upgrade") == 1)
                    {
                      GameObject.Find("Food_counter5000").transform.FindChild("upgrade_1/wiper").gameObject.SetActive(true);
                    }
                    else
                    {
                      GameObject.Find("Food_counter5000").transform.FindChild("upgrade_2/wiper").gameObject.SetActive(true);
                    }
                    // Adds 5 to both the manager's wiper total and the player's collected money,
                    // and the UI animates the same amount.
                    customer_manager_mode2.wiper_cleaner_amount += 5;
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
                    {
                      p_sobj.ideal_stand_front_anim();
                    }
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
                  wphold.forget_item_reached = true;
                  p_sobj.Player_hand_full = false;
                  p_sobj.player_hand_counter_name = string.Empty;
                  p_sobj.player_hand_counter_count = 0;
                  remove_item();
                }
                else if(wphold.player_carry_impdata)
                {
                  // Suspends while move_to_target_of_item_waypoint rebuilds the route; that method
                  // clears suspended and resets the indices itself.
                  suspended = true;
                  move_to_target_of_item_waypoint();
                }
                else if(p_sobj.Food_counter_name_list.Count > 0 && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode2>() != null)
                {
                  if(GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode2>().food_name == "coffee")
                  {
                    p_sobj.on_coffee_counter_idle_anim();
                    GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode2>().vacant_check_fn();
                  }
                  else if(GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode2>().food_name == "cake")
                  {
                    // Making a cake needs cart health and free hands; otherwise the matching
                    // refusal animation plays and the errand ends.
                    if(p_sobj.Player_cart_health > 0 && !p_sobj.Player_hand_full)
                    {
                      StartCoroutine("cake_gen_fn_anim");
                    }
                    else
                    {
                      if(p_sobj.Player_hand_full) {
                        p_sobj.hand_full_anim_play();
                      } else if(p_sobj.Player_cart_health <= 0) {
                        p_sobj.empty_cart_anim_play();
                      }
                      remove_item();
                      p_sobj.on_coffee_counter_idle_anim();
                    }
                  }
                  else
                  {
                    StartCoroutine("wait_for_filling");
                  }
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
                  // Three collected items for a customer listed at Food_counter18 mean the order
                  // is complete and is paid; otherwise the errand ends with the plate still held.
                  if(temp_outside_save.Count == 3 && GameObject.Find("Food_counter18").GetComponent<outsider_touch_mode2>().customer_name.Contains(p_sobj.outside_customer_name))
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
                  reach_to_outsider();
                  remove_item();
                }
                else
                {
                  // Any other destination is handled as a counter to fill.
                  StartCoroutine("wait_for_filling");
                }
                if(wphold.player_curr_way.name == "waypoint 16")
                {
                  turn_face_right();
                }
                break;
              }
            case LoopType.Cycled:
              currentWaypoint = 0;
              break;
            case LoopType.PingPong:
              // Example with four waypoints: leaving index 3 gives 4, direction turns to -1, and 4
              // + 2 * -1 lands on 2.
              direction = -direction;
              // After reversing, two steps are applied immediately so that the end waypoint is not
              // visited twice.
              currentWaypoint += 2 * direction;
              break;
            case LoopType.SeveralTimes:
              // loopNumber starts at 1, so numberOfLoops 3 gives three forward passes; a value of
              // 0 or 1 stops after the first.
              if (loopNumber < numberOfLoops)
              {
                  currentWaypoint = 0;
                  loopNumber++;
              } else
              {
                  currentWaypoint = -1;
              }
              break;
            }
          }

          // The bool test on the entry is Unity's object check, false when that waypoint object
          // has been destroyed.
          if (currentWaypoint >= 0 && waypointsHolder.waypoints [currentWaypoint])
          {
            targetPosition = waypointsHolder.waypoints [currentWaypoint].gameObject.transform.position;
            targetPosition = IgnorePositionByAxis(targetPosition);
          } else
          {
            // For a destroyed entry, the index steps back to the waypoint just reached and
            // targetPosition stays on it.
            if (currentWaypoint < waypointsHolder.waypoints.Count && currentWaypoint >= 0)
            {
              currentWaypoint -= direction;
            }
          }

          // The exit callback of the waypoint just left fires later, on the first frame the mover
          // is at least the activation distance away from previousWaypoint.
          callExitFunction = true;

        } else if (waypointsHolder.waypoints [previousWaypoint].callExitFunction != string.Empty && callExitFunction && Vector3.Distance (transform.position,
                waypointsHolder.waypoints [previousWaypoint].gameObject.transform.position) >= waypointActivationDistance)
        {
          // Sent once per arrival. previousWaypoint is static, so before any arrival it is 0 and
          // refers to the first waypoint.
          SendMessage (waypointsHolder.waypoints [previousWaypoint].callExitFunction, SendMessageOptions.DontRequireReceiver);
          callExitFunction = false;
        }


        if (followingType == FollowType.SmoothFacing)
        {
          // Turns at a Slerp rate of 1 per second toward the target, then moves along local
          // forward whether or not it faces the target yet.
          var rotation = Quaternion.LookRotation (targetPosition - transform.position);
          transform.rotation = Quaternion.Slerp (transform.rotation, rotation,
            Time.deltaTime * 1f);
          transform.Translate (Vector3.forward * movementSpeed * Time.deltaTime);
        } else if (followingType == FollowType.Facing)
        {
          transform.LookAt (targetPosition);
          transform.Translate (Vector3.forward * movementSpeed * Time.deltaTime);
        } else if (followingType == FollowType.Simple)
        {
          // Simple mode: -1 means the route has ended, so no step or sprite change happens.
          if (currentWaypoint != -1){
            // MoveOnPath moves the transform and returns the position from before the step, so
            // diff is old minus new and points opposite the movement.
            Vector3 newPos = MoveOnPath(transform.position, ref rotat);
            Vector3 diff = newPos - transform.position;
            // Example: a step up and to the left gives diff with positive x and negative y. Atan2
            // returns about -45 degrees, and eulerAngles.z reads about 315, the last range below.
            // The comparisons are strict, so exactly 0, 90, 180 or 270, including a zero-length
            // step, match no range.
            float right = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;
            rotat = Quaternion.AngleAxis(right, Vector3.forward);
            // With an empty cart, the player's sprite and draw order follow the quadrant. The else
            // branch below does the same with slightly different waypoint checks. These checks
            // repeat every frame while the heading stays in one range.
            if(p_sobj.player_cart_empty)
            {
              if(rotat.eulerAngles.z > 0 && rotat.eulerAngles.z < 90)
              {
                if(!wphold.player_reached_counter)
                {
                  p_sobj.change_img_to_1();
                }
              }
              else if(rotat.eulerAngles.z > 90 && rotat.eulerAngles.z < 180)
              {
                if(currentWaypoint > 0)
                {
                  // Names ending in _2 map to the next lower draw-order helper. The digit at index
                  // 9 of callFunction, 3 for waypoint_3_fn, minus one gives waypoint_2_fn, and 0
                  // is raised to 1. callFunction needs a digit at that position or int.Parse
                  // throws.
                  if(waypointsHolder.waypoints[currentWaypoint].name.Substring(waypointsHolder.waypoints[currentWaypoint].name.Length-2) == "_2")
                  {
                    int func_of_wp = int.Parse(waypointsHolder.waypoints[currentWaypoint].callFunction.Substring(9,1))-1;
                    if(func_of_wp == 0)
                    {
                      func_of_wp = 1;
                    }
                    SendMessage("waypoint_"+func_of_wp.ToString()+"_fn", SendMessageOptions.DontRequireReceiver);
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
              else if(rotat.eulerAngles.z > 180 && rotat.eulerAngles.z < 270)
              {
                if(currentWaypoint > 0)
                {
                    if(waypointsHolder.waypoints[currentWaypoint].name == "waypoint 4000_1")
                    {
                        waypoint_4_fn();
                    }
                }
                p_sobj.change_img_to_2();
              }
              else if(rotat.eulerAngles.z > 270 && rotat.eulerAngles.z < 360)
              {
                if(currentWaypoint > 0)
                {
                  // Comparing with -300 tells whether waypoint_3_fn's order is already applied. If
                  // it is, that order is applied again; otherwise waypoint_4_fn is chosen for
                  // these two names.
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
                    int func_of_wp = int.Parse(waypointsHolder.waypoints[currentWaypoint].callFunction.Substring(9,1))+1;
                    if(func_of_wp == 7)
                    {
                      func_of_wp = 6;
                    }
                    SendMessage("waypoint_"+func_of_wp.ToString()+"_fn", SendMessageOptions.DontRequireReceiver);
                  }
                }
                p_sobj.change_img_to_2_rotate();
              }
            }
            else
            {
              if(rotat.eulerAngles.z > 0 && rotat.eulerAngles.z < 90)
              {
                // With a loaded cart, heading toward waypoint 1000 in this range also applies its
                // draw order.
                if(currentWaypoint > 0 && waypointsHolder.waypoints[currentWaypoint].name == "waypoint 1000")
                {
                  waypoint_1000_fn();
                }
                if(!wphold.player_reached_counter)
                {
                  p_sobj.change_img_to_1();
                }
              }
              else if(rotat.eulerAngles.z > 90 && rotat.eulerAngles.z < 180)
              {
                if(currentWaypoint > 0)
                {
                  if(waypointsHolder.waypoints[currentWaypoint].name.Substring(waypointsHolder.waypoints[currentWaypoint].name.Length-2) == "_2")
                  {
                    int func_of_wp = int.Parse(waypointsHolder.waypoints[currentWaypoint].callFunction.Substring(9,1))-1;
                    if(func_of_wp == 0)
                    {
                      func_of_wp = 1;
                    }
                    SendMessage("waypoint_"+func_of_wp.ToString()+"_fn", SendMessageOptions.DontRequireReceiver);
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
              else if(rotat.eulerAngles.z > 180 && rotat.eulerAngles.z < 270)
              {
                p_sobj.change_img_to_2();
              }
              else if(rotat.eulerAngles.z > 270 && rotat.eulerAngles.z < 360)
              {
                if(currentWaypoint > 0)
                {
                  // With a loaded cart, both named waypoints use waypoint_3_fn here, without the
                  // -300 check of the empty-cart branch.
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
                    int func_of_wp = int.Parse(waypointsHolder.waypoints[currentWaypoint].callFunction.Substring(9,1))+1;
                    if(func_of_wp == 7)
                    {
                      func_of_wp = 6;
                    }
                    SendMessage("waypoint_"+func_of_wp.ToString()+"_fn", SendMessageOptions.DontRequireReceiver);
                  }
                }
                p_sobj.change_img_to_2_rotate();
              }
            }
          }
        } else if (followingType == FollowType.Simple2D)
        {
          // Rotates part of the way toward the target, then moves along local right.
          SmoothLookAt2D (transform, targetPosition, damping);
          transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
        } else if (followingType == FollowType.Facing2D)
        {
          var targetDirection = targetPosition - transform.position;
          float angle = Vector3.Angle (targetDirection, transform.right);
          // A tolerance of 3 degrees stops the mover from jittering around its heading. Any larger
          // angle is added in full at once, turning toward the target.
          if (angle > 3.0f)
          {
            Vector3 newRotation = transform.rotation.eulerAngles;
            // The sign of the cross product's z gives the turn direction: positive when the target
            // lies counter-clockwise from the right axis. The full angle is added in one frame.
            newRotation.z += Mathf.Sign (Vector3.Cross (transform.right, targetDirection).z) * angle;
            transform.rotation = Quaternion.Euler (newRotation);
          }
          transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
        } else if (followingType == FollowType.SmoothFacing2D)
        {
          var targetDirection = targetPosition - transform.position;
          float angle = Vector3.Angle (targetDirection, transform.right);
          if (angle > 3.0f)
          {
            Vector3 newRotation = transform.rotation.eulerAngles;
            // Lerp covers damping * deltaTime of the remaining angle. With damping 3 at 50 frames
            // per second that is 6 percent, so a 40 degree error turns 2.4 degrees this frame.
            newRotation.z = Mathf.Lerp (transform.rotation.eulerAngles.z,
              transform.rotation.eulerAngles.z + Mathf.Sign (Vector3.Cross (transform.right, targetDirection).z) * angle, damping * Time.deltaTime);
            transform.rotation = Quaternion.Euler (newRotation);
          }
          transform.Translate (Vector3.right * movementSpeed * Time.deltaTime);
        }
      } else
      {
        // Gate closed: isMoving reports false until movement resumes.
        inMove = false;
      }
    }
  }

  /// <summary>
  /// Reports inMove as last set by Update.
  /// </summary>
  private bool isMoving()
  {
    return inMove;
  }

  /// <summary>
  /// Sets the flag checked by Update's movement gate. While it is true the obstacle check and
  /// dynamic target refresh still run, but nothing moves or arrives.
  /// </summary>
  private void Suspend(bool state)
  {
    suspended = state;
  }

  /// <summary>
  /// Sets current and saved speed together, so the obstacle slow-down scales from, and restores to,
  /// the new value.
  /// </summary>
  private void ChangeWaypointMoverSpeed(float newSpeed)
  {
    movementSpeed = newSpeed;
    initialMovementSpeed = movementSpeed;
  }

  /// <summary>
  /// Returns the position with each ignored axis replaced by the mover's coordinate at the time of
  /// the call, so that axis contributes no distance.
  /// </summary>
  private Vector3 IgnorePositionByAxis (Vector3 positionToUpdate)
  {
    Vector3 updatedPosition = positionToUpdate;

    if (ignorePositionAtAxis_X)
    {
      updatedPosition.x = transform.position.x;
    }

    if (ignorePositionAtAxis_Y)
    {
      updatedPosition.y = transform.position.y;
    }

    if (ignorePositionAtAxis_Z)
    {
      updatedPosition.z = transform.position.z;
    }

    return updatedPosition;
  }

  /// <summary>
  /// Rotates about z by a fraction of the angle to the target in local space; the Vector2 parameter
  /// drops z, so the target is taken at z 0. Example: damping 3 and deltaTime 0.02 turn 6 percent
  /// of a 90 degree angle, 5.4 degrees.
  /// </summary>
  private void SmoothLookAt2D(Transform objectTransform, Vector2 targetPosition, float smoothingValue)
  {
    Vector3 relative = objectTransform.InverseTransformPoint(targetPosition);
    float angle = Mathf.Atan2(relative.y, relative.x) * Mathf.Rad2Deg;
    objectTransform.Rotate(0, 0, Mathf.LerpAngle(0, angle, Time.deltaTime * smoothingValue));
  }
/***************** NEW CODE BLOCK-START **********************/
  void wait_inside()
  {
    // Acts only inside the store. The stay lasts the store counter's store_waiting_time seconds,
    // or no time when the cart is already full, and the cart is refilled to full health at once.
    if(wphold.player_in_store)
    {
      int sit_time = GameObject.Find("Food_counter2000").GetComponent<Food_counter_mode2>().store_waiting_time;
      if(p_sobj.Player_cart_health == p_sobj.Player_cart_max_health)
      {
        sit_time = 0;
      }
      // The coroutine yields before touching suspended, so the suspended = true below is set first
      // and cleared when the wait ends.
      StartCoroutine(wait_in_store( sit_time ));
      // Sets the children to fixed draw orders between -1000 and -997 rather than ones relative to
      // the player.
      p_img_plus_child[4].GetComponent<SpriteRenderer>().sortingOrder = -1000;
      p_img_plus_child[0].GetComponent<SpriteRenderer>().sortingOrder = -999;
      p_img_plus_child[1].GetComponent<SpriteRenderer>().sortingOrder = -998;
      p_img_plus_child[2].GetComponent<SpriteRenderer>().sortingOrder = -997;
      p_img_plus_child[5].GetComponent<SpriteRenderer>().sortingOrder = -997;
      p_img_plus_child[8].GetComponent<SpriteRenderer>().sortingOrder = -998;
      suspended = true;
      p_sobj.Player_cart_health = p_sobj.Player_cart_max_health;
      p_sobj.player_cart_empty = false;
      p_sobj.cart_health_calculation();
    }
  }
  /// <summary>
  /// Resumes movement after wait_time seconds; WaitForSeconds still yields for zero, so resumption
  /// never happens in the same frame.
  /// </summary>
  IEnumerator wait_in_store(int wait_time)
  {
    yield return new WaitForSeconds(wait_time);
    suspended = false;
  }

  /// <summary>
  /// Toggles wphold.player_reached_counter; only the call that sets it plays the front idle
  /// animation.
  /// </summary>
  void player_reach_counter()
  {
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

  /// <summary>
  /// Steps the transform toward targetPosition by movementSpeed times smoothDeltaTime without
  /// passing it, and returns the position it was given, where the mover stood before the step.
  /// </summary>
  public Vector3 MoveOnPath(Vector3 currentPosition, ref Quaternion rotation)
  {
      transform.position = Vector3.MoveTowards(currentPosition, targetPosition, movementSpeed * Time.smoothDeltaTime);
      return currentPosition;
  }

/// <summary>
/// Coroutine for arriving at a counter to fill. The first yield defers the work by a frame, every
/// path ends the errand with remove_item, and the empty-cart check at the end follows all of them.
/// </summary>
IEnumerator wait_for_filling()
{
  yield return new WaitForSeconds(0f);
  // fcc is the counter named after wphold.destination_point_name; several branches below call
  // GetComponent on it, so it must exist for them.
  GameObject fcc = GameObject.Find("Food_counter"+wphold.destination_point_name);
  // A spray prank on the head counter, with a non-empty filling list and free hands, is cleaned
  // first. The player steps 0.8 left, cleans for 3 seconds, shows the fill effect for 0.5 seconds
  // and steps back, then filling continues below.
  if(p_sobj.Food_counter_filling_list.Count > 0 && !p_sobj.Player_hand_full && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode2>() != null && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode2>().prank_on && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode2>().prank_type == "prank_spray")
  {
    p_sobj.transform.position -= new Vector3(0.8f,0f,0f);
    p_sobj.counter_clean_anim();
    yield return new WaitForSeconds(3f);
    GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(true);
    yield return new WaitForSeconds(0.5f);
    p_sobj.transform.position += new Vector3(0.8f,0f,0f);
    GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(false);
    // The prank is cleared on fcc, and fcc's child named after prank_type is hidden.
    fcc.GetComponent<Food_counter_mode2>().prank_on = false;
    if(fcc.GetComponent<Food_counter_mode2>().prank_type != null)
    {
      fcc.transform.FindChild(fcc.GetComponent<Food_counter_mode2>().prank_type).gameObject.SetActive(false);
    }
  }
  // Normal filling needs cart health, free hands and no outside order.
  if(p_sobj.Player_cart_health > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside)
  {
        // Fills only when the counter's first health value is below its maximum and no prank
        // remains; add_foods_acc_health runs 0.3 seconds after the fill animation starts.
        if(fcc.GetComponent<Food_counter_mode2>().counter_health[0] < fcc.GetComponent<Food_counter_mode2>().counter_max_health && !fcc.GetComponent<Food_counter_mode2>().prank_on)
        {
          p_sobj.add_food_to_counter_anim();
          if(fcc.transform.FindChild("sticker") != null)
          {
            fcc.transform.FindChild("sticker").gameObject.SetActive(false);
          }
          yield return new WaitForSeconds(0.3f);
          fcc.GetComponent<Food_counter_mode2>().add_foods_acc_health();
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
          yield return new WaitForSeconds(0f);
          remove_item();
        }
        else
        {
          yield return new WaitForSeconds(0f);
          p_sobj.ideal_stand_front_anim();
          remove_item();
        }
  }
  else if(p_sobj.Player_hand_full && GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<dustbin_mode2>() != null)
  {
    empty_hands();
    p_sobj.ideal_stand_front_anim();
    yield return new WaitForSeconds(0.5f);
        remove_item();
  }
  else if(p_sobj.player_move_for_outside)
  {
    // For an outside order, one item is taken when the counter has stock and the food was
    // requested and not yet taken. The counter loses one, and a New Sprite child is removed from
    // the counter or from its upgrade_N child.
    if (fcc.GetComponent<Food_counter_mode2>().counter_health[0] >= 1 && p_sobj.player_outside_counter_name.Contains(fcc.GetComponent<Food_counter_mode2>().food_name) && !temp_outside_save.Contains(fcc.GetComponent<Food_counter_mode2>().food_name)) {
                p_sobj.front_plate_idle_anim();
                temp_outside_save.Add(fcc.GetComponent<Food_counter_mode2>().food_name);
                fcc.GetComponent<Food_counter_mode2>().counter_health[0] -= 1;
                if(fcc.GetComponent<Food_counter_mode2>().counter_health[0] == 0 && fcc.transform.FindChild("sticker") != null)
                {
                  fcc.transform.FindChild("sticker").gameObject.SetActive(false);
                }
                // Only the last child is checked; if it is not a New Sprite, the same check is
                // made on the upgrade child matching upgrade_value.
                if(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject.name == "New Sprite")
                {
                  Destroy(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject);
                }
                else
                {
                  fcc = GameObject.Find("Food_counter"+wphold.destination_point_name+"/upgrade_"+fcc.GetComponent<Food_counter_mode2>().upgrade_value);
                  if(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject.name == "New Sprite")
                  {
                    Destroy(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject);
                  }
                }
                set_check_for_outsider();
            } else if(p_sobj.Player_cart_health > 0 && fcc.GetComponent<Food_counter_mode2>().counter_health[0] == 0 && p_sobj.player_outside_counter_name.Contains(fcc.GetComponent<Food_counter_mode2>().food_name) && !temp_outside_save.Contains(fcc.GetComponent<Food_counter_mode2>().food_name)) {
              p_sobj.outsider_request_fill_cart_img();
              p_sobj.front_plate_idle_anim();
                fcc.GetComponent<Food_counter_mode2>().add_foods_acc_health();
                p_sobj.cart_health_calculation();
                SoundHandler.isitem_refill_counter = true;
                GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(true);
                yield return new WaitForSeconds(0.5f);
                GameObject.Find(p_sobj.Food_counter_name_list[0]).transform.FindChild("fill_effect").gameObject.SetActive(false);
                if(fcc.transform.FindChild("sticker") != null)
                {
                  fcc.transform.FindChild("sticker").gameObject.SetActive(false);
                }
                temp_outside_save.Add(fcc.GetComponent<Food_counter_mode2>().food_name);
                fcc.GetComponent<Food_counter_mode2>().counter_health[0] -= 1;
                if(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject.name == "New Sprite")
                {
                  Destroy(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject);
                }
                else
                {
                  fcc = GameObject.Find("Food_counter"+wphold.destination_point_name+"/upgrade_"+fcc.GetComponent<Food_counter_mode2>().upgrade_value);
                  if(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject.name == "New Sprite")
                  {
                    Destroy(fcc.transform.GetChild(fcc.transform.childCount-1).gameObject);
                  }
                }
                set_check_for_outsider();
            } else if(p_sobj.Player_cart_health <= 0 && fcc.GetComponent<Food_counter_mode2>().counter_health[0] == 0 && p_sobj.player_outside_counter_name.Contains(fcc.GetComponent<Food_counter_mode2>().food_name)) {
              p_sobj.empty_cart_anim_play();
              p_sobj.front_plate_idle_anim();
            } else {
                p_sobj.hand_full_anim_play();
                p_sobj.front_plate_idle_anim();
            }
            remove_item();
  }
  else
  {
      yield return new WaitForSeconds(0f);
      // Fallback: inside the store the cart is refilled, elsewhere the player stands idle; then
      // full hands or an empty cart get their animation.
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
      {
        p_sobj.ideal_stand_front_anim();
      }
      if(p_sobj.Player_hand_full && !wphold.player_in_store)
      {
        p_sobj.hand_full_anim_play();
        p_sobj.front_plate_idle_anim();
      } else if(p_sobj.player_cart_empty)
      {
        p_sobj.empty_cart_anim_play();
      }
      remove_item();
  }
  // once the cart has run out, mark it as empty
  if(p_sobj.Player_cart_health <= 0)
  {
    // Reached after every branch above, so any fill that used the last of the cart is caught here;
    // the front idle animation plays only at a counter.
    update_player_basket_empt();
    p_sobj.player_cart_empty = true;
  }
}

/// <summary>
/// Plays the front idle animation only while wphold.player_reached_counter is set.
/// </summary>
void update_player_basket_empt()
{
  if(wphold.player_reached_counter)
  {
      p_sobj.front_idle_anim();
  }
}

/// <summary>
/// Moves the whole moveout basket into transfer_basket_amount when hands are free and no outside
/// order is active; full hands get the hand-full animation instead.
/// </summary>
void get_moveout_basket()
{
  if(basket_obj.moveout_basket_health > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside)
  {
      basket_obj.transfer_basket_amount = basket_obj.moveout_basket_health;
      SoundHandler.isshopping_cart_sound = true;
      p_sobj.show_basket_dialog(basket_obj.transfer_basket_amount);
      Transform temp_trans = GameObject.Find("moveout_basket").transform;
      // Destroy is deferred to the end of the frame, so removing children while iterating the
      // transform does not disturb the loop.
      foreach(Transform child in temp_trans)
      {
          if(child.name == "New Sprite")
          {
              Destroy(child.gameObject);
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

/// <summary>
/// Adds the carried amount to the movein basket when there is one, hands are free and no outside
/// order is active.
/// </summary>
void get_movein_basket()
{
  if(basket_obj.transfer_basket_amount > 0 && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside)
  {
      SoundHandler.isshopping_cart_sound = true;
      basket_obj.add_movein_basket();
  }
}

/// <summary>
/// Picks up a floor basket named by the queue head; its first 12 characters must read bask_counter,
/// so the name needs at least 12 characters. Each New Sprite child adds one before the basket is
/// destroyed, so 3 children and an amount of 2 leave 5.
/// </summary>
void remove_basket_on_floor()
{
  if(p_sobj.Food_counter_name_list[0].Substring(0,12) == "bask_counter" && !p_sobj.Player_hand_full && !p_sobj.player_move_for_outside)
  {
      GameObject clicked_bask = GameObject.Find(p_sobj.Food_counter_name_list[0]);
      if(clicked_bask != null)
      {
          Transform temp = clicked_bask.transform;
          foreach(Transform child in temp)
          {
              if(child.name == "New Sprite")
              {
                  basket_obj.transfer_basket_amount += 1;
                  Destroy(child.gameObject);
              }
          }
          Destroy(clicked_bask);
      }

      p_sobj.show_basket_dialog(basket_obj.transfer_basket_amount);
      isStartMoving = false;
      // If the next queue entry is another floor basket other than bask_counter3000_1, the errand
      // ends and that basket is handled next. Otherwise three waypoints are appended to wphold's
      // route, and its destination becomes 3000 with basket filling on.
      if(p_sobj.Food_counter_name_list.Count > 1 && p_sobj.Food_counter_name_list[1].Substring(0,12) == "bask_counter" && p_sobj.Food_counter_name_list[1] != "bask_counter3000_1")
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
          wphold.desti_parent_value = "3000";
          wphold.destination_point_name = "3000";
          p_sobj.player_position = 3000;
          wphold.player_fill_basket_counter = true;
      }
      // isStartMoving is cleared while the route is changed and set again here.
      isStartMoving = true;
      // Clears the reached waypoint's callFunction_2 so a later arrival does not repeat the
      // pickup; currentWaypoint still indexes that waypoint when this runs during arrival.
      waypointsHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
  }
}

/// <summary>
/// Replaces wphold's route with three stops for a lost item: the current waypoint, the first child
/// of a waypoint_holder chosen below, and the item's target waypoint. Movement then restarts from
/// index 0.
/// </summary>
void move_to_target_of_item_waypoint()
{
  wphold.waypoints = new List<wayPoint>();
  wphold.waypoints.Add(wphold.player_curr_way);
  String replaced_name;
  wayPoint temp = GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<item_lost_mode2>().target_of_item_waypoint;
  // The target is looked up again by name: its own name minus the first four characters, prefixed
  // with "waypoint ". The first character of that remainder also picks which waypoint_holder is
  // ho_parent.
  replaced_name = temp.name.Substring(4);
  temp = GameObject.Find("waypoint "+replaced_name).GetComponent<wayPoint>();
  String pa = GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<item_lost_mode2>().parent_food_counter_num;
  GameObject pa_ho = GameObject.Find("waypoint_holder"+pa.Substring(0,1));
  GameObject ho_parent = GameObject.Find("waypoint_holder"+replaced_name.Substring(0,1));
  // The target's holder is used when the parent number or the target name starts with 2, or when
  // the parent number from index 2 on reads 1; otherwise the parent's holder. The parent number
  // needs at least two characters for Substring(2).
  if(pa.Substring(0,1) == "2" || replaced_name.Substring(0,1) == "2")
  {
    wphold.waypoints.Add(ho_parent.transform.GetChild(0).GetComponent<wayPoint>());
  }
  else if(pa.Substring(2) == "1")
  {
    wphold.waypoints.Add(ho_parent.transform.GetChild(0).GetComponent<wayPoint>());
  }
  else
  {
    wphold.waypoints.Add(pa_ho.transform.GetChild(0).GetComponent<wayPoint>());
  }
  wphold.waypoints.Add(temp);
  wphold.player_curr_way = temp;

  // With free hands the item is picked up now, one lost_item in a full hand, and the next route
  // end clears it through remove_after_lost_reached. With full hands nothing is taken, and the
  // route end just closes the errand.
  if(!p_sobj.Player_hand_full)
  {
      p_sobj.Player_hand_full = true;
      p_sobj.player_hand_counter_count = 1;
      p_sobj.player_hand_counter_name = "lost_item";
      wphold.player_carry_impdata = true;
      remove_after_lost_reached = true;
      GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<item_lost_mode2>().collect_item_lost();
  }
  else
  {
      wphold.player_carry_impdata = false;
      remove_after_lost_hands_full = true;
  }
  // Both indices go to 0 for the rebuilt route, and the suspension set by Update's end-of-route
  // branch is lifted here.
  wphold.save_dest_waypoint_after_lost_move();
  suspended = false;
  previousWaypoint = 0;
  currentWaypoint = 0;
  isStartMoving = true;
}

/// <summary>
/// Ends the current errand; coffee_off_fn and cake_off_fn both do nothing but call remove_item.
/// </summary>
public void coffee_off_fn()
{
  remove_item();
}

public void cake_off_fn()
{
  remove_item();
}

/// <summary>
/// Starts an outside order for the customer named by outside_customer_name. The customer's mover is
/// suspended during setup, the kiosk's collider and effects are turned off, and the three requested
/// foods are copied to the player with their icons and counter highlights.
/// </summary>
void reach_to_outsider()
{
  Debug.Log("reach_to_outsider-----mode2");
  customer_manager_mode2 c_manager = GameObject.Find("customer_manager").GetComponent<customer_manager_mode2>();
  GameObject kiosk_customer = GameObject.Find(p_sobj.outside_customer_name);
  if(kiosk_customer != null && !p_sobj.Player_hand_full)
  {
    kiosk_customer.GetComponent<wayMover_mode2>().suspended = true;
    if(GameObject.Find("Food_counter18") != null)
    {
      GameObject.Find("Food_counter18").GetComponent<BoxCollider2D>().enabled = false;
    }
    GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
    p_sobj.player_move_for_outside = true;
    p_sobj.Player_hand_full = true;
    p_sobj.front_plate_idle_anim();
    Player.transform.FindChild("request_bg_2").gameObject.SetActive(true);
    GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(false);
    // Exactly three requests are read, so the customer's food_req_list and food_counter_list need
    // at least three entries.
    for(int i=0; i<3; i++)
    {
      if(kiosk_customer != null)
      {
        int food_counter_pos = 0;
        food_counter_pos = kiosk_customer.GetComponent<customer_mode2>().food_counter_list[i];
        p_sobj.player_outside_counter_name.Add(kiosk_customer.GetComponent<customer_mode2>().food_req_list[i]);
        p_sobj.player_outside_counter_number.Add(kiosk_customer.GetComponent<customer_mode2>().food_counter_list[i]);
        // Counter numbers are 1-based into total_food_sprite. Index i reads back the number just
        // added only if player_outside_counter_number was empty on entry;
        // outside_customer_get_money_set and empty_hands clear it.
        Player.transform.FindChild("request_bg_2/"+(i+1).ToString()).GetComponent<SpriteRenderer>().sprite = c_manager.total_food_sprite[p_sobj.player_outside_counter_number[i]-1];
        if(GameObject.Find("Food_counter"+food_counter_pos) != null)
        {
          GameObject.Find("Food_counter"+food_counter_pos).transform.FindChild("outsider_effect").gameObject.SetActive(true);
        }
      }
      else
      {
        i = 5;
        p_sobj.outside_customer_name = string.Empty;
        p_sobj.player_move_for_outside = false;
      }
    }
    // When called from Update's end-of-route branch, currentWaypoint is already -1, so this
    // clearing happens only when the method is invoked during an arrival.
    if(currentWaypoint != -1)
    {
      waypointsHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
    }
    kiosk_customer.GetComponent<wayMover_mode2>().suspended = false;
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

/// <summary>
/// Ticks every request icon whose sprite name equals the destination counter's food_name and hides
/// that counter's highlight. Once three foods are saved and the customer still exists, the kiosk
/// collider and effect come back so the order can be delivered.
/// </summary>
void set_check_for_outsider()
{
  for(int i = 0; i < 3; i++)
  {
    if(Player.transform.FindChild("request_bg_2/"+(i+1).ToString()).GetComponent<SpriteRenderer>().sprite.name == GameObject.Find("Food_counter"+wphold.destination_point_name).GetComponent<Food_counter_mode2>().food_name)
    {
      GameObject.Find("Food_counter"+wphold.destination_point_name).transform.FindChild("outsider_effect").gameObject.SetActive(false);
      Player.transform.FindChild("request_bg_2/"+(i+1).ToString()+"/check").gameObject.SetActive(true);
    }
  }
  if(temp_outside_save.Count == 3 && GameObject.Find(p_sobj.outside_customer_name) != null)
  {
    if(GameObject.Find("Food_counter18") != null)
    {
      GameObject.Find("Food_counter18").GetComponent<BoxCollider2D>().enabled = true;
    }
    GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(true);
  }
}

/// <summary>
/// Calls remove_food_item and then click_on_item on wphold, in that order; most errands in this
/// class end here.
/// </summary>
void remove_item()
{
  wphold.remove_food_item();
  wphold.click_on_item();
}

/// <summary>
/// Pays out a completed outside order if the customer still exists; otherwise the hand-full
/// animation plays.
/// </summary>
void outside_customer_get_money_set()
{
  if(GameObject.Find(p_sobj.outside_customer_name) != null)
  {
    Player.transform.FindChild("request_bg_2").gameObject.SetActive(false);
    p_sobj.player_move_for_outside = false;
    p_sobj.Player_hand_full = false;
    List<string> prices = new List<string>();
    counter_details_mode2 cd_obj = new counter_details_mode2();

    object[] pass_price = new object[] {prices};
    int total_price = 0;
    for(int i = 0; i < temp_outside_save.Count; i++)
    {
      String food_name = temp_outside_save[i];
      // Prices come by reflection. counter_details_mode2 needs a public instance method named
      // after each food plus _fn that takes the list, and entry 1 of the list after the call is
      // parsed as the price. For a missing method, GetMethod returns null and Invoke throws.
      typeof(counter_details_mode2).GetMethod(food_name+"_fn").Invoke(cd_obj, pass_price);
      total_price += int.Parse(prices[1]);
      // The same price goes into both the total that the UI animates and the player's collected
      // money.
      p_sobj.player_collect_money += int.Parse(prices[1]);
    }
    // One order counts as one served customer, however many items it had.
    customer_manager_mode2.customer_served++;

    GameObject.Find("UI Root").GetComponent<UIManager>().outsider_amount_anim(total_price);

    // Clears the player's, this mover's and the customer's order lists so the next order starts
    // empty, which reach_to_outsider relies on.
    p_sobj.player_outside_counter_name.Clear();
    p_sobj.player_outside_counter_number.Clear();
    temp_outside_save.Clear();
    GameObject.Find(p_sobj.outside_customer_name).transform.FindChild("request_bg_2").gameObject.SetActive(false);
    GameObject.Find(p_sobj.outside_customer_name).GetComponent<customer_mode2>().food_req_list.Clear();
    GameObject.Find(p_sobj.outside_customer_name).GetComponent<customer_mode2>().food_counter_list.Clear();
    GameObject.Find(p_sobj.outside_customer_name).GetComponent<wayHolder_mode2>().outsider_served = true;
    GameObject.Find(p_sobj.outside_customer_name).GetComponent<wayHolder_mode2>().outsider_go_back();
    p_sobj.outside_customer_name = string.Empty;
    for(int i = 0; i < 3; i++)
    {
      Player.transform.FindChild("request_bg_2/"+(i+1).ToString()+"/check").gameObject.SetActive(false);
    }
    p_sobj.ideal_stand_front_anim();
    remove_item();
  }
  else
  {
    p_sobj.hand_full_anim_play();
  }
}

/// <summary>
/// Shows the dustbin's on_dustbin child for half a second, starting one frame after the coroutine
/// begins.
/// </summary>
IEnumerator dustbin_anim()
{
  yield return new WaitForSeconds(0f);
  GameObject.Find("Food_counter4000").transform.FindChild("on_dustbin").gameObject.SetActive(true);
  yield return new WaitForSeconds(0.5f);
  GameObject.Find("Food_counter4000").transform.FindChild("on_dustbin").gameObject.SetActive(false);
}

/// <summary>
/// Discards whatever the player carries at the dustbin: an outside order's collected items and
/// state, or a lost item. Each of those paths adds to player_lost_money, and the dustbin sound and
/// animations always play.
/// </summary>
void empty_hands()
{
  StartCoroutine("dustbin_anim");
  List<string> prices = new List<string>();
  counter_details_mode2 cd_obj = new counter_details_mode2();
  object[] pass_price = new object[] {prices};
  if(p_sobj.player_move_for_outside)
  {
      if(temp_outside_save.Count == 0)
      {
      }
      else
      {

          for(int i = 0; i < temp_outside_save.Count; i++)
          {
              String food_name = temp_outside_save[i];
              typeof(counter_details_mode2).GetMethod(food_name+"_fn").Invoke(cd_obj, pass_price);
              // Each discarded item costs 24 percent of its price, truncated: a price of 30 gives
              // 7.2, recorded as 7.
              p_sobj.player_lost_money += (int)(0.24f * int.Parse( prices[1] ) );
          }
      }
      if(GameObject.Find(p_sobj.outside_customer_name) != null)
      {
          // The kiosk plate and collider return unless the customer's end_customer is set; the
          // kiosk effect is hidden either way.
          if(!GameObject.Find(p_sobj.outside_customer_name).GetComponent<wayHolder_mode2>().end_customer)
          {
              GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(true);
              if(GameObject.Find("Food_counter18") != null)
              {
                GameObject.Find("Food_counter18").GetComponent<BoxCollider2D>().enabled = true;
              }
          }
          GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
      }

      p_sobj.player_move_for_outside = false;
      p_sobj.Player_hand_full = false;
      Player.transform.FindChild("request_bg_2").gameObject.SetActive(false);
      p_sobj.player_outside_counter_name.Clear();
      p_sobj.player_outside_counter_number.Clear();
      temp_outside_save.Clear();
      p_sobj.outside_customer_name = string.Empty;
      for(int i = 0; i < 3; i++)
      {
        Player.transform.FindChild("request_bg_2/"+(i+1).ToString()+"/check").gameObject.SetActive(false);
      }
  }
  else if(wphold.player_carry_impdata)
  {
      p_sobj.Player_hand_full = false;
      p_sobj.player_hand_counter_name = string.Empty;
      p_sobj.player_hand_counter_count = 0;
      wphold.player_carry_impdata = false;
      wphold.forget_item_reached = false;
      // Throwing away a lost item costs a flat 10.
      p_sobj.player_lost_money += 10;
  }
  SoundHandler.isdustbin = true;
  p_sobj.dustbin_charges_anim();
  p_sobj.request_bg_1_off();
  p_sobj.request_bg_3_off();
}

/// <summary>
/// The counter number is read from the waypoint name after its first nine characters, so waypoint
/// 12 maps to Food_counter12. The method acts only once cleaning has started, and then clears the
/// waypoint's callFunction_2 so the clean runs once.
/// </summary>
void clean_prank_counter()
{
  // The counter of the waypoint reached: in a cleaning round the queue's head is the cleaner.
  GameObject prank_counter_obj = GameObject.Find("Food_counter"+waypointsHolder.waypoints[currentWaypoint].name.Substring(9));
  if(prank_counter_obj.GetComponent<Food_counter_mode2>().prank_on && p_sobj.player_start_cleaning)
  {
    prank_counter_obj.GetComponent<Food_counter_mode2>().prank_on = false;
    if(prank_counter_obj.GetComponent<Food_counter_mode2>().prank_type != null)
    {
      prank_counter_obj.transform.FindChild(prank_counter_obj.GetComponent<Food_counter_mode2>().prank_type).gameObject.SetActive(false);
    }
    waypointsHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
  }
}

/// <summary>
/// Closes the cleaning check, so Update's cleaner branch takes the finishing path at the next route
/// end, and clears the reached waypoint's callFunction_2.
/// </summary>
void cleaning_done()
{
  wphold.cleaning_check_on = false;
  waypointsHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
}

/// <summary>
/// Marks cleaning as started and hides the wiper on the upgrade child picked by the
/// cleaner2_upgrade preference. A value of 1 picks upgrade_1, and any other value, including the
/// default 0, picks upgrade_2; Update's cleaner branch shows the same child again.
/// </summary>
void player_start_cleaning_on()
{
  p_sobj.player_start_cleaning = true;
  if(PlayerPrefs.GetInt("cleaner2_upgrade") == 1)
  {
    GameObject.Find("Food_counter5000").transform.FindChild("upgrade_1/wiper").gameObject.SetActive(false);
  }
  else
  {
    GameObject.Find("Food_counter5000").transform.FindChild("upgrade_2/wiper").gameObject.SetActive(false);
  }
  waypointsHolder.waypoints[currentWaypoint].callFunction_2 = string.Empty;
}

void turn_face_right()
{
}

/// <summary>
/// Sets the player's child sprites relative to a base order. With facing_set 1 the children stack
/// above the base, so for base -500 child 2 gets -497; otherwise several go below it, and child 5
/// gets -503. Children 2 and 8 are set only in the first case and 3 and 6 only in the second, so
/// they keep earlier values otherwise.
/// </summary>
void check_player_facing(int layer_no)
{
  if(p_sobj.facing_set == 1)
  {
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
/// Each waypoint_N_fn sets the player's own draw order and then its children through
/// check_player_facing. The Simple-mode code picks among them by number, and it also reads -300
/// from waypoint_3_fn as a marker.
/// </summary>
void waypoint_6_fn()
{
    Player.GetComponent<SpriteRenderer>().sortingOrder = -1000;
    check_player_facing(-1000);
}

/// <summary>
/// Same pattern as the helpers around it, with base -2140.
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

/// <summary>
/// Alternates per instance between -1550 on the first call and -50 on the next, tracked by
/// first_time.
/// </summary>
void waypoint_999_fn()
{
    if(first_time)
    {
      Player.GetComponent<SpriteRenderer>().sortingOrder = -1550;
        check_player_facing(-1550);
        first_time = false;
    } else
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

/// <summary>
/// Sets order -1000 and, inside the store, alternates the store door. The first call suspends
/// movement, opens the door and resumes a second later; the next call closes it.
/// </summary>
void waypoint_2000_fn()
{
    Player.GetComponent<SpriteRenderer>().sortingOrder = -1000;
    check_player_facing(-1000);
		if(wphold.player_in_store)
		{
			if(!flag_door)
			{
				p_sobj.ideal_stand_back_anim();
				suspended = true;
					flag_door = true;
				GameObject.Find("store_door_anim").GetComponent<Animator>().enabled = true;
				GameObject.Find("store_door_anim").GetComponent<Animator>().SetBool("door_open", true);
				StartCoroutine("wait_for_store_door_open");
			}
			else
			{
					flag_door = false;
				GameObject.Find("store_door_anim").GetComponent<Animator>().enabled = true;
				GameObject.Find("store_door_anim").GetComponent<Animator>().SetBool("door_open", false);
			}
		}
}

/// <summary>
/// Resumes movement one second after the door starts opening.
/// </summary>
IEnumerator wait_for_store_door_open()
{
	yield return new WaitForSeconds(1f);
	p_sobj.ideal_stand_back_anim();
	suspended = false;
}


/// <summary>
/// Cake counter action. The head counter's name is kept in na_counter at the start, cake_gen_fn
/// runs 0.3 seconds into the animation, and the fill effect on that counter then shows for half a
/// second.
/// </summary>
IEnumerator cake_gen_fn_anim()
{
  String na_counter = p_sobj.Food_counter_name_list[0];
  p_sobj.add_food_to_counter_anim();
  yield return new WaitForSeconds(0.3f);
  GameObject.Find(p_sobj.Food_counter_name_list[0]).GetComponent<Food_counter_mode2>().cake_gen_fn();
  p_sobj.cart_health_calculation();
  SoundHandler.isitem_refill_counter = true;
  GameObject.Find(na_counter).transform.FindChild("fill_effect").gameObject.SetActive(true);
  yield return new WaitForSeconds(0.5f);
  GameObject.Find(na_counter).transform.FindChild("fill_effect").gameObject.SetActive(false);
}
/***************** NEW CODE BLOCK-END **********************/
}
