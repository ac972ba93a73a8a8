/*
 * Toggles a basket counter in or out of the player's visit queue when clicked. A first click adds
 * parent_food_counter_num to Food_counter_filling_list and "bask_counter" plus that number to
 * Food_counter_name_list, shows the order badge and notifies the waypoint holder. A second click
 * undoes both unless the holder is already heading to this counter.
 */
using UnityEngine;
using System;

public class basket_on_way_mode2 : MonoBehaviour 
{
	Player_script_mode2 player_obj;
	wayPointHolder_mode2 wphold;
	public string parent_food_counter_num = String.Empty;
	// Use this for initialization
	void Start () 
	{
		player_obj = GameObject.Find ("Player").GetComponent<Player_script_mode2>();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder_mode2>();
		transform.FindChild("orderNumber").gameObject.SetActive(false);
		transform.FindChild("order_img").gameObject.SetActive(false);
	}

	void OnMouseDown()
	{
		if(!player_obj.Food_counter_name_list.Contains("bask_counter"+parent_food_counter_num))
		{
			player_obj.Food_counter_filling_list.Add(parent_food_counter_num);
			transform.FindChild("orderNumber").gameObject.SetActive(true);
			transform.FindChild("order_img").gameObject.SetActive(true);
			// The badge shows the list count after adding, so the third queued item shows 3.
			transform.FindChild("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add("bask_counter"+parent_food_counter_num);
			wphold.click_on_item();
		}
		else 
		{
			if (wphold.destination_point_name != parent_food_counter_num)
			{
				player_obj.Food_counter_filling_list.Remove(parent_food_counter_num);
				transform.FindChild("orderNumber").gameObject.SetActive(false);
				transform.FindChild("order_img").gameObject.SetActive(false);
				player_obj.Food_counter_name_list.Remove("bask_counter"+parent_food_counter_num);
                wphold.update_other_food_counter_index();
			}
		}
	}
}
