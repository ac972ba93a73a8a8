/*
 * Marks a dropped item that the player can queue for collection, tied to the counter numbered
 * parent_food_counter_num. Clicks toggle it in the player's fill and name lists, and
 * collect_item_lost removes the object from the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class item_lost_mode4 : MonoBehaviour
{
    public wayPoint target_of_item_waypoint;

    public string parent_food_counter_num = string.Empty;

    private Player_script_mode4 ps_obj;
    private wayPointHolder_mode4 wphold;

    // Use this for initialization
    void Start()
    {
        ps_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();

        wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>();

        transform.FindChild("orderNumber").gameObject.SetActive(false);
        transform.FindChild("order_img").gameObject.SetActive(false);
    }

    void OnMouseDown()
    {
        // The name list gets "lost_counter" plus the parent number, so it never matches a
        // counter's own entry. The fill list gets the bare number, the same form that
        // dustbin_mode4 and outsider_touch_mode4 add for their counters.
        if (!ps_obj.Food_counter_name_list.Contains("lost_counter" + parent_food_counter_num))
        {
            ps_obj.Food_counter_filling_list.Add(parent_food_counter_num);
            transform.FindChild("orderNumber").gameObject.SetActive(true);
            transform.FindChild("order_img").gameObject.SetActive(true);
            transform.FindChild("orderNumber").GetComponent<TextMesh>().text = (ps_obj.Food_counter_filling_list.Count).ToString();

            ps_obj.Food_counter_name_list.Add("lost_counter" + parent_food_counter_num);

            wphold.click_on_item();
        }
        else
        {
            if (wphold.destination_point_name != parent_food_counter_num)   // here player choose place from outside
            {
                // If the same number is also queued by another entry, Remove takes out whichever
                // matching string comes first.
                ps_obj.Food_counter_filling_list.Remove(parent_food_counter_num);
                transform.FindChild("orderNumber").gameObject.SetActive(false);
                transform.FindChild("order_img").gameObject.SetActive(false);

                ps_obj.Food_counter_name_list.Remove("lost_counter" + parent_food_counter_num);


                wphold.update_other_food_counter_index();
            }
        }
    }

    public void collect_item_lost()
    {
        Destroy(gameObject);
    }
}
