/*
 * Draws stacked basket sprites for two piles, one under this object and one under the object named
 * moveout_basket, and keeps a count for each. Start reads the maximum count and a waiting time
 * from counter_details, puts the full pile under moveout_basket and draws it through fill_basket.
 * add_moveout_basket adds one sprite to that pile per call. add_movein_basket adds the pending
 * transfer_basket_amount to this object's count and redraws its pile from scratch. Each sprite is
 * named New Sprite, which is how the redraw finds the old ones to destroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class basket_entry_counter : MonoBehaviour
{
	public GameObject basket_entry_load;
	public GameObject basket_layer;
	public int max_basket_health;	
	public int waiting_customer_count;
	public List<string> waiting_customer_name;
	/// <summary>
	/// Helper that fills get_counter_details. Index 0 holds the maximum basket count and index 1
	/// the waiting time, both as strings.
	/// </summary>
	counter_details fc_details;
	public int moveout_basket_health;
	public int movein_basket_health;
	public int transfer_basket_amount;
	GameObject parent_of_basket, go;

	public List<string> get_counter_details = new List<string>();
	public int waiting_time = 5;
	int current_level = 2;
	bool initial_set = true;

	void Start()
	{
		// Seeds the basket_upgrade preference with 1 only when it has never been stored.
		if (!PlayerPrefs.HasKey ("basket_upgrade")) {
			PlayerPrefs.SetInt ("basket_upgrade", 1);
		}

		// current_level is fixed to 1 here, so the first branch below always runs: the initial
		// pile goes under moveout_basket and this object starts empty.
		current_level = 1;

		initial_set = true;	
		fc_details = new counter_details ();
		fc_details.basket_entry_counter_fn (get_counter_details);

		// int.Parse throws if the text is not a whole number, so the list must hold numeric
		// strings at both indexes.
		max_basket_health = int.Parse (get_counter_details [0]);

		// setting moveout basket
		if (current_level == 1) {
			parent_of_basket = GameObject.Find ("moveout_basket");
			movein_basket_health = 0;
			moveout_basket_health = max_basket_health;
		} else {
			parent_of_basket = this.gameObject;
			movein_basket_health = max_basket_health;
			moveout_basket_health = 0;			
		}
			                
		waiting_time = int.Parse (get_counter_details [1]);

		fill_basket ();
	}	

	void fill_basket()
	{		
		int temp;

		if(initial_set)
		{
			temp = max_basket_health;
			initial_set = false;
		}
		else
		{
			temp = movein_basket_health;
		}

		// Both loops stack one base sprite and up to seven layer sprites. Only counts 0 to 7 have
		// a case, so a count above 8 still draws 8 and a count of 0 draws nothing. Each higher
		// slot gets a larger y and a sortingOrder one greater, so it is drawn over the one below.
		// Example: temp 3 under this object gives the base at -2029 and layers at -2028 and -2027.
		if (parent_of_basket == this.gameObject) {
			
			for (int i = 0; i < temp; i++) {			
				switch (i) {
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

		} else {
			// These offsets and orders match add_moveout_basket, so sprites added one at a time
			// there line up with a pile drawn here.
			for (int i = 0; i < temp; i++) {
				switch (i) {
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
	/// Creates the bottom basket sprite under parent_of_basket. The position set here is replaced
	/// by the caller's slot offset.
	/// </summary>
	void generate_fn()
	{
		go = Instantiate (basket_entry_load) as GameObject;
		go.transform.parent = parent_of_basket.transform;
		go.name = "New Sprite";
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.localPosition = transform.position;
	}

	void generate_fn_layer()
	{		
		go = Instantiate (basket_layer) as GameObject;
		go.transform.parent = parent_of_basket.transform;
		go.name = "New Sprite";
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.localPosition = transform.position;
	}

	/// <summary>
	/// Adds the pending transfer to this object's count, hides the player's request bubble, removes
	/// the current New Sprite children and redraws the whole pile under this object. Example:
	/// health 3 plus transfer 2 redraws 5 sprites.
	/// </summary>
	public void add_movein_basket()
	{
		movein_basket_health = movein_basket_health + transfer_basket_amount;
		transfer_basket_amount = 0;
		GameObject.Find ("Player").transform.FindChild ("request_bg_1").gameObject.SetActive (false);

		// Unity destroys objects at the end of the frame, so the old sprites are still present
		// while fill_basket adds the new ones.
		foreach (Transform child in transform) {
			if (child.name == "New Sprite")
				Destroy (child.gameObject);
		}

		parent_of_basket = this.gameObject;
		fill_basket ();			
	}

	public void add_moveout_basket()
	{
		// Draws only the next slot, chosen by the count before it is incremented: with 2 already
		// there, the sprite goes to slot 2 at order -1757. At 8 or more no case matches, so
		// nothing is drawn but the count still rises.
		switch (moveout_basket_health) {
			case 0:
				generate_fn_for_moveout_basket ();
				go.transform.localPosition = new Vector3 (0.2499785f, -0.1777395f, 0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1759;
				break;
			case 1:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2561703f, 0.02997476f, 0f); 
				go.GetComponent<SpriteRenderer>().sortingOrder = -1758;
				break;
			case 2:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2595282f, 0.1346794f, 0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1757;
				break;
			case 3:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2602763f, 0.229211f, 0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1756;
				break;
			case 4:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2610006f, 0.3228275f, 0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1755;
				break;
			case 5:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2628613f, 0.4237022f, 0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1754;
				break;
			case 6:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2590108f, 0.5315837f, 0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1753;
				break;
			case 7:
				generate_fn_for_moveout_basket_layer ();
				go.transform.localPosition = new Vector3 (0.2539153f, 0.6330151f, 0f);
				go.GetComponent<SpriteRenderer>().sortingOrder = -1752;
				break;
		}

		moveout_basket_health++;		
	}

	void generate_fn_for_moveout_basket()
	{
		go = Instantiate (basket_entry_load) as GameObject;
		go.transform.parent = GameObject.Find ("moveout_basket").transform;
		go.name = "New Sprite";
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.localPosition = transform.position;
	}

	void generate_fn_for_moveout_basket_layer()
	{		
		go = Instantiate (basket_layer) as GameObject;
		go.transform.parent = GameObject.Find ("moveout_basket").transform;
		go.name = "New Sprite";
		go.transform.localScale = new Vector3 (1, 1, 1);
		go.transform.localPosition = transform.position;
	}
}
