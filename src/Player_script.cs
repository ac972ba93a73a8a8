/*
 * Drives one player character in a Unity scene. Start loads its speed and cart capacity by
 * reflection and caches the waypoint holder and UI manager, which most later methods read, so it
 * must run before them. Each walk or idle method records a facing, re-layers the child sprites,
 * hides the extra children, picks cart, plate or wiper sprites and an animator state, then mirrors
 * the object with a -1 or 1 x scale. Floating texts show request counts and charges, and are
 * turned off again by coroutines. cart_health_calculation maps the cart's health to four fill
 * levels for both the sprites and the UI. dialog_checking restarts a delayed tutorial hint and
 * hides request bubbles that no longer apply.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public class Player_script : MonoBehaviour {
	public int player_collect_money;
	public int player_lost_money;
	/// <summary>
	/// Object that the per-object setup method is invoked on in Start; nothing else in this class
	/// reads it.
	/// </summary>
	private counter_details fc_details;
    public int Player_cart_health;
    public int Player_cart_max_health;
    public bool player_cart_empty;
    public bool Player_hand_full;
    /// <summary>
    /// Food_counter_name_list is read by store_tutorial to decide whether the store hint should
    /// appear.
    /// </summary>
    public List<string> Food_counter_filling_list = new List<string>();
    public List<string> Food_counter_name_list = new List<string>();
    /// <summary>
    /// Filled in place by the reflected setup method in Start: index 0 is parsed as movement speed
    /// and index 1 as the cart's maximum health.
    /// </summary>
    public List<string> Player_detail_list = new List<string>();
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
    public GameObject p_img;
    /// <summary>
    /// Overwritten in Start from PlayerPrefs, where a missing key reads as 0. A value of 1 selects
    /// the cart1 sprites and the 8/16 health bands; any other value selects cart2 and the 16/33
    /// bands.
    /// </summary>
    private int  player_upgrade=1;
    public Sprite cart1_front, cart1_back, cart2_front, cart2_back, wiper_front1, wiper_back1, wiper_front2, wiper_back2;
    /// <summary>
    /// Indexed by check_player_facing to set sorting orders and by false_player_child to hide
    /// children, so each slot's position in the array decides its layer offset.
    /// </summary>
    public GameObject[] player_child = new GameObject[8];
    public GameObject player_cart;
    public GameObject front_fill_item, back_fill_item, plate_front, plate_back, wiper;
    /// <summary>
    /// Index 0 is shown for the fullest cart band and index 2 for the least full, as
    /// cart_health_calculation picks them.
    /// </summary>
    public Sprite[] front_filling=new Sprite[3];
    public Sprite[] back_filling = new Sprite[3];
    public Sprite basket_req, patty_req;
    public GameObject hand_full_anim ,cart_empty_anim;
    /// <summary>
    /// 1 means front-facing and 2 back-facing; check_player_facing treats any value other than 1 as
    /// back-facing.
    /// </summary>
    public int facing_set = 1;
	
    private wayPointHolder wphold;
	private UIManager uimanage;
    public Sprite silver_plate_front, silver_plate_back, red_plate_front, red_plate_back;
	
	void Start()
	{
        player_start_cleaning = false;
		
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder>();
		uimanage = GameObject.Find ("UI Root").GetComponent <UIManager>();

        fc_details = new counter_details();

		// The setup method's name is the GameObject name plus "_fn"; an object named "Player"
		// would call counter_details.Player_fn with the list as its single argument. If no such
		// public method exists, GetMethod returns null and the Invoke call throws.
		object[] infoArray = { Player_detail_list};
		typeof(counter_details).
			GetMethod(gameObject.name + "_fn").
			Invoke(fc_details, infoArray);

        // The two entries must hold parseable numbers, or float.Parse and int.Parse throw and the
        // rest of Start does not run.
        GetComponent<waypointMover>().movementSpeed = float.Parse(Player_detail_list[0]);
        Player_cart_max_health=int.Parse(Player_detail_list[1]);

        // The cart starts empty at health 0, so the cart_health_calculation call below clears the
        // fill sprites and reports level 0 to the UI.
        player_cart_empty = true;
        Player_cart_health = 0;
        player_upgrade = PlayerPrefs.GetInt("player_upgrade");
        // All three request bubbles start hidden; show_basket_dialog and front_plate_idle_anim
        // turn bubble 1 on later.
        transform.FindChild("request_bg_1").gameObject.SetActive(false);
        transform.FindChild("request_bg_2").gameObject.SetActive(false);
        transform.FindChild("request_bg_3").gameObject.SetActive(false);
        if (player_upgrade == 1)
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        }
        else
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;

        }
        facing_set = 1;
        // The body's own sortingOrder is the base that the child sprites are stacked around.
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        cart_health_calculation();
        dialog_checking();
	}
    /// <summary>
    /// Front-facing walk. The animation is chosen in priority order: a plate walk if the hands are
    /// full outside the store (red plate for an outside delivery, silver otherwise), else a wiper
    /// walk if heading to the cleaner with cleaning started (cleaner_upgrade 1 picks the first
    /// wiper sprite), else the plain cart walk.
    /// </summary>
    public void change_img_to_1()
    {
        dialog_checking();
        facing_set = 1;
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        false_player_child();
        if (player_upgrade == 1)
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        }
        else
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
        }
        if (Player_hand_full && !wphold.player_in_store)
        {
            if (player_move_for_outside)
            {
                plate_front.GetComponent<SpriteRenderer>().sprite = red_plate_front;
            }
            else
            {
                plate_front.GetComponent<SpriteRenderer>().sprite = silver_plate_front;
            }
            p_img.GetComponent<Animator>().Play("front_walk_plate");
        }
        else if (player_move_to_cleaner && player_start_cleaning)
        {
            if (PlayerPrefs.GetInt("cleaner_upgrade") == 1)
            {
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_front1;
            }
            else
            {
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_front2;

            }
            p_img.GetComponent<Animator>().Play("wiper_front_walk");
        }
        else
        {
            p_img.GetComponent<Animator>().Play("front_walk_cart");
        }
        // set_text_label_positive below sets these scales again, along with the text children.
        hand_full_anim.transform.localScale = new Vector3(1F, 1F, 1F);
        gameObject.transform.localScale = new Vector3(1F,1F, 1F);
        
        set_text_label_positive();
    
    }
    /// <summary>
    /// Same choices as change_img_to_1, but the object is mirrored with an x scale of -1, and
    /// set_text_label_neg flips the text children back so their numbers do not read mirrored.
    /// </summary>
    public void change_img_to_1_rotate()
    {
        // dialog_checking does not read facing_set, so setting it before or after that call makes
        // no difference.
        facing_set = 1;
        dialog_checking();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        false_player_child();
        if (player_upgrade == 1)
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        }
        else
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
        }
        if (Player_hand_full && !wphold.player_in_store)
        {
            if (player_move_for_outside)
            {
                plate_front.GetComponent<SpriteRenderer>().sprite = red_plate_front;
            }
            else
            {
                plate_front.GetComponent<SpriteRenderer>().sprite = silver_plate_front;
            }
            p_img.GetComponent<Animator>().Play("front_walk_plate");
        }
        else if (player_move_to_cleaner && player_start_cleaning)
        {
            if (PlayerPrefs.GetInt("cleaner_upgrade") == 1)
            {
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_front1;
            }
            else
            {
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_front2;

            }
            p_img.GetComponent<Animator>().Play("wiper_front_walk");
        }
        else
        {
            p_img.GetComponent<Animator>().Play("front_walk_cart");
        }
        hand_full_anim.transform.localScale = new Vector3(-1F, 1F, 1F);
        gameObject.transform.localScale = new Vector3(-1F, 1F, 1F);
        
            
        set_text_label_neg();
    }
    /// <summary>
    /// Back-facing walk. facing_set 2 makes check_player_facing put several children below the base
    /// order, so they are drawn behind the body, and the back cart, plate and wiper sprites are
    /// used.
    /// </summary>
    public void change_img_to_2()
    {
        facing_set = 2;
        dialog_checking();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        false_player_child();
        if (player_upgrade == 1)
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
        }
        else
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;

        }
        if (Player_hand_full && !wphold.player_in_store)
        {
            if (player_move_for_outside)
            {
                plate_back.GetComponent<SpriteRenderer>().sprite = red_plate_back;
            }
            else
            {
                plate_back.GetComponent<SpriteRenderer>().sprite = silver_plate_back;
            }
            p_img.GetComponent<Animator>().Play("back_walk_plate");
        }
        else if (player_move_to_cleaner && player_start_cleaning)
        {
            if (PlayerPrefs.GetInt("cleaner_upgrade") == 1)
            {
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_back1;
            }
            else
            {
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_back2;

            }
            p_img.GetComponent<Animator>().Play("wiper_back_walk");
        }
        else
        {
            p_img.GetComponent<Animator>().Play("back_walk_cart");
        }
        hand_full_anim.transform.localScale = new Vector3(1F, 1F, 1F);
        gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
        
        set_text_label_positive();
    }
    /// <summary>
    /// Back-facing walk mirrored with an x scale of -1; the sprite choices are the same as in
    /// change_img_to_2.
    /// </summary>
    public void change_img_to_2_rotate()
    {
        facing_set = 2;
        dialog_checking();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        false_player_child();
        if (player_upgrade == 1)
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
        }
        else
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
        }
        if (Player_hand_full && !wphold.player_in_store)
        {
            if (player_move_for_outside)
            {
                plate_back.GetComponent<SpriteRenderer>().sprite = red_plate_back;
            }
            else
            {
                plate_back.GetComponent<SpriteRenderer>().sprite = silver_plate_back;
            }
            p_img.GetComponent<Animator>().Play("back_walk_plate");
        }
        else if (player_move_to_cleaner && player_start_cleaning)
        {
            if (PlayerPrefs.GetInt("cleaner_upgrade") == 1)
            {
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_back1;
            }
            else
            {
                wiper.GetComponent<SpriteRenderer>().sprite = wiper_back2;

            }
            p_img.GetComponent<Animator>().Play("wiper_back_walk");
        }
        else
        {
            p_img.GetComponent<Animator>().Play("back_walk_cart");
        }
        hand_full_anim.transform.localScale = new Vector3(-1F, 1F, 1F);
        gameObject.transform.localScale = new Vector3(-1F,1F, 1F);
        
        set_text_label_neg(); 
    }


    /// <summary>
    /// Changes neither facing_set nor the sorting orders; it only hides the extra children, resets
    /// the scale and plays the front idle state.
    /// </summary>
    public void front_idle_anim()
    {
        dialog_checking();
        false_player_child();
        gameObject.transform.localScale = new Vector3(1F,1F, 1F);
       
        set_text_label_positive();
        p_img.GetComponent<Animator>().Play("front_idle");
    }
    /// <summary>
    /// With empty hands this does a full front-facing reset into the standing idle. When holding
    /// bakery items it only rewrites bubble 1's sprite and count, without showing the bubble or
    /// changing the animation.
    /// </summary>
    public void ideal_stand_front_anim()
    {
        dialog_checking();
        if (!Player_hand_full)
        {
            false_player_child();
            facing_set = 1;
            check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
            if (player_upgrade == 1)
            {
                player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
            }
            else
            {
                player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
            }
            gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
           
            set_text_label_positive();
            p_img.GetComponent<Animator>().Play("ideal_stand_front");
        }
        else if (player_hand_counter_name == "bakery" && Player_hand_full)
        {
            transform.FindChild("request_bg_1/img_request").GetComponent<SpriteRenderer>().sprite = patty_req;
            transform.FindChild("request_bg_1/orderNumber").GetComponent<TextMesh>().text = player_hand_counter_count.ToString();
        }
    }

    /// <summary>
    /// Resets only the front cart sprite and the scales; it plays no animation, calls neither
    /// check_player_facing nor false_player_child, and leaves the sorting from the last facing
    /// change in place.
    /// </summary>
    public void outsider_request_fill_cart_img()
    {
        facing_set = 1;
        if (player_upgrade == 1)
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        }
        else
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
        }
     
       
        hand_full_anim.transform.localScale = new Vector3(1F, 1F, 1F);
        gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
        
        set_text_label_positive();
    }
    /// <summary>
    /// Like the empty-hands branch of ideal_stand_front_anim, but it skips dialog_checking and the
    /// hand check, so it resets to the standing idle whatever is carried.
    /// </summary>
    public void outside_store_anim()
    {
        false_player_child();
        facing_set = 1;
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        if (player_upgrade == 1)
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        }
        else
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
        }
        gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
        
        set_text_label_positive();
        p_img.GetComponent<Animator>().Play("ideal_stand_front");
    }
    /// <summary>
    /// With empty hands it shows the front cart and the standing idle; with full hands it plays the
    /// plate idle and leaves the cart sprite as it was.
    /// </summary>
    public void on_juice_counter_idle_anim()
    {
        
        dialog_checking();
        if (!Player_hand_full)
        {
            facing_set = 1;
            false_player_child();
            check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
            if (player_upgrade == 1)
            {
                player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
            }
            else
            {
                player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;

            }
            gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
          
            p_img.GetComponent<Animator>().Play("ideal_stand_front");
        }
        else
        {
            facing_set = 1;
            false_player_child();
            check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
            p_img.GetComponent<Animator>().Play("front_plate_idle");
            gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
        }
        set_text_label_positive();
    }
    /// <summary>
    /// Plate idle: the plate is red when heading outside and silver otherwise. For bakery items
    /// held in full hands, bubble 1 is also filled with the patty sprite and the held count, then
    /// shown.
    /// </summary>
    public void front_plate_idle_anim()
    {
        dialog_checking();
        facing_set = 1;
        false_player_child();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        
        gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
       
        set_text_label_positive();
        if (player_move_for_outside)
        {
            plate_front.GetComponent<SpriteRenderer>().sprite = red_plate_front;
        }
        else
        {
            plate_front.GetComponent<SpriteRenderer>().sprite = silver_plate_front;
        }
        p_img.GetComponent<Animator>().Play("front_plate_idle");
        if (player_hand_counter_name == "bakery" && Player_hand_full)
        {
            transform.FindChild("request_bg_1/img_request").GetComponent<SpriteRenderer>().sprite = patty_req;
            transform.FindChild("request_bg_1/orderNumber").GetComponent<TextMesh>().text = player_hand_counter_count.ToString();
            transform.FindChild("request_bg_1").gameObject.SetActive(true);
        }


    }
    /// <summary>
    /// Front-facing pose with the cart sprite for the current upgrade, followed by the add-food
    /// animation.
    /// </summary>
    public void add_food_to_counter_anim()
    {
        dialog_checking();
        facing_set = 1;
        false_player_child();
        check_player_facing(GetComponent<SpriteRenderer>().sortingOrder);
        gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
       
         
        set_text_label_positive();
        if (player_upgrade == 1)
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
        }
        else
        {
            player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
        }
        p_img.GetComponent<Animator>().Play("add_food_to_counter");
    }

    /// <summary>
    /// Only runs outside the store. It sets the shared SoundHandler.ishand_full flag, shows both
    /// floating texts, and starts a timer that hides them after 3 seconds. Each call starts its own
    /// timer, so after a repeat call the texts are hidden when the earliest timer ends.
    /// </summary>
    public void hand_full_anim_play()
    {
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
        yield return new WaitForSeconds(3);
        transform.FindChild("hand_full_anim/anim_1").gameObject.SetActive(false);
        transform.FindChild("hand_full_anim/anim_2").gameObject.SetActive(false);
    }
    /// <summary>
    /// Sets the same SoundHandler.ishand_full flag as hand_full_anim_play, and unlike it has no
    /// in-store check; the two texts are hidden after 3 seconds.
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
        yield return new WaitForSeconds(3);
        transform.FindChild("cart_empty_anim/anim_1").gameObject.SetActive(false);
        transform.FindChild("cart_empty_anim/anim_2").gameObject.SetActive(false);
    }
    /// <summary>
    /// Plays the front idle at once, then plays the front idle state again 2 seconds later through
    /// after_bill_rec_idle.
    /// </summary>
    public void cash_bill_recieve_anim()
    {
        front_idle_anim();
        StartCoroutine("after_bill_rec_idle");
    }
    IEnumerator after_bill_rec_idle()
    {
        yield return new WaitForSeconds(2);
        p_img.GetComponent<Animator>().Play("front_idle");
    }


   /// <summary>
   /// Hides bubble 1, then re-poses. If bakery items are still held, ideal_stand_front_anim
   /// rewrites the bubble's contents but the bubble stays hidden.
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
   /// <summary>
   /// Both texts are written before they are shown; a loss of 25 displays as "-25". The loss is
   /// then reset to 0 so the next charge starts from zero, and the texts hide after 3 seconds.
   /// </summary>
   public void dustbin_charges_anim()
   {
       dialog_checking();
       transform.FindChild("dustbin_anim/anim_1").gameObject.GetComponent<TextMesh>().text = "-" + player_lost_money;
       transform.FindChild("dustbin_anim/anim_2").gameObject.GetComponent<TextMesh>().text = "-" + player_lost_money;
       transform.FindChild("dustbin_anim/anim_1").gameObject.SetActive(true);
       transform.FindChild("dustbin_anim/anim_1").GetComponent<Animator>().Play("move_up");
       transform.FindChild("dustbin_anim/anim_2").gameObject.SetActive(true);
       transform.FindChild("dustbin_anim/anim_2").GetComponent<Animator>().Play("move_up2");
       player_lost_money = 0;
       StartCoroutine("stop_anim_dustbin_charge");
   }
   IEnumerator stop_anim_dustbin_charge()
   {
       yield return new WaitForSeconds(3);
       transform.FindChild("dustbin_anim/anim_1").gameObject.SetActive(false);
       transform.FindChild("dustbin_anim/anim_2").gameObject.SetActive(false);
   }

   /// <summary>
   /// Shows bubble 1 with the basket sprite and the given count, for example "3" for count 3.
   /// </summary>
   public void show_basket_dialog(int count)
   {
       transform.FindChild("request_bg_1/img_request").GetComponent<SpriteRenderer>().sprite = basket_req;
       transform.FindChild("request_bg_1/orderNumber").GetComponent<TextMesh>().text =count.ToString();
       transform.FindChild("request_bg_1").gameObject.SetActive(true);
   }
   public void counter_clean_anim()
   {
       dialog_checking();
      p_img.GetComponent<Animator>().Play("clean_up");
   }

    /// <summary>
    /// Front (facing_set 1): child 4 sits at the base, 0 and 8 at +1, 1 and 7 at +2, and 2 and 5 at
    /// +3; a base of 10 gives 10, 11, 11, 12, 12, 13, 13. Back: 4 at the base, 0 at +1, 3 at -1, 1,
    /// 7 and 6 at -2, and 5 at -3, so those children are drawn behind the body. Each branch leaves
    /// some other children's orders unchanged.
    /// </summary>
    private void check_player_facing(int layer_no)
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
    /// Deactivates every child from index 1 on; index 0 is never touched here.
    /// </summary>
    private void false_player_child()
    {
        for (int i = 1; i < player_child.Length; i++)
        {
            player_child[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Bands for upgrade 1: health 0 or less gives level 0 with no fill sprites, 1-8 gives level 1,
    /// 9-16 level 2, and above 16 level 3. Other upgrades use 1-16, 17-33 and above 33. For
    /// example, health 20 is level 3 with upgrade 1 but level 2 otherwise. The level is sent to the
    /// UI, and the animator is rebound after the sprite swap.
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
            p_img.GetComponent<Animator>().Rebind();
        }
        else
        {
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
    /// In mode 1, level 1, no tutorial timer is started. Otherwise store_tutorial is stopped and
    /// restarted by name, so its 5-second wait starts again on every call. Bubble 1 is then hidden
    /// only if the hands are empty, the held count is 0 and no basket counter is being filled. An
    /// outside delivery with full hands forces both plates red.
    /// </summary>
    void dialog_checking()
    {
        if (home_script.mode_no == 1 && home_script.mode1_level_no == 1)
        {
        }
        else
        {
            StopCoroutine("store_tutorial");
            StartCoroutine("store_tutorial");
        }
        if (transform.FindChild("request_bg_1").gameObject.activeSelf == true && !Player_hand_full && player_hand_counter_count == 0 && !wphold.player_fill_basket_counter)
        {
            transform.FindChild("request_bg_1").gameObject.SetActive(false);
        }
        if (player_move_for_outside && Player_hand_full)
        {
            plate_front.GetComponent<SpriteRenderer>().sprite = red_plate_front;
            plate_back.GetComponent<SpriteRenderer>().sprite = red_plate_back;

        }

    }



    /// <summary>
    /// The object is mirrored with an x scale of -1, and each floating text and request label also
    /// gets -1. The two flips cancel, so the text reads normally while the body faces the other
    /// way.
    /// </summary>
    public void set_text_label_neg()
    {
        hand_full_anim.transform.localScale = new Vector3(-1F, 1F, 1F);
        gameObject.transform.localScale = new Vector3(-1F, 1F, 1F);
        cart_empty_anim.transform.localScale = new Vector3(-1F,1F, 1F);
        transform.FindChild("request_bg_3/orderNumber").transform.localScale = new Vector3(-1F, 1F, 1F);
        transform.FindChild("request_bg_2/1/check").transform.localScale = new Vector3(-1F, 1F, 1F);
        transform.FindChild("request_bg_2/2/check").transform.localScale = new Vector3(-1F, 1F, 1F);
        transform.FindChild("request_bg_2/3/check").transform.localScale = new Vector3(-1F, 1F, 1F);
        transform.FindChild("request_bg_1/orderNumber").transform.localScale = new Vector3(-1F, 1F, 1F);
       
    }
    /// <summary>
    /// Restores a scale of 1 on the object and on every label that set_text_label_neg flips.
    /// </summary>
    public void set_text_label_positive()
    {
        hand_full_anim.transform.localScale = new Vector3(1F, 1F, 1F);
        gameObject.transform.localScale = new Vector3(1F, 1F, 1F);
        cart_empty_anim.transform.localScale = new Vector3(1F, 1F, 1F);
        transform.FindChild("request_bg_3/orderNumber").transform.localScale = new Vector3(1F, 1F, 1F);
        transform.FindChild("request_bg_2/1/check").transform.localScale = new Vector3(1F, 1F, 1F);
        transform.FindChild("request_bg_2/2/check").transform.localScale = new Vector3(1F, 1F, 1F);
        transform.FindChild("request_bg_2/3/check").transform.localScale = new Vector3(1F, 1F, 1F);
        transform.FindChild("request_bg_1/orderNumber").transform.localScale = new Vector3(1F, 1F, 1F);
      
    }
    /// <summary>
    /// Fires only after 5 seconds with no further dialog_checking call. It asks the UI to play the
    /// store animation when the cart is empty, at least one counter name is known, and
    /// "Food_counter2000" is not among them. The UIManager is looked up again here instead of using
    /// the cached uimanage.
    /// </summary>
    IEnumerator store_tutorial()
    {
        yield return new WaitForSeconds(5);
        if(Player_cart_health<=0 && Food_counter_name_list.Count>0 && !Food_counter_name_list.Contains("Food_counter2000"))
        GameObject.Find("UI Root").GetComponent<UIManager>().store_anim_true();

    }
}
