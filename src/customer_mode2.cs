/*
 * Customer behaviour: on Start it works out the item this customer asks for from food_req_list[0]
 * and shows that item's sprite on the "request_item" child. For cake it draws a random kind but
 * takes it from per-kind counts that are shared through customer_manager_mode2, so it uses up that
 * supply for all customers. Once the request is set, Start enables wayMover_mode2, and the other
 * public methods switch the customer's pose during the walk. Each pose method sets eye visibility,
 * the animator state and the horizontal flip. It also calls request_img_size_set, which mirrors
 * the request icon's x with the same sign as the body flip so the two flips cancel.
 */
using UnityEngine;
using System.Collections.Generic;

public class customer_mode2 : MonoBehaviour {

	public string cust_name = string.Empty;

	[Header("MY SPRITE")]
	public Sprite char_image1;
	public Sprite char_image2;
	public GameObject img_go;
	[Header("Time for Customer Appear")]
	public int customer_max_time; 

	private customer_manager_mode2 cust_manage_obj;

	[Header("Requested food")]
	public List<string> food_req_list = new List<string>();
	public List<int> food_counter_list = new List<int>();
	public Sprite request_sprite;
	public string cake_request_type;

	// Use this for initialization
	void Start () {
		// The manager holds the cake counts and sprites. Every customer decrements the same
		// counts, so they cap how many requests each cake kind gets across all customers.
		cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode2> ();
		// Decide what food to request in accordance with food counter.

		if (GetComponent<customer_mode2> ().food_req_list [0] == "cake") {
			// Random.Range with int bounds excludes the upper bound, so one is added: with three
			// unlocked cake types this yields 1, 2 or 3.
			int ran_num = Random.Range (1, cust_manage_obj.types_cake_unlock.Count + 1);
			// The random kind is used only while its count is above zero; otherwise the fallback
			// takes the first kind that has any left. Example: a draw of 2 with counts [0,0,3]
			// skips cake2 and cake1 and gives cake3, leaving [0,0,2].
			if (ran_num == 1 && cust_manage_obj.types_cake_counting[0] > 0) {
				cake_request_type = "cake1";
				request_sprite = cust_manage_obj.cake1;
				cust_manage_obj.types_cake_counting [0]--;
			} else if (ran_num == 2 && cust_manage_obj.types_cake_counting[1] > 0) {
				cake_request_type = "cake2";
				request_sprite = cust_manage_obj.cake2;
				cust_manage_obj.types_cake_counting [1]--;
			} else if (ran_num == 3 && cust_manage_obj.types_cake_counting[2] > 0) {
				cake_request_type = "cake3";
				request_sprite = cust_manage_obj.cake3;
				cust_manage_obj.types_cake_counting [2]--;
			} else {
				if (cust_manage_obj.types_cake_counting [0] > 0) {
					cake_request_type = "cake1";
					request_sprite = cust_manage_obj.cake1;
					cust_manage_obj.types_cake_counting [0]--;
				} else if (cust_manage_obj.types_cake_counting [1] > 0) {
					cake_request_type = "cake2";
					request_sprite = cust_manage_obj.cake2;
					cust_manage_obj.types_cake_counting [1]--;
				} else if (cust_manage_obj.types_cake_counting [2] > 0) {
					cake_request_type = "cake3";
					request_sprite = cust_manage_obj.cake3;
					cust_manage_obj.types_cake_counting [2]--;
				} else {
					// With every count spent, cake1, the kind that is always unlocked, is asked for.
					cake_request_type = "cake1";
					request_sprite = cust_manage_obj.cake1;
				}
			}
		} else {
			// food_counter_list[0] is 1-based against the sprite array: counter 1 maps to
			// total_food_sprite[0].
			request_sprite = cust_manage_obj.total_food_sprite [food_counter_list [0] - 1];
		}

		// The sprite must be assigned here because request_img_size_set picks its scale from this
		// sprite's name.
		transform.FindChild ("request_item").GetComponent<SpriteRenderer> ().sprite = request_sprite;
		// The mover is turned on only after the request is displayed, so the customer starts
		// walking with its request already showing.
		gameObject.GetComponent<wayMover_mode2> ().enabled = true;
	}

	public void change_img_to_1()
	{
		request_img_size_set (2);
		img_go.transform.FindChild ("eye").gameObject.SetActive (true);
		img_go.GetComponent<Animator> ().Play ("front_walk");
		transform.localScale = new Vector3 (-1, 1, 1);
	}
	public void change_img_to_1_rotate()
	{
		request_img_size_set (1);
		img_go.transform.FindChild ("eye").gameObject.SetActive (true);
		img_go.GetComponent<Animator> ().Play ("front_walk");
		transform.localScale = new Vector3 (1, 1, 1);
	}

	public void change_img_to_2()
	{
		request_img_size_set (2);
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator> ().Play ("back_walk");
		// The body is flipped only while the animator runs. After basket_pick_anim or a similar
		// method has frozen it, the current scale is kept.
		if (img_go.GetComponent<Animator> ().enabled) {
			transform.localScale = new Vector3 (-1, 1, 1);
		}
	}
	public void change_img_to_2_rotate()
	{
		request_img_size_set (1);
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator> ().Play ("back_walk");
		transform.localScale = new Vector3 (1, 1, 1);
	}

	/// <summary>
	/// Freezes the animator and shows the still char_image2. The body is flipped and the icon is
	/// mirrored to match, so the icon reads normally.
	/// </summary>
	public void basket_pick_anim()
	{
		img_go.GetComponent<Animator> ().enabled = false;
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.gameObject.GetComponent<SpriteRenderer> ().sprite = char_image2;
		transform.localScale = new Vector3 (-1, 1, 1);
		request_img_size_set (2);
	}

	/// <summary>
	/// Gives the same frozen pick pose as basket_pick_anim, with the same flip and icon mirror.
	/// </summary>
	public void thief_item_pick_anim()
	{
		img_go.GetComponent<Animator> ().enabled = false;
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.gameObject.GetComponent<SpriteRenderer> ().sprite = char_image2;
		transform.localScale = new Vector3 (-1, 1, 1);
		request_img_size_set (2);
	}

	public void idle_wait_anim()
	{
		// Suspending the mover holds the customer in place while it stands idle.
		GetComponent<wayMover_mode2> ().suspended = true;
		img_go.transform.FindChild ("eye").gameObject.SetActive (true);
		transform.localScale = new Vector3 (1, 1, 1);
		request_img_size_set (1);
		img_go.GetComponent<Animator> ().Play ("ideal_stand");
	}

	public void wait_on_cash_counter()
	{
		// Like the pick poses, this shows the still char_image2 with the animator off, but without
		// the flip.
		img_go.GetComponent<Animator> ().enabled = false;
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		transform.localScale = new Vector3 (1, 1, 1);
		img_go.gameObject.GetComponent<SpriteRenderer> ().sprite = char_image2;
		transform.localScale = new Vector3 (1, 1, 1);
		request_img_size_set (1);
	}

	public void counter_wait_anim()
	{
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator> ().Play ("counter_wait");
	}


	public void product_pick_up_anim()
	{
		transform.localScale = new Vector3 (1, 1, 1);
		request_img_size_set (1);
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator> ().Play ("item_pick");
	}

	public void bill_pay_anim()
	{
		// The mover is suspended so the customer stays put while paying.
		GetComponent<wayMover_mode2> ().suspended = true;
		transform.localScale = new Vector3 (1, 1, 1);
		request_img_size_set (1);
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator> ().Play ("bill_pay");
	}

	public void water_anim()
	{
		GetComponent<wayMover_mode2> ().suspended = true;
		transform.localScale = new Vector3 (1, 1, 1);
		// The offset is added to the current position, so every call moves the customer by another
		// 0.23 right and 0.108 up.
		transform.position += new Vector3 (0.23f, 0.108f, 0f);
		request_img_size_set (1);
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator> ().Play ("water");
	}

	public void spray_anim()
	{
		GetComponent<wayMover_mode2> ().suspended = true;
		transform.localScale = new Vector3 (1, 1, 1);
		request_img_size_set (1);
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator> ().Play ("spray");
	}

	public void fall_anim()
	{
		transform.localScale = new Vector3 (1, 1, 1);
		request_img_size_set (1);
		img_go.transform.FindChild ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator> ().Play ("fall_anim");
	}



	/// <summary>
	/// Sets the request icon's scale from its sprite name; any name not listed keeps 0.6. A pos_neg
	/// of 1 gives a positive x, and any other value mirrors x. Example: a "cake2" sprite with
	/// pos_neg 2 gives (-0.7, 0.7, 0.7).
	/// </summary>
	void request_img_size_set(int pos_neg)
	{
		GameObject request_go = transform.FindChild ("request_item").gameObject;
		float my_size = 0.6f;
		if (request_go.GetComponent<SpriteRenderer> () != null)
		{
			switch(request_go.GetComponent<SpriteRenderer> ().sprite.name)
			{
			case "baguette":
				my_size = 0.5f;
				break;
			case "bun_bread":
				my_size = 0.6f;
				break;
			case "cake1":
				my_size = 0.7f;
				break;
			case "cake2":
				my_size = 0.7f;
				break;
			case "cake3":
				my_size = 0.7f;
				break;
			case "cake_pastry":
				my_size = 0.9f;
				break;
			case "challah_bread":
				my_size = 0.5f;
				break;
			case "chicken_sandwich":
				my_size = 0.9f;
				break;
			case "coffee":
				my_size = 0.9f;
				break;
			case "cookies":
				my_size = 0.8f;
				break;
			case "cranberry_pie":
				my_size = 0.9f;
				break;
			case "doughnut":
				my_size = 1.1f;
				break;
			case "egg_sandwich":
				my_size = 1f;
				break;
			case "fruit_cookies":
				my_size = 1f;
				break;
			case "hotdog":
				my_size = 0.6f;
				break;
			case "jar_cake":
				my_size = 0.6f;
				break;
			case "lofa_bread":
				my_size = 0.6f;
				break;
			case "pastry":
				my_size = 0.8f;
				break;
			case "tuna_fish_can":
				my_size = 0.7f;
				break;
			// This matches only a sprite literally named "default". Names that are not listed get
			// 0.6 from the initial value instead.
			case "default":
				my_size = 0.6f;
				break;
			}
		}
		if (pos_neg == 1)
			request_go.transform.localScale = new Vector3(my_size,my_size,my_size);
		else
			request_go.transform.localScale = new Vector3(-my_size,my_size,my_size);
	}
}
