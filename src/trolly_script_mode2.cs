/*
 * Lets the player tap a counter to add it to or remove it from the player's fill-order list.
 * Tapping an unlisted counter appends its number and object name and shows its position in the
 * list. Tapping a listed counter removes it, unless it is the waypoint holder's current
 * destination.
 */
using UnityEngine;

public class trolly_script_mode2 : MonoBehaviour {
	public int counter_number;
	private string food_counter_name;

	private Player_script_mode2 player_obj;
	private wayPointHolder_mode2 wphold;

	void Awake () {
		food_counter_name = gameObject.name;
		transform.FindChild ("orderNumber").gameObject.SetActive (false);
		transform.FindChild ("order_img").gameObject.SetActive (false);
	}

	void Start () {
	
		player_obj = GameObject.Find ("Player").GetComponent<Player_script_mode2> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder_mode2> ();

	}

	void Update () {
	
	}

	void OnMouseDown(){
		if (!player_obj.Food_counter_filling_list.Contains (counter_number.ToString ())) {
			player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add (food_counter_name);
			wphold.click_on_item ();
		} else if (wphold.destination_point_name != food_counter_name.Substring (12)) {
			player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
			transform.FindChild ("orderNumber").gameObject.SetActive (false);
			transform.FindChild ("order_img").gameObject.SetActive (false);
			player_obj.Food_counter_name_list.Remove (food_counter_name);
			wphold.update_other_food_counter_index ();
		}

	}
}
