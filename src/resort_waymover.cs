using UnityEngine;

/// <summary>
/// Walks a resort guest along its resort_wayHolder's waypoints, as wayMover does for the
/// supermarket shoppers, and hands the guest on at the end of each route: at reception it queues
/// and waits for its room key, in its room or on its sofa it asks for its next item, and on the way
/// out it leaves the scene.
/// </summary>
public class resort_waymover : MonoBehaviour
{
	public int currentWaypoint;
	public int previousWaypoint;
	public float movementSpeed = 5f;
	public float waypointActivationDistance = 0.01f;
	public bool suspended;
	public bool customer_StartMoving;
	public bool stop_next_bool;
	public bool reset_check_wait_on_enter;
	private float stop_next_customer_dist;
	private bool check_wait_on_enter;
	private float delayTillTime;
	private bool callExitFunction;
	private Vector3 targetPosition = Vector3.zero;
	private Quaternion rotat = Quaternion.identity;
	private float queue_gap = 0.3f;					//distance between guests queuing at reception
	private resort_wayHolder wayhold_obj;
	private resort_customer cust_obj;
	private resort_customer_manager cust_manage_obj;
	private resort_player ps_obj;

	private void Start ()
	{
		wayhold_obj = GetComponent<resort_wayHolder> ();
		cust_obj = GetComponent<resort_customer> ();
		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<resort_customer_manager> ();
		ps_obj = GameObject.Find ("Player").GetComponent<resort_player> ();
		check_wait_on_enter = true;
	}

	private void Update ()
	{
		//routes are replaced while the guest walks, so the target is read from the current list
		if (customer_StartMoving) {
			bool isObstacle = false;
			if (currentWaypoint >= 0) {
				targetPosition = wayhold_obj.waypoints [currentWaypoint].transform.position;
			}

			// On its last step to reception a guest joins the queue behind those already there,
			// stopping queue_gap further back for each of them.
			if (check_wait_on_enter && on_reception_way () && cust_manage_obj.customer_onreception.Count > 0 && currentWaypoint == wayhold_obj.waypoints.Count - 1 && !cust_manage_obj.customer_onreception.Contains (name)) {
				stop_next_bool = true;
				stop_next_customer_dist = queue_gap * cust_manage_obj.customer_onreception.Count;
				join_reception ();
				check_wait_on_enter = false;
			} else if (reset_check_wait_on_enter) {				//a guest ahead left the queue, move up
				int place = cust_manage_obj.customer_onreception.IndexOf (name);
				if (place > 0) {
					stop_next_bool = true;
					stop_next_customer_dist = queue_gap * place;
				} else {
					stop_next_bool = false;
					stop_next_customer_dist = 0;
				}
				suspended = false;
				reset_check_wait_on_enter = false;
			}

			if (stop_next_customer_dist > 0 && stop_next_bool && on_reception_way ()) {		//waiting in the queue
				if (Vector3.Distance (transform.position, targetPosition) <= stop_next_customer_dist) {
					isObstacle = true;
					if (!suspended) {
						cust_obj.waiting_counter_anim ();
					}
					suspended = true;
				}
			}

			//moving
			if (!suspended && !isObstacle && currentWaypoint >= 0 && delayTillTime < Time.time && !resort_UIManager.customer_stopped_fail_level) {
				if (Vector3.Distance (transform.position, targetPosition) < waypointActivationDistance) {
					wayPoint way = wayhold_obj.waypoints [currentWaypoint];
					if (way.delay > 0) {
						delayTillTime = Time.time + way.delay;
					}
					// DontRequireReceiver lets a waypoint name a function of any script on the guest.
					if (way.callFunction != string.Empty) {
						SendMessage (way.callFunction, SendMessageOptions.DontRequireReceiver);
					}
					if (way.callFunction_2 != string.Empty) {
						SendMessage (way.callFunction_2, SendMessageOptions.DontRequireReceiver);
					}
					if (way.newMoverSpeed > 0) {
						movementSpeed = way.newMoverSpeed;
					}

					previousWaypoint = currentWaypoint;
					currentWaypoint++;
					if (currentWaypoint > wayhold_obj.waypoints.Count - 1) {
						// -1 stops the guest until resort_wayHolder.moving starts a new route.
						currentWaypoint = -1;
						route_end ();
					} else {
						targetPosition = wayhold_obj.waypoints [currentWaypoint].transform.position;
					}
					callExitFunction = true;
				} else if (callExitFunction && wayhold_obj.waypoints [previousWaypoint].callExitFunction != string.Empty
				           && Vector3.Distance (transform.position, wayhold_obj.waypoints [previousWaypoint].transform.position) >= waypointActivationDistance) {
					SendMessage (wayhold_obj.waypoints [previousWaypoint].callExitFunction, SendMessageOptions.DontRequireReceiver);
					callExitFunction = false;
				}

				Vector3 v = MoveOnPath (transform.position);
				Vector3 dir = v - transform.position;
				// As in wayMover, dir points back along the step; its quadrant picks the walking pose.
				float rot = Mathf.Atan2 (dir.y, dir.x) * 180f / Mathf.PI;
				rotat = Quaternion.AngleAxis (rot, Vector3.forward);
				if (!suspended) {
					if (rotat.eulerAngles.z > 0 && rotat.eulerAngles.z < 90) {
						cust_obj.change_img_to_1_rotate ();
					} else if (rotat.eulerAngles.z > 90 && rotat.eulerAngles.z < 180) {
						cust_obj.change_img_to_1 ();
					} else if (rotat.eulerAngles.z > 180 && rotat.eulerAngles.z < 270) {
						cust_obj.change_img_to_2_rotate ();
					} else if (rotat.eulerAngles.z > 270 && rotat.eulerAngles.z < 360) {
						cust_obj.change_img_to_2 ();
					}
				}
			} else if (resort_UIManager.customer_stopped_fail_level) {		//failed level, stop all the guests
				suspended = true;
			}
		}
	}

	//Move object to waypoints
	private Vector3 MoveOnPath (Vector3 currentPosition)
	{
		transform.position = Vector3.MoveTowards (currentPosition, targetPosition, movementSpeed * Time.smoothDeltaTime);
		return currentPosition;
	}

	//still walking to reception or queuing there, not yet given a room
	private bool on_reception_way ()
	{
		return wayhold_obj.move_to_reception && !wayhold_obj.move_to_room && !wayhold_obj.move_tosofa && !wayhold_obj.exit_customer;
	}

	//the guest's wait at reception starts with its place in the queue
	private void join_reception ()
	{
		cust_manage_obj.customer_onreception.Add (name);
		wayhold_obj.add_wait_on_reception ();
	}

	private void route_end ()
	{
		if (wayhold_obj.exit_customer || wayhold_obj.end_customer) {		//walked out
			Destroy (gameObject);
		} else if (wayhold_obj.move_tosofa) {								//sits down on its sofa
			transform.FindChild ("img").gameObject.SetActive (false);
			transform.FindChild ("sitting_anim").gameObject.SetActive (true);
			wayhold_obj.cust_next_request ();
		} else if (wayhold_obj.move_to_room) {								//in its room, the reception is behind it
			wayhold_obj.move_to_reception = false;
			cust_obj.idle_wait_front_anim ();
			wayhold_obj.cust_next_request ();
		} else if (wayhold_obj.move_to_reception) {							//at the reception desk
			if (!cust_manage_obj.customer_onreception.Contains (name)) {
				join_reception ();
			}
			check_wait_on_enter = false;
			cust_obj.counter_wait_anim ();
			// shows the room key (invoice) to tap, see OnMouseDown
			SendMessage ("reset_customer_queue_onreception");
			//BELOW TUTORIAL IS PLAY FOR FIRST CUSTOMER ON RECEPTION
			if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool ("isResortTutorial")) {
				Time.timeScale = 0f;
				GameObject.Find ("tutorial").transform.FindChild ("tut_tapKey").gameObject.SetActive (true);
			}
		}
	}

	/// <summary>
	/// A tap on the guest at the head of the reception queue, while its key shows, ends its wait
	/// and lets the player choose its room, when one is free.
	/// </summary>
	private void OnMouseDown ()
	{
		if (currentWaypoint == -1 && cust_manage_obj.customer_onreception.Count > 0 && cust_manage_obj.customer_onreception [0] == name
		    && transform.FindChild ("request_item").GetComponent<BoxCollider> ().enabled && ps_obj.empty_room_count () > 0) {
			wayhold_obj.reception_bar_bool = true;
			transform.FindChild ("request_item").GetComponent<BoxCollider> ().enabled = false;
			transform.FindChild ("request_item").gameObject.SetActive (false);
			wayhold_obj.img_go.GetComponent<Animator> ().enabled = true;
			ps_obj.room_req_customer = name;
			ps_obj.checking_rooms_empty ();
		}
	}
}
