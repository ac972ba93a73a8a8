/*
 * Drives the player character's look in this mode (cart, plate and wiper sprites, child sorting
 * orders, Animator states and floating pop-up effects) and maps the cart's fill level to a display
 * tier. Start fills Player_detail_list by reflectively calling a counter_details_mode2 method
 * chosen from this GameObject's name. It then reads speed and capacity from that list and the
 * upgrade level from PlayerPrefs. Each public anim method sets facing_set, restacks children with
 * check_player_facing, swaps sprites by the state flags and the WayPointHolder's flags, and
 * mirrors the root through a negative x scale for the _rotate variants.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Player_script_mode2 : MonoBehaviour {

	public int player_collect_money;
	public int player_lost_money;

	/// <summary>
	/// Created in Start only to serve as the target of the reflective stats call.
	/// </summary>
	private counter_details_mode2 fc_details;

	/// <summary>
	/// Current cart fill; cart_health_calculation maps it to one of four display tiers, with zero
	/// or below shown as empty.
	/// </summary>
	public int Player_cart_health = 0;
	/// <summary>
	/// Overwritten in Start from element 1 of Player_detail_list, so an Inspector value does not
	/// survive.
	/// </summary>
	public int Player_cart_max_health;
	public bool player_cart_empty;
	public bool Player_hand_full;

	public bool player_move_for_basket;

	public bool player_move_to_dustbin;
	public bool player_move_to_cleaner;

	public string player_hand_counter_name;
	public int player_hand_counter_count;

	public bool player_move_for_outside;

	public bool player_start_cleaning;

	public string outside_customer_name;

	public List <string> player_outside_counter_name;
	public List <int> player_outside_counter_number;

	public int player_position;
	public int dust_measurement;

	public GameObject p_img;
	public Sprite cart1_front;
	public Sprite cart1_back;
	public Sprite cart2_front;
	public Sprite cart2_back;

	public Sprite wiper_front1;
	public Sprite wiper_back1;
	public Sprite wiper_front2;
	public Sprite wiper_back2;

	public GameObject player_cart;
	public GameObject front_fill_item;
	public GameObject back_fill_item;

	public GameObject plate_front;
	public GameObject plate_back;

	public GameObject wiper;

	public List <string> Food_counter_filling_list = new List<string>();
	public List <string> Food_counter_name_list = new List<string>();

	public List <string> Player_detail_list = new List<string>();
	/// <summary>
	/// Child sprites that check_player_facing restacks; false_player_child hides them from index 1
	/// upward and leaves index 0 as it is.
	/// </summary>
	public GameObject[] player_child = new GameObject[8];

	public Sprite basket_req;
	public Sprite patty_req;

	public GameObject hand_full_anim;
	public GameObject cart_empty_anim;

	/// <summary>
	/// 1 means front-facing and any other value back-facing; check_player_facing reads it, so set
	/// it before that call.
	/// </summary>
	public int facing_set=1;
	/// <summary>
	/// Value 1 selects the cart1 sprites and the lower fill thresholds; any other value selects
	/// cart2 and the higher thresholds, including the 0 that PlayerPrefs returns for a missing key.
	/// </summary>
	private int player_upgrade=1;

	/// <summary>
	/// Index 0 is the fullest fill image and index 2 the lowest non-empty one, matching the tiers
	/// in cart_health_calculation.
	/// </summary>
	public Sprite[] front_filling = new Sprite[3];
	public Sprite[] back_filling = new Sprite[3];

	private wayPointHolder_mode2 wphold;
	private UIManager uimanage;

	public Sprite silver_plate_front;
	public Sprite silver_plate_back;
	public Sprite red_plate_front;
	public Sprite red_plate_back;



// Use this for initialization
void Start () {

		player_start_cleaning = false;
		// Both lookups need scene objects with exactly these names; if either is missing, Find
		// returns null and GetComponent throws.
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder_mode2> ();
		uimanage = GameObject.Find ("UI Root").GetComponent<UIManager> ();

		fc_details = new counter_details_mode2 ();

		// Calls the public method named after this GameObject plus "_fn" on fc_details, passing
		// the list for it to fill; an object named Player1 would call Player1_fn. If no such
		// public method exists, GetMethod returns null and Invoke throws.
		typeof(counter_details_mode2).GetMethod (this.gameObject.name + "_fn").Invoke (fc_details, new object[]{Player_detail_list});
		// Element 0 is parsed as movement speed and element 1 as max cart health, so the invoked
		// method must leave at least two numeric strings in the list; float.Parse follows the
		// current culture's decimal separator.
		this.GetComponent<waypointMover_mode2> ().movementSpeed = float.Parse(Player_detail_list [0]);
		Player_cart_max_health = Int32.Parse(Player_detail_list [1]);


		player_cart_empty = true;
		Player_cart_health = 0;

		player_upgrade = PlayerPrefs.GetInt ("player2_upgrade");


		// Request bubbles start hidden; show_basket_dialog, the request_bg_*_off methods and
		// dialog_checking toggle them later.
		transform.FindChild ("request_bg_1").gameObject.SetActive (false);
		transform.FindChild ("request_bg_2").gameObject.SetActive (false);
		transform.FindChild ("request_bg_3").gameObject.SetActive (false);



		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;
		
		}

		facing_set = 1;

		// This object's own sorting order is the base layer that the children are stacked around.
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);

		// Must run after player_upgrade is read, because the fill thresholds depend on it.
		cart_health_calculation ();

	}

	/// <summary>
	/// Front-facing walk without mirroring. A plate carried outside the store takes priority over
	/// the cleaning wiper, which takes priority over the plain cart walk. The plate is red for an
	/// outside order and silver otherwise.
	/// </summary>
	public void change_img_to_1()
	{
		dialog_checking ();
		facing_set = 1;
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);

		false_player_child ();
		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;

		}



		// Inside the store a full hand does not show the plate; control falls through to the
		// cleaner check and then to the cart walk.
		if (Player_hand_full && !wphold.player_in_store) {
			if (player_move_for_outside) {
				plate_front.GetComponent<SpriteRenderer> ().sprite = red_plate_front;
			} else {
				plate_front.GetComponent<SpriteRenderer> ().sprite = silver_plate_front;
			}
			p_img.GetComponent<Animator>().Play("front_walk_plate");
		}else if(player_move_to_cleaner && player_start_cleaning)
		{
		
			// Exactly 1 selects the first wiper; any other value, including 0 for a missing key,
			// selects the second.
			if (PlayerPrefs.GetInt ("cleaner2_upgrade") == 1) {
				wiper.GetComponent<SpriteRenderer> ().sprite = wiper_front1;
			} else {
				wiper.GetComponent<SpriteRenderer> ().sprite = wiper_front2;
			}
			p_img.GetComponent<Animator>().Play("wiper_front_walk");
		
		}		
		else {
			p_img.GetComponent<Animator>().Play("front_walk_cart");
		}


		hand_full_anim.transform.localScale = new Vector3 (1f, 1f,1f);
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);

		set_text_label_positive ();

	}

	/// <summary>
	/// Same choice as change_img_to_1 but mirrored with a -1 x scale; set_text_label_neg then gives
	/// the text children -1 too, so the two flips cancel and numbers read normally.
	/// </summary>
	public void change_img_to_1_rotate()
	{
		facing_set = 1;
		dialog_checking ();
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);

		false_player_child ();
		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;

		}


		if (Player_hand_full && !wphold.player_in_store) {
			if (player_move_for_outside) {
				plate_front.GetComponent<SpriteRenderer> ().sprite = red_plate_front;
			} else {
				plate_front.GetComponent<SpriteRenderer> ().sprite = silver_plate_front;
			}
			p_img.GetComponent<Animator>().Play("front_walk_plate");
		}else if(player_move_to_cleaner && player_start_cleaning)
		{

			if (PlayerPrefs.GetInt ("cleaner2_upgrade") == 1) {
				wiper.GetComponent<SpriteRenderer> ().sprite = wiper_front1;
			} else {
				wiper.GetComponent<SpriteRenderer> ().sprite = wiper_front2;
			}
			p_img.GetComponent<Animator>().Play("wiper_front_walk");

		}		
		else {
			p_img.GetComponent<Animator>().Play("front_walk_cart");
		}



		hand_full_anim.transform.localScale = new Vector3 (-1f, 1f,1f);
		gameObject.transform.localScale = new Vector3 (-1f, 1f, 1f);

		set_text_label_neg ();
	}
	/// <summary>
	/// Back-facing walk; facing_set 2 makes check_player_facing stack most children below the base
	/// layer.
	/// </summary>
	public void change_img_to_2()
	{
		facing_set = 2;

		dialog_checking ();
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);

		false_player_child ();

		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_back;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_back;

		}

		if (Player_hand_full && !wphold.player_in_store) {
			if (player_move_for_outside) {
				plate_back.GetComponent<SpriteRenderer> ().sprite = red_plate_back;
			} else {
				plate_back.GetComponent<SpriteRenderer> ().sprite = silver_plate_back;
			}
			p_img.GetComponent<Animator>().Play("back_walk_plate");
		}else if(player_move_to_cleaner && player_start_cleaning)
		{

			if (PlayerPrefs.GetInt ("cleaner2_upgrade") == 1) {
				wiper.GetComponent<SpriteRenderer> ().sprite = wiper_back1;
			} else {
				wiper.GetComponent<SpriteRenderer> ().sprite = wiper_back2;
			}
			p_img.GetComponent<Animator>().Play("wiper_back_walk");

		}		
		else if (!GetComponent<waypointMover_mode2>().suspended) {
			p_img.GetComponent<Animator>().Play("back_walk_cart");
		}

		hand_full_anim.transform.localScale = new Vector3 (1f, 1f,1f);
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);

		set_text_label_positive ();

	}

	public void change_img_to_2_rotate()
	{
		facing_set = 2;


		dialog_checking ();
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);

		false_player_child ();
		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_back;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_back;

		}

		if (Player_hand_full && !wphold.player_in_store) {
			if (player_move_for_outside) {
				plate_back.GetComponent<SpriteRenderer> ().sprite = red_plate_back;
			} else {
				plate_back.GetComponent<SpriteRenderer> ().sprite = silver_plate_back;
			}
			p_img.GetComponent<Animator>().Play("back_walk_plate");
		}else if(player_move_to_cleaner && player_start_cleaning)
		{

			if (PlayerPrefs.GetInt ("cleaner2_upgrade") == 1) {
				wiper.GetComponent<SpriteRenderer> ().sprite = wiper_back1;
			} else {
				wiper.GetComponent<SpriteRenderer> ().sprite = wiper_back2;
			}
			p_img.GetComponent<Animator>().Play("wiper_back_walk");

		}		
		else if (!GetComponent<waypointMover_mode2>().suspended) {
			p_img.GetComponent<Animator>().Play("back_walk_cart");
		}

		hand_full_anim.transform.localScale = new Vector3 (-1f, 1f,1f);
		gameObject.transform.localScale = new Vector3 (-1f, 1f, 1f);

		set_text_label_neg ();

	}

	/// <summary>
	/// Leaves facing_set, sorting orders and the cart sprite unchanged; it only hides children,
	/// unflips the root and plays front_idle.
	/// </summary>
	public void front_idle_anim()
	{
		dialog_checking ();

		false_player_child ();

		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		set_text_label_positive ();
		p_img.GetComponent<Animator>().Play("front_idle");

	}

	/// <summary>
	/// While the hand is full only dialog_checking runs, so a plate-carrying pose is not replaced
	/// by the empty-handed stand.
	/// </summary>
	public void ideal_stand_front_anim()
	{

		dialog_checking ();
		if (!Player_hand_full) {
			false_player_child ();

			facing_set = 1;
			check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);
			if (player_upgrade == 1) {
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
			} else {
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;

			}

			gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
			set_text_label_positive ();
			p_img.GetComponent<Animator> ().Play ("ideal_stand_front");
		}
	

	}

	/// <summary>
	/// Sets facing_set and the front cart sprite and unflips, but plays no animation and leaves the
	/// sorting orders as they are.
	/// </summary>
	public void outsider_request_fill_cart_img()
	{
		facing_set = 1;
		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;

		}

		hand_full_anim.transform.localScale = new Vector3 (1f, 1f,1f);
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);

		set_text_label_positive ();
	}

	/// <summary>
	/// Same steps as ideal_stand_front_anim, but without dialog_checking or the hand-full guard.
	/// </summary>
	public void outside_store_anim()
	{
		false_player_child ();

		facing_set = 1;
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);
		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;

		}

		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		set_text_label_positive ();
		p_img.GetComponent<Animator>().Play("ideal_stand_front");
	}

	/// <summary>
	/// Flips the root to -1 x scale without calling set_text_label_neg, so the text children keep
	/// their current scale.
	/// </summary>
	public void ideal_stand_back_anim()
	{
		dialog_checking ();

		false_player_child ();

		facing_set = 2;
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);

		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_back;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_back;

		}

		gameObject.transform.localScale = new Vector3 (-1f, 1f, 1f);
		p_img.GetComponent<Animator>().Play("ideal_stand_back");
	}

	/// <summary>
	/// Empty hands show the front cart stand; full hands keep the cart sprite and play the plate
	/// idle instead.
	/// </summary>
	public void on_coffee_counter_idle_anim()
	{
		dialog_checking ();
		if (!Player_hand_full) {
			
			facing_set = 1;
			false_player_child ();
			check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);
			if (player_upgrade == 1) {
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
			} else {
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;

			}

			gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
			p_img.GetComponent<Animator>().Play("ideal_stand_front");
		} else {
			facing_set = 1;
			false_player_child ();
			check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);
			p_img.GetComponent<Animator>().Play("front_plate_idle");
			gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		}

		set_text_label_positive ();
	}


	/// <summary>
	/// The plate colour follows player_move_for_outside: red for an outside order, silver
	/// otherwise.
	/// </summary>
	public void front_plate_idle_anim()
	{

		dialog_checking ();

		facing_set = 1;
		false_player_child ();
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);

		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		set_text_label_positive ();

		if (player_move_for_outside) {
			plate_front.GetComponent<SpriteRenderer> ().sprite = red_plate_front;
		} else {
			plate_front.GetComponent<SpriteRenderer> ().sprite = silver_plate_front;
		}

		p_img.GetComponent<Animator>().Play("front_plate_idle");
	}



	public void add_food_to_counter_anim()
	{
		dialog_checking ();

		facing_set = 1;
		false_player_child ();
		check_player_facing (GetComponent<SpriteRenderer> ().sortingOrder);

		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		set_text_label_positive ();
		if (player_upgrade == 1) {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
		} else {
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;

		}

		p_img.GetComponent<Animator>().Play("add_food_to_counter");
	}


	/// <summary>
	/// Shows only outside the store. stop_hand_full_anim hides both floaters after 3 s. A second
	/// call inside that window starts another coroutine, and the first still hides both at its own
	/// 3 s mark.
	/// </summary>
	public void hand_full_anim_play()
	{
		if (!wphold.player_in_store) {
			// Sets the shared static sound flag; nothing in this class clears it.
			SoundHandler.ishand_full = true;
			transform.FindChild ("hand_full_anim/anim_1").gameObject.SetActive (true);
			transform.FindChild ("hand_full_anim/anim_1").GetComponent<Animator> ().Play ("move_up");

			transform.FindChild ("hand_full_anim/anim_2").gameObject.SetActive (true);
			transform.FindChild ("hand_full_anim/anim_2").GetComponent<Animator> ().Play ("move_up2");

			StartCoroutine ("stop_hand_full_anim");
		}
	}

	IEnumerator stop_hand_full_anim()
	{
		yield return new WaitForSeconds (3);
		transform.FindChild ("hand_full_anim/anim_1").gameObject.SetActive (false);
		transform.FindChild ("hand_full_anim/anim_2").gameObject.SetActive (false);

	}

	/// <summary>
	/// Unlike hand_full_anim_play, this has no in-store check, and it sets the same ishand_full
	/// flag.
	/// </summary>
	public void empty_cart_anim_play()
	{
		SoundHandler.ishand_full = true;
		transform.FindChild ("cart_empty_anim/anim_1").gameObject.SetActive (true);
		transform.FindChild ("cart_empty_anim/anim_1").GetComponent<Animator> ().Play ("move_up");

		transform.FindChild ("cart_empty_anim/anim_2").gameObject.SetActive (true);
		transform.FindChild ("cart_empty_anim/anim_2").GetComponent<Animator> ().Play ("move_up2");

		StartCoroutine ("stop_empty_cart_anim");
	}

	IEnumerator stop_empty_cart_anim()
	{
		yield return new WaitForSeconds (3);
		transform.FindChild ("cart_empty_anim/anim_1").gameObject.SetActive (false);
		transform.FindChild ("cart_empty_anim/anim_2").gameObject.SetActive (false);

	}

	/// <summary>
	/// Switches to front idle now and plays front_idle again 2 s later, overriding any animation
	/// started in between.
	/// </summary>
	public void cash_bill_recieve_anim()
	{
		front_idle_anim ();
		StartCoroutine ("after_bill_rec_idle");
	}

	IEnumerator after_bill_rec_idle()
	{
		yield return new WaitForSeconds (2);
		p_img.GetComponent<Animator> ().Play ("front_idle");
		

	}


	public void request_bg_1_off()
	{
		transform.FindChild ("request_bg_1").gameObject.SetActive (false);
		ideal_stand_front_anim ();
	}


	public void request_bg_3_off()
	{
		transform.FindChild ("request_bg_3").gameObject.SetActive (false);
		ideal_stand_front_anim ();
	}



	public void dustbin_charges_anim()
	{
		dialog_checking ();
		// Shows the loss as negative text, e.g. player_lost_money 5 gives "-5" on both floaters.
		transform.FindChild ("dustbin_anim/anim_1").gameObject.GetComponent<TextMesh> ().text = "-" + player_lost_money.ToString();
		transform.FindChild ("dustbin_anim/anim_2").gameObject.GetComponent<TextMesh> ().text = "-" + player_lost_money.ToString();

		transform.FindChild ("dustbin_anim/anim_1").gameObject.SetActive (true);
		transform.FindChild ("dustbin_anim/anim_1").GetComponent<Animator> ().Play ("move_up");

		transform.FindChild ("dustbin_anim/anim_2").gameObject.SetActive (true);
		transform.FindChild ("dustbin_anim/anim_2").GetComponent<Animator> ().Play ("move_up2");
		// Zeroed after display, so each accumulated loss is shown once.
		player_lost_money = 0;

		StartCoroutine ("stop_anim_dustbin_charge");
	}

	IEnumerator stop_anim_dustbin_charge()
	{
		yield return new WaitForSeconds (3);
		transform.FindChild ("dustbin_anim/anim_1").gameObject.SetActive (false);
		transform.FindChild ("dustbin_anim/anim_2").gameObject.SetActive (false);

	}

	/// <summary>
	/// dialog_checking later hides this bubble once the hand is empty, player_hand_counter_count is
	/// 0 and the WayPointHolder's basket-fill flag is off.
	/// </summary>
	public void show_basket_dialog(int count)
	{
		transform.FindChild ("request_bg_1/img_request").GetComponent<SpriteRenderer> ().sprite = basket_req;
		transform.FindChild ("request_bg_1/orderNumber").GetComponent<TextMesh> ().text = count.ToString ();
		transform.FindChild ("request_bg_1").gameObject.SetActive (true);
	}


	public void counter_clean_anim()
	{
		dialog_checking ();
		p_img.GetComponent<Animator> ().Play ("clean_up");
	}

	/// <summary>
	/// Front facing stacks children at or above the base: with base 10, child 4 is at 10, child 0
	/// at 11, children 1 and 7 at 12, and children 2 and 5 at 13. Back facing keeps child 0 above
	/// and moves the rest below: child 3 at 9, children 1, 7 and 6 at 8, and child 5 at 7.
	/// </summary>
	void check_player_facing(int layer_no)
	{
		if (facing_set == 1) {
			player_child [4].GetComponent<SpriteRenderer> ().sortingOrder = layer_no;
			player_child [0].GetComponent<SpriteRenderer> ().sortingOrder = layer_no + 1;
			player_child [8].GetComponent<SpriteRenderer> ().sortingOrder = layer_no + 1;
			player_child [1].GetComponent<SpriteRenderer> ().sortingOrder = layer_no + 2;
			player_child [7].GetComponent<SpriteRenderer> ().sortingOrder = layer_no + 2;
			player_child [2].GetComponent<SpriteRenderer> ().sortingOrder = layer_no + 3;
			player_child [5].GetComponent<SpriteRenderer> ().sortingOrder = layer_no + 3;

		} else {
			player_child [4].GetComponent<SpriteRenderer> ().sortingOrder = layer_no;
			player_child [0].GetComponent<SpriteRenderer> ().sortingOrder = layer_no + 1;
			player_child [3].GetComponent<SpriteRenderer> ().sortingOrder = layer_no - 1;
			player_child [1].GetComponent<SpriteRenderer> ().sortingOrder = layer_no - 2;
			player_child [7].GetComponent<SpriteRenderer> ().sortingOrder = layer_no - 2;
			player_child [5].GetComponent<SpriteRenderer> ().sortingOrder = layer_no - 3;
			player_child [6].GetComponent<SpriteRenderer> ().sortingOrder = layer_no - 2;


		}
		

	}

	/// <summary>
	/// Starts at 1, so player_child[0] is never deactivated here.
	/// </summary>
	void false_player_child()
	{
		for (int i = 1; i < player_child.Length;i++) {
			player_child [i].gameObject.SetActive (false);
		}

	}
	/// <summary>
	/// Picks a tier from Player_cart_health and shows it on the cart and in UIManager. With upgrade
	/// 1, the bands are 0 or below → 0, 1–8 → 1, 9–16 → 2 and above 16 → 3; health 10 gives
	/// filling[1] and tier 2. With another upgrade level, the bands are 1–16, 17–33 and above 33,
	/// so health 20 gives tier 2. Health above max is not clamped and falls into tier 3.
	/// </summary>
	public void cart_health_calculation()
	{
		
		if (player_upgrade == 1) {
			if (Player_cart_health <= 0) {
				front_fill_item.GetComponent<SpriteRenderer> ().sprite = null;
				back_fill_item.GetComponent<SpriteRenderer> ().sprite = null;
				uimanage.send_cart_health_details (0);
			} else if (Player_cart_health > 0 && Player_cart_health <= 8) {
				front_fill_item.GetComponent<SpriteRenderer> ().sprite = front_filling [2];
				back_fill_item.GetComponent<SpriteRenderer> ().sprite = back_filling [2];
				uimanage.send_cart_health_details (1);
			} else if (Player_cart_health > 8 && Player_cart_health <= 16) {
				front_fill_item.GetComponent<SpriteRenderer> ().sprite = front_filling [1];
				back_fill_item.GetComponent<SpriteRenderer> ().sprite = back_filling [1];
				uimanage.send_cart_health_details (2);
			} else {
				front_fill_item.GetComponent<SpriteRenderer> ().sprite = front_filling [0];
				back_fill_item.GetComponent<SpriteRenderer> ().sprite = back_filling [0];
				uimanage.send_cart_health_details (3);
			}

			// Rebind resets the player Animator's bindings and state after the fill sprites
			// change.
			p_img.GetComponent<Animator> ().Rebind ();
		} else {
			if (Player_cart_health <= 0) {
				front_fill_item.GetComponent<SpriteRenderer> ().sprite = null;
				back_fill_item.GetComponent<SpriteRenderer> ().sprite = null;
				uimanage.send_cart_health_details (0);
			} else if (Player_cart_health > 0 && Player_cart_health <= 16) {
				front_fill_item.GetComponent<SpriteRenderer> ().sprite = front_filling [2];
				back_fill_item.GetComponent<SpriteRenderer> ().sprite = back_filling [2];
				uimanage.send_cart_health_details (1);
			} else if (Player_cart_health > 16 && Player_cart_health <= 33) {
				front_fill_item.GetComponent<SpriteRenderer> ().sprite = front_filling [1];
				back_fill_item.GetComponent<SpriteRenderer> ().sprite = back_filling [1];
				uimanage.send_cart_health_details (2);
			} else {
				front_fill_item.GetComponent<SpriteRenderer> ().sprite = front_filling [0];
				back_fill_item.GetComponent<SpriteRenderer> ().sprite = back_filling [0];
				uimanage.send_cart_health_details (3);
			}

			p_img.GetComponent<Animator> ().Rebind ();

	
		}
	}

	/// <summary>
	/// Runs at the start of most anim methods so stale bubbles close and plate colours are set
	/// before sprites change.
	/// </summary>
	void dialog_checking()
	{
		// Closes the basket bubble only when all four conditions hold: the bubble is open, the
		// hand is not full, the counter count is 0 and the WayPointHolder's basket-fill flag is
		// off.
		if (transform.FindChild ("request_bg_1").gameObject.activeSelf && !Player_hand_full && player_hand_counter_count==0 && !wphold.player_fill_basket_counter) {
			transform.FindChild ("request_bg_1").gameObject.SetActive (false);
		}

		// Sets both plate sprites to red at once, so either facing shows the outside-order colour.
		if (player_move_for_outside && Player_hand_full) {
			plate_front.GetComponent<SpriteRenderer> ().sprite = red_plate_front;
			plate_back.GetComponent<SpriteRenderer> ().sprite = red_plate_back;
		}

	}

	/// <summary>
	/// The root and the two effect roots get -1 x scale. The number and check children also get -1
	/// under the flipped parent, so their text and icons end up unmirrored.
	/// </summary>
	public void set_text_label_neg()
	{
		hand_full_anim.transform.localScale = new Vector3 (-1f, 1f,1f);
		gameObject.transform.localScale = new Vector3 (-1f, 1f, 1f);
		cart_empty_anim.transform.localScale = new Vector3 (-1f, 1f, 1f);
		transform.FindChild ("request_bg_3/orderNumber").transform.localScale = new Vector3 (-1f, 1f,1f);
		transform.FindChild ("request_bg_2/1/check").transform.localScale = new Vector3 (-1f, 1f,1f);
		transform.FindChild ("request_bg_2/2/check").transform.localScale = new Vector3 (-1f, 1f,1f);
		transform.FindChild ("request_bg_2/3/check").transform.localScale = new Vector3 (-1f, 1f,1f);
		transform.FindChild ("request_bg_1/orderNumber").transform.localScale = new Vector3 (-1f, 1f,1f);

	}

	/// <summary>
	/// Undoes set_text_label_neg by putting every listed transform back to +1 x scale.
	/// </summary>
	public void set_text_label_positive()
	{
		hand_full_anim.transform.localScale = new Vector3 (1f, 1f,1f);
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		cart_empty_anim.transform.localScale = new Vector3 (1f, 1f 	, 1f);
		transform.FindChild ("request_bg_3/orderNumber").transform.localScale = new Vector3 (1f, 1f,1f);
		transform.FindChild ("request_bg_2/1/check").transform.localScale = new Vector3 (1f, 1f,1f);
		transform.FindChild ("request_bg_2/2/check").transform.localScale = new Vector3 (1f, 1f,1f);
		transform.FindChild ("request_bg_2/3/check").transform.localScale = new Vector3 (1f, 1f,1f);
		transform.FindChild ("request_bg_1/orderNumber").transform.localScale = new Vector3 (1f, 1f,1f);

	}

}
