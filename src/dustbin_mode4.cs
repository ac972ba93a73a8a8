/*
 * Turns a clickable counter into an on/off entry in the player's fill queue. Start takes the
 * counter number from the object name after its first twelve characters, hides the queue badge and
 * caches the Player and waypoint holder scripts. Each click then adds the counter to, or removes
 * it from, two parallel lists on the player, and notifies the waypoint holder.
 */
using UnityEngine;
using System.Collections.Generic;

public class dustbin_mode4 : MonoBehaviour
{
    public int counter_number = 0;

    private Player_script_mode4 player_obj;
    private wayPointHolder_mode4 wphold;

    // Use this for initialization
    void Start()
    {
        // Example: a name whose part after the first twelve characters is "7" gives 7. A suffix
        // that is not a number makes Parse throw.
        this.counter_number = System.Int32.Parse(this.name.Substring(12).ToString().Trim());

        this.transform.FindChild("orderNumber").gameObject.SetActive(false);
        this.transform.FindChild("order_img").gameObject.SetActive(false);

        player_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();

        wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        if (!player_obj.Food_counter_name_list.Contains(this.gameObject.name))
        {
            player_obj.Food_counter_filling_list.Add(counter_number.ToString());
            this.transform.FindChild("orderNumber").gameObject.SetActive(true);
            this.transform.FindChild("order_img").gameObject.SetActive(true);
            // The badge shows the queue length right after the add, which is this counter's
            // position at that moment.
            this.transform.FindChild("orderNumber").GetComponent<TextMesh>().text = (player_obj.Food_counter_filling_list.Count).ToString();

            player_obj.Food_counter_name_list.Add(this.gameObject.name);

            wphold.click_on_item();
        }
        else
        {
            // A counter the player is currently heading to cannot be withdrawn. List.Remove drops
            // only the first matching string.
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
