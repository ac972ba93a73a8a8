/*
 * Lets the player queue or unqueue a cash counter by clicking it, keeping the player's two queue
 * lists and the order badge in step. Adding needs the counter to be absent from the filling list
 * and the waypoint holder not reporting the player at a counter; removal is refused while the
 * holder's destination matches this counter.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class cash_counter_script_mode2 : MonoBehaviour 
{
	public int counter_number;
	string food_counter_name;
	Player_script_mode2 player_obj;
	wayPointHolder_mode2 wphold;
	public int waiting_customer_count;
	public List<string> waiting_customer_name;

	/// <summary>
	/// Caches the object name and hides the badge in Awake, before any Start runs.
	/// </summary>
	void Awake()
	{
		food_counter_name = gameObject.name;
		transform.FindChild("orderNumber").gameObject.SetActive(false);
		transform.FindChild("order_img").gameObject.SetActive(false);
	}

	void Start () 
	{
		player_obj = GameObject.Find ("Player").GetComponent<Player_script_mode2>();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder_mode2>();
	}

	void Update()
	{
	}

	void OnMouseDown()
	{
		// If the player is at a counter, the click falls to the removal branch even when this
		// counter is not queued; List.Remove then finds nothing to remove.
		if(!player_obj.Food_counter_filling_list.Contains(counter_number.ToString()) && wphold.player_on_counter == false)
		{
			player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			transform.FindChild("orderNumber").gameObject.SetActive(true);
			transform.FindChild("order_img").gameObject.SetActive(true);
			transform.FindChild("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add(food_counter_name);
			wphold.click_on_item();
		}
		else 
		{
			// The destination is compared with the object name from index 12 onward; Substring
			// throws if the name is shorter than 12 characters.
			if (wphold.destination_point_name != food_counter_name.Substring(12))
			{
				player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
				transform.FindChild("orderNumber").gameObject.SetActive(false);
				transform.FindChild("order_img").gameObject.SetActive(false);
				player_obj.Food_counter_name_list.Remove(food_counter_name);
                wphold.update_other_food_counter_index();
			}
		}
	}
}
