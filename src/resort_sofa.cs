/*
 * Handles one sofa. On start it shows the upgrade child for the shared "sofa_upgrade" level, which
 * is stored as 1 on first run. A tap queues the sofa in the player's shared counter lists, the
 * same way resort_rooms queues an occupied room.
 */
using UnityEngine;

public class resort_sofa : MonoBehaviour 
{
	public int counter_number;
	private string counter_name;
	private resort_player player_obj;
	private resort_wayPointHolder wphold;
	private void Start ()
	{
		counter_name = gameObject.name;	
		// The name must be four characters followed by digits; for example, "sofa2" gives 2.
		counter_number = int.Parse(counter_name.Substring(4));
		transform.FindChild("orderNumber").gameObject.SetActive(false);
		transform.FindChild("order_img").gameObject.SetActive(false);
		player_obj = GameObject.Find("Player").GetComponent<resort_player>();
		wphold = GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>();

		if(!PlayerPrefs.HasKey("sofa_upgrade"))
		{
			PlayerPrefs.SetInt("sofa_upgrade",1);
		}

		for(int i=1;i<=3;i++)
		{
			transform.FindChild("upgrade"+i).gameObject.SetActive(false);
		}
		// The saved level must be 1 to 3 to name one of the children hidden above.
		transform.FindChild("upgrade"+PlayerPrefs.GetInt("sofa_upgrade")).gameObject.SetActive(true);
	}

	public void OnMouseDown()
	{
		if(player_obj.Food_counter_name_list.Contains(counter_name) == false)
		{
			player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			if(GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>().destination_point_name!=counter_number.ToString())
			{
				transform.FindChild("orderNumber").gameObject.SetActive(true);				
				transform.FindChild("order_img").gameObject.SetActive(true);				
			}
			transform.FindChild("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add(counter_name);
			wphold.click_on_item();
		}
	}
}
