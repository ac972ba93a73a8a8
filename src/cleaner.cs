/*
 * Lets a counter object be clicked to add it to, or take it off, the player's queue. Start reads
 * the counter number from the object's name after its first 12 characters, hides the order marker,
 * finds the player and the waypoint holder, and shows one of two upgrade models based on a saved
 * setting. Clicks keep both of the player's lists in step and notify the waypoint holder.
 */
using UnityEngine;

public class cleaner : MonoBehaviour {
    private Player_script player_obj;
    private wayPointHolder wphold;
    public int counter_number;
    void Start () {
        // The name must be longer than 12 characters and end in digits, or Substring or int.Parse
        // throws.
        counter_number = int.Parse(this.name.Substring(12));
        transform.FindChild("orderNumber").gameObject.SetActive (false);
        transform.FindChild("order_img").gameObject.SetActive (false);
        player_obj = GameObject.Find("Player").GetComponent<Player_script>();
        wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder>();
        if (PlayerPrefs.GetInt("cleaner_upgrade") == 1) {
            transform.FindChild ("upgrade_1").gameObject.SetActive (true);
            transform.FindChild ("upgrade_2").gameObject.SetActive (false);
        }
        else {
            transform.FindChild ("upgrade_1").gameObject.SetActive (false);
            transform.FindChild ("upgrade_2").gameObject.SetActive (true);
        }
    }

    void Update () {

    }
    void OnMouseDown(){
        if (!player_obj.Food_counter_name_list.Contains (gameObject.name)) {
            if (home_script.mode1_level_no == 1 && !PlayerPrefsX.GetBool("play_how_tutorial") && home_script.mode_no == 1) {
                GameObject.Find ("UI Root").GetComponent<UIManager> ().tut_arr7_false ();
            }
            player_obj.Food_counter_filling_list.Add (counter_number.ToString ());
            transform.FindChild ("orderNumber").gameObject.SetActive (true);
            transform.FindChild ("order_img").gameObject.SetActive (true);
            // The label is the list's count just after adding, so the third queued counter shows
            // 3.
            transform.FindChild ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString ();
            player_obj.Food_counter_name_list.Add (gameObject.name);
            wphold.click_on_item();
        } else if (wphold.destination_point_name != gameObject.name.Substring(12)) {
            player_obj.Food_counter_filling_list.Remove (counter_number.ToString ());
            transform.FindChild ("orderNumber").gameObject.SetActive (false);
            transform.FindChild ("order_img").gameObject.SetActive (false);
            player_obj.Food_counter_name_list.Remove (gameObject.name);
            wphold.update_other_food_counter_index ();
        }
    }
}
