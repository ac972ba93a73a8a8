/*
 * Drives the resort player's cart visuals and the room picker. Awake loads the saved cart upgrade
 * level. Start reads speed and max cart health by reflection, moves unbought rooms from all_rooms
 * to disable_room, sets the customer manager's initial_customer to the rooms left and starts its
 * gen_customer coroutine. The change_img and idle methods pick the cart sprite for the upgrade
 * level, play an animation and mirror the body with a negative x scale. checking_rooms_empty opens
 * the picker, and resort_rooms.OnMouseDown closes it again through rooms_touch_layer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class resort_player : MonoBehaviour
{
	public int player_collect_money;
	public int player_lost_money;
	public bool player_cart_empty;
	public int player_position;
	public GameObject p_img;

	public Sprite cart1_front,cart1_back;
	public Sprite cart2_front,cart2_back;
	public Sprite cart3_front,cart3_back;
	/// <summary>
	/// Cart upgrade level from PlayerPrefs. Every sprite switch handles only 1, 2 and 3, so any
	/// other value leaves the cart sprite as it was.
	/// </summary>
	private int player_upgrade = 1;
	
	public GameObject player_cart;
	
	public GameObject[] player_child = new GameObject[8];
	public string facing_set;
	
	private resort_counter_details fc_details;

	public GameObject room_black_screen;
	/// <summary>
	/// Last walking facing, set by the change_img_to methods: 1 front, 2 front mirrored, 3 back, 4
	/// back mirrored. The idle methods leave it unchanged.
	/// </summary>
	public int facing_val_save = 1;
	public int room_no_allocate;
	/// <summary>
	/// Name of the customer waiting for a room. resort_rooms.OnMouseDown looks it up with
	/// GameObject.Find, so it must name an active object when a room is tapped.
	/// </summary>
	public string room_req_customer;
	public List<GameObject> all_rooms = new List<GameObject>();
	public List<GameObject> disable_room = new List<GameObject>();
	
	/// <summary>
	/// Counter queue shared with resort_rooms and resort_sofa. This list holds counter numbers as
	/// strings, and Food_counter_name_list holds the matching object names that the tap handlers
	/// check to avoid queueing a counter twice.
	/// </summary>
	public List<string> Food_counter_filling_list = new List<string>();
	public List<string> Food_counter_name_list = new List<string>();
	
	public List<string> Player_detail_list = new List<string>();
	public int Player_cart_health;
	public int Player_cart_max_health;
	public List<string> cart_items;
	public List<int> item_index_no;
	
	public List<string> trolly_carpet_select = new List<string>();

	public string sofa1_request_customer = string.Empty;
	public string sofa2_request_customer = string.Empty;

	private resort_customer_manager RCM;
	public GameObject hand_full_anim;

	private void Awake()
	{
		if(!PlayerPrefs.HasKey("resort_player_upgrade"))
		{
			PlayerPrefs.SetInt("resort_player_upgrade",1);
		}
		player_upgrade = PlayerPrefs.GetInt("resort_player_upgrade");
	}
	private void Start ()
	{
		RCM = GameObject.Find("customer_manager").GetComponent<resort_customer_manager>();
		room_no_allocate = 0;
		room_req_customer = string.Empty;
		fc_details = new resort_counter_details();
		// Calls the resort_counter_details method named after this object plus "_fn" and passes
		// Player_detail_list. The parses below need it to leave a float speed at index 0 and an
		// integer max health at index 1. If no method has that name, GetMethod returns null and
		// the Invoke throws.
		fc_details.GetType().GetMethod(gameObject.name.ToString()+"_fn").Invoke(fc_details,new object[] {Player_detail_list});
		GetComponent<resort_wayPointMover>().movementSpeed = float.Parse(Player_detail_list[0]);
		Player_cart_max_health = int.Parse(Player_detail_list[1]);
		player_cart_empty = true;
		Player_cart_health = 0;

		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
			break;
		}

		// Each unbought room leaves all_rooms, so it is never counted as empty, but it still gets
		// the overlay in checking_rooms_empty.
		if(PlayerPrefsX.GetBool("room14_buy") == false)
		{
			all_rooms.Remove(GameObject.Find("room14"));
			disable_room.Add(GameObject.Find("room14"));
		}
		if(PlayerPrefsX.GetBool("room16_buy")==false)
		{
			all_rooms.Remove(GameObject.Find("room16"));
			disable_room.Add(GameObject.Find("room16"));
		}
		if(PlayerPrefsX.GetBool("room18_buy")==false)
		{
			all_rooms.Remove(GameObject.Find("room18"));
			disable_room.Add(GameObject.Find("room18"));
		}
		if(PlayerPrefsX.GetBool("room19_buy")==false)
		{
			all_rooms.Remove(GameObject.Find("room19"));
			disable_room.Add(GameObject.Find("room19"));
		}

		if(home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial"))
		{
			all_rooms.Remove(GameObject.Find("room12"));
			disable_room.Add(GameObject.Find("room12"));
		}
		// The first wave equals the rooms left. For example, 8 listed rooms with all four
		// purchasable ones unbought gives 4.
		RCM.initial_customer = all_rooms.Count;
		// The coroutine belongs to this component, so it stops if the player object is deactivated
		// or destroyed.
		StartCoroutine(RCM.gen_customer());
		facing_val_save = 1;
	}

	public void change_img_to_1()
	{
		facing_val_save = 1;
		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
			break;
		}
		hand_full_anim.transform.localScale = new Vector3(1,1,1);
		// Front-facing states use cart order -999 and back-facing states use -1001. A sprite at
		// -1000 on the same layer is therefore covered by the cart when the player faces front and
		// covers the cart when the player faces back.
		p_img.transform.FindChild("cart").GetComponent<SpriteRenderer>().sortingOrder = -999;
		p_img.GetComponent<Animator>().Play("front_walk_cart");
		gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
	}
	public void change_img_to_1_rotate()
	{
		facing_val_save = 2;
		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
			break;
		}
		// The body is mirrored with -0.7 here, and hand_full_anim gets x scale -1 alongside it.
		// The unmirrored walking states set it back to 1.
		hand_full_anim.transform.localScale = new Vector3(-1,1,1);
		p_img.transform.FindChild("cart").GetComponent<SpriteRenderer>().sortingOrder = -999;
		p_img.GetComponent<Animator>().Play("front_walk_cart");
		gameObject.transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
	}
	public void change_img_to_2()
	{
		facing_val_save = 3;
		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_back;
			break;
		}
		p_img.transform.FindChild("cart").GetComponent<SpriteRenderer>().sortingOrder = -1001;
		hand_full_anim.transform.localScale = new Vector3(1,1,1);
		p_img.GetComponent<Animator>().Play("back_walk_cart");
		gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
	}
	public void change_img_to_2_rotate()
	{
		facing_val_save = 4;
		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_back;
			break;
		}
		p_img.transform.FindChild("cart").GetComponent<SpriteRenderer>().sortingOrder = -1001;
		hand_full_anim.transform.localScale = new Vector3(-1,1,1);
		p_img.GetComponent<Animator>().Play("back_walk_cart");
		gameObject.transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
	}
	/// <summary>
	/// Idle states set the sprite, order, animation and scale but not facing_val_save.
	/// </summary>
	public void idle_stand_left_anim()
	{
		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
			break;
		}
		p_img.transform.FindChild("cart").GetComponent<SpriteRenderer>().sortingOrder = -999;
		p_img.GetComponent<Animator>().Play("idle_stand_left");
		gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
	}
	public void idle_stand_right_anim()
	{
		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_back;
			break;
		}
		p_img.transform.FindChild("cart").GetComponent<SpriteRenderer>().sortingOrder = -1001;
		p_img.GetComponent<Animator>().Play("idle_stand_right");
		gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
	}
	public void idle_stand_front_anim()
	{
		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
			break;
		}
		p_img.transform.FindChild("cart").GetComponent<SpriteRenderer>().sortingOrder = -999;
		p_img.GetComponent<Animator>().Play("idle_stand_front");
		gameObject.transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
	}
	public void idle_stand_back_anim()
	{
		switch(player_upgrade)
		{
		case 1:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer>().sprite = cart3_back;
			break;
		}
		p_img.transform.FindChild("cart").GetComponent<SpriteRenderer>().sortingOrder = -1001;
		p_img.GetComponent<Animator>().Play("idle_stand_right");
		gameObject.transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
	}

	/// <summary>
	/// Counts only the rooms in all_rooms that have isroom_empty set. For example, 6 listed rooms
	/// with 2 occupied return 4.
	/// </summary>
	public int empty_room_count()
	{
		int empty_room = 0;
		for(int i=0;i<all_rooms.Count;i++)
		{
			if(all_rooms[i].GetComponent<resort_rooms>().isroom_empty)
			{
				empty_room++;
			}
		}
		return empty_room;
	}

	/// <summary>
	/// When at least one room is free, empty rooms get their collider enabled, their overlay hidden
	/// and their arrow shown. Occupied and unbought rooms get the overlay, and room_black_screen is
	/// activated. resort_rooms.OnMouseDown finds that screen with GameObject.Find, which sees only
	/// active objects, so activating it here is what lets a tap allocate a room. With no empty
	/// room, nothing changes.
	/// </summary>
	public void checking_rooms_empty()
	{
		if(empty_room_count()>0)
		{
			bool room_flag = false;

			for(int i=0;i<all_rooms.Count;i++)
			{
				if(all_rooms[i].GetComponent<resort_rooms>().isroom_empty)
				{
					room_flag = true;
					all_rooms[i].GetComponent<BoxCollider2D>().enabled = true;
					all_rooms[i].transform.FindChild("not_empty_screen").gameObject.SetActive(false);
					all_rooms[i].transform.FindChild("entry_arrow").gameObject.SetActive(true);
				}
				else
				{
					all_rooms[i].transform.FindChild("not_empty_screen").gameObject.SetActive(true);
				}
			}
			for(int i=0;i<disable_room.Count;i++)
			{
				disable_room[i].transform.FindChild("not_empty_screen").gameObject.SetActive(true);
			}
			if(room_flag)
			{
				room_black_screen.SetActive(true);
			}


			if(home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isResortTutorial"))
			{
				GameObject.Find("tutorial").transform.FindChild("tut_tapKey").gameObject.SetActive(false);
				GameObject.Find("tutorial").transform.FindChild("tut_selectRoom").gameObject.SetActive(true);
				GameObject.Find("room11").gameObject.GetComponent<BoxCollider2D>().enabled = true;
			}
		}
	}
	/// <summary>
	/// Clears every overlay and arrow once a room is picked. Colliders enabled by
	/// checking_rooms_empty stay enabled.
	/// </summary>
	public void rooms_touch_layer()
	{
		for(int i=0;i<all_rooms.Count;i++)
		{
			all_rooms[i].transform.FindChild("not_empty_screen").gameObject.SetActive(false);
			all_rooms[i].transform.FindChild("entry_arrow").gameObject.SetActive(false);
		}
		for(int i=0;i<disable_room.Count;i++)
		{
			disable_room[i].transform.FindChild("not_empty_screen").gameObject.SetActive(false);
		}
	}
	public void hand_full_anim_play()
	{
		SoundHandler.ishand_full = true;
		transform.FindChild("hand_full_anim/anim_1").gameObject.SetActive(true);
		transform.FindChild("hand_full_anim/anim_1").GetComponent<Animator>().Play("move_up");

		transform.FindChild("hand_full_anim/anim_2").gameObject.SetActive(true);
		transform.FindChild("hand_full_anim/anim_2").GetComponent<Animator>().Play("move_up2");

		// The coroutine is started by name, so StopCoroutine with the same string can cancel it.
		// Each call starts its own timer, and the first one to finish hides both animations.
		StartCoroutine("stop_hand_full_anim");
	}
	IEnumerator stop_hand_full_anim()
	{
		// WaitForSeconds counts scaled time, so this wait does not advance while Time.timeScale is
		// 0.
		yield return new WaitForSeconds(3f);
		transform.FindChild("hand_full_anim/anim_1").gameObject.SetActive(false);
		transform.FindChild("hand_full_anim/anim_2").gameObject.SetActive(false);
	}
}
