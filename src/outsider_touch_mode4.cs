/*
 * Queues an outside spot for the player, much like dustbin_mode4, but only while at least one
 * waiting customer name is listed. Besides updating the two player lists, it records the first
 * waiting customer as the player's outside customer when none is set.
 */
using UnityEngine;
using System.Collections.Generic;

public class outsider_touch_mode4 : MonoBehaviour
{
    public int counter_number = 0;

    public List<string> customer_name = new List<string>();

    private Player_script_mode4 player_obj;
    private wayPointHolder_mode4 wphold;

    // Use this for initialization
    void Start()
    {
        counter_number = System.Int32.Parse(this.name.Substring(12).ToString().Trim());
        player_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();

        wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>();
    }

    void OnMouseDown()
    {
        // When customer_name is empty and the spot is not queued, control still falls into the
        // else branch. There, Remove on absent entries changes nothing, but the badges are hidden
        // and the holder is notified.
        if (!player_obj.Food_counter_name_list.Contains(this.gameObject.name) && customer_name.Count > 0)
        {
            player_obj.Food_counter_filling_list.Add(counter_number.ToString());
            this.transform.FindChild("orderNumber").gameObject.SetActive(true);
            this.transform.FindChild("order_img").gameObject.SetActive(true);
            this.transform.FindChild("orderNumber").GetComponent<TextMesh>().text = (player_obj.Food_counter_filling_list.Count).ToString();

            player_obj.Food_counter_name_list.Add(this.gameObject.name);

            // An outside customer that is already set is kept, so queuing a second spot does not
            // overwrite it.
            if (player_obj.outside_customer_name == string.Empty)
            {
                player_obj.outside_customer_name = customer_name[0];
            }

            wphold.click_on_item();
        }
        else
        {
            if (wphold.destination_point_name != this.gameObject.name.Substring(12))   // here player choose place from outside
            {
                player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
                this.transform.FindChild("orderNumber").gameObject.SetActive(false);
                this.transform.FindChild("order_img").gameObject.SetActive(false);

                player_obj.Food_counter_name_list.Remove(this.gameObject.name);


                wphold.update_other_food_counter_index();
            }
        }
    }
}
