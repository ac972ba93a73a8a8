/*
 * Builds and redraws a stack of basket sprites for one counter from a count. Start reads the
 * capacity and wait time from a counter_details_mode2 list, then fill_basket draws the stack under
 * either the "moveout_basket" object or this object, depending on parent_of_basket.
 * add_moveout_basket adds one sprite at a time to the "moveout_basket" stack. add_movein_basket
 * folds transfer_basket_amount into the count, clears this object's sprites and redraws them. The
 * generate helpers share the go field: each sets it to the new instance, and the caller then
 * places it and sets its draw order.
 */
using UnityEngine;
using System.Collections.Generic;

public class basket_entry_counter_mode2 : MonoBehaviour
{
	public GameObject basket_entry_load;
	public GameObject basket_layer;

	public int max_basket_health;
	public int waiting_customer_count;
	public List<string> waiting_customer_name;
	counter_details_mode2 fc_details;
	/// <summary>
	/// Filled by counter_details_mode2 in Start. Index 0 is read as the basket capacity and index 1
	/// as waiting_time, both through int.Parse, which throws if either is not a whole number.
	/// </summary>
	public List<string> get_counter_details = new List<string>();
	public int waiting_time = 5;
	int current_level = 2;
	public int moveout_basket_health;
	public int movein_basket_health;
	public int transfer_basket_amount;

	/// <summary>
	/// True only until the first fill_basket call, which then draws max_basket_health sprites
	/// instead of movein_basket_health.
	/// </summary>
	bool initial_set = true;

	GameObject parent_of_basket;
	/// <summary>
	/// Last instance made by a generate helper; callers read it straight after the call to position
	/// it.
	/// </summary>
	GameObject go;

	// Use this for initialization
	void Start ()
	{
		// Stores 1 under "basket2_upgrade" only when the key is absent, so an existing value is
		// kept.
		if(!PlayerPrefs.HasKey("basket2_upgrade"))
		{
			PlayerPrefs.SetInt("basket2_upgrade", 1);
		}
		current_level = 1;
		initial_set = true;
		fc_details = new counter_details_mode2 ();
		fc_details.basket_entry_counter_fn (get_counter_details); 
		max_basket_health = int.Parse (get_counter_details [0]);
		// Level 1 draws the full stack under the object named "moveout_basket" and starts with
		// nothing moved in; the else branch draws under this object with the in count full
		// instead.
		if(current_level == 1)
		{
			parent_of_basket = GameObject.Find("moveout_basket");
			movein_basket_health = 0;
			moveout_basket_health = max_basket_health;
		}
		else
		{
			parent_of_basket = this.gameObject;
			movein_basket_health = max_basket_health;
			moveout_basket_health = 0;
		}
		waiting_time = int.Parse(get_counter_details[1]);
		// fill_basket must run after parent_of_basket and max_basket_health are set, since it
		// reads both.
		fill_basket ();
	}

	/// <summary>
	/// Draws temp sprites, one per stack slot: slot 0 uses the basket_entry_load prefab as the base
	/// and slots 1 to 7 use basket_layer. Only eight slots have a case, so a count of 10 still
	/// draws eight sprites and a count of 0 draws none.
	/// </summary>
	void fill_basket()
	{
		int temp;
		if (initial_set == true)
		{
			temp = max_basket_health;
			initial_set = false;
		}
		else
			temp = movein_basket_health;
		
		// One position table for this object and one for "moveout_basket". Within each,
		// sortingOrder rises by one per slot (for example -2029 for the base up to -2022 for slot
		// 7), so each higher layer draws over the one below it.
		if(parent_of_basket == this.gameObject)
		{
			for (int i = 0; i < temp; i++)
			{
				switch (i)
				{
					case 0:
						generate_fn ();
						go.transform.localPosition = new Vector3 (-0.2056192f, -0.07410765f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -2029;
						break;
					case 1:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (-0.199427f, 0.1336069f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -2028;
						break;
					case 2:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (-0.1960691f, 0.2383118f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -2027;
						break;
					case 3:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (-0.1953214f, 0.3328428f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -2026;
						break;
					case 4:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (-0.1945957f, 0.4264603f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -2025;
						break;
					case 5:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (-0.192736f, 0.5273352f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -2024;
						break;
					case 6:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (-0.196586f, 0.6352158f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -2023;
						break;
					case 7:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (-0.2016824f, 0.7366467f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -2022;
						break;
				}
			}
		}
		else
		{
			for (int i = 0; i < temp; i++)
			{
				switch (i)
				{
					case 0:
						generate_fn ();
						go.transform.localPosition = new Vector3 (0.2499785f, -0.1777395f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1759;
						break;
					case 1:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (0.2561703f, 0.02997476f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1758;
						break;
					case 2:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (0.2595282f, 0.1346794f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1757;
						break;
					case 3:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (0.2602763f, 0.229211f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1756;
						break;
					case 4:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (0.2610006f, 0.3228275f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1755;
						break;
					case 5:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (0.2628613f, 0.4237022f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1754;
						break;
					case 6:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (0.2590108f, 0.5315837f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1753;
						break;
					case 7:
						generate_fn_layer ();
						go.transform.localPosition = new Vector3 (0.2539153f, 0.6330151f, 0f);
						go.GetComponent<SpriteRenderer> ().sortingOrder = -1752;
						break;
				}
			}
		}
		
	}

	/// <summary>
	/// Instantiates the base prefab under parent_of_basket at unit local scale; the local position
	/// set here is replaced by the caller.
	/// </summary>
	void generate_fn ()
	{
		go = Instantiate (basket_entry_load) as GameObject;
		go.transform.parent = parent_of_basket.transform;
		go.name = "New Sprite";
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.localPosition = this.transform.position;
	}

	/// <summary>
	/// Same as generate_fn but with the layer prefab.
	/// </summary>
	void generate_fn_layer ()
	{
		go = Instantiate (basket_layer) as GameObject;
		go.transform.parent = parent_of_basket.transform;
		go.name = "New Sprite";
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.localPosition = this.transform.position;
	}

	/// <summary>
	/// Adds the pending transfer to the in count and zeroes it so it is not added twice, hides the
	/// player's "request_bg_1" child, then rebuilds this object's stack. Old sprites are found by
	/// the name "New Sprite" that the generate helpers give each instance.
	/// </summary>
	public void add_movein_basket ()
	{
		movein_basket_health = movein_basket_health+transfer_basket_amount;
		transfer_basket_amount = 0;
		GameObject.Find("Player").transform.FindChild("request_bg_1").gameObject.SetActive(false);
		foreach (Transform child in transform) 
		{
			if(child.name == "New Sprite")
				Destroy(child.gameObject);
		}
		// Points fill_basket at this object's position table. Since initial_set is already false,
		// it draws movein_basket_health sprites, for example 3 in plus a transfer of 2 gives 5.
		parent_of_basket = this.gameObject;
		fill_basket();
	}

	/// <summary>
	/// Uses the current out count as the slot index before raising it: a count of 2 places a layer
	/// at slot 2's position with order -1757 and leaves the count at 3. At 8 or above no case
	/// matches, so no sprite is made but the count still rises.
	/// </summary>
	public void add_moveout_basket ()
	{
		switch (moveout_basket_health) 
		{
			case 0:
				generate_fn_for_moveout_basket ();
				go.transform.localPosition = new Vector3 (0.2499785f, -0.1777395f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1759;
				break;
			case 1:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2561703f, 0.02997476f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1758;
				break;
			case 2:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2595282f, 0.1346794f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1757;
				break;
			case 3:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2602763f, 0.229211f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1756;
				break;
			case 4:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2610006f, 0.3228275f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1755;
				break;
			case 5:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2628613f, 0.4237022f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1754;
				break;
			case 6:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2590108f, 0.5315837f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1753;
				break;
			case 7:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2539153f, 0.6330151f, 0f);
				go.GetComponent<SpriteRenderer> ().sortingOrder = -1752;
				break;
			}
			moveout_basket_health+=1;
	}

	/// <summary>
	/// Like generate_fn but always parents to the object found by the name "moveout_basket", looked
	/// up on each call, whatever parent_of_basket holds.
	/// </summary>
	void generate_fn_for_moveout_basket ()
	{
		go = Instantiate (basket_entry_load) as GameObject;
		go.transform.parent = GameObject.Find("moveout_basket").transform;
		go.name = "New Sprite";
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.localPosition = this.transform.position;
	}

	/// <summary>
	/// Layer-prefab version of generate_fn_for_moveout_basket.
	/// </summary>
	void generate_fn_for_moveout_basket_layer ()
	{
		go = Instantiate (basket_layer) as GameObject;
		go.transform.parent = GameObject.Find("moveout_basket").transform;
		go.name = "New Sprite";
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.localPosition = this.transform.position;
	}

}
