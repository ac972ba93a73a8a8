/*
 * Handles clicks on a clickable object. The first click for its room_no appends counter_number and
 * a "lugg" name to the player's lists, shows an order badge numbered by queue length and notifies
 * the waypoint holder. Start caches the player and the waypoint holder and hides the badge
 * children.
 */
using UnityEngine;

public class resort_trolly_pickup : MonoBehaviour {

	public int counter_number;
	public int room_no;
	public int trolly_no;
	private string counter_name;
	private resort_player ps_obj;
	private resort_wayPointHolder wphold;


	void Start () {
		ps_obj=GameObject.Find("Player").GetComponent<resort_player>();
		wphold=GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>();
		transform.FindChild("orderNumber").gameObject.SetActive(false);
		transform.FindChild("order_img").gameObject.SetActive(false);
	}



	void OnMouseDown()
	{

		// The guard is keyed on room_no, so later clicks for the same room do nothing, even though
		// the lists record counter_number.
		if(!ps_obj.trolly_carpet_select.Contains("lugg"+room_no))
		{
		
				ps_obj.Food_counter_filling_list.Add(counter_number.ToString());
		

		transform.FindChild("orderNumber").gameObject.SetActive(true);
		transform.FindChild("order_img").gameObject.SetActive(true);
		// The badge shows the list count after the add, so the first accepted click shows "1" and
		// the next shows "2".
		transform.FindChild("orderNumber").GetComponent<TextMesh>().text=ps_obj.Food_counter_filling_list.Count.ToString();	
		ps_obj.Food_counter_name_list.Add("lugg"+counter_number);
		wphold.click_on_item();
		ps_obj.trolly_carpet_select.Add("lugg"+room_no);

		// In the first level of mode 3 during the tutorial, this sets time scale to 1 and swaps
		// the tutorial hint.
		if(home_script.mode3_level_no==1 && PlayerPrefsX.GetBool("isResortTutorial") )
		{
			Time.timeScale=1f;
			GameObject.Find("tutorial").transform.FindChild("tut_tapRoom1").gameObject.SetActive(true);
			GameObject.Find("tutorial").transform.FindChild("tut_tapLug").gameObject.SetActive(false);
		}
	}
	}
}
