/*
 * Lets the player tap a food counter to add it to or remove it from the pickup queue, which is
 * held in Player_script's two lists, and tells wayPointHolder about each change. Awake hides the
 * order badge and Start finds the player and waypoint holder. Each tap then either queues the
 * counter and shows its position, or unqueues it unless the player is already heading there.
 */
using UnityEngine;

public class trolly_script : MonoBehaviour {

	public int counter_number;

	private string food_counter_name;
	private Player_script player_obj;
	private wayPointHolder wphold;

	int tap_count =0;
	
	void Awake()
	{
		food_counter_name = this.gameObject.name;
		transform.FindChild ("orderNumber").gameObject.SetActive (false);
		transform.FindChild ("order_img").gameObject.SetActive (false);
	}

	void Start () {

		player_obj = GameObject.Find ("Player").GetComponent<Player_script>();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(!player_obj.Food_counter_filling_list.Contains(counter_number.ToString()))
		{
		player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			transform.FindChild ("orderNumber").gameObject.SetActive (true);
			transform.FindChild ("order_img").gameObject.SetActive (true);
			// The badge shows the list length after adding, so the third counter queued displays
			// 3.
			transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString ();
			player_obj.Food_counter_name_list.Add (food_counter_name);

			wphold.click_on_item();

			// On level 1 of mode 1 with the tutorial flag unset, the first tap also disables this
			// counter's collider and hides tutorial arrow 0.
			if(home_script.mode1_level_no == 1 &&  PlayerPrefsX.GetBool("play_how_tutorial") == false && home_script.mode_no == 1 && tap_count==0)
			{
				tap_count++;

				GetComponent<BoxCollider2D> ().enabled = false;

				GameObject.Find("UI Root").GetComponent<UIManager>().tut_arr0_false();
			}
			else if(tap_count ==1)
			{
				GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find("UI Root").GetComponent<UIManager>().tut_arr6_false();
			}


		}
		else
		{
			// Substring(12) drops the 12-character prefix, so "Food_counter10" compares as "10"; a
			// counter that is the current destination stays queued.
			if(wphold.destination_point_name != food_counter_name.Substring(12))
			{
				player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
				transform.FindChild ("orderNumber").gameObject.SetActive (false);
				transform.FindChild ("order_img").gameObject.SetActive (false);
				player_obj.Food_counter_name_list.Remove (food_counter_name);

				wphold.update_other_food_counter_index();
			}
		}

	}
}
