/*
 * Lets the player tap a counter to queue or unqueue it as a stop. A tap adds the counter number
 * and object name to the lists on Player_script_mode4, shows its order badge and tells
 * wayPointHolder_mode4.
 */
using System;
using UnityEngine;

public class trolly_script_mode4 : MonoBehaviour
{
		public int counter_number;
		string food_counter_name;
		Player_script_mode4 player_obj;
		wayPointHolder_mode4 wphold;

		void Awake ()
		{
				food_counter_name = gameObject.name;
				transform.FindChild ("orderNumber").gameObject.SetActive (false);
				transform.FindChild ("order_img").gameObject.SetActive (false);
		}

		void Start ()
		{
				player_obj = GameObject.Find ("Player").GetComponent<Player_script_mode4> ();
				wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder_mode4> ();
		}
		// Update is called once per frame
		void Update ()
		{				
		}

		void OnMouseDown ()
		{
				if (!player_obj.Food_counter_filling_list.Contains (counter_number.ToString ())) {
						player_obj.Food_counter_filling_list.Add (counter_number.ToString ());
						transform.FindChild ("orderNumber").gameObject.SetActive (true);
						transform.FindChild ("order_img").gameObject.SetActive (true);
						// The badge shows the queue position right after the add, so the first
						// counter picked shows 1.
						transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = (player_obj.Food_counter_filling_list.Count).ToString ();
						player_obj.Food_counter_name_list.Add (food_counter_name);
						wphold.click_on_item ();

				} else if (wphold.destination_point_name != food_counter_name.Substring (12)) {
						// A second tap removes the counter unless it is the waypoint holder's
						// current destination. Substring(12) drops the first 12 characters, so
						// "Food_counter7" compares as "7".
						player_obj.Food_counter_filling_list.Remove (counter_number.ToString ());
						transform.FindChild ("orderNumber").gameObject.SetActive (false);
						transform.FindChild ("order_img").gameObject.SetActive (false);
						player_obj.Food_counter_name_list.Remove (food_counter_name);
						wphold.update_other_food_counter_index ();
				}
		}
}
