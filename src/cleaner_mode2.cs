/*
 * Shows the cleaner in one of two upgrade looks and lets the player queue or unqueue it by
 * clicking. Its number comes from its own object name. Clicks add or remove it in the player's
 * filling and name lists, and the waypoint holder is told of each change.
 */
using UnityEngine;

public class cleaner_mode2 : MonoBehaviour 
{
	public int counter_number;
	Player_script_mode2 player_obj;
	wayPointHolder_mode2 wphold;
	// Use this for initialization
	void Start () 
	{
		// Takes the name from index 12 on as the counter number; int.Parse throws if that part is
		// not a whole number.
		counter_number = int.Parse(name.Substring(12));
		transform.FindChild("orderNumber").gameObject.SetActive(false);
		transform.FindChild("order_img").gameObject.SetActive(false);
		player_obj = GameObject.Find ("Player").GetComponent<Player_script_mode2>();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder_mode2>();
		// Only a stored value of exactly 1 shows upgrade_1; any other value, including 0 for a
		// missing key, shows upgrade_2.
		if(PlayerPrefs.GetInt("cleaner2_upgrade")==1)
		{
			transform.FindChild("upgrade_1").gameObject.SetActive(true);
			transform.FindChild("upgrade_2").gameObject.SetActive(false);
		}
		else
		{
			transform.FindChild("upgrade_1").gameObject.SetActive(false);
			transform.FindChild("upgrade_2").gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseDown()
	{
		if(!player_obj.Food_counter_name_list.Contains(gameObject.name))
		{
			player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			transform.FindChild("orderNumber").gameObject.SetActive(true);
			transform.FindChild("order_img").gameObject.SetActive(true);
			transform.FindChild("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add(gameObject.name);
			wphold.click_on_item();
		}
		else 
		{
			// Removal is skipped while the holder's destination equals this cleaner's name suffix,
			// so the stop being walked to stays queued.
			if (wphold.destination_point_name != gameObject.name.Substring(12))
			{
				player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
				transform.FindChild("orderNumber").gameObject.SetActive(false);
				transform.FindChild("order_img").gameObject.SetActive(false);
				player_obj.Food_counter_name_list.Remove(gameObject.name);
                wphold.update_other_food_counter_index();
			}
		}
	}
}
