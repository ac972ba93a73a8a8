/*
 * Toggles a basket counter in the player's queue when clicked. The first click adds
 * parent_food_counter_num to the player's filling list, shows the queue position as the order
 * number and calls click_on_item on the waypoint holder. A later click takes the counter back out,
 * unless the waypoint holder's destination is already this counter.
 */
using UnityEngine;
using System.Collections.Generic;

public class basket_on_way_mode4 : MonoBehaviour {

Player_script_mode4 player_obj;
/// <summary>
/// Counter number as a string; filling-list entries use it bare, and name-list entries prefix it
/// with "bask_counter".
/// </summary>
public string parent_food_counter_num=string.Empty;
wayPointHolder_mode4 wphold;

void Start()
{
    player_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();
    wphold=GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>() as wayPointHolder_mode4;
        this.transform.FindChild("orderNumber").gameObject.SetActive(false);
        this.transform.FindChild("order_img").gameObject.SetActive(false);
}

void OnMouseDown(){
     
    // Membership is tested on the name list, while the number goes into the filling list; both are
    // added and removed together.
    if(!player_obj.Food_counter_name_list.Contains("bask_counter"+parent_food_counter_num))
    {
        player_obj.Food_counter_filling_list.Add(parent_food_counter_num);
        this.transform.FindChild("orderNumber").gameObject.SetActive(true);
            this.transform.FindChild("order_img").gameObject.SetActive(true);
        // The shown number is the list length after adding, e.g. 3 when two counters were already
        // queued.
        this.transform.FindChild("orderNumber").GetComponent<TextMesh>().text = (player_obj.Food_counter_filling_list.Count).ToString();
        player_obj.Food_counter_name_list.Add("bask_counter"+parent_food_counter_num);

        wphold.click_on_item();
                              
       }else{
           // A counter that is the current destination can't be taken out of the queue, so the
           // click is ignored.
           if(wphold.destination_point_name!=parent_food_counter_num)
           {
           player_obj.Food_counter_filling_list.Remove(parent_food_counter_num);
       this.transform.FindChild("orderNumber").gameObject.SetActive(false);
            this.transform.FindChild("order_img").gameObject.SetActive(false);
                player_obj.Food_counter_name_list.Remove("bask_counter"+parent_food_counter_num);
            // Called only after both lists are updated, so the waypoint holder sees the queue
            // without this counter.
            wphold.update_other_food_counter_index();
           }
       }
}

}
