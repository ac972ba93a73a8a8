/*
 * Controls one resort room. It takes its number from its name, copies its upgrade level from
 * another room's saved level, and greys itself out if unbought. While the picker from
 * resort_player.checking_rooms_empty is up and this room is empty, a tap gives the room to the
 * waiting customer, puts that customer's luggage job first and places the luggage on the carpet.
 * Otherwise, a tap queues the room as a stop in the player's shared counter lists and notifies the
 * waypoint holder.
 */
using UnityEngine;
using System.Collections.Generic;

public class resort_rooms : MonoBehaviour
{
	public int counter_number;
	private string room_counter_name;
	private resort_player ps_obj;
	private resort_wayPointHolder wphold;
	private resort_counter_details rc_details;
	private resort_customer_manager cust_manage_obj;
	public GameObject room_customer;
	public string room_name = string.Empty;
	public int upgrade_value = 1;
	public List<int> get_counter_details = new List<int>();
	/// <summary>
	/// Cleared when a customer gets this room. resort_player counts and opens only rooms that have
	/// it set.
	/// </summary>
	public bool isroom_empty = true;
	public bool garbage_in_room;
	public bool layer_change;
	private GameObject trolly_on_carpet;
	/// <summary>
	/// Room whose saved upgrade level this room copies in Start.
	/// </summary>
	public int store_counter_number;
	private void Start ()
	{
		room_counter_name = gameObject.name;	
		// The name must be "room" followed by digits; for example, "room14" gives 14. Anything
		// else makes int.Parse throw.
		counter_number = int.Parse(room_counter_name.Substring(4));

		if(!PlayerPrefs.HasKey("room"+counter_number+"_upgrade"))
		{
			PlayerPrefs.SetInt("room"+counter_number+"_upgrade",PlayerPrefs.GetInt("room"+ store_counter_number.ToString()+"_upgrade"));
		}
		// Overwrites this room's level with room<store_counter_number>_upgrade on every start. For
		// example, store_counter_number 11 with room11_upgrade 2 sets this room to 2. A missing
		// key gives 0, which matches no case in chk_rightUpgraded_room.
		PlayerPrefs.SetInt("room"+counter_number+"_upgrade",PlayerPrefs.GetInt("room"+ store_counter_number.ToString()+"_upgrade"));
		upgrade_value = PlayerPrefs.GetInt("room"+counter_number+"_upgrade");
		cust_manage_obj =  GameObject.Find("customer_manager").GetComponent<resort_customer_manager>();
		ps_obj = GameObject.Find("Player").GetComponent<resort_player>();
		wphold = GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>();
		trolly_on_carpet = GameObject.Find("trolly_on_carpet");
		transform.FindChild("orderNumber").gameObject.SetActive(false);
		transform.FindChild("order_img").gameObject.SetActive(false);
		rc_details = new resort_counter_details();
		string counter_name = room_name + "_fn";

		// Fills get_counter_details through the resort_counter_details method named room_name plus
		// "_fn". An unknown name makes GetMethod return null and the Invoke throw.
		rc_details.GetType().GetMethod(counter_name).Invoke(rc_details,new object[]{get_counter_details});

		// Only rooms with a room_grey child check the purchase flag. An unbought room is greyed,
		// and its collider is switched off so taps do not reach it.
		if(transform.FindChild("room_grey") != null)
		{
			if(PlayerPrefsX.GetBool(name+"_buy") == false)
			{
				transform.FindChild("room_grey").gameObject.SetActive(true);
				if(transform.FindChild("upgrade1") != null)
				{
					transform.FindChild("upgrade1").gameObject.SetActive(false);
				}
				GetComponent<BoxCollider2D>().enabled = false;
				GetComponent<resort_rooms>().enabled = false;
			}
			else
			{
				transform.FindChild("room_grey").gameObject.SetActive(false);
				chk_rightUpgraded_room();
			}
		}
	}
	/// <summary>
	/// Shows the child for the saved level and hides the lower ones. Each child is optional, and a
	/// level outside 1 to 3 changes nothing.
	/// </summary>
	private void chk_rightUpgraded_room()
	{
		switch(PlayerPrefs.GetInt("room"+counter_number+"_upgrade"))
		{
		case 1:
			if(transform.FindChild("upgrade1") != null)
			{
				transform.FindChild("upgrade1").gameObject.SetActive(true);
			}
			break;
		case 2:
			if(transform.FindChild("upgrade1") != null)
			{
				transform.FindChild("upgrade1").gameObject.SetActive(false);
			}
			if(transform.FindChild("upgrade2") != null)
			{
				transform.FindChild("upgrade2").gameObject.SetActive(true);
			}
			break;
		case 3:
			if(transform.FindChild("upgrade1") != null)
			{
				transform.FindChild("upgrade1").gameObject.SetActive(false);
			}
			if(transform.FindChild("upgrade2") != null)
			{
				transform.FindChild("upgrade2").gameObject.SetActive(false);
			}
			if(transform.FindChild("upgrade3") != null)
			{
				transform.FindChild("upgrade3").gameObject.SetActive(true);
			}
			break;
		}
	}
	public void OnMouseDown()
	{
		// GameObject.Find sees only active objects, so this branch runs only while the picker
		// screen is up.
		if(GameObject.Find("room_black_screen") != null && isroom_empty)
		{
			if(home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial"))
			{
				Time.timeScale = 1;
				GameObject.Find("tutorial").transform.FindChild("tut_selectRoom").gameObject.SetActive(false);
			}
			isroom_empty = false;
			ps_obj.room_no_allocate = counter_number;
			GameObject.Find("room_black_screen").SetActive(false);
			ps_obj.rooms_touch_layer();
			// The waiting customer walks to the room and records its name, and so does its child
			// customer if it has one.
			room_customer = GameObject.Find(ps_obj.room_req_customer);
			GameObject.Find(ps_obj.room_req_customer).GetComponent<resort_wayHolder>().move_cust_to_room();
			GameObject.Find(ps_obj.room_req_customer).GetComponent<resort_customer>().alloted_room_name = name;
			if(GameObject.Find(ps_obj.room_req_customer).GetComponent<resort_wayHolder>().customer_child != null)
			{
				GameObject.Find(ps_obj.room_req_customer).GetComponent<resort_wayHolder>().customer_child.GetComponent<resort_customer>().alloted_room_name = name;
			}

			// This room's luggage object is "lugg" plus the room number. Its trolly_no n becomes
			// request "lugg"+(7+n) and counter 7+n, both inserted at index 0, so luggage is the
			// customer's first job. For example, n = 2 gives "lugg9" and 9.
			int lug_child_no = trolly_on_carpet.transform.FindChild("lugg"+ps_obj.room_no_allocate).GetComponent<resort_trolly_pickup>().trolly_no;
			GameObject.Find(ps_obj.room_req_customer).GetComponent<resort_customer>().food_req_list.Insert(0,"lugg"+(7+lug_child_no));
			GameObject.Find(ps_obj.room_req_customer).GetComponent<resort_customer>().food_counter_list.Insert(0,7+lug_child_no);

			gen_luggage_on_carpet();
			// The head of the reception queue is the customer just given a room, so the queue must
			// not be empty here. The remaining customers are flagged to reset their wait check.
			cust_manage_obj.customer_onreception.RemoveAt(0);
			for(int i=0;i<cust_manage_obj.customer_onreception.Count;i++)
			{
				GameObject.Find(cust_manage_obj.customer_onreception[i]).GetComponent<resort_waymover>().reset_check_wait_on_enter = true;
			}

		}
		else if(ps_obj.Food_counter_name_list.Contains(room_counter_name) == false)
		{
			if(home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial"))
			{
				GameObject.Find("tutorial").transform.FindChild("tut_selectRoom").gameObject.SetActive(false);
				GameObject.Find("tutorial").transform.FindChild("tut_tapLug").gameObject.SetActive(false);
				GameObject.Find("tutorial").transform.FindChild("tut_tapRoom1").gameObject.SetActive(false);
				GameObject.Find("tutorial").transform.FindChild("tut_tapRoom2").gameObject.SetActive(false);
				Time.timeScale = 1;
				GameObject.Find("tutorial").transform.FindChild("tut_collectMoney").gameObject.SetActive(false);
				GameObject.Find("tutorial").transform.FindChild("tut_tapGar").gameObject.SetActive(false);
			}
			// Queue branch. It runs when the picker is down or the room is occupied, and only if
			// the room is not already queued.
			ps_obj.Food_counter_filling_list.Add(counter_number.ToString());
			// The badge stays hidden if the waypoint holder is already heading to this counter.
			// Its text is set either way; for example, tapping with two counters queued writes 3.
			if(GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>().destination_point_name!=counter_number.ToString())
			{
				transform.FindChild("orderNumber").gameObject.SetActive(true);	
				transform.FindChild("order_img").gameObject.SetActive(true);				
			}
			transform.FindChild("orderNumber").GetComponent<TextMesh>().text = ps_obj.Food_counter_filling_list.Count.ToString();
			ps_obj.Food_counter_name_list.Add(room_counter_name);
			wphold.click_on_item();

		}

		// Runs after either branch, or when neither ran. It closes any tutorial prompt still shown
		// and sets Time.timeScale back to 1.
		if(home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial"))
		{
			if(GameObject.Find("tutorial").transform.FindChild("tut_tapRoom2") != null && GameObject.Find("tutorial").transform.FindChild("tut_tapRoom2").gameObject.activeSelf)
			{
				GameObject.Find("tutorial").transform.FindChild("tut_tapRoom2").gameObject.SetActive(false);
				Time.timeScale = 1;
			}
			if(GameObject.Find("tutorial").transform.FindChild("tut_tapLug") != null && GameObject.Find("tutorial").transform.FindChild("tut_tapLug").gameObject.activeSelf)
			{
				GameObject.Find("tutorial").transform.FindChild("tut_tapLug").gameObject.SetActive(false);
				Time.timeScale = 1;
			}
			if(GameObject.Find("tutorial").transform.FindChild("tut_collectMoney") != null && GameObject.Find("tutorial").transform.FindChild("tut_collectMoney").gameObject.activeSelf)
			{
				GameObject.Find("tutorial").transform.FindChild("tut_collectMoney").gameObject.SetActive(false);
				Time.timeScale = 1;
			}
			if(GameObject.Find("tutorial").transform.FindChild("tut_tapRoom1") != null && GameObject.Find("tutorial").transform.FindChild("tut_tapRoom1").gameObject.activeSelf)
			{
				GameObject.Find("tutorial").transform.FindChild("tut_tapRoom1").gameObject.SetActive(false);
				Time.timeScale = 1;
			}
			if(GameObject.Find("tutorial").transform.FindChild("tut_tapGar") != null && GameObject.Find("tutorial").transform.FindChild("tut_tapGar").gameObject.activeSelf)
			{
				GameObject.Find("tutorial").transform.FindChild("tut_tapGar").gameObject.SetActive(false);
				Time.timeScale = 1;
			}
		}
	}
	/// <summary>
	/// Counts the active carpet children before this luggage is shown and puts it in the next of
	/// six fixed slots. With none active it goes to slot 1 at (5.1, -3.76). With six or more
	/// active, no slot matches and its position stays unchanged.
	/// </summary>
	void gen_luggage_on_carpet()
	{
		int gen_child = 0;
		for(int i=0;i<trolly_on_carpet.transform.childCount;i++)
		{
			if(trolly_on_carpet.transform.GetChild(i).gameObject.activeSelf)
			{
				gen_child++;
			}
		}
		switch(gen_child+1)
		{
		case 1:
			trolly_on_carpet.transform.FindChild("lugg"+ps_obj.room_no_allocate).transform.localPosition = new Vector3(5.1f,-3.76f,0);
			break;
		case 2:
			trolly_on_carpet.transform.FindChild("lugg"+ps_obj.room_no_allocate).transform.localPosition = new Vector3(4.6f,-4f,0);
			break;
		case 3:
			trolly_on_carpet.transform.FindChild("lugg"+ps_obj.room_no_allocate).transform.localPosition = new Vector3(4.09f,-4.23f,0);
			break;
		case 4:
			trolly_on_carpet.transform.FindChild("lugg"+ps_obj.room_no_allocate).transform.localPosition = new Vector3(5.62f,-4.19f,0);
			break;
		case 5:
			trolly_on_carpet.transform.FindChild("lugg"+ps_obj.room_no_allocate).transform.localPosition= new Vector3(5.12f,-4.43f,0);
			break;
		case 6:
			trolly_on_carpet.transform.FindChild("lugg"+ps_obj.room_no_allocate).transform.localPosition =new Vector3(4.61f,-4.66f,0);
			break;
		}
		trolly_on_carpet.transform.FindChild("lugg"+ps_obj.room_no_allocate).gameObject.SetActive(true);
	}
}
