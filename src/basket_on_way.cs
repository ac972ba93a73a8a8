/*
 * Lets a click add or remove this basket's counter in the player's ordered list of stops, and
 * shows its place in that list.
 */
using System;
using UnityEngine;

public class basket_on_way : MonoBehaviour
{
	public string parent_food_counter_num = string.Empty;
	Player_script player_obj;
	wayPointHolder wphold;

	void Start()
	{
		player_obj = GameObject.Find ("Player").GetComponent<Player_script>();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder> ();
		transform.FindChild ("orderNumber").gameObject.SetActive (false);		
		transform.FindChild ("order_img").gameObject.SetActive (false);
	}

	void OnMouseDown()
	{		
		// If the counter is not yet queued, records its number and shows the marker with the list
		// length as its position. It also dismisses the floor-basket tutorial while that
		// preference key is unset, and asks the waypoint holder to act on the new item.
		if (!player_obj.Food_counter_name_list.Contains("bask_counter" + parent_food_counter_num)) {
			player_obj.Food_counter_filling_list.Add(parent_food_counter_num);
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString();					
			if (!PlayerPrefs.HasKey ("basket_on_floor_tutorial")) {
				GameObject.Find ("UI Root").GetComponent<UIManager>().tut_arr20_false ();
				transform.FindChild ("black_screen").gameObject.SetActive (false);
			}

			player_obj.Food_counter_name_list.Add("bask_counter" + parent_food_counter_num);
			wphold.click_on_item();

		}
		else if(wphold.destination_point_name != parent_food_counter_num)
		{
			// If the counter is already queued and is not the current destination, drops it from
			// both lists and lets the waypoint holder renumber the others. Clicking the current
			// destination does nothing.
			player_obj.Food_counter_filling_list.Remove (parent_food_counter_num);					
			transform.FindChild ("orderNumber").gameObject.SetActive (false);
			transform.FindChild ("order_img").gameObject.SetActive (false);

			player_obj.Food_counter_name_list.Remove ("bask_counter" + parent_food_counter_num);
			wphold.update_other_food_counter_index ();
		}
	}
}
