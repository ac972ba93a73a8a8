/*
 * Lets a dropped item be tapped to queue or unqueue its pickup, the same way a counter is queued.
 * It is keyed by its parent counter's number rather than its own name. collect_item_lost removes
 * the object once the item is picked up.
 */
using UnityEngine;

public class item_lost : MonoBehaviour
{

	public string parent_food_counter_num = "";
	public wayPoint target_of_item_waypoint;

	Player_script ps_obj;
	wayPointHolder wphold;	

	void Start ()
	{		
		ps_obj = GameObject.Find ("Player").GetComponent<Player_script> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder> ();
		transform.FindChild ("orderNumber").gameObject.SetActive (false);
		transform.FindChild ("order_img").gameObject.SetActive (false);
	}

	void OnMouseDown ()
	{
		// The name list gets a lost_counter prefix, so this entry stays distinct from the parent
		// counter's own name entry. The filling list holds only the bare number.
		if (!ps_obj.Food_counter_name_list.Contains ("lost_counter" + parent_food_counter_num)) {				
			ps_obj.Food_counter_filling_list.Add (parent_food_counter_num);
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = ps_obj.Food_counter_filling_list.Count.ToString ();
			ps_obj.Food_counter_name_list.Add ("lost_counter" + parent_food_counter_num);
			wphold.click_on_item ();
		} else if (wphold.destination_point_name != parent_food_counter_num) {
			ps_obj.Food_counter_filling_list.Remove (parent_food_counter_num);
			transform.FindChild ("orderNumber").gameObject.SetActive (false);
			transform.FindChild ("order_img").gameObject.SetActive (false);
			ps_obj.Food_counter_name_list.Remove ("lost_counter" + parent_food_counter_num);
			wphold.update_other_food_counter_index ();
		}
	}

	public void collect_item_lost()
	{
		Destroy (this.gameObject);
	}
}
