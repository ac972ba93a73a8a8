/*
 * Controls how one worker character looks in this mode. It picks cart, plate and wiper sprites,
 * chooses which animator state to play, mirrors the body for left or right headings, and keeps
 * child renderers in front of or behind the body. Start reads movement speed and cart capacity
 * from a counter_details_mode4 method chosen by this GameObject's name. It also loads the upgrade
 * level from PlayerPrefs and draws the cart as empty. Other scripts call the public change_img_*
 * and *_anim methods; most of them run dialog_checking, set facing_set, reorder children with
 * check_player_facing and hide extra children before playing a state. cart_health_calculation
 * turns Player_cart_health into a fill sprite and a level sent to UIManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Player_script_mode4 : MonoBehaviour
{
    public List<string> Food_counter_filling_list = new List<string>();
    public List<string> Food_counter_name_list = new List<string>();
    /// <summary>
    /// Start fills this by reflection. Entry 0 is parsed as movement speed and entry 1 as maximum
    /// cart health, so the invoked method must add at least two numeric strings.
    /// </summary>
    public List<string> Player_detail_list = new List<string>();
    /// <summary>
    /// Set by other code. dustbin_charges_anim shows this amount as a negative popup and then
    /// zeroes it.
    /// </summary>
    public int player_collect_money;
    public int player_lost_money;
    counter_details_mode4 fc_details;
    public int Player_cart_health;
    public int Player_cart_max_health;
    public bool player_cart_empty;
    public bool Player_hand_full;
    public bool player_move_for_basket;
    public bool player_move_to_dustbin;
    public bool player_move_to_cleaner;
    public string player_hand_counter_name;
    public int player_hand_counter_count;
    public bool player_move_for_outside;
    public bool player_start_cleaning;
    public string outside_customer_name;
    public List<string> player_outside_counter_name;
    public List<int> player_outside_counter_number;
    public int player_position;
    public int dust_measurement;
    /// <summary>
    /// Child renderers addressed by index in check_player_facing and false_player_child. Index 0 is
    /// the one child that false_player_child leaves active.
    /// </summary>
    public GameObject[] player_child = new GameObject[8];
    public GameObject p_img;
    public Sprite cart1_front;
    public Sprite cart1_back;
    public Sprite cart2_front;
    public Sprite cart2_back;
    public Sprite wiper_front1;
    public Sprite wiper_back1;
    public Sprite wiper_front2;
    public Sprite wiper_back2;
    public GameObject player_cart;
    public GameObject front_fill_item;
    public GameObject back_fill_item;
    public GameObject plate_front;
    public GameObject plate_back;
    public GameObject wiper;
    public Sprite basket_req;
    public Sprite patty_req;
    public GameObject hand_full_anim;
    public GameObject cart_empty_anim;
    wayPointHolder_mode4 wphold;
    UIManager uimanage;
    public Sprite silver_plate_front;
    public Sprite silver_plate_back;
    public Sprite red_plate_front;
    public Sprite red_plate_back;
    /// <summary>
    /// Ordered fullest first. cart_health_calculation uses index 0 for the highest health band and
    /// index 2 for the lowest nonzero band.
    /// </summary>
    public Sprite[] front_filling = new Sprite[3];
    public Sprite[] back_filling = new Sprite[3];
    /// <summary>
    /// Start overwrites this from PlayerPrefs. Only the value 1 selects the first cart sprites and
    /// the narrower health bands. Any other value, including 0 when the key was never saved,
    /// selects the second set.
    /// </summary>
    int player_upgrade = 1;
    /// <summary>
    /// 1 means facing the camera and 2 means facing away. check_player_facing reads this field, so
    /// every caller sets it before reordering layers.
    /// </summary>
    public int facing_set = 1;
    void Start()
    {
        player_start_cleaning = false;
        // Both lookups go by scene object name, so objects with exactly these names must exist
        // when Start runs.
        wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>();
        uimanage = GameObject.Find("UI Root").GetComponent<UIManager>();
        fc_details = new counter_details_mode4();
        // Finds a public method on counter_details_mode4 named after this GameObject plus the
        // "_fn" suffix, and passes it the list to fill. If no such method exists, GetMethod
        // returns null and the Invoke call throws.
        fc_details.GetType().GetMethod(this.gameObject.name + "_fn").Invoke(fc_details, new object[] { Player_detail_list });
        // float.Parse follows the current culture, so the decimal separator in the stored string
        // must match it.
        GetComponent<waypointMover_mode4>().movementSpeed = float.Parse(Player_detail_list[0]);
        Player_cart_max_health = int.Parse(Player_detail_list[1]);

        // Every session starts with an empty cart. The cart_health_calculation call at the end of
        // Start then clears the fill sprites and reports level 0 to the UI.
        player_cart_empty = true;
        Player_cart_health = 0;

        player_upgrade = PlayerPrefs.GetInt("player4_upgrade");

        // Hides all three request bubbles at start. show_basket_dialog shows the first one again,
        // and dialog_checking or the request_bg_*_off methods hide it.
        transform.FindChild("request_bg_1").gameObject.SetActive(false);
        transform.FindChild("request_bg_2").gameObject.SetActive(false);
        transform.FindChild("request_bg_3").gameObject.SetActive(false);

        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;


        facing_set = 1;
        // The root renderer's sortingOrder is the base around which check_player_facing stacks the
        // children.
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        cart_health_calculation();
    }



    /// <summary>
    /// Plays the front-facing walk, unmirrored. The state is chosen by priority: a full hand
    /// outside the store beats cleaning, and cleaning beats plain cart walking.
    /// </summary>
    public void change_img_to_1()
    {
        dialog_checking();
        facing_set = 1;
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        false_player_child();
        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;


        // While player_in_store is set, the plate walk is skipped even with a full hand, so the
        // cart walk plays instead.
        if (Player_hand_full && !wphold.player_in_store)
        {
            // A red plate marks an order going outside; any other carried order uses silver.
            if (player_move_for_outside)
                plate_front.GetComponent<SpriteRenderer>().sprite = red_plate_front;
            else
                plate_front.GetComponent<SpriteRenderer>().sprite = silver_plate_front;

            p_img.GetComponent<Animator>().Play("front_walk_plate");
        }
        else if (player_move_to_cleaner && player_start_cleaning)
        {
            // The cleaner upgrade is read from PlayerPrefs on every call, so a new upgrade shows
            // on the next turn without a restart.
            if (PlayerPrefs.GetInt("cleaner4_upgrade") == 1)
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_front1;
            else
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_front2;


            p_img.GetComponent<Animator>().Play("wiper_front_walk");
        }
        else
        {
            p_img.GetComponent<Animator>().Play("front_walk_cart");
        }
        hand_full_anim.transform.localScale = new Vector3(1f, 1f, 1f);
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        set_text_label_positive();
    }

    /// <summary>
    /// Same choice as change_img_to_1 but mirrored. The root gets x scale -1, and
    /// set_text_label_neg gives the text children -1 too. Their scale multiplied by the parent's
    /// then comes to +1, so numbers still read correctly.
    /// </summary>
    public void change_img_to_1_rotate()
    {

        facing_set = 1;
        dialog_checking();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        false_player_child();

        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;

        if (Player_hand_full && !wphold.player_in_store)
        {
            if (player_move_for_outside)
                plate_front.GetComponent<SpriteRenderer>().sprite = red_plate_front;
            else
                plate_front.GetComponent<SpriteRenderer>().sprite = silver_plate_front;


            p_img.GetComponent<Animator>().Play("front_walk_plate");
        }
        else if (player_move_to_cleaner && player_start_cleaning)
        {
            if (PlayerPrefs.GetInt("cleaner4_upgrade") == 1)
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_front1;
            else
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_front2;


            p_img.GetComponent<Animator>().Play("wiper_front_walk");
        }
        else
        {
            p_img.GetComponent<Animator>().Play("front_walk_cart");
        }
        hand_full_anim.transform.localScale = new Vector3(-1f, 1f, 1f);
        this.gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
        set_text_label_neg();
    }

    /// <summary>
    /// Back-facing walk: uses the back cart, plate and wiper sprites and stacks the children for
    /// facing away.
    /// </summary>
    public void change_img_to_2()
    {
        facing_set = 2;
        dialog_checking();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        false_player_child();

        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;

        if (Player_hand_full && !wphold.player_in_store)
        {
            if (player_move_for_outside)
                plate_back.GetComponent<SpriteRenderer>().sprite = red_plate_back;
            else
                plate_back.GetComponent<SpriteRenderer>().sprite = silver_plate_back;

            p_img.GetComponent<Animator>().Play("back_walk_plate");
        }
        else if (player_move_to_cleaner && player_start_cleaning)
        {
            if (PlayerPrefs.GetInt("cleaner4_upgrade") == 1)
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_back1;
            else
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_back2;

            p_img.GetComponent<Animator>().Play("wiper_back_walk");
        }
        else if (!GetComponent<waypointMover_mode4>().suspended)
        {
            p_img.GetComponent<Animator>().Play("back_walk_cart");
        }

        hand_full_anim.transform.localScale = new Vector3(1f, 1f, 1f);
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        set_text_label_positive();
    }

    /// <summary>
    /// Mirrored back-facing walk; it pairs with change_img_to_2 the same way change_img_to_1_rotate
    /// pairs with change_img_to_1.
    /// </summary>
    public void change_img_to_2_rotate()
    {
        facing_set = 2;
        dialog_checking();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        false_player_child();


        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;


        if (Player_hand_full && !wphold.player_in_store)
        {
            if (player_move_for_outside)
                plate_back.GetComponent<SpriteRenderer>().sprite = red_plate_back;
            else
                plate_back.GetComponent<SpriteRenderer>().sprite = silver_plate_back;


            p_img.GetComponent<Animator>().Play("back_walk_plate");
        }
        else if (player_move_to_cleaner && player_start_cleaning)
        {
            if (PlayerPrefs.GetInt("cleaner4_upgrade") == 1)
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_back1;
            else
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_back2;


            p_img.GetComponent<Animator>().Play("wiper_back_walk");
        }
        else if (!GetComponent<waypointMover_mode4>().suspended)
        {
            p_img.GetComponent<Animator>().Play("back_walk_cart");
        }

        hand_full_anim.transform.localScale = new Vector3(-1f, 1f, 1f);
        this.gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
        set_text_label_neg();
    }
    /// <summary>
    /// Leaves facing_set and the sorting order as they are. It only hides extra children, unmirrors
    /// the body and plays the idle state.
    /// </summary>
    public void front_idle_anim()
    {
        dialog_checking();
        false_player_child();
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        set_text_label_positive();
        p_img.GetComponent<Animator>().Play("front_idle");
    }
    public void ideal_stand_front_anim()
    {
        dialog_checking();
        // With a full hand, only dialog_checking runs, so a plate pose that is already playing is
        // kept.
        if (!Player_hand_full)
        {
            false_player_child();
            facing_set = 1;
            check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);

            if (player_upgrade == 1)
                player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
            else
                player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;

            this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            set_text_label_positive();
            p_img.GetComponent<Animator>().Play("ideal_stand_front");
        }
    }


    /// <summary>
    /// Resets only facing_set, the cart sprite and the scales. It neither reorders layers nor plays
    /// an animator state.
    /// </summary>
    public void outsider_request_fill_cart_img()
    {
        facing_set = 1;
        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;

        hand_full_anim.transform.localScale = new Vector3(1f, 1f, 1f);
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        set_text_label_positive();
    }

    /// <summary>
    /// Like ideal_stand_front_anim, but without dialog_checking and without the full-hand guard, so
    /// it always switches to the standing cart pose.
    /// </summary>
    public void outside_store_anim()
    {
        false_player_child();
        facing_set = 1;
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);

        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;

        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        set_text_label_positive();
        p_img.GetComponent<Animator>().Play("ideal_stand_front");
    }

    public void ideal_stand_back_anim()
    {
        dialog_checking();
        false_player_child();
        facing_set = 2;
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;

        // The back idle always uses x scale -1, whichever way the walk before it was mirrored.
        this.gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
        p_img.GetComponent<Animator>().Play("ideal_stand_back");
    }

    public void on_coffee_counter_idle_anim()
    {
        dialog_checking();
        // The carrying case plays the plate idle but leaves the plate sprite unchanged.
        // front_plate_idle_anim is the one that picks its colour.
        if (!Player_hand_full)
        {
            facing_set = 1;
            false_player_child();
            check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);

            if (player_upgrade == 1)
                player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
            else
                player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;

            this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            p_img.GetComponent<Animator>().Play("ideal_stand_front");
        }
        else
        {
            facing_set = 1;
            false_player_child();
            check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
            p_img.GetComponent<Animator>().Play("front_plate_idle");
            this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        set_text_label_positive();
    }

    public void front_plate_idle_anim()
    {
        dialog_checking();
        facing_set = 1;
        false_player_child();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        set_text_label_positive();

        // Same colour rule as the walk methods: red for an outside order, silver otherwise.
        if (player_move_for_outside)
            plate_front.GetComponent<SpriteRenderer>().sprite = red_plate_front;
        else
            plate_front.GetComponent<SpriteRenderer>().sprite = silver_plate_front;

        p_img.GetComponent<Animator>().Play("front_plate_idle");
    }

    public void add_food_to_counter_anim()
    {
        dialog_checking();
        facing_set = 1;
        false_player_child();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        set_text_label_positive();

        if (player_upgrade == 1)
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        else
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;

        p_img.GetComponent<Animator>().Play("add_food_to_counter");
    }

    public void hand_full_anim_play()
    {
        // Shown only outside the store; inside, the call does nothing. It sets the static
        // SoundHandler.ishand_full flag, starts two rising popups and schedules the coroutine that
        // hides them.
        if (!wphold.player_in_store)
        {
            SoundHandler.ishand_full = true;
            transform.FindChild("hand_full_anim/anim_1").gameObject.SetActive(true);
            transform.FindChild("hand_full_anim/anim_1").GetComponent<Animator>().Play("move_up");
            transform.FindChild("hand_full_anim/anim_2").gameObject.SetActive(true);
            transform.FindChild("hand_full_anim/anim_2").GetComponent<Animator>().Play("move_up2");
            StartCoroutine("stop_hand_full_anim");
        }
    }
    IEnumerator stop_hand_full_anim()
    {
        // After 3 seconds both popups are deactivated. The flag set above is not cleared here.
        yield return new WaitForSeconds(3f);
        transform.FindChild("hand_full_anim/anim_1").gameObject.SetActive(false);
        transform.FindChild("hand_full_anim/anim_2").gameObject.SetActive(false);
    }

    /// <summary>
    /// Same popup pattern under cart_empty_anim, but shown wherever the player is. It sets the same
    /// static sound flag as hand_full_anim_play.
    /// </summary>
    public void empty_cart_anim_play()
    {
        SoundHandler.ishand_full = true;
        transform.FindChild("cart_empty_anim/anim_1").gameObject.SetActive(true);
        transform.FindChild("cart_empty_anim/anim_1").GetComponent<Animator>().Play("move_up");
        transform.FindChild("cart_empty_anim/anim_2").gameObject.SetActive(true);
        transform.FindChild("cart_empty_anim/anim_2").GetComponent<Animator>().Play("move_up2");
        StartCoroutine("stop_empty_cart_anim");
    }
    IEnumerator stop_empty_cart_anim()
    {
        yield return new WaitForSeconds(3f);
        transform.FindChild("cart_empty_anim/anim_1").gameObject.SetActive(false);
        transform.FindChild("cart_empty_anim/anim_2").gameObject.SetActive(false);
    }

    /// <summary>
    /// Plays front idle now and again 2 seconds later. Any state another call starts within those 2
    /// seconds is replaced by idle.
    /// </summary>
    public void cash_bill_recieve_anim()
    {
        front_idle_anim();
        StartCoroutine("after_bill_rec_idle");
    }

    IEnumerator after_bill_rec_idle()
    {
        yield return new WaitForSeconds(2f);
        p_img.GetComponent<Animator>().Play("front_idle");
    }
    /// <summary>
    /// Hides the bubble and falls back to the standing pose. That fallback does nothing when the
    /// hand is full, because of the guard in ideal_stand_front_anim.
    /// </summary>
    public void request_bg_1_off()
    {
        transform.FindChild("request_bg_1").gameObject.SetActive(false);
        ideal_stand_front_anim();
    }

    public void request_bg_3_off()
    {
        transform.FindChild("request_bg_3").gameObject.SetActive(false);
        ideal_stand_front_anim();
    }

    public void dustbin_charges_anim()
    {
        dialog_checking();
        // Example: with player_lost_money at 25, both popups read "-25". The field is then zeroed,
        // so the next charge shows only what was added after this call.
        transform.FindChild("dustbin_anim/anim_1").gameObject.GetComponent<TextMesh>().text = "-" + player_lost_money.ToString();
        transform.FindChild("dustbin_anim/anim_2").gameObject.GetComponent<TextMesh>().text = "-" + player_lost_money.ToString();
        transform.FindChild("dustbin_anim/anim_1").gameObject.SetActive(true);
        transform.FindChild("dustbin_anim/anim_1").GetComponent<Animator>().Play("move_up");
        transform.FindChild("dustbin_anim/anim_2").gameObject.SetActive(true);
        transform.FindChild("dustbin_anim/anim_2").GetComponent<Animator>().Play("move_up2");
        player_lost_money = 0;
        StartCoroutine("stop_anim_dustbin_charge");
    }
    IEnumerator stop_anim_dustbin_charge()
    {
        yield return new WaitForSeconds(3f);
        transform.FindChild("dustbin_anim/anim_1").gameObject.SetActive(false);
        transform.FindChild("dustbin_anim/anim_2").gameObject.SetActive(false);
    }
    /// <summary>
    /// Fills the first bubble with the basket icon and the count, then shows it. dialog_checking
    /// hides it once the hand is empty, the counter count is 0 and no basket fill is running.
    /// </summary>
    public void show_basket_dialog(int count)
    {
        transform.FindChild("request_bg_1/img_request").GetComponent<SpriteRenderer>().sprite = basket_req;
        transform.FindChild("request_bg_1/orderNumber").GetComponent<TextMesh>().text = count.ToString();
        transform.FindChild("request_bg_1").gameObject.SetActive(true);
    }

    /// <summary>
    /// Only checks dialogs and plays the cleaning state. Facing, scale and layers stay as they
    /// were.
    /// </summary>
    public void counter_clean_anim()
    {
        dialog_checking();
        p_img.GetComponent<Animator>().Play("clean_up");
    }


    /// <summary>
    /// Stacks child renderers around the root sortingOrder. Example with base 10 facing front:
    /// child 4 at 10, children 0 and 8 at 11, 1 and 7 at 12, and 2 and 5 at 13, all at or above the
    /// body. Facing back: 4 at 10, 0 at 11, 3 at 9, 1, 6 and 7 at 8, and 5 at 7, which puts those
    /// parts behind.
    /// </summary>
    void check_player_facing(int layer_no)
    {
        if (facing_set == 1)
        {
            player_child[4].GetComponent<SpriteRenderer>().sortingOrder = layer_no;
            player_child[0].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 1;
            player_child[8].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 1;
            player_child[1].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 2;
            player_child[7].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 2;
            player_child[2].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 3;
            player_child[5].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 3;
        }
        else
        {
            player_child[4].GetComponent<SpriteRenderer>().sortingOrder = layer_no;
            player_child[0].GetComponent<SpriteRenderer>().sortingOrder = layer_no + 1;
            player_child[3].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 1;
            player_child[1].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 2;
            player_child[7].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 2;
            player_child[5].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 3;
            player_child[6].GetComponent<SpriteRenderer>().sortingOrder = layer_no - 2;
        }

    }
    /// <summary>
    /// Deactivates every child from index 1 upward, leaving index 0 active. The animation methods
    /// call this before playing a state.
    /// </summary>
    void false_player_child()
    {
        for (int k = 1; k < player_child.Length; k++)
        {
            player_child[k].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Splits Player_cart_health into four levels, sets the matching fill sprite and sends the
    /// level to UIManager. Example at upgrade 1: health 12 falls in 9..16, so it shows
    /// front_filling[1] and sends 2. At any other upgrade the same 12 falls in 1..16 and sends 1.
    /// Zero or negative health always clears the sprites and sends 0.
    /// </summary>
    public void cart_health_calculation()
    {
        if (player_upgrade == 1)
        {
            if (Player_cart_health <= 0)
            {
                front_fill_item.GetComponent<SpriteRenderer>().sprite = null;
                back_fill_item.GetComponent<SpriteRenderer>().sprite = null;
                uimanage.send_cart_health_details(0);
            }
            else if (Player_cart_health > 0 && Player_cart_health <= 8)
            {
                front_fill_item.GetComponent<SpriteRenderer>().sprite = front_filling[2];
                back_fill_item.GetComponent<SpriteRenderer>().sprite = back_filling[2];
                uimanage.send_cart_health_details(1);
            }
            else if (Player_cart_health > 8 && Player_cart_health <= 16)
            {
                front_fill_item.GetComponent<SpriteRenderer>().sprite = front_filling[1];
                back_fill_item.GetComponent<SpriteRenderer>().sprite = back_filling[1];
                uimanage.send_cart_health_details(2);
            }
            else
            {
                front_fill_item.GetComponent<SpriteRenderer>().sprite = front_filling[0];
                back_fill_item.GetComponent<SpriteRenderer>().sprite = back_filling[0];
                uimanage.send_cart_health_details(3);
            }
            // Rebind makes the Animator rebind its animated properties after the fill sprites
            // change.
            p_img.GetComponent<Animator>().Rebind();
        }
        else
        {
            // Second cart: the bands widen to 1..16, 17..33 and above 33.
            if (Player_cart_health <= 0)
            {
                front_fill_item.GetComponent<SpriteRenderer>().sprite = null;
                back_fill_item.GetComponent<SpriteRenderer>().sprite = null;
                uimanage.send_cart_health_details(0);
            }
            else if (Player_cart_health > 0 && Player_cart_health <= 16)
            {
                front_fill_item.GetComponent<SpriteRenderer>().sprite = front_filling[2];
                back_fill_item.GetComponent<SpriteRenderer>().sprite = back_filling[2];
                uimanage.send_cart_health_details(1);
            }
            else if (Player_cart_health > 16 && Player_cart_health <= 33)
            {
                front_fill_item.GetComponent<SpriteRenderer>().sprite = front_filling[1];
                back_fill_item.GetComponent<SpriteRenderer>().sprite = back_filling[1];
                uimanage.send_cart_health_details(2);
            }
            else
            {
                front_fill_item.GetComponent<SpriteRenderer>().sprite = front_filling[0];
                back_fill_item.GetComponent<SpriteRenderer>().sprite = back_filling[0];
                uimanage.send_cart_health_details(3);
            }
            p_img.GetComponent<Animator>().Rebind();
        }
    }
    /// <summary>
    /// Runs before most animation changes. It hides the basket bubble once nothing is left to hand
    /// over, and forces red plates for an outside order.
    /// </summary>
    void dialog_checking()
    {
        if (transform.FindChild("request_bg_1").gameObject.activeSelf && !Player_hand_full && player_hand_counter_count == 0 && !wphold.player_fill_basket_counter)
            transform.FindChild("request_bg_1").gameObject.SetActive(false);

        // Sets both the front and back plate red at once. A walk method that then picks the plate
        // colour gives the same result for this case.
        if (player_move_for_outside && Player_hand_full)
        {
            plate_front.GetComponent<SpriteRenderer>().sprite = red_plate_front;
            plate_back.GetComponent<SpriteRenderer>().sprite = red_plate_back;
        }
    }

    /// <summary>
    /// Mirrors the body, then gives each text label and popup x scale -1. Combined with the
    /// mirrored parent, the labels end up unmirrored on screen.
    /// </summary>
    public void set_text_label_neg()
    {
        hand_full_anim.transform.localScale = new Vector3(-1f, 1f, 1f);
        this.gameObject.transform.localScale = new Vector3(-1f, 1f, 1f);
        cart_empty_anim.transform.localScale = new Vector3(-1f, 1f, 1f);
        transform.FindChild("request_bg_3/orderNumber").transform.localScale = new Vector3(-1f, 1f, 1f);
        transform.FindChild("request_bg_2/1/check").transform.localScale = new Vector3(-1f, 1f, 1f);
        transform.FindChild("request_bg_2/2/check").transform.localScale = new Vector3(-1f, 1f, 1f);
        transform.FindChild("request_bg_2/3/check").transform.localScale = new Vector3(-1f, 1f, 1f);
        transform.FindChild("request_bg_1/orderNumber").transform.localScale = new Vector3(-1f, 1f, 1f);
    }

    /// <summary>
    /// Counterpart of set_text_label_neg: puts the body and every label back to scale +1.
    /// </summary>
    public void set_text_label_positive()
    {
        hand_full_anim.transform.localScale = new Vector3(1f, 1f, 1f);
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        cart_empty_anim.transform.localScale = new Vector3(1f, 1f, 1f);
        transform.FindChild("request_bg_3/orderNumber").transform.localScale = new Vector3(1f, 1f, 1f);
        transform.FindChild("request_bg_2/1/check").transform.localScale = new Vector3(1f, 1f, 1f);
        transform.FindChild("request_bg_2/2/check").transform.localScale = new Vector3(1f, 1f, 1f);
        transform.FindChild("request_bg_2/3/check").transform.localScale = new Vector3(1f, 1f, 1f);
        transform.FindChild("request_bg_1/orderNumber").transform.localScale = new Vector3(1f, 1f, 1f);
    }
}
