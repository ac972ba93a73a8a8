/*
 * Clickable outside counter that works like the dustbin counter but can only be queued while
 * customer_name holds at least one name. When queued, it also records the first waiting customer
 * on the Player, if none is recorded yet. The counter number comes from the object name after its
 * first twelve characters. Clicking again removes it from both Player lists unless it is the
 * current destination.
 */
using UnityEngine;
using System.Collections.Generic;

public class outsider_touch_mode2 : MonoBehaviour {

	private Player_script_mode2 player_obj;
	private wayPointHolder_mode2 wphold;
	public List<string> customer_name = new List<string>();
	public int counter_number;

	void Start () {
		counter_number = int.Parse (gameObject.name.Substring (12));
		player_obj = GameObject.Find ("Player").GetComponent <Player_script_mode2> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent <wayPointHolder_mode2> ();
	}

	void OnMouseDown()
	{
		// With customer_name empty, the click falls through to the removal branch. That branch
		// only hides the markers and removes entries this counter might hold.
		if (!player_obj.Food_counter_name_list.Contains (gameObject.name) && customer_name.Count > 0) {

			player_obj.Food_counter_filling_list.Add (counter_number.ToString());
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString(); 

			player_obj.Food_counter_name_list.Add (gameObject.name);

			
			
				// An existing outside_customer_name is never overwritten, so only the first queued
				// outside counter sets it.
				if (player_obj.outside_customer_name == string.Empty) {
					player_obj.outside_customer_name = customer_name [0];
				}

			wphold.click_on_item ();

		} else {
			if (wphold.destination_point_name != gameObject.name.Substring (12)) {
				player_obj.Food_counter_filling_list.Remove (counter_number.ToString());

				transform.FindChild ("orderNumber").gameObject.SetActive (false);
				transform.FindChild ("order_img").gameObject.SetActive (false);

				player_obj.Food_counter_name_list.Remove (gameObject.name);

				wphold.update_other_food_counter_index ();
			}
		}
	}
}
