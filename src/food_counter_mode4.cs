/*
 * Runs one food counter that holds a stock count in counter_health[0], up to counter_max_health.
 * It takes stock from the player's cart and shows one sprite per stocked item, or cakes, under the
 * child group for the current upgrade level. Start must run before the other methods, because it
 * fills counter_health by reflection and looks up the player, the waypoint holder and the customer
 * manager. Coffee counters refill themselves through a timed coroutine, which keeps the collider
 * disabled until it ends. Clicking adds the counter to the player's two lists or removes it, and
 * the waypoint holder then works from those lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

public class Food_counter_mode4 : MonoBehaviour {
    public GameObject food_item_load, coffee_load;
    /// <summary>
    /// Parsed in Awake from the object name, taking the characters after the first twelve. It
    /// indexes the customer manager's sprite arrays as counter_number - 1, so it must be at least
    /// 1.
    /// </summary>
    public int counter_number;

    string food_counter_name;
    public string food_name = string.Empty;
    public string veg_fruit_name = string.Empty;

    
    counter_details_mode4 fc_details;
    Player_script_mode4 player_obj;
    /// <summary>
    /// Filled in Start. Index 0 becomes the current stock, which starts at 0. Index 1 becomes the
    /// upgrade level, or the waiting time for the store.
    /// </summary>
    public List<int> counter_health = new List<int>();
    wayPointHolder_mode4 wphold;
    public List<string> waiting_customer_name;

    public int counter_max_health;
    public int upgrade_value = 1;
    public int waiting_customer_count;
    public int store_waiting_time;

    public bool microwave_baking, microwave_baking_done;
    customer_manager_mode4 cust_manage_obj;
    /// <summary>
    /// Stock level after the last transfer, which is also the number of sprites generate_fn
    /// switches back on.
    /// </summary>
    int limit;

    public bool prank_on;
    public string prank_type = string.Empty;


    void Awake() {
        waiting_customer_name = new List<string>();
        fc_details = new counter_details_mode4();
        food_counter_name = gameObject.name;
        // Substring throws if the name is shorter than 12 characters, and int.Parse throws a
        // FormatException if the rest is not a number.
        counter_number = int.Parse(food_counter_name.Substring(12));
        transform.FindChild("orderNumber").gameObject.SetActive(false);
        transform.FindChild("order_img").gameObject.SetActive(false);
    }


	void Start () {

        // Creates the per-food upgrade key at level 1 the first time; the level actually used
        // below comes from counter_health[1] instead.
        if (!PlayerPrefs.HasKey(food_name + "_upgrade")) {
            PlayerPrefs.SetInt(food_name + "_upgrade", 1);
        }

        player_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();
        wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>();
        cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode4>();


        if (food_name != "store") {
            // Calls the counter_details_mode4 method named food_name + "_health" with the list so
            // that method can add to it. GetMethod returns null when no public method has that
            // name, and the Invoke call then throws.
            fc_details.GetType().GetMethod(food_name + "_health").Invoke(fc_details, new object[] { counter_health });
            counter_max_health = counter_health[0];
            // The counter starts empty; stock arrives only through the cart transfers or the
            // coffee coroutines.
            counter_health[0] = 0;
            upgrade_value = counter_health[1];
        
            counter_img_change_on_upgrade();
        }
        else {
            // For the store, index 1 is a waiting time, and neither the stock reset nor the
            // upgrade image change happens.
            fc_details.GetType().GetMethod(food_name + "_health").Invoke(fc_details, new object[] { counter_health });
            counter_max_health = counter_health[0];
            store_waiting_time = counter_health[1];
        }

        // Prank children are optional, so each one is checked for null before it is hidden.
        if (transform.FindChild("prank_wet_floor") != null) {
            transform.FindChild("prank_wet_floor").gameObject.SetActive(false);
        }

        if (transform.FindChild("prank_spray") != null) {
            transform.FindChild("prank_spray").gameObject.SetActive(false);
        }
	}


    /// <summary>
    /// Moves as much as fits from the player's cart into the counter, then redraws one sprite per
    /// stocked item. Example: max 5, stock 2, cart 4 means 3 are missing, so stock becomes 5 and
    /// the cart keeps 1. With cart 2 instead, stock becomes 4 and the cart drops to 0.
    /// </summary>
    public void add_foods_acc_health() {
        if (player_obj.Player_cart_health >= counter_max_health - counter_health[0]) {
            limit = counter_max_health;
            player_obj.Player_cart_health -= counter_max_health - counter_health[0];
        }
        else {
            limit = counter_health[0] + player_obj.Player_cart_health;
            player_obj.Player_cart_health = 0;
        }

        counter_health[0] = limit;

        // Hides every shown item sprite by renaming it to "New Sprite_1", the name generate_fn
        // searches for, so the redraw starts from nothing and ends with exactly limit sprites
        // shown.
        if (transform.FindChild("upgrade_" + upgrade_value) != null) {
            foreach (Transform child in transform.FindChild("upgrade_" + upgrade_value)) {
                if (child.name == "New Sprite") {
                    child.name = "New Sprite_1";
                    child.gameObject.SetActive(false);
                }
            }
        }
        else {
            foreach (Transform child in transform) {
                if (child.name == "New Sprite") {
                    child.name = "New Sprite_1";
                    child.gameObject.SetActive(false);
                }
            }
        }

        // Each call takes the first hidden sprite it finds and renames it back, so the next call
        // finds a different one. At least limit hidden sprites must exist under the upgrade group.
        for (int i = 0; i < limit; i++) {
            generate_fn();
        }
    }


    /// <summary>
    /// Shows one hidden item sprite under the current upgrade group and gives it the food sprite
    /// for this counter and level.
    /// </summary>
    void generate_fn() {
        GameObject g = transform.FindChild("upgrade_" + upgrade_value + "/New Sprite_1").gameObject;
        g.name = "New Sprite";
        g.SetActive(true);
        g.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        // Each upgrade level has its own sprite array; any other level leaves the sprite
        // unchanged.
        if (upgrade_value == 1) {
            g.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite[counter_number - 1];
        }
        else if (upgrade_value == 2) {
            g.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite2[counter_number - 1];
        }
        else if (upgrade_value == 3) {
            g.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.total_food_sprite3[counter_number - 1];
        }
    }


    /// <summary>
    /// Shows only the child group for the current upgrade level; upgrade_1 and upgrade_2 must
    /// exist, while upgrade_3 is optional.
    /// </summary>
    void counter_img_change_on_upgrade() {
        transform.FindChild("upgrade_1").gameObject.SetActive(false);
        transform.FindChild("upgrade_2").gameObject.SetActive(false);
        if (transform.FindChild("upgrade_3") != null) {
            transform.FindChild("upgrade_3").gameObject.SetActive(false);
        }

        switch (upgrade_value) {
            case 1:
                transform.FindChild("upgrade_1").gameObject.SetActive(true);
                break;

            case 2:
                transform.FindChild("upgrade_2").gameObject.SetActive(true);
                break;

            case 3:
                transform.FindChild("upgrade_3").gameObject.SetActive(true);
                break;
        }
    }


    /// <summary>
    /// With room left, starts brewing and disables the collider so the counter cannot be clicked
    /// until the coroutine re-enables it. When the counter is full, it releases the player's mover
    /// at once.
    /// </summary>
    public void vacant_check_fn() {
        if (counter_health[0] < counter_max_health) {
            coffee_on_fn();
            GetComponent<BoxCollider2D>().enabled = false;
        }
        else {
            player_obj.GetComponent<waypointMover_mode4>().coffee_off_fn();
        }
    }


    /// <summary>
    /// Starts the brewing animation for the current level and spawns cup objects from coffee_load.
    /// Level 1 brews one cup; level 2 brews two cups when empty and one otherwise. Any other level
    /// does nothing here.
    /// </summary>
    void coffee_on_fn() {
        transform.FindChild("orderNumber").gameObject.SetActive(false);
        transform.FindChild("order_img").gameObject.SetActive(false);

        switch (upgrade_value) {
            case 1:
                transform.FindChild("upgrade_1/tap_anim").gameObject.SetActive(true);
                transform.FindChild("upgrade_1/cup1").gameObject.SetActive(true);
                transform.FindChild("upgrade_1/machine_anim").gameObject.SetActive(true);

                StartCoroutine("coffee_anim_off");
                GameObject go = Instantiate(coffee_load) as GameObject;
                go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                go.transform.parent = transform;
                go.name = "cup1";
                go.transform.localPosition = new Vector3(-0.06160808f, 0.1397042f, 0);
                go.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;
            break;

            case 2:
                count_fill = 0;
                if (counter_health[0] == 0) {
                    transform.FindChild("upgrade_2/tap_anim1").gameObject.SetActive(true);
                    transform.FindChild("upgrade_2/tap_anim2").gameObject.SetActive(true);
                    transform.FindChild("upgrade_2/cup1").gameObject.SetActive(true);
                    transform.FindChild("upgrade_2/cup2").gameObject.SetActive(true);
                    transform.FindChild("upgrade_2/machine_anim").gameObject.SetActive(true);

                    // count_fill records how many cups this brew adds; the coroutine reads it when
                    // it finishes.
                    count_fill = 2;
                    StartCoroutine("coffee_anim_off_upgrade_2");
                    GameObject go1 = Instantiate(coffee_load) as GameObject;
                    go1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    go1.transform.parent = transform;
                    go1.name = "cup1";
                    go1.transform.localPosition = new Vector3(0.08828783f, 0.1923201f, 0);
                    go1.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;

                    GameObject go2 = Instantiate(coffee_load) as GameObject;
                    go2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    go2.transform.parent = transform;
                    go2.name = "cup2";
                    go2.transform.localPosition = new Vector3(-0.208499f, 0.06735706f, 0);
                    go2.transform.GetComponent<SpriteRenderer>().sortingOrder = -1147;
                }
                else {
                    transform.FindChild("upgrade_2/tap_anim1").gameObject.SetActive(true);
                    transform.FindChild("upgrade_2/cup1").gameObject.SetActive(true);
                    transform.FindChild("upgrade_2/machine_anim").gameObject.SetActive(true);

                    count_fill = 1;
                    StartCoroutine("coffee_anim_off_upgrade_2");
                    GameObject go2 = Instantiate(coffee_load) as GameObject;
                    go2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    go2.transform.parent = transform;
                    go2.name = "cup1";
                    go2.transform.localPosition = new Vector3(0.08828783f, 0.1923201f, 0);
                    go2.transform.GetComponent<SpriteRenderer>().sortingOrder = -1148;
                }
            break;
        }
    }


    /// <summary>
    /// Releases the player's mover straight away. After 3 seconds it swaps the running animations
    /// for a blink, and after 2 more seconds it fills the counter and makes it clickable again.
    /// </summary>
    IEnumerator coffee_anim_off() {
        player_obj.GetComponent<waypointMover_mode4>().coffee_off_fn();
        yield return new WaitForSeconds(3.0f);
        transform.FindChild("upgrade_1/tap_anim").gameObject.SetActive(false);
        transform.FindChild("upgrade_1/machine_anim").gameObject.SetActive(false);
        transform.FindChild("upgrade_1/blink").gameObject.SetActive(true);

        yield return new WaitForSeconds(2.0f);
        transform.FindChild("upgrade_1/blink").gameObject.SetActive(false);
        transform.FindChild("upgrade_1/cup1").gameObject.SetActive(false);
        // Level 1 always refills to the maximum, whatever the stock was before.
        counter_health[0] = counter_max_health;
        GetComponent<BoxCollider2D>().enabled = true;
        StopCoroutine("coffee_anim_off");
    }


    IEnumerator coffee_anim_off_upgrade_2() {
        player_obj.GetComponent<waypointMover_mode4>().coffee_off_fn();
        yield return new WaitForSeconds(3.0f);
        transform.FindChild("upgrade_2/tap_anim1").gameObject.SetActive(false);
        transform.FindChild("upgrade_2/tap_anim2").gameObject.SetActive(false);
        transform.FindChild("upgrade_2/machine_anim").gameObject.SetActive(false);
        transform.FindChild("upgrade_2/blink").gameObject.SetActive(true);

        yield return new WaitForSeconds(2.0f);
        transform.FindChild("upgrade_2/blink").gameObject.SetActive(false);
        transform.FindChild("upgrade_2/cup1").gameObject.SetActive(false);
        transform.FindChild("upgrade_2/cup2").gameObject.SetActive(false);
        // Example: stock 0 starts two cups, so stock becomes 2; stock 1 starts one cup and also
        // ends at 2.
        counter_health[0] += count_fill;
        GetComponent<BoxCollider2D>().enabled = true;
        StopCoroutine("coffee_anim_off_upgrade_2");
    }


    /// <summary>
    /// Uses the same cart transfer as add_foods_acc_health, but only when the cart holds something.
    /// The number of cakes shown afterwards depends on the upgrade level, not on how much stock
    /// arrived.
    /// </summary>
    public void cake_gen_fn() {
        if (player_obj.Player_cart_health > 0) {
            if (player_obj.Player_cart_health >= counter_max_health - counter_health[0]) {
                limit = counter_max_health;
                player_obj.Player_cart_health -= counter_max_health - counter_health[0];
            }
            else {
                limit = counter_health[0] + player_obj.Player_cart_health;
                player_obj.Player_cart_health = 0;
            }

            counter_health[0] = limit;

            // Hides any shown cakes by renaming cakeN to cakeN_1, which are the names cake_on_fn
            // searches for.
            for (int i = 1; i <= 3; i++) {
                if (transform.FindChild("upgrade_" + upgrade_value + "/cake" + i) != null) {
                    GameObject g = transform.FindChild("upgrade_" + upgrade_value + "/cake" + i).gameObject;
                    g.name = "cake" + i + "_1";
                    g.gameObject.SetActive(false);
                }
            }
            cake_on_fn();
        }
        else {
            // The cart is empty, so there is nothing to place and the player's mover is released.
            player_obj.GetComponent<waypointMover_mode4>().cake_off_fn();
        }
    }


    /// <summary>
    /// Shows one cake per upgrade level (1, 2 or 3), restoring their names and setting their
    /// sprites. It relies on the cakeN_1 children that cake_gen_fn just hid.
    /// </summary>
    void cake_on_fn() {
        switch (upgrade_value) {
            case 1:
                GameObject g = transform.FindChild("upgrade_" + upgrade_value + "/cake1_1").gameObject;
                g.name = "cake1";
                g.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
                g.SetActive(true);
            break;

            case 2:
                g = transform.FindChild("upgrade_" + upgrade_value + "/cake1_1").gameObject;
                g.name = "cake1";
                g.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
                g.SetActive(true);

                GameObject g1 = transform.FindChild("upgrade_" + upgrade_value + "/cake2_1").gameObject;
                g1.name = "cake2";
                g1.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake2;
                g1.SetActive(true);
            break;

            case 3:
                g = transform.FindChild("upgrade_" + upgrade_value + "/cake1_1").gameObject;
                g.name = "cake1";
                g.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake1;
                g.SetActive(true);

                g1 = transform.FindChild("upgrade_" + upgrade_value + "/cake2_1").gameObject;
                g1.name = "cake2";
                g1.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake2;
                g1.SetActive(true);

                GameObject g2 = transform.FindChild("upgrade_" + upgrade_value + "/cake3_1").gameObject;
                g2.name = "cake3";
                g2.transform.GetComponent<SpriteRenderer>().sprite = cust_manage_obj.cake3;
                g2.SetActive(true);
            break;
        }

        player_obj.GetComponent<waypointMover_mode4>().cake_off_fn();
    }


    /// <summary>
    /// A click toggles this counter in the player's queue. The first click appends it and shows its
    /// position. A later click removes it, unless it is the current destination or the destination
    /// name is "5000".
    /// </summary>
    void OnMouseDown() {
        // Clicks on the store are ignored while the player is inside it.
        if (food_name == "store" && wphold.player_in_store) {
            return;
        }

        if (!player_obj.Food_counter_name_list.Contains(food_counter_name)) {
            player_obj.Food_counter_filling_list.Add(counter_number.ToString());
            transform.FindChild("orderNumber").gameObject.SetActive(true);
            transform.FindChild("order_img").gameObject.SetActive(true);
            
            // The shown number is the queue length after adding, e.g. with two counters already
            // queued this one shows 3.
            transform.FindChild("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
            player_obj.Food_counter_name_list.Add(food_counter_name);

            wphold.click_on_item();
        }
        else if (wphold.destination_point_name != food_counter_name.Substring(12) && wphold.destination_point_name != "5000") {
            player_obj.Food_counter_filling_list.Remove(counter_number.ToString());
            transform.FindChild("orderNumber").gameObject.SetActive(false);
            transform.FindChild("order_img").gameObject.SetActive(false);

            player_obj.Food_counter_name_list.Remove(food_counter_name);

            // After the removal, the waypoint holder is told to update the other queued counters'
            // indices.
            wphold.update_other_food_counter_index();
        }
    }

    /// <summary>
    /// Cups added by the current level-2 brew; set in coffee_on_fn and added to the stock in
    /// coffee_anim_off_upgrade_2.
    /// </summary>
    int count_fill;
}
