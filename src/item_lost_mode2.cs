/*
 * Marker for a lost item that the Player can queue for pick-up the same way as a counter. It adds
 * parent_food_counter_num to the filling list and a "lost_counter"+number key to the name list.
 * That key keeps it apart from the counter object of the same number. Clicking again removes both
 * entries unless the number is the current destination, and collect_item_lost destroys the marker.
 */
using UnityEngine;

public class item_lost_mode2 : MonoBehaviour {

	public wayPoint target_of_item_waypoint;
	private Player_script_mode2 ps_obj;
	private wayPointHolder_mode2 wphold;
	/// <summary>
	/// Used both as the queue entry and as the suffix of the name-list key, so it must be set
	/// before the first click.
	/// </summary>
	public string parent_food_counter_num = string.Empty;

	void Start () {
		ps_obj = GameObject.Find ("Player").GetComponent <Player_script_mode2> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent <wayPointHolder_mode2> ();
		transform.FindChild ("orderNumber").gameObject.SetActive (false);
		transform.FindChild ("order_img").gameObject.SetActive (false);
	}

	void OnMouseDown()
	{
		
		if (!ps_obj.Food_counter_name_list.Contains ("lost_counter"+ parent_food_counter_num)) {

			ps_obj.Food_counter_filling_list.Add (parent_food_counter_num);
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			// Shows the queue position, which is the list length just after this add.
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = ps_obj.Food_counter_filling_list.Count.ToString(); 

			ps_obj.Food_counter_name_list.Add ("lost_counter"+ parent_food_counter_num);

			wphold.click_on_item ();

		} else {
			// Compares with the parent counter's number. The counter and its lost item therefore
			// share one destination check.
			if (wphold.destination_point_name != parent_food_counter_num) {
				ps_obj.Food_counter_filling_list.Remove (parent_food_counter_num);

				transform.FindChild ("orderNumber").gameObject.SetActive (false);
				transform.FindChild ("order_img").gameObject.SetActive (false);

				ps_obj.Food_counter_name_list.Remove ("lost_counter"+ parent_food_counter_num);

				wphold.update_other_food_counter_index ();
			}
		}
	}

	public void collect_item_lost()
	{
		Destroy (gameObject);
	}
}
