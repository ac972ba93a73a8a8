/*
 * Lets an outside spot be tapped to queue or unqueue it as a stop, the same way a counter is
 * queued. Queuing works only while customer_name holds at least one name. If the player has no
 * outside customer stored yet, the first name is stored on the player. Before the outsider
 * tutorial is done, queuing taps close tutorial arrows.
 */
using UnityEngine;
using System.Collections.Generic;

public class outsider_touch : MonoBehaviour
{
	Player_script player_obj;
	wayPointHolder wphold;		
	public int counter_number;
	public List<string> customer_name = new List<string> ();
	/// <summary>
	/// Counts taps for the tutorial. At zero, a tap closes one arrow and sets the count to 1. After
	/// that, each queuing tap closes the next arrow.
	/// </summary>
	int tap_count;

	void Start ()
	{
		counter_number = int.Parse ((name.Substring (12)));
		player_obj = GameObject.Find ("Player").GetComponent<Player_script> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder> ();
	}

	void OnMouseDown ()
	{
		if (!player_obj.Food_counter_name_list.Contains (this.gameObject.name) && customer_name.Count > 0) {				
			player_obj.Food_counter_filling_list.Add (counter_number.ToString ());
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString ();
			player_obj.Food_counter_name_list.Add (this.gameObject.name);
			// A name that is already stored is kept, so a second queued spot doesn't replace it.
			if (player_obj.outside_customer_name == string.Empty) {
				player_obj.outside_customer_name = customer_name [0];
			}
				
			wphold.click_on_item ();
			if (!PlayerPrefsX.GetBool ("outsider_tutorial") && tap_count == 0) {
				tap_count = 1;
				GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr17_false ();
			} 
			else if (!PlayerPrefsX.GetBool ("outsider_tutorial") && tap_count == 1) {
				GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr19_false ();
			}
		} else if (wphold.destination_point_name != this.gameObject.name.Substring (12)) {
			player_obj.Food_counter_filling_list.Remove (counter_number.ToString ());
			transform.FindChild ("orderNumber").gameObject.SetActive (false);
			transform.FindChild ("order_img").gameObject.SetActive (false);
			player_obj.Food_counter_name_list.Remove (this.gameObject.name);
			wphold.update_other_food_counter_index ();
		}
	}
}
