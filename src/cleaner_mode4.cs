/*
 * Handles clicks on a cleaner station. It reads its counter number from its own name and shows one
 * of two upgrade visuals based on the cleaner4_upgrade preference. Clicks add or remove the
 * station in the player's lists, in the same way as the other counters.
 */
using UnityEngine;

public class cleaner_mode4 : MonoBehaviour {


    Player_script_mode4 player_obj;
    wayPointHolder_mode4 wphold;
	public int counter_number;

	// Use this for initialization
	void Start () {

            // Takes everything after the first 12 characters as the number, so a name with "5"
            // after a 12-character prefix gives 5; a non-numeric suffix makes int.Parse throw.
            counter_number=int.Parse(transform.name.Substring(12));
            this.transform.FindChild("orderNumber").gameObject.SetActive(false);
            this.transform.FindChild("order_img").gameObject.SetActive(false);
            player_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();
            // Both lookups need active objects named "Player" and "WaypointsHolder".
            wphold=GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>() as wayPointHolder_mode4;

            // A value of 1 shows upgrade_1; any other value, including 0 for a missing key, shows
            // upgrade_2.
            if(PlayerPrefs.GetInt("cleaner4_upgrade")==1){
                this.transform.FindChild("upgrade_1").gameObject.SetActive(true);
                this.transform.FindChild("upgrade_2").gameObject.SetActive(false);
            }else{
                this.transform.FindChild("upgrade_1").gameObject.SetActive(false);
                this.transform.FindChild("upgrade_2").gameObject.SetActive(true);
            }
	
	}
	
    void Update()
    {

    }

    void OnMouseDown(){
            // Queued state is decided by the object's full name in the name list, while the
            // filling list holds only the number.
            if(!player_obj.Food_counter_name_list.Contains(gameObject.name))
            {
                player_obj.Food_counter_filling_list.Add(counter_number.ToString());
                this.transform.FindChild("orderNumber").gameObject.SetActive(true);
                this.transform.FindChild("order_img").gameObject.SetActive(true);
                // The order number is the queue length after adding, e.g. 2 when one item was
                // already queued.
                this.transform.FindChild("orderNumber").GetComponent<TextMesh>().text = (player_obj.Food_counter_filling_list.Count).ToString();
                player_obj.Food_counter_name_list.Add(gameObject.name);

                wphold.click_on_item();
                   
           }else{
               // Uses the same 12-character suffix as Start; the station stays queued while the
               // waypoint holder's destination is this station.
               if(wphold.destination_point_name!=gameObject.name.Substring(12))
               {
               player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
                this.transform.FindChild("orderNumber").gameObject.SetActive(false);
            this.transform.FindChild("order_img").gameObject.SetActive(false);
                player_obj.Food_counter_name_list.Remove(gameObject.name);
                // Called only after both lists are updated, so the waypoint holder sees the queue
                // without this station.
                wphold.update_other_food_counter_index();
               }
           }
    }
}
