/*
 * Clickable counter that adds itself to the Player's pick-up queue or takes itself out of it. It
 * reads its counter number from its own object name. On the first click it adds that number and
 * its name to the Player's two lists, shows its queue position and tells the waypoint holder. A
 * later click removes it again, unless it is the current destination.
 */
using UnityEngine;

public class dustbin_mode2 : MonoBehaviour {

	private Player_script_mode2 player_obj;
	private wayPointHolder_mode2 wphold;
	public int counter_number;

	void Start () {

		// Everything after the first twelve characters of the object name must parse as an int, or
		// this throws.
		counter_number = int.Parse (gameObject.name.Substring (12));

		transform.FindChild ("orderNumber").gameObject.SetActive (false);
		transform.FindChild ("order_img").gameObject.SetActive (false);
		player_obj = GameObject.Find ("Player").GetComponent <Player_script_mode2> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent <wayPointHolder_mode2> ();

	}
	
	void Update () {
	}

	void OnMouseDown()
	{
		if (!player_obj.Food_counter_name_list.Contains (gameObject.name)) {

			player_obj.Food_counter_filling_list.Add (counter_number.ToString());
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			// The number shown is the queue length just after the add, so the third counter
			// clicked shows 3.
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString(); 

			player_obj.Food_counter_name_list.Add (gameObject.name);

			wphold.click_on_item ();

		} else {
			// A counter that is already the walk's destination stays queued; clicking it again
			// does nothing.
			if (wphold.destination_point_name != gameObject.name.Substring (12)) {
				player_obj.Food_counter_filling_list.Remove (counter_number.ToString());

				transform.FindChild ("orderNumber").gameObject.SetActive (false);
				transform.FindChild ("order_img").gameObject.SetActive (false);

				player_obj.Food_counter_name_list.Remove (gameObject.name);

				// Lets the holder renumber the counters still queued once this entry is gone.
				wphold.update_other_food_counter_index ();
			}
		}
	}
}
