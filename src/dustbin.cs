/*
 * Lets a counter be tapped to queue or unqueue it as a stop. Tapping a counter that isn't queued
 * adds its number and name to the player's shared lists and shows a numbered badge. Tapping a
 * queued one undoes that, unless it is the current destination, and then the waypoint holder
 * renumbers the rest.
 */
using UnityEngine;

public class dustbin : MonoBehaviour
{
	Player_script player_obj;
	wayPointHolder wphold;		
	public int counter_number;


	void Start ()
	{

		// Everything from index 12 onward must parse as an int, so a name such as Food_counter7
		// gives 7.
		counter_number = int.Parse ((name.Substring (12)));
		transform.FindChild ("orderNumber").gameObject.SetActive (false);       
		transform.FindChild ("order_img").gameObject.SetActive (false);
		player_obj = GameObject.Find ("Player").GetComponent<Player_script> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder> ();
	}

	void Update ()
	{
	
	}

	void OnMouseDown ()
	{
		if (!player_obj.Food_counter_name_list.Contains (this.gameObject.name)) {				
			player_obj.Food_counter_filling_list.Add (counter_number.ToString ());
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString ();
			player_obj.Food_counter_name_list.Add (this.gameObject.name);						
			wphold.click_on_item ();
		} else if (wphold.destination_point_name != this.gameObject.name.Substring (12)) {
			player_obj.Food_counter_filling_list.Remove (counter_number.ToString ());
			transform.FindChild ("orderNumber").gameObject.SetActive (false);
			transform.FindChild ("order_img").gameObject.SetActive (false);
			player_obj.Food_counter_name_list.Remove (this.gameObject.name);
			wphold.update_other_food_counter_index ();
		}
	}



}
