/*
 * Handles clicks on a cash counter by adding or removing its counter_number in the player's
 * filling list. It shows the queue position above the counter and calls the waypoint holder, in
 * the same pattern as the basket and cleaner counters.
 */
using UnityEngine;
using System.Collections.Generic;

public class cash_counter_script_mode4 : MonoBehaviour {
    public int counter_number;
    string food_counter_name;
    Player_script_mode4 player_obj;
    public int waiting_customer_count;
	wayPointHolder_mode4 wphold;
    public List<string> waiting_customer_name;

    void Awake()
    {
            // Cached object name, later stored in the player's name list as this counter's entry.
            food_counter_name = this.gameObject.name;
            // Markers start hidden in Awake, before any Start runs, so no order number shows until
            // a click.
            this.transform.FindChild("orderNumber").gameObject.SetActive(false);
            this.transform.FindChild("order_img").gameObject.SetActive(false);
            
    }

	void Start () {
	    player_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();
	    wphold=GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>() as wayPointHolder_mode4;
	}
    void Update()
    {
    }
    void OnMouseDown(){

      	// Queuing needs the number to be absent and the player not already at a counter; otherwise
      	// control falls to the removal branch.
      	if(!player_obj.Food_counter_filling_list.Contains(counter_number.ToString()) && !wphold.player_on_counter){
            player_obj.Food_counter_filling_list.Add(counter_number.ToString());
            this.transform.FindChild("orderNumber").gameObject.SetActive(true);
             this.transform.FindChild("order_img").gameObject.SetActive(true);
            this.transform.FindChild("orderNumber").GetComponent<TextMesh>().text = (player_obj.Food_counter_filling_list.Count).ToString();
            player_obj.Food_counter_name_list.Add(food_counter_name);

                wphold.click_on_item();
                      
            }else{
                // Drops the first 12 characters, the length of "bask_counter", to compare the name
                // with the destination; a shorter object name makes Remove throw. When this branch
                // is reached only because player_on_counter is set, List.Remove on absent entries
                // just returns false.
                if(wphold.destination_point_name!= food_counter_name.Remove(0,"bask_counter".Length))
                {
                    player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
                this.transform.FindChild("orderNumber").gameObject.SetActive(false);
            this.transform.FindChild("order_img").gameObject.SetActive(false);
                        player_obj.Food_counter_name_list.Remove(food_counter_name);
                    wphold.update_other_food_counter_index();
                }
            }

    }
}
