/*
 * Drives one object along the list of waypoints in waypointsHolder, and through waypoint callbacks
 * runs the player's game actions at rooms, food counters, sofas, a dustbin, a luggage carpet and
 * lifts. Start picks the first target index and position. While isStartMoving is true, Update
 * checks for obstacles each frame, then handles arrival: the delay, SendMessage callbacks, a speed
 * change and the next index by loop type. It then steps the object by the chosen follow type. When
 * the callback methods are reached through Update's SendMessage calls, they run before the index
 * advances, so they see the reached waypoint and may insert waypoints after it. currentWaypoint,
 * previousWaypoint, targetPosition, isStartMoving and isObjectFilling are static, so every
 * instance of this class shares them, and the callbacks change shared resort_player cart and
 * facing state.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

/// <summary>
/// Main script in Waypoints plugin. Must be attached to moving object.
/// </summary>
public class resort_wayPointMover : MonoBehaviour 
{

    /// <summary>
    /// Available types of moving.
    /// </summary>
    public enum FollowType
    { 
	   /// <summary>
	   /// Simple moves with MoveTowards and swaps the player's sprite by heading. Facing and
	   /// SmoothFacing turn the transform toward the target and translate along local forward.
	   /// </summary>
	   Simple, 
	   Facing, 
	   SmoothFacing, 
	   SmoothDamping, 
	   /// <summary>
	   /// The 2D types translate along local right (Vector3.right) and turn only about the z axis.
	   /// </summary>
	   Simple2D, 
	   Facing2D, 
	   SmoothFacing2D 
    }

    /// <summary>
    /// Available types of looping.
    /// </summary>
    public enum LoopType
    { 
	   /// <summary>
	   /// Once stops after the last waypoint and runs the end-of-path actions. Cycled jumps back to
	   /// index 0, PingPong reverses direction, and SeveralTimes restarts from index 0 until
	   /// numberOfLoops passes are done.
	   /// </summary>
	   Once, 
	   Cycled, 
	   PingPong, 
	   SeveralTimes 
    }

    /// <summary>
    /// Preferred type of moving.
    /// </summary>
    public FollowType followingType;

    /// <summary>
    /// Preferred type of looping.
    /// </summary>
    public LoopType loopingType;

    /// <summary>
    /// Places the object at its starting waypoint before it starts moving.
    /// </summary>
    public bool MoveOnWayImmediately;

    /// <summary>
    /// Makes object start moving from nearest waypoint to it.
    /// </summary>
    public bool StartFromNearestWaypoint;

    /// <summary>
    /// The number of loops, after completion of which object will stop.
    /// </summary>
    public int numberOfLoops;

    /// <summary>
    /// Offset of forward raycasting, which is used to provide movement
    /// </summary>
	public float preventCollisionDistance;

    /// <summary>
    /// If this flag is setted, than object will move slower while is close to collision
    /// </summary>
    public bool smoothCollisionPreventing;

    /// <summary>
    /// Specifies position of target waypoint in every frame (makes moving object target to follow is own target position).
    /// </summary>
    public bool dynamicWaypointsUpdate;

    /// <summary>
    /// Target position of current waypoint.
    /// </summary>
    public static Vector3 targetPosition;

//  Time until which the object waits at the waypoint it has reached.
    float delayTillTime;

//  Specifies is the object moves now or is it staying idle.
    bool inMove;

    /// <summary>
    /// If object is moving, than use this bool as a flag to suspend/activate moving.
    /// </summary>
	public bool suspended;

    /// <summary>
    /// Index of previous waypoint to which object was directed. 
    /// </summary>
	public static int previousWaypoint;
    
//  Rotation value used by object facing a 2d waypoint, smoothing value via damping variable.
    public float damping = 3;

//  Speed of movement.
    public float movementSpeed = 5;

//  Speed of movement without limits.
    float initialMovementSpeed;


//  Distance that waypointer should reach to achieve a next waypoint.
    public float waypointActivationDistance = 0.01f;

    // 1 - forward direction
    // -1 - backward direction
    int direction = 1;

    // Used by Several Loop, counter of created loops.
    int loopNumber = 1;

//  Whether the exit function of the previous waypoint is still to be called.
    bool callExitFunction;

    /// <summary>
    /// A set flag replaces that coordinate of each target position with the mover's own, so
    /// distance and arrival ignore that axis; see IgnorePositionByAxis.
    /// </summary>
    public bool ignorePositionAtAxis_X;
    public bool ignorePositionAtAxis_Y;
    public bool ignorePositionAtAxis_Z;



    /// <summary>
    /// Current waypoint number.
    /// </summary>
    public static int currentWaypoint = 0;

    /// <summary>
    /// List of waypoints to follow.
    /// </summary>
    public resort_wayPointHolder waypointsHolder;

    /// <summary>
    /// Found through the Player object in Start. Its facing, cart and animation members are read
    /// and changed by the arrival logic and by the callbacks.
    /// </summary>
    resort_player ps_obj;
    GameObject Player;
    /// <summary>
    /// Update is idle while this is false. This class only sets it false, in Start, and being
    /// static it gates every mover at once.
    /// </summary>
    public static bool isStartMoving = false;
    Quaternion rotat = Quaternion.identity;

    /// <summary>
    /// Set true when a Once path ends.
    /// </summary>
    public static bool isObjectFilling = false;
    /// <summary>
    /// Sprite objects whose sortingOrder the lift callbacks change together with the cart sprite.
    /// Each entry must be assigned and carry a SpriteRenderer, or those loops throw.
    /// </summary>
    public GameObject[] p_img_plus_child = new GameObject[9];
    /// <summary>
    /// Its methods are looked up by name through reflection to fill get_counter_details.
    /// </summary>
    resort_counter_details rc_details;

    /// <summary>
    /// Parent of the luggage trolleys; get_lagguage finds trolleys under it by the names in
    /// trolly_carpet_select.
    /// </summary>
    GameObject trolly_on_carpet;
    /// <summary>
    /// Replaced before each reflected counter call and filled by it; index 3 is read as the money a
    /// customer pays.
    /// </summary>
    List<int> get_counter_details = new List<int>();





//  Define used components and initial settings.
    void Start () 
    { 
        trolly_on_carpet = GameObject.Find("trolly_on_carpet");

        // GameObject.Find returns null when no active object has that name. Player is dereferenced
        // on the next line, so a missing Player throws here.
        Player = GameObject.Find("Player");
        ps_obj = Player.GetComponent<resort_player>();
        // Static fields keep their values across scene loads, so both flags are cleared on each
        // Start.
        isStartMoving = false;
        isObjectFilling = false;
//      Freeze rotation if gameobject has rigidbody attached.
	    if (rigidbody)
           rigidbody.freezeRotation = true;

	    // The base speed that collision smoothing scales from and returns to.
	    initialMovementSpeed = movementSpeed;

        rc_details = new resort_counter_details();

//      If we need to set object at closest waypoint choose this option.
	    if (StartFromNearestWaypoint) 
	    { 
		
		   Vector3 position;
		   // Nearest-waypoint search. The strict less-than keeps the lower index on ties.
		   int snw=0; 
		   float distance=Mathf.Infinity; 
			
		   // waypointsHolder must be set and hold at least one waypoint, because the index reads
		   // below and after this block throw otherwise.
		   for (int i=0; i < waypointsHolder.waypoints.Count; i++) 
		   { 
				position = waypointsHolder.waypoints[i].gameObject.transform.position;
				// Distance is measured after ignored axes are copied from the mover, so those axes
				// add nothing to it.
				position = IgnorePositionByAxis(position);
				
				float foundDist =  Vector3.Distance(this.transform.position, position);    
				
				if (foundDist<distance) 
				{ 
				   snw = i; 
				   distance = foundDist; 
				} 
		   }
		   currentWaypoint = snw;
	    }
	    else
	    {	

	       currentWaypoint = 0;
	 
	    }
	
//      If user wants to start moving from the first waypoint place gameobject to this position before start.
	    if (MoveOnWayImmediately) 
           transform.position = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;


	    // Select the closest position to follow
	    targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
	
	    // The ignored axes are applied to the starting target too, so the first arrival check
	    // compares positions built the same way.
	    targetPosition = IgnorePositionByAxis(targetPosition);
    }



//  Set object to follow next waypoint if looping type is used.
    void Update () 
    {
        // All movement, arrival handling and callbacks happen only inside this block.
        if (isStartMoving )
        {

            // Set by the collision check. A blocked frame skips movement and arrival, but not the
            // dynamic target update.
            bool skipMovement = false; //Determines if moving is locked


            // Setup raycasting
            RaycastHit hit;
            hit = new RaycastHit();
            // βottom and top are the same point, so the capsule cast sweeps a sphere of radius 0.5
            // from the mover's centre along its forward axis.
            Vector3 βottom = transform.position;
            Vector3 top = βottom;

            // With preventCollisionDistance zero or less no cast is made and movementSpeed is left
            // as it is.
            if (preventCollisionDistance > 0) //if prevention of collision is in use:
            {


                //Raycast
                if (Physics.CapsuleCast(βottom, top, 0.5f, transform.forward, out hit, preventCollisionDistance))
                {

                    if (!smoothCollisionPreventing)
                    {//block moving if smoothness is disabled
                        skipMovement = true;
                    }
                    else
                    {
                        //Smooth the movement

                        movementSpeed = initialMovementSpeed * Vector3.Distance(transform.position, hit.point) / preventCollisionDistance;
                        // Speed scales with hit distance over cast length, and this check blocks
                        // once that distance drops under 1 unit. Example: initial speed 5 and
                        // distance 4 with a hit 2 away gives speed 2.5 against a floor of 1.25. A
                        // hit 0.8 away gives 1.0, which is below the floor, so the frame is
                        // blocked.
                        if (movementSpeed < initialMovementSpeed / preventCollisionDistance)
                        { //block moving if speed is too small
                            skipMovement = true;
                        }

                    }
                }
                else
                {

                    // No hit restores the full speed last set by Start or
                    // ChangeWaypointMoverSpeed.
                    movementSpeed = initialMovementSpeed;

                }
            }




            //	Update the target position if the waypoints are changing their position in the world space:
            if (dynamicWaypointsUpdate && currentWaypoint >= 0 && targetPosition != waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position)
            {

                // The transform faces the raw waypoint before ignored axes are applied. With an
                // ignored axis whose coordinate differs from the mover's, targetPosition never
                // equals the raw position, so this branch then runs every frame. The
                // currentWaypoint >= 0 test keeps an ended path from indexing -1.
                targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;
                transform.LookAt(targetPosition);
                targetPosition = IgnorePositionByAxis(targetPosition);


            }

            // A lot of conditions to reset a current waypoint the object was moving to. The main question is 
            // Should he move?
            if (!suspended && !skipMovement && currentWaypoint >= 0 && delayTillTime < Time.time)
            {


                // While the object is delayed, suspended, blocked or finished, the else branch
                // below clears inMove instead.
                inMove = true;

                // If the object reaches the waypoint!
                if (Vector3.Distance(transform.position, targetPosition) < waypointActivationDistance)
                {

                    // The delay set here stops the whole movement block until Time.time passes it;
                    // for example, a delay of 2 reached at time 10 resumes on the first frame
                    // after 12. The rest of this branch still runs this frame, so the next target
                    // is chosen before the wait.
                    if (waypointsHolder.waypoints[currentWaypoint].delay > 0)
                    {
                        delayTillTime = Time.time + waypointsHolder.waypoints[currentWaypoint].delay; ;
                    }

                    // SendMessage runs these synchronously on this GameObject's components before
                    // currentWaypoint advances. A called method therefore sees the reached
                    // waypoint's index and can insert entries after it. A name with no receiver is
                    // ignored.
                    if (waypointsHolder.waypoints[currentWaypoint].callFunction != string.Empty)
                    {
                        SendMessage(waypointsHolder.waypoints[currentWaypoint].callFunction, SendMessageOptions.DontRequireReceiver);
                    }

                    if (waypointsHolder.waypoints[currentWaypoint].callFunction_2 != string.Empty)
                    {
                        SendMessage(waypointsHolder.waypoints[currentWaypoint].callFunction_2, SendMessageOptions.DontRequireReceiver);
                    }

                    // Only a positive value changes speed, and it also becomes the base for
                    // collision smoothing.
                    if (waypointsHolder.waypoints[currentWaypoint].newMoverSpeed > 0)
                        ChangeWaypointMoverSpeed(waypointsHolder.waypoints[currentWaypoint].newMoverSpeed);

                    //Save current waypoint.
                    previousWaypoint = currentWaypoint;

                    //Increase current waypoint value to determine another target waypoint.
                    currentWaypoint += direction;

                    //  A bunch of statements that will set the next value of waypoint that should be reached
                    if ((currentWaypoint > waypointsHolder.waypoints.Count - 1) || (currentWaypoint < 0))
                    {

                        //  If at last
                        switch (loopingType)
                        {
                            // Once ends at -1, which fails every currentWaypoint >= 0 check, so
                            // later frames go straight to the else branch and stop. The player
                            // gets the idle pose matching facing_set, and any other facing_set
                            // value picks no animation.
                            case LoopType.Once: isObjectFilling = true; currentWaypoint = -1;

                                switch (ps_obj.facing_set)
                                {
                                    case "left":
                                    ps_obj.idle_stand_left_anim();
                                    break;
                                    case "front":
                                    ps_obj.idle_stand_front_anim();
                                    break;
                                    case "right":
                                    ps_obj.idle_stand_right_anim();
                                    break;
                                    case "back":
                                    ps_obj.idle_stand_back_anim();
                                    break;
                                }
                                remove_item();
                            break;

                            case LoopType.Cycled: currentWaypoint = 0; break;
                            // Flips direction and steps back inside the list. With 5 waypoints,
                            // index 5 becomes 3.
                            case LoopType.PingPong: direction = -direction; currentWaypoint += 2 * direction; break;

                            // loopNumber starts at 1, so numberOfLoops 3 restarts twice and stops
                            // after the third pass. A numberOfLoops of 0 or 1 stops after the
                            // first pass.
                            case LoopType.SeveralTimes:
                                   if (loopNumber < numberOfLoops)
                                   {
                                       currentWaypoint = 0;
                                       loopNumber++;
                                   }
                                   else
                                   {

                                       currentWaypoint = -1; // Destroy is not acceptable, since functions can be called.
                                   };
                            break;
                        }
                    }



                    // Take the next waypoint
                    if ((currentWaypoint >= 0) && waypointsHolder.waypoints[currentWaypoint])
                    {

                        // The list entry is tested as a Unity object, which reads false once that
                        // waypoint has been destroyed.
                        targetPosition = waypointsHolder.waypoints[currentWaypoint].gameObject.transform.position;

                        targetPosition = IgnorePositionByAxis(targetPosition);

                    }

                    //  A moving object found a waypoint that was removed...
                    else if (currentWaypoint < waypointsHolder.waypoints.Count && currentWaypoint >= 0)
                    {

                        // For a destroyed entry the index steps back to the waypoint just reached,
                        // while targetPosition still holds that waypoint's position. The arrival
                        // is then processed again on the next moving frame.
                        currentWaypoint -= direction;

                        Debug.LogWarning("Waypoint is missed in " + waypointsHolder.gameObject.name);

                    }

                    // Arms the exit callback of the waypoint just left; the else-if below fires it
                    // once the mover has moved away from that waypoint.
                    callExitFunction = true;

                }


                // Also call an exit function of waypoint if it exists and the distance between moving object and 
                // waypoint reaches a specified one. Setup conditions to check this.
                else if (waypointsHolder.waypoints[previousWaypoint].callExitFunction != string.Empty
                         && callExitFunction
                         && Vector3.Distance(transform.position, waypointsHolder.waypoints[previousWaypoint].gameObject.transform.position) >= waypointActivationDistance)
                {

                    // Fires at most once per arrival, once the mover is at least
                    // waypointActivationDistance away from the waypoint it left.
                    SendMessage(waypointsHolder.waypoints[previousWaypoint].callExitFunction, SendMessageOptions.DontRequireReceiver);
                    callExitFunction = false;

                }





                // Select a following type to move an object.
                if (followingType == FollowType.SmoothFacing) // & 3D Objects
                {

                    // Gradually look at target position.
                    Quaternion rotation = Quaternion.LookRotation(targetPosition - transform.position);
                    // The Slerp factor is Time.deltaTime, so each frame turns about that fraction
                    // of the remaining angle, for example 0.02 of it at 50 frames per second.
                    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 1.0f);

                    // Then move to target position.
                    transform.Translate(Vector3.forward * movementSpeed * Time.deltaTime);

                }
                else if (followingType == FollowType.Facing) // & Simple 3D Objects
                {

                    // Set object to look at the target position...
                    transform.LookAt(targetPosition);
                    // Then move to target position.
                    transform.Translate(Vector3.forward * movementSpeed * Time.deltaTime);

                }
                else if (followingType == FollowType.Simple) // & Simple 3D Objects Without Looking at next waypoint
                {

                    // Skipped when the path has ended, since an index of -1 leaves nothing to move
                    // toward.
                    if (currentWaypoint != -1)
                    {

                        // MoveOnPath moves the transform toward targetPosition and returns the
                        // position passed in. dir is therefore the old position minus the new one,
                        // pointing opposite the step just taken.
                        Vector3 dir = MoveOnPath(transform.position, ref rotat) - transform.position;

                        // The angle of dir in the x-y plane is stored in rotat only to pick a
                        // sprite; the transform itself is not rotated.
                        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
                        rotat = Quaternion.AngleAxis(angle, Vector3.forward);

                        // Each open quadrant of the z angle selects one player image. An angle of
                        // exactly 0, 90, 180 or 270 degrees matches none and keeps the current
                        // image, and that includes a frame with no movement, where Atan2 gives 0.
                        if ((rotat.eulerAngles.z > 0f) && (rotat.eulerAngles.z < 90f))
                        {
                            ps_obj.change_img_to_1();
                        }
                        
                        else if ((rotat.eulerAngles.z > 90f) && (rotat.eulerAngles.z < 180f))
                        {
                            ps_obj.change_img_to_1_rotate();
                        }
                        else if ((rotat.eulerAngles.z > 180f) && (rotat.eulerAngles.z < 270f))
                        {
                            ps_obj.change_img_to_2();
                        }
                        else if ((rotat.eulerAngles.z > 270f) && (rotat.eulerAngles.z < 360f))
                        {
                            ps_obj.change_img_to_2_rotate();
                        }
                    }

                    }
                else if (followingType == FollowType.Simple2D) // & 2D Objects that don't need to rotate to the next waypoint
                {

                    // Turns part of the way toward the target each frame, then moves along local
                    // right, which serves as the facing axis in 2D.
                    SmoothLookAt2D(transform, targetPosition, damping);

                    transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);

                }
                else if (followingType == FollowType.Facing2D) // & 2D Objects
                {

                    Vector3 dir = targetPosition - transform.position;

                    // Vector3.Angle is unsigned, 0 to 180, so the cross product supplies the turn's sign.
                    // Differences of 3 degrees or less cause no turn.
                    float angle = Vector3.Angle(dir, transform.right);

                    if (angle > 3f)
                    {

                        Vector3 rot = transform.rotation.eulerAngles;
                        // Cross(right, dir).z is positive when the target lies counter-clockwise
                        // of local right. Its sign turns the unsigned angle into a signed one, and
                        // the whole turn is applied in this frame.
                        rot.z += Mathf.Sign(Vector3.Cross(transform.right, dir).z) * angle;
                        transform.rotation = Quaternion.Euler(rot);

                    }

                    transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);

                }
                else if (followingType == FollowType.SmoothFacing2D)
                {

                    Vector3 dir = targetPosition - transform.position;

                    float angle = Vector3.Angle(dir, transform.right);

                    if (angle > 3f)
                    {

                        Vector3 rot = transform.rotation.eulerAngles;

                        // Lerp moves z by damping * deltaTime of the signed angle per frame,
                        // clamped to the whole angle. With damping 3 at 0.02 seconds per frame
                        // that is 6 percent of the angle.
                        rot.z = Mathf.Lerp(transform.rotation.eulerAngles.z, transform.rotation.eulerAngles.z + Mathf.Sign(Vector3.Cross(transform.right, dir).z) * angle, damping * Time.deltaTime);

                        transform.rotation = Quaternion.Euler(rot);

                    }

                    transform.Translate(Vector3.right * movementSpeed * Time.deltaTime);

                }

            }
            else
            {

                inMove = false;

            }

        }//isStartMoving

    }

    /// <summary>
    /// Is the object already moving?
    /// </summary>
    bool isMoving()
    {
        // Reflects the last Update: true only after a frame in which the movement block ran.
        return inMove;
    }

    /// <summary>
    /// Suspend gameobject moving.
    /// </summary>
    /// <param name="state">State.</param>
    void Suspend(bool state)
    {

        // Update reads suspended each frame, so this pauses and resumes without losing the current
        // target.
        suspended = state;

    }

    /// <summary>
    /// Sets a new movement speed.
    /// </summary>
    /// <param name="newSpeed">New speed.</param>
    void ChangeWaypointMoverSpeed(float newSpeed)
    {

        // Both are set so that a later collision slowdown scales from the new speed and a clear
        // path restores it, not the old one.
        movementSpeed = newSpeed;
        initialMovementSpeed = movementSpeed;

    }
	
//  Freeze anxies global variable if user wanted.
    Vector3 IgnorePositionByAxis(Vector3 positionToUpdate)
    {
	    // Example: with ignorePositionAtAxis_Y set and the mover at y 2, a waypoint at (5, 7, 0)
	    // gives (5, 2, 0).
	    Vector3 resultPosition = positionToUpdate;
        if (ignorePositionAtAxis_X)
            resultPosition.x = transform.position.x;

        if (ignorePositionAtAxis_Y)
            resultPosition.y = transform.position.y;

        if (ignorePositionAtAxis_Z)
            resultPosition.z = transform.position.z;

        return resultPosition;
    }


//  Rotation for 2D Object. Doesn't use quaternions.
    void SmoothLookAt2D(Transform objectTransform, Vector2 targetPosition, float smoothingValue)
    {
	
        // The Vector2 parameter drops the target's z. The point is then taken into the object's
        // local space, so Atan2 gives the angle measured from local right.
        Vector3 targetVector = objectTransform.InverseTransformPoint(targetPosition);

        float rotAngle = Mathf.Atan2(targetVector.y, targetVector.x) * Mathf.Rad2Deg;

        // LerpAngle from 0 rotates by the fraction Time.deltaTime * smoothingValue of that angle,
        // clamped to 1.
        objectTransform.Rotate(0, 0, Mathf.LerpAngle(0, rotAngle, Time.deltaTime * smoothingValue));
    }

    /// <summary>
    /// Moves at most movementSpeed * Time.smoothDeltaTime toward targetPosition without passing it.
    /// A mover using the Simple type therefore always ends within the activation distance of its
    /// target.
    /// </summary>
    public Vector3 MoveOnPath(Vector3 currentPosition, ref Quaternion rotation)
    {
        transform.position = Vector3.MoveTowards(currentPosition, targetPosition, (movementSpeed * Time.smoothDeltaTime));

        return currentPosition;
    }

    /// <summary>
    /// Called from Update when a Once path ends, after the idle animation is chosen.
    /// </summary>
    void remove_item()
    {
        waypointsHolder.remove_food_item();

        waypointsHolder.click_on_item();
    }

    //--------------------------------------------------- room request check ----------------------------------------
    void room_req_check()
    {

        // When run as an arrival callback, currentWaypoint is the reached waypoint. Its name from
        // index 8 on must parse as an integer, the room number, or int.Parse throws. The room is
        // served only when that number is the first entry of Food_counter_filling_list.
        int room_num = int.Parse(waypointsHolder.waypoints[currentWaypoint].name.Substring(8));

        if (ps_obj.Food_counter_filling_list.Count > 0)
        {
            if (ps_obj.Food_counter_filling_list[0] == room_num.ToString())
            {

                // facing_val_save values 1 to 4 map to a facing string; any other value leaves
                // facing_set unchanged.
                switch (ps_obj.facing_val_save)
                {
                    case 1:
                    ps_obj.facing_set = "left";
                    break;
                    case 2:
                    ps_obj.facing_set = "front";
                    break;
                    case 3:
                    ps_obj.facing_set = "right";
                    break;
                    case 4:
                    ps_obj.facing_set = "back";
                    break;
                }
                

                // The room object must be named room plus the number, for example room11.
                GameObject room_obj = GameObject.Find("room" + room_num);

                resort_rooms room_script = room_obj.GetComponent<resort_rooms>();

                // Garbage is picked up only when the cart has a free slot. It fills one slot,
                // marks the room empty and lets the customer manager generate customers again.
                if (room_script.garbage_in_room)
                {
                    if (ps_obj.Player_cart_health < ps_obj.Player_cart_max_health)
                    {

                        room_obj.transform.FindChild("garbage").gameObject.SetActive(false);
                        
                        ps_obj.cart_items.Add("garbage");
                        ps_obj.item_index_no.Add(6);
                        ps_obj.Player_cart_health++;
                        GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();
                        room_script.isroom_empty = true;
                        room_script.garbage_in_room = false;
                        GameObject.Find("customer_manager").gameObject.GetComponent<resort_customer_manager>().isGenerateCustomer = true;

                        // In the first resort level with the tutorial flag set, garbage picked up
                        // in room11 freezes time and shows the dustbin tutorial step.
                        if(home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial") && room_obj.name == "room11"){

                            Time.timeScale = 0;
                            GameObject.Find("tutorial").transform.FindChild("tut_tapDustbin").gameObject.SetActive(true);

                        }


                    }
                }
                else if (!room_script.isroom_empty)
                {
                    // An occupied room without garbage: a requesting customer is served from the
                    // cart, otherwise a customer waiting to pay is paid.
                    GameObject cust_room_obj = room_script.room_customer;
                    resort_customer cust_room_script = cust_room_obj.GetComponent<resort_customer>();


                    if (cust_room_script.requesting_item)
                    {
                        // Luggage requests match by the text after the first four characters of
                        // alloted_room_name; for example, a suffix of 7 needs the cart item lugg7.
                        // Serving it removes that slot from both parallel lists at the same index
                        // and adds 2 to the money given.
                        if (cust_room_script.food_req_list[0].Substring(0, 4) == "lugg")
                        {
                            if (ps_obj.cart_items.Contains("lugg" + cust_room_script.alloted_room_name.Substring(4)))
                            {
                                int item_index = ps_obj.cart_items.IndexOf("lugg" + cust_room_script.alloted_room_name.Substring(4));
                                ps_obj.cart_items.RemoveAt(item_index);
                                ps_obj.item_index_no.RemoveAt(item_index);
                                ps_obj.Player_cart_health--;
                                GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();

                                cust_room_obj.GetComponent<resort_wayHolder>().total_money_given += 2;
                                cust_room_obj.GetComponent<resort_wayHolder>().remove_food_item_gen_next();

                            }
                        }
                        else if (ps_obj.cart_items.Contains(cust_room_script.food_req_list[0]))
                        {


                            // The reflected method is named after the request plus _fn. It must
                            // fill the list with at least four entries, since index 3 is read as
                            // the payment. GetMethod returns null for an unknown name, and Invoke
                            // on it then throws.
                            get_counter_details = new List<int>();
                            string function_name = cust_room_script.food_req_list[0] + "_fn";
                            object[] parametersArray = new object[] { get_counter_details };
                            rc_details.GetType().GetMethod(function_name).Invoke(rc_details, parametersArray);




                            ps_obj.cart_items.Remove(cust_room_script.food_req_list[0]);
                            // List.Remove deletes the first entry equal to the value, not the
                            // entry at that position. The value is the number after the item
                            // name's first four characters minus 1; for example, a trailing 3
                            // removes the first 2.
                            ps_obj.item_index_no.Remove((int.Parse(cust_room_script.food_req_list[0].Substring(4))) - 1);
                            ps_obj.Player_cart_health--;
                           
                            GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();

                            cust_room_obj.GetComponent<resort_wayHolder>().total_money_given += get_counter_details[3];
                            cust_room_obj.GetComponent<resort_wayHolder>().remove_food_item_gen_next();


                        }

                    }
                    else if (cust_room_obj.GetComponent<resort_wayHolder>().customer_pay_wait)
                    {
                        // Only reached when the customer is not requesting an item.
                        cust_room_obj.GetComponent<resort_wayHolder>().player_collect_money();
                    }

                }



            }
        }
    }


    /// <summary>
    /// Adds one item from the reached food counter to the cart when that counter is first in
    /// Food_counter_filling_list and the cart has a free slot. A full cart plays the hand-full
    /// animation instead.
    /// </summary>
    void add_item_in_cart()
    {
        switch (ps_obj.facing_val_save)
        {
            case 1:
            ps_obj.facing_set = "left";
            break;
            case 2:
            ps_obj.facing_set = "front";
            break;
            case 3:
            ps_obj.facing_set = "right";
            break;
            case 4:
            ps_obj.facing_set = "back";
            break;
        }

        // The counter number is parsed from the waypoint name as in room_req_check, and the
        // counter object is Food plus that number.
        int counter_num = int.Parse(waypointsHolder.waypoints[currentWaypoint].name.Substring(8));

        if (ps_obj.Food_counter_filling_list.Count > 0)
        {
            if (ps_obj.Food_counter_filling_list[0] == counter_num.ToString())
            {

                if (ps_obj.Player_cart_health < ps_obj.Player_cart_max_health)
                {

                    GameObject counter_obj = GameObject.Find("Food" + counter_num);
                    resort_food_counter food_counter_script = counter_obj.GetComponent<resort_food_counter>();
                    // A counter with no stock left adds nothing.
                    if (food_counter_script.health > 0)
                    {

                        ps_obj.Player_cart_health++;

                        // Food6 is never depleted: it still fills a cart slot, but keeps its
                        // health and its item object.
                        if (counter_obj.name != "Food6")
                        {

                            food_counter_script.health--;

                            // The shown item for the current upgrade level is hidden and renamed.
                            // The next lookup of upgradeN/item then finds a different child, or
                            // null, instead of the same one.
                            if (counter_obj.transform.FindChild("upgrade" + food_counter_script.upgrade_value + "/item") != null)
                            {

                                counter_obj.transform.FindChild("upgrade" + food_counter_script.upgrade_value + "/item").gameObject.SetActive(false);

                                counter_obj.transform.FindChild("upgrade" + food_counter_script.upgrade_value + "/item").gameObject.name = "item_change";

                            }

                        }

                        // In the first resort level with the tutorial flag set, taking from Food6
                        // freezes time and shows the next tutorial step.
                        if(counter_obj.name == "Food6" && home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial")){
                            Time.timeScale = 0;
                            GameObject.Find("tutorial").transform.FindChild("tut_tapRoom2").gameObject.SetActive(true);
                        }


                        // Index and name are appended together, keeping item_index_no and
                        // cart_items aligned by position.
                        ps_obj.item_index_no.Add(counter_num - 1);
                        ps_obj.cart_items.Add(food_counter_script.food_name);

                        GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();

                    }
                }
                else
                {

                    ps_obj.hand_full_anim_play();
                }
            }
        }
    }

    /// <summary>
    /// Removes every garbage item from the cart when the dustbin waypoint is first in
    /// Food_counter_filling_list.
    /// </summary>
    void reached_dustbin()
    {

        switch (ps_obj.facing_val_save)
        {
            case 1:
            ps_obj.facing_set = "left";
            break;
            case 2:
            ps_obj.facing_set = "front";
            break;
            case 3:
            ps_obj.facing_set = "right";
            break;
            case 4:
            ps_obj.facing_set = "back";
            break;
        }

        int counter_num = int.Parse(waypointsHolder.waypoints[currentWaypoint].name.Substring(8));

        if (ps_obj.Food_counter_filling_list.Count > 0)
        {
            if (ps_obj.Food_counter_filling_list[0] == counter_num.ToString())
            {
                // The loop indexes cart_items up to Player_cart_health, so the two must agree.
                // After a removal i becomes -1 and the scan restarts at 0. Example: [garbage,
                // food, garbage] with health 3 removes index 0, restarts, removes the new index 1,
                // and ends with [food] and health 1.
                for (int i = 0; i < ps_obj.Player_cart_health; i++)
                {
                    if (ps_obj.cart_items[i] == "garbage")
                    {
                        ps_obj.cart_items.RemoveAt(i);
                        ps_obj.item_index_no.RemoveAt(i);
                        ps_obj.Player_cart_health--;
                        GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();
                        i = -1;
                    }
                }


            }
        }
    }
    //--------------------------- lagguags trolley at carpet -------------------------

    void get_lagguage()
    {
        // Takes the first selected trolley off the carpet into the cart.
        ps_obj.facing_set = "front";

        if (ps_obj.trolly_carpet_select.Count > 0)
        {

            if (ps_obj.Player_cart_health < ps_obj.Player_cart_max_health)
            {

                // The tutorial freezes time here. WaitForSeconds runs on scaled time, so the
                // coroutine that lifts the suspension does not finish while timeScale is 0.
                if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial"))
                {
                    Time.timeScale = 0;
                }


                // The stored index is 6 plus the trolley's number, read before the trolley is
                // deactivated and its name removed from the selection.
                ps_obj.item_index_no.Add(6 + trolly_on_carpet.transform.FindChild(ps_obj.trolly_carpet_select[0]).GetComponent<resort_trolly_pickup>().trolly_no);


                trolly_on_carpet.transform.FindChild(ps_obj.trolly_carpet_select[0]).gameObject.SetActive(false);
                trolly_on_carpet.transform.FindChild(ps_obj.trolly_carpet_select[0] + "/order_img").gameObject.SetActive(false);
                trolly_on_carpet.transform.FindChild(ps_obj.trolly_carpet_select[0] + "/orderNumber").gameObject.SetActive(false);
                ps_obj.cart_items.Add(ps_obj.trolly_carpet_select[0]);

                ps_obj.trolly_carpet_select.RemoveAt(0);

                ps_obj.Player_cart_health++;
                GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();

                // The mover pauses for 0.6 seconds while the player stands facing front;
                // wait_for_picking_lagguage clears the flag.
                suspended = true;
                ps_obj.idle_stand_front_anim();
                StartCoroutine("wait_for_picking_lagguage");

            }
            else
            {
                // With a full cart the selection is dropped and its markers hidden, while the
                // trolley itself stays on the carpet.
                trolly_on_carpet.transform.FindChild(ps_obj.trolly_carpet_select[0] + "/order_img").gameObject.SetActive(false);
                trolly_on_carpet.transform.FindChild(ps_obj.trolly_carpet_select[0] + "/orderNumber").gameObject.SetActive(false);
                ps_obj.trolly_carpet_select.RemoveAt(0);
            }


        }
        
    }

    IEnumerator wait_for_picking_lagguage()
    {

        yield return new WaitForSeconds(0.6f);
        suspended = false;

    }

    //-------- sofa 1 request check -------

    void sofa1_request_fn()
    {
        // Serves the customer recorded in sofa1_request_customer when sofa30 is first in
        // Food_counter_name_list.
        ps_obj.facing_set = "right";

        if (ps_obj.Food_counter_name_list.Count > 0)
        {
            if (ps_obj.Food_counter_name_list[0] == "sofa30")
            {
                if (ps_obj.sofa1_request_customer != string.Empty)
                {

                    GameObject curent_sofa_obj = GameObject.Find(ps_obj.sofa1_request_customer);

                    if (curent_sofa_obj.GetComponent<resort_customer>().requesting_item)
                    {

                            // The reflected counter method runs before the cart is checked, so it
                            // runs even when the requested item is absent.
                            get_counter_details = new List<int>();
                            string function_name = curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0] + "_fn";
                            object[] parametersArray = new object[] { get_counter_details };
                            rc_details.GetType().GetMethod(function_name).Invoke(rc_details, parametersArray);


                            // A customer with a customer_parent has the payment credited to the
                            // parent and is sent back to the room. Otherwise the customer is paid
                            // and its next request generated.
                            if (curent_sofa_obj.GetComponent<resort_wayHolder>().customer_parent != null)
                            {//has child

                                if (ps_obj.cart_items.Contains(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0]))
                                {
                                    ps_obj.cart_items.Remove(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0]);
                                    ps_obj.item_index_no.Remove((int.Parse(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0].Substring(4))) - 1);
                                    ps_obj.Player_cart_health--;
                                    GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();

                                    curent_sofa_obj.GetComponent<resort_wayHolder>().customer_parent.GetComponent<resort_wayHolder>().total_money_given += get_counter_details[3];
                                    curent_sofa_obj.GetComponent<resort_wayHolder>().send_childback_room();

                                }

                            }
                            else
                            {//has no child

                                if (ps_obj.cart_items.Contains(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0]))
                                {
                                    ps_obj.cart_items.Remove(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0]);
                                    ps_obj.item_index_no.Remove((int.Parse(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0].Substring(4))) - 1);

                                    ps_obj.Player_cart_health--;
                                    GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();

                                    curent_sofa_obj.GetComponent<resort_wayHolder>().total_money_given += get_counter_details[3];
                                    curent_sofa_obj.GetComponent<resort_wayHolder>().remove_food_item_gen_next();
                                }

                            }

                    }

                }

            }
        }

    }
    //-----------------------------------------


    //-------- sofa 2 request check -------

    void sofa2_request_fn()
    {
        // Same steps as sofa1_request_fn, for sofa31 and sofa2_request_customer, facing front.
        ps_obj.facing_set = "front";

        if (ps_obj.Food_counter_name_list.Count > 0)
        {
            if (ps_obj.Food_counter_name_list[0] == "sofa31")
            {
                if (ps_obj.sofa2_request_customer != string.Empty)
                {

                    GameObject curent_sofa_obj = GameObject.Find(ps_obj.sofa2_request_customer);

                    if (curent_sofa_obj.GetComponent<resort_customer>().requesting_item)
                    {


                            get_counter_details = new List<int>();
                            string function_name = curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0] + "_fn";
                            object[] parametersArray = new object[] { get_counter_details };
                            rc_details.GetType().GetMethod(function_name).Invoke(rc_details, parametersArray);

                            if (curent_sofa_obj.GetComponent<resort_wayHolder>().customer_parent != null)
                            {//has child

                                if (ps_obj.cart_items.Contains(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0]))
                                {
                                    ps_obj.cart_items.Remove(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0]);
                                    ps_obj.item_index_no.Remove((int.Parse(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0].Substring(4))) - 1);

                                    ps_obj.Player_cart_health--;
                                    GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();

                                    curent_sofa_obj.GetComponent<resort_wayHolder>().customer_parent.GetComponent<resort_wayHolder>().total_money_given += get_counter_details[3];
                                    curent_sofa_obj.GetComponent<resort_wayHolder>().send_childback_room();
                                }

                            }
                            else
                            {//has no child

                                if (ps_obj.cart_items.Contains(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0]))
                                {
                                    ps_obj.cart_items.Remove(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0]);
                                    ps_obj.item_index_no.Remove((int.Parse(curent_sofa_obj.GetComponent<resort_customer>().food_req_list[0].Substring(4))) - 1);

                                    ps_obj.Player_cart_health--;
                                    GameObject.Find("player_cart_panel").GetComponent<resort_cart_slider>().reset_items_slider();

                                    curent_sofa_obj.GetComponent<resort_wayHolder>().total_money_given += get_counter_details[3];
                                    curent_sofa_obj.GetComponent<resort_wayHolder>().remove_food_item_gen_next();
                               
                                }

                            }

                    }

                }

            }
        }
    }
    //-----------------------------------------



    //-------------------------------------- Waypoint 2_1-------------------------------------

    void waypoint_2_1_fn()
    {
        // Lift routing. When the entry after the reached waypoint is waypoint 1_1, the two lift
        // waypoints are inserted between them, turning 2_1, 1_1 into 2_1, 1_bbb, 1_aaa, 1_1.
        // Because this runs before currentWaypoint advances, the mover heads to 1_bbb next.
        if (waypointsHolder.player_move_up_down)
        {
            // The Contains check keeps the pair from being inserted twice. Reading currentWaypoint
            // + 1 requires that the reached waypoint is not the last entry.
            if (!waypointsHolder.waypoints.Contains(GameObject.Find("waypoint 1_bbb").GetComponent<wayPoint>()))
            {


                
                if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 1_1")
                {
                    waypointsHolder.waypoints.Insert(currentWaypoint + 1, GameObject.Find("waypoint 1_bbb").GetComponent<wayPoint>());
                    waypointsHolder.waypoints.Insert(currentWaypoint + 2, GameObject.Find("waypoint 1_aaa").GetComponent<wayPoint>());

                    GameObject li_obj = GameObject.Find("left_up1");
                    li_obj.transform.FindChild("lp_l_side").GetComponent<resort_lift_anim>().open_door();
                    li_obj.transform.FindChild("lp_r_side").GetComponent<resort_lift_anim>().open_door();

                }
            }
        }
    }
    //------------------------------ Waypoint 1_bbb -------------------------------------

    void waypoint_1_bbb_fn()
    {
        // Leaving 1_bbb toward anything but 1_aaa opens the left_up1 doors, hides the player
        // sprite and pauses for 0.3 seconds in delay_for_true. Otherwise set_player_t_f hides the
        // sprite when 1_aaa is next.
        if (waypointsHolder.player_move_up_down && waypointsHolder.waypoints[currentWaypoint + 1].name != "waypoint 1_aaa")
        {
            GameObject li_obj = GameObject.Find("left_up1");
            li_obj.transform.FindChild("lp_l_side").GetComponent<resort_lift_anim>().open_door();
            li_obj.transform.FindChild("lp_r_side").GetComponent<resort_lift_anim>().open_door();

            
            Player.transform.FindChild("p_img").gameObject.SetActive(false);
            // This is the mover on the Player object, which need not be this component.
            ps_obj.GetComponent<resort_wayPointMover>().suspended = true;
            StartCoroutine("delay_for_true");

        }
        else
        {
            set_player_t_f();
        }

    }

    /// <summary>
    /// Runs on scaled time like wait_for_picking_lagguage, then shows p_img again.
    /// </summary>
    IEnumerator delay_for_true()
    {
        yield return new WaitForSeconds(0.3f);
        ps_obj.GetComponent<resort_wayPointMover>().suspended = false;
        Player.transform.FindChild("p_img").gameObject.SetActive(true);
    }
    //------------------------------1_1 -------------------------------------

    void waypoint_1_1_fn()
    {
        // Mirror of waypoint_2_1_fn: with 2_1 next, it inserts 1_aaa then 1_bbb and opens the
        // left_down1 doors.
        if (waypointsHolder.player_move_up_down)
        {
            if (!waypointsHolder.waypoints.Contains(GameObject.Find("waypoint 1_aaa").GetComponent<wayPoint>()))
            {

                if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 2_1")
                {
                    waypointsHolder.waypoints.Insert(currentWaypoint + 1, GameObject.Find("waypoint 1_aaa").GetComponent<wayPoint>());
                    waypointsHolder.waypoints.Insert(currentWaypoint + 2, GameObject.Find("waypoint 1_bbb").GetComponent<wayPoint>());

                    GameObject ld_obj = GameObject.Find("left_down1");
                    ld_obj.transform.FindChild("l_r_side").GetComponent<resort_lift_anim>().open_door();
                    ld_obj.transform.FindChild("l_l_side").GetComponent<resort_lift_anim>().open_door();

                }
            }
        }
    }
    //------------------------------ Waypoint 1_aaa -------------------------------------
    void waypoint_1_aaa_fn()
    {

        // Heading to 1_bbb only hides the sprite. Heading to 1_1 also opens the left_down1 doors
        // and pauses for 0.3 seconds.
        if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 1_bbb")
        {
            Player.transform.FindChild("p_img").gameObject.SetActive(false);
        }
        else if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 1_1")
        {

            GameObject ld_obj = GameObject.Find("left_down1");
            ld_obj.transform.FindChild("l_r_side").GetComponent<resort_lift_anim>().open_door();
            ld_obj.transform.FindChild("l_l_side").GetComponent<resort_lift_anim>().open_door();

            Player.transform.FindChild("p_img").gameObject.SetActive(false);


            ps_obj.GetComponent<resort_wayPointMover>().suspended = true;
            StartCoroutine("delay_for_true");

        }      

    }


    void set_player_t_f()
    {
        if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 1_aaa")
        {
            Player.transform.FindChild("p_img").gameObject.SetActive(false);
        }      
    }
    //-------------------------------------- Waypoint 1_2-------------------------------------

    void waypoint_1_2_fn()
    {
        if (waypointsHolder.player_move_up_down)
        {
            // Food_counter_filling_list must hold at least one entry here; when its first entry is
            // 7, no lift pair is inserted.
            if (ps_obj.Food_counter_filling_list[0] != "7")
            {


                if (!waypointsHolder.waypoints.Contains(GameObject.Find("waypoint 1_ccc").GetComponent<wayPoint>()))
                {


                
                    if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 2_2")
                    {
                        waypointsHolder.waypoints.Insert(currentWaypoint + 1, GameObject.Find("waypoint 1_ccc").GetComponent<wayPoint>());
                        waypointsHolder.waypoints.Insert(currentWaypoint + 2, GameObject.Find("waypoint 1_ddd").GetComponent<wayPoint>());

                        GameObject rd_obj = GameObject.Find("right_down");
                        rd_obj.transform.FindChild("r_r_side").GetComponent<resort_lift_anim>().open_door();
                        rd_obj.transform.FindChild("r_l_side").GetComponent<resort_lift_anim>().open_door();


                        // Besides inserting 1_ccc and 1_ddd and opening the right_down doors, this
                        // sets the cart sprite's sortingOrder to -7500 and each p_img_plus_child
                        // sprite's to -7555.
                        transform.FindChild("p_img/cart").GetComponent<SpriteRenderer>().sortingOrder = -7500;

                        for (int i = 0; i < p_img_plus_child.Length; i++)
                        {

                            p_img_plus_child[i].GetComponent<SpriteRenderer>().sortingOrder = -7555;

                        }

                    }

                }
            }
        }

    }
    //------------------------------ Waypoint 1_ccc -------------------------------------


    void waypoint_1_ccc_fn()
    {
        // Mirrors waypoint_1_aaa_fn for the right_down lift and the 1_ccc and 1_ddd pair.
        if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 1_ddd")
        {

            Player.transform.FindChild("p_img").gameObject.SetActive(false);


        }else if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 1_2")
        {

            GameObject rd_obj = GameObject.Find("right_down");
            rd_obj.transform.FindChild("r_r_side").GetComponent<resort_lift_anim>().open_door();
            rd_obj.transform.FindChild("r_l_side").GetComponent<resort_lift_anim>().open_door();

            Player.transform.FindChild("p_img").gameObject.SetActive(false);


            ps_obj.GetComponent<resort_wayPointMover>().suspended = true;
            StartCoroutine("delay_for_true");

        }  

    }

    //------------------------------ Waypoint 1_ddd -------------------------------------

    void waypoint_1_ddd_fn()
    {
        // Mirrors waypoint_1_bbb_fn, with the right_up2 doors and 1_ccc in place of 1_aaa.
        if (waypointsHolder.player_move_up_down && waypointsHolder.waypoints[currentWaypoint + 1].name != "waypoint 1_ccc")
        {

            GameObject ru_obj = GameObject.Find("right_up2");
            ru_obj.transform.FindChild("rp_l_side").GetComponent<resort_lift_anim>().open_door();
            ru_obj.transform.FindChild("rp_r_side").GetComponent<resort_lift_anim>().open_door();

            Player.transform.FindChild("p_img").gameObject.SetActive(false);
            ps_obj.GetComponent<resort_wayPointMover>().suspended = true;
            StartCoroutine("delay_for_true");
        }
        else
        {
            set_player_t_f_2();
        }

    }

    void set_player_t_f_2()
    {
        if (waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 1_ccc")
        {
            Player.transform.FindChild("p_img").gameObject.SetActive(false);
        }
    }
    //------------------------------- waypoint 2_2 ---------------------------------

    void waypoint_2_2_fn()
    {
        if (waypointsHolder.player_move_up_down)
        {
            // With 1_2 next and 1_ddd not yet in the list, this inserts 1_ddd then 1_ccc and opens
            // the right_up2 doors. In every other case it sets the cart sortingOrder to -999 and
            // the child sprites to -995.
            if (!waypointsHolder.waypoints.Contains(GameObject.Find("waypoint 1_ddd").GetComponent<wayPoint>())
                && waypointsHolder.waypoints[currentWaypoint + 1].name == "waypoint 1_2")
            {
                waypointsHolder.waypoints.Insert(currentWaypoint + 1, GameObject.Find("waypoint 1_ddd").GetComponent<wayPoint>());
                waypointsHolder.waypoints.Insert(currentWaypoint + 2, GameObject.Find("waypoint 1_ccc").GetComponent<wayPoint>());

                GameObject ru_obj = GameObject.Find("right_up2");
                ru_obj.transform.FindChild("rp_l_side").GetComponent<resort_lift_anim>().open_door();
                ru_obj.transform.FindChild("rp_r_side").GetComponent<resort_lift_anim>().open_door();

            }
            else
            {
                transform.FindChild("p_img/cart").GetComponent<SpriteRenderer>().sortingOrder = -999;

                for (int i = 0; i < p_img_plus_child.Length; i++)
                {

                    p_img_plus_child[i].GetComponent<SpriteRenderer>().sortingOrder = -995;

                }
            }

        }
    }


}
