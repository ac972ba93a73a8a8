/*
 * Queues or unqueues this cash counter as a player stop when clicked, keyed by counter_number, and
 * shows its queue position.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class cash_counter_script : MonoBehaviour
{
	public int counter_number;
	string food_counter_name;
	Player_script player_obj;
	wayPointHolder wphold;
	public int waiting_customer_count;
	public List<string> waiting_customer_name;	

	// Use this for initialization
	void Awake ()
	{
		// The full object name is stored because it is the entry added to Food_counter_name_list.
		// The part after its first 12 characters is compared with the current destination.
		food_counter_name = gameObject.name;
		transform.FindChild ("orderNumber").gameObject.SetActive (false);
		transform.FindChild ("order_img").gameObject.SetActive (false);
	}

	void Start()
	{
		player_obj = GameObject.Find ("Player").GetComponent<Player_script>();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder> ();
		
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnMouseDown()
	{		
			// A counter is queued only when it is not already in the list and the player is not on
			// a counter. Its marker shows the list length as its queue position.
			if (!player_obj.Food_counter_filling_list.Contains (counter_number.ToString ()) && wphold.player_on_counter == false) {
				player_obj.Food_counter_filling_list.Add (counter_number.ToString ());			
				transform.FindChild ("orderNumber").gameObject.SetActive (true);
				transform.FindChild ("order_img").gameObject.SetActive (true);			
				transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString ();					
				player_obj.Food_counter_name_list.Add (food_counter_name);
				wphold.click_on_item ();	
			if (home_script.mode1_level_no == 1 && !PlayerPrefsX.GetBool ("play_how_tutorial") && home_script.mode_no == 1) {
				GameObject.Find ("UI Root").GetComponent<UIManager>().tut_arr5_false();
				// During the first mode-1 level's how-to-play tutorial the collider is turned off,
				// so the counter cannot be clicked again to unqueue it.
				GetComponent<BoxCollider2D> ().enabled = false;
				}
			} else if (wphold.destination_point_name != food_counter_name.Substring (12)) {
				player_obj.Food_counter_filling_list.Remove (counter_number.ToString ());					
				transform.FindChild ("orderNumber").gameObject.SetActive (false);
				transform.FindChild ("order_img").gameObject.SetActive (false);
				player_obj.Food_counter_name_list.Remove (food_counter_name);
				wphold.update_other_food_counter_index ();
			}			
	}
}
