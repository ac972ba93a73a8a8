/*
 * Drives one shopper's trip through a Unity store scene by building waypoint routes for the
 * sibling wayMover_mode4 and reacting at each stop. Start chooses an entry path from customer_type
 * and, for most shoppers, sends them to the basket entry queue. Once a basket is taken, start_on
 * and move_to_target walk the request lists held by the sibling customer_mode4 one counter at a
 * time. At each counter the shopper either takes stock at once and adds its price to
 * total_money_given, or joins a name-keyed queue and runs the BarProgress patience bar. When the
 * lists empty, move_to_counter goes to the cash counter, and exit_with_cash, exit_without_cash,
 * go_back_customer and the other exits update static level counters that stop the timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Needs wayMover_mode4, customer_mode4, BoxCollider2D and SpriteRenderer on the same object, plus
/// children named request_bg, request_item, request_bg_2 and thief_icon. Queues on counters store
/// this object's name, so names must be unique for GameObject.Find to reach the right shopper.
/// </summary>
public class wayHolder_mode4 : MonoBehaviour {
  /// <summary>
  /// Running value of the items picked so far. Prices come from get_counter_details[1] or from the
  /// fixed cake prices. It is paid to the player in exit_with_cash and added to player_lost_money
  /// on the exits without cash. Zero after shopping means the shopper skips the cash counter.
  /// </summary>
  public int total_money_given;
  public GameObject basket_load;
  public GameObject basket_layer;
  public GameObject basket_counter;
  public GameObject CustomerBar;
  public GameObject item_lost;
  /// <summary>
  /// Instance of the CustomerBar prefab, parented to this shopper while a patience bar runs. It is
  /// destroyed when the wait ends.
  /// </summary>
  private GameObject fillbar;
  /// <summary>
  /// Handle returned by StartCoroutine in add_bar_to_customer, kept so slipped_customer_go_back can
  /// stop that exact BarProgress run.
  /// </summary>
  private Coroutine bar_routine;
  /// <summary>
  /// curr_start_index and curr_end_index hold the previous destination's dest_* values. They
  /// describe where the shopper stands in the row it is leaving.
  /// </summary>
  private int curr_start_index;
  private int curr_end_index;
  /// <summary>
  /// Sibling index of the target waypoint in its row, and the number of children after it.
  /// move_to_target compares these to pick move_left or move_right.
  /// </summary>
  private int dest_start_index;
  private int dest_end_index;
  /// <summary>
  /// Counter numbers used to build "Food_counter", "way " and "waypoint " names. move_to_target
  /// shifts the old destination into current_point_value before reading the next one.
  /// </summary>
  private int current_point_value;
  public int destination_point_value;
  /// <summary>
  /// Random.Range(1, 3) with ints gives 1 or 2. A value of 1 uses the "L" entry and exit waypoints,
  /// 2 uses the "R" ones.
  /// </summary>
  private int random_left_right_come;
  /// <summary>
  /// Place in whichever queue the shopper last joined, with 0 at the front.
  /// reset_customer_queue_oncounter and the other reset methods lower it for everyone in a queue
  /// when its head leaves.
  /// </summary>
  public int customer_waiting_num;
  public float current_time;
  public bool customer_on_counter;
  public bool player_reached_counter;
  public bool exit_without_cash_bool;
  public bool end_customer;
  public bool drop_basket;
  /// <summary>
  /// Set by remove_food_item_gen_next when the next request names the same item just taken.
  /// wait_on_Foodcounter then queues and waits at once instead of checking the shopper's place in
  /// line.
  /// </summary>
  private bool on_same_counter;
  /// <summary>
  /// True while the shopper is in the basket entry queue. BarProgress then watches basket stock
  /// rather than food counters.
  /// </summary>
  private bool customer_on_bask_counter;
  /// <summary>
  /// Set when the entry wait times out, so go_back_customer leaves through "way 0_b_out".
  /// </summary>
  private bool go_back_without_entry;
  private Component[] child_desti_parent;
  private Component[] child_curr_parent;
  private GameObject desti_parent_go;
  public Sprite happy_smile;
  public Sprite normal_smile;
  public Sprite sad_smile;
  private counter_details_mode4 fc_details;
  private customer_manager_mode4 cust_manage_obj;
  private counter_img_manager_mode4 count_img_obj;
  private basket_entry_counter_mode4 bask_count_obj;
  private wayPointHolder_mode4 wphold;
  private wayMover_mode4 waymove_obj;
  private Player_script_mode4 p_obj;
  public bool forget_item;
  public wayPoint cust_forget_item_waypoint;
  public bool prank_on_process;
  public bool thief_on_entry;
  public bool thief_on_process;
  public bool gen_next_customer_seq;
  public GameObject img_go;
  private int extra_move_cal;
  /// <summary>
  /// Becomes true once any patience bar starts. exit_with_cash adds its 5-coin bonus only while
  /// this is still false, so only shoppers who never had to wait get it.
  /// </summary>
  private bool no_bar_check;
  private UIManager uiob;
  public bool exit_customer;
  public bool listen_music_done;
  /// <summary>
  /// Set by every branch of BarProgress that ends the wait by serving. After the loop, the
  /// leave-or-pay decision runs only while this is false.
  /// </summary>
  private bool stop_corr;
  /// <summary>
  /// Counter whose queue the shopper was in when its bar started, or null at the cash counter.
  /// After a timeout it decides which queue count to lower.
  /// </summary>
  private GameObject save_request_counter;
  private GameObject save_request_counter_2;
  /// <summary>
  /// Set once the bill has been handled at the cash counter, so a timeout afterwards does not lower
  /// the cash queue count again.
  /// </summary>
  private bool cust_wait_bool_counter;
  /// <summary>
  /// Count of consecutive "way_holderN" objects found by calculate_max_row, starting at
  /// way_holder1.
  /// </summary>
  private int get_max_row;
  /// <summary>
  /// Limits drop_item_on_floor to one drop in this shopper's life.
  /// </summary>
  private bool single_drop;
  private GameObject item_lost_go;
  public wayPoint item_lost_waypoint;
  private string item_lost_waypoint_name;
  public string customer_type = string.Empty;
  public string customer_category = string.Empty;
  /// <summary>
  /// Filled by the reflected counter_details_mode4 methods. Index 0 is parsed as extra wait seconds
  /// and index 1 as a price.
  /// </summary>
  public List<string> get_counter_details = new List<string>();
  public List<wayPoint> waypoints = new List<wayPoint>();
  public List<wayPoint> start_way = new List<wayPoint>();
  /// <summary>
  /// Child wayPoints of the destination row and of the previous destination row. Routes index into
  /// them by sibling index.
  /// </summary>
  private List<wayPoint> save_waypoints_dest = new List<wayPoint>();
  private List<wayPoint> save_waypoints_curr = new List<wayPoint>();
  /// <summary>
  /// Direction handed to extra_move_customer: 1 from move_left, 2 from move_right.
  /// </summary>
  private int get_direction_move = 1;
  public float wait_time = 5f;
  public float max_time = 100f;
  public float wait_for_listen_music = 5f;
  /// <summary>
  /// True until the first move_to_target call, which uses the fixed entry path past "way 0_10"
  /// instead of a left/right choice.
  /// </summary>
  private bool init_start = true;
  public bool init_basket_get = true;
  private string desti_parent_value = string.Empty;
  private string curr_parent_value = string.Empty;
  public string target_name = string.Empty;
  public string parent_drop_basket_name = string.Empty;
  public string name_listen = string.Empty;
  public string cust_name = string.Empty;
  public bool outsider_served;
  /// <summary>
  /// Dust alpha carried between create_dust_on_floor calls.
  /// </summary>
  private float alpha_value;
  // Use this for initialization

  void Start() {
    // Hides the basket in the shopper's hand until start_on sets alpha back to 1 after the basket
    // is picked up.
    img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
    wait_for_listen_music = 5f;
    this.fc_details = new counter_details_mode4();
    // Every lookup below needs these exact object names in the scene. A missing one leaves the
    // reference null, and the first use throws.
    this.uiob = GameObject.Find("UI Root").GetComponent<UIManager>();
    this.bask_count_obj = GameObject.Find("movein_basket").GetComponent<basket_entry_counter_mode4>();
    this.cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode4>();
    this.count_img_obj = GameObject.Find("counter_img_manager").GetComponent<counter_img_manager_mode4>();
    this.wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>();
    this.waymove_obj = this.GetComponent<wayMover_mode4>();
    this.p_obj = GameObject.Find("Player").GetComponent<Player_script_mode4>();
    this.on_same_counter = false;
    this.max_time = 100f;
    this.current_time = 0f;
    this.random_left_right_come = UnityEngine.Random.Range(1, 3);
    // Outsiders skip the basket counter and walk straight in along the three "way in_" points,
    // starting from a fixed spot.
    if (this.customer_type == "outsider") {
      this.init_basket_get = false;
      this.gameObject.transform.localPosition = new Vector3(-9.7f, 1.5f, 0f);
      this.waypoints = new List<wayPoint>();
      this.waypoints.Add(GameObject.Find("way in_01").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way in_02").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way in_03").GetComponent<wayPoint>());
      this.moving();
    } else {
      // The entry side picks both the start position and the first two waypoints. Waypoints is
      // emptied here because move_to_bask_counter or the thief branch appends start_way to it.
      if (this.random_left_right_come == 1) {
        this.gameObject.transform.localPosition = new Vector3(-1.741676f, 8f, 0f);
        this.waypoints = new List<wayPoint>();
        this.start_way.Add(GameObject.Find("way 0_1L").GetComponent<wayPoint>());
        this.start_way.Add(GameObject.Find("way 0_1L2").GetComponent<wayPoint>());
      } else {
        this.gameObject.transform.localPosition = new Vector3(11.7f, 0f, 0f);
        this.waypoints = new List<wayPoint>();
        this.start_way.Add(GameObject.Find("way 0_1R").GetComponent<wayPoint>());
        this.start_way.Add(GameObject.Find("way 0_1R2").GetComponent<wayPoint>());
      }
      // Thieves go in by way of "way 0_back_thief" and "way 0_10_thief". All others go by way of
      // "way 0_100". Both routes end at "way 0_10".
      if (this.customer_type == "thief") {
        this.start_way.Add(GameObject.Find("way 0_back_thief").GetComponent<wayPoint>());
        this.start_way.Add(GameObject.Find("way 0_10_thief").GetComponent<wayPoint>());
        this.start_way.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
      } else {
        this.start_way.Add(GameObject.Find("way 0_100").GetComponent<wayPoint>());
        this.start_way.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
      }
      // A thief starts its route at once, with its request icon transparent and the thief icon
      // off. thief_on_entry marks that it has not yet started shopping.
      if (this.customer_type == "thief") {
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        this.transform.FindChild("thief_icon").gameObject.SetActive(false);
        this.init_basket_get = false;
        this.thief_on_entry = true;
        for (int index = 0; index < this.start_way.Count; index++) {
          this.waypoints.Add(this.start_way[index]);
        }
        this.moving();
      } else {
        this.move_to_bask_counter();
      }
      // Counts rows once here; extra_move_customer zeroes and recounts before each use.
      this.calculate_max_row();
    }
    // setting initial value on UI-->
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    // The request bubbles stay hidden until start_on or a counter handler turns them on.
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    this.transform.FindChild("request_bg_2").gameObject.SetActive(false);
    // <--
    this.extra_move_cal = UnityEngine.Random.Range(1, 2);
  }

  /// <summary>
  /// Runs after the basket is taken (or from thief_start_enter). Non-thieves play the pick
  /// animation and show the basket, then every shopper clears its queue state, shows the request
  /// and heads for the first counter.
  /// </summary>
  private IEnumerator start_on() {
    if (this.customer_type != "thief") {
      yield return new WaitForSeconds(0.1f);
      this.GetComponent<customer_mode4>().basket_pick_anim();
      yield return new WaitForSeconds(0.5f);
      this.img_go.GetComponent<Animator>().enabled = true;
      // basket rendering set to visible
      this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    }
    this.reset_before_start_on();
    // Restores normal facing, since add_bar_to_customer mirrors outsiders with a -1 x scale.
    this.transform.localScale = new Vector3(1f, 1f, 1f);
    this.transform.FindChild("request_bg").gameObject.SetActive(true);
    this.transform.FindChild("request_item").gameObject.SetActive(true);
    this.move_to_target();
  }

  /// <summary>
  /// Appends the entry path built in Start and marks the shopper as queuing for a basket. The route
  /// ends at "way 0_10", where the basket entry handling takes over.
  /// </summary>
  private void move_to_bask_counter() {
    for (int index = 0; index < this.start_way.Count; index++) {
      this.waypoints.Add(this.start_way[index]);
    }
    this.customer_on_bask_counter = true;
    this.moving();
  }

  /// <summary>
  /// Builds the route to the first entry of food_counter_list. It does nothing while the mover is
  /// already walking or no requests remain. The destination's parent name from character 10 onward
  /// is its row number, e.g. a parent named way_holder3 gives "3".
  /// </summary>
  public void move_to_target() {
    if (!this.waymove_obj.customer_StartMoving) {
      if (this.GetComponent<customer_mode4>().food_req_list.Count > 0) {
        this.current_point_value = this.destination_point_value;
        this.destination_point_value = this.GetComponent<customer_mode4>().food_counter_list[0];
        this.target_name = this.destination_point_value.ToString();
        this.curr_parent_value = this.desti_parent_value;
        this.desti_parent_value = GameObject.Find("way " + this.destination_point_value).transform.parent.name;
        this.desti_parent_value = this.desti_parent_value.Substring(10);
        this.desti_parent_go = GameObject.Find("way " + this.destination_point_value).transform.parent.gameObject;
        this.child_desti_parent = this.desti_parent_go.transform.GetComponentsInChildren<wayPoint>();
        this.curr_start_index = this.dest_start_index;
        this.curr_end_index = this.dest_end_index;
        this.dest_start_index = this.desti_parent_go.transform.FindChild("way " + this.destination_point_value).transform.GetSiblingIndex();
        // Children left after the target. With 6 waypoints in the row and the target at index 2,
        // this is 6 - 1 - 2 = 3.
        this.dest_end_index = this.child_desti_parent.Length - 1 - this.dest_start_index;
        // The previous destination row becomes the current row before the new row's waypoints are
        // copied in.
        if (this.save_waypoints_dest != null) {
          this.save_waypoints_curr = this.save_waypoints_dest;
        }
        int num = 0;
        this.save_waypoints_dest = new List<wayPoint>();
        foreach (wayPoint item_0 in this.child_desti_parent) {
          this.save_waypoints_dest.Add(item_0);
          num++;
        }
        this.waypoints = new List<wayPoint>();
        // First trip: fixed path from the entrance into the row's first child and on to the
        // target. init_start is cleared so later trips take the branches below.
        if (this.init_start) {
          this.waypoints.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way 0_10_22").GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way 0_11").GetComponent<wayPoint>());
          this.waypoints.Add(this.save_waypoints_dest[0]);
          this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("way " + this.destination_point_value).transform.GetSiblingIndex()]);
          this.init_start = false;
          this.moving();
        } else if (this.curr_parent_value == this.desti_parent_value) {
          this.waypoints.Insert(0, this.save_waypoints_curr[GameObject.Find("way " + this.current_point_value).transform.GetSiblingIndex()]);
          this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("way " + this.destination_point_value).transform.GetSiblingIndex()]);
          this.moving();
          this.waymove_obj.check_waiting_queue = true;
        } else if (this.desti_parent_value == "1" || this.desti_parent_value == "2" || this.curr_parent_value == "1" || this.curr_parent_value == "2") {
          this.move_right();
        } else if (this.curr_start_index == 1) {
          this.move_right();
        } else if (this.curr_end_index == 1) {
          this.move_left();
        } else if (this.curr_start_index < this.curr_end_index) {
          if (this.dest_start_index < this.dest_end_index) {
            this.move_right();
          } else if (this.dest_end_index < this.dest_start_index) {
            if (this.curr_start_index < this.dest_end_index) {
              this.move_right();
            } else {
              this.move_left();
            }
          } else {
            this.move_right();
          }
        } else if (this.curr_end_index < this.curr_start_index) {
          if (this.dest_end_index < this.dest_start_index) {
            this.move_left();
          } else if (this.dest_start_index < this.dest_end_index) {
            if (this.curr_end_index < this.dest_start_index) {
              this.move_left();
            } else {
              this.move_right();
            }
          } else {
            this.move_left();
          }
        } else if (this.dest_start_index < this.dest_end_index || this.dest_start_index == this.dest_end_index) {
          this.move_right();
        } else {
          this.move_left();
        }
      }
    }
  }

  /// <summary>
  /// Sends a shopper with money to the cash counter. It enables the collider, clears customer_type
  /// so type detours stop, and switches the bubble to the cash image. The customer_on_counter guard
  /// makes the route build only once.
  /// </summary>
  private void move_to_counter() {
    this.GetComponent<BoxCollider2D>().enabled = true;
    this.customer_type = string.Empty;
    this.exit_customer = true;
    this.waymove_obj.check_waiting_queue_counter = true;
    if (!this.customer_on_counter) {
      // A forget-item shopper heading to pay drops the pending lost-item state. The item object is
      // collected unless the player is carrying it.
      if (this.forget_item) {
        this.wphold.forget_item = false;
        this.wphold.forget_item_name = string.Empty;
        this.wphold.forget_item_reached = false;
        if (!this.wphold.player_carry_impdata) {
          this.item_lost_go.GetComponent<item_lost_mode4>().collect_item_lost();
        }
      }
      this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cash_img;
      this.transform.FindChild("request_bg").gameObject.SetActive(true);
      this.transform.FindChild("request_item").gameObject.SetActive(true);
      this.customer_on_counter = true;
      this.waypoints = new List<wayPoint>();
      // Route: back along the destination row to its first child, then through "way 0_12" and "way
      // 0_13" to "way 0".
      this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
      this.waypoints.Add(this.save_waypoints_dest[0]);
      this.waypoints.Add(GameObject.Find("way 0_12").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_13").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
      this.moving();
    }
  }

  /// <summary>
  /// Restarts the mover on the freshly built waypoints list by zeroing both index fields and
  /// setting customer_StartMoving. Every route method calls this last.
  /// </summary>
  private void moving() {
    this.waymove_obj.suspended = false;
    this.waymove_obj.previousWaypoint = 0;
    this.waymove_obj.currentWaypoint = 0;
    this.waymove_obj.customer_StartMoving = true;
  }

  /// <summary>
  /// Leaves the current row by its last child and enters the target row by its last child. Between
  /// those, one optional detour is added: an extra_move loop, a forget-item drop on the current
  /// row's end waypoint, or a listen-music stop on that same waypoint.
  /// </summary>
  private void move_left() {
    this.waypoints.Add(this.save_waypoints_curr[GameObject.Find("waypoint " + this.current_point_value).transform.GetSiblingIndex()]);
    this.waypoints.Add(this.save_waypoints_curr[this.save_waypoints_curr.Count - 1]);
    if (this.customer_type == "extra_move" && this.extra_move_cal > 0) {
      this.extra_move_cal--;
      this.get_direction_move = 1;
      this.extra_move_customer();
    } else if (this.GetComponent<customer_mode4>().food_req_list.Count >= 2 && !this.wphold.forget_item && this.customer_type == "forget_item") {
      if (this.GetComponent<customer_mode4>().food_req_list[0] != this.GetComponent<customer_mode4>().food_req_list[1]) {
        this.drop_item_on_floor();
      }
    } else if (this.customer_type == "listen_music" && !this.listen_music_done) {
      this.name_listen = this.name;
      this.listen_music_done = true;
      // The callback name is written onto the shared wayPoint object, so it sits on that waypoint
      // and not only on this shopper's route.
      this.waypoints[this.waypoints.Count - 1].callFunction_2 = "customer_listen_music";
    }
    this.waypoints.Add(this.save_waypoints_dest[this.save_waypoints_dest.Count - 1]);
    this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
    this.moving();
    this.waymove_obj.check_waiting_queue = true;
  }

  /// <summary>
  /// Mirror of move_left using index 0 of each row. The detour choices are identical, with
  /// get_direction_move set to 2.
  /// </summary>
  private void move_right() {
    this.waypoints.Add(this.save_waypoints_curr[GameObject.Find("waypoint " + this.current_point_value).transform.GetSiblingIndex()]);
    this.waypoints.Add(this.save_waypoints_curr[0]);
    if (this.customer_type == "extra_move" && this.extra_move_cal > 0) {
      this.extra_move_cal--;
      this.get_direction_move = 2;
      this.extra_move_customer();
    } else if (this.GetComponent<customer_mode4>().food_req_list.Count >= 2 && !this.wphold.forget_item && this.customer_type == "forget_item") {
      if (this.GetComponent<customer_mode4>().food_req_list[0] != this.GetComponent<customer_mode4>().food_req_list[1]) {
        this.drop_item_on_floor();
      }
    } else if (this.customer_type == "listen_music" && !this.listen_music_done) {
      this.name_listen = this.name;
      this.listen_music_done = true;
      this.waypoints[this.waypoints.Count - 1].callFunction_2 = "customer_listen_music";
    }
    this.waypoints.Add(this.save_waypoints_dest[0]);
    this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
    this.moving();
    this.waymove_obj.check_waiting_queue = true;
  }

  /// <summary>
  /// Pays out a shopper who was billed. The 5-coin bonus applies only when no bar ever ran. A
  /// TV4_upgrade value of 2 adds 2% truncated, e.g. 125 + 5 = 130, then 130 + (int)2.6 = 132, all
  /// added to player_collect_money.
  /// </summary>
  private void exit_with_cash() {
    SoundHandler.iscustomer_voice_good = true;
    this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
    if (this.gen_next_customer_seq) {
      this.cust_manage_obj.gen_next_customers();
    }
    this.waymove_obj.check_waiting_queue_counter = false;
    if (!this.no_bar_check) {
      customer_manager_mode4.bonus_amount += 5;
      this.total_money_given += 5;
    }
    if (PlayerPrefs.GetInt("TV4_upgrade") == 2) {
      this.total_money_given += (int)((float)this.total_money_given * 0.02f);
    }
    this.p_obj.player_collect_money += this.total_money_given;
    customer_manager_mode4.customer_served++;
    this.uiob.counter_amount_anim(this.total_money_given);
    this.waypoints = new List<wayPoint>();
    this.waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_15").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_16").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_17").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
    this.end_customer = true;
    // level_com_check counts shoppers still to finish the level. The first shopper to bring it to
    // zero stops the timer, and customer_stopped keeps later ones from stopping it again.
    customer_manager_mode4.level_com_check--;
    if (customer_manager_mode4.level_com_check == 0 && !UIManager.customer_stopped) {
      UIManager.customer_stopped = true;
      this.uiob.stop_timer();
    }
    // After time-out, every departing shopper lowers customer_leftAfterTime. When it reaches zero
    // the level ends as failed, unless it has just ended above (it ends once).
    if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime > 0) {
      UIManager.customer_leftAfterTime--;
    }
    if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped) {
      UIManager.customer_stopped_fail_level = true;
      UIManager.customer_stopped = true;
      this.uiob.stop_timer();
    }
    // Route out from the cash counter through the fixed exit waypoints ending at "way 0_21".
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    this.moving();
  }

  /// <summary>
  /// Sends a shopper away unpaid. Thieves only add their takings to player_lost_money. Everyone
  /// else also counts as lost, lowers level_com_check and takes part in the time-out count.
  /// </summary>
  private void exit_without_cash() {
    SoundHandler.iscustomer_voice_angry = true;
    this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
    if (this.gen_next_customer_seq) {
      this.cust_manage_obj.gen_next_customers();
    }
    this.waymove_obj.check_waiting_queue_counter = false;
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    if (this.customer_type == "thief") {
      this.transform.FindChild("thief_icon").gameObject.SetActive(false);
      this.p_obj.player_lost_money += this.total_money_given;
    } else {
      customer_manager_mode4.customer_lost++;
      this.p_obj.player_lost_money += this.total_money_given;
      customer_manager_mode4.level_com_check--;
      if (customer_manager_mode4.level_com_check == 0 && !UIManager.customer_stopped) {
        UIManager.customer_stopped = true;
        this.uiob.stop_timer();
      }
      if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime > 0) {
        UIManager.customer_leftAfterTime--;
      }
      if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped) {
        UIManager.customer_stopped_fail_level = true;
        UIManager.customer_stopped = true;
        this.uiob.stop_timer();
      }
    }
    this.exit_customer = true;
    this.customer_type = string.Empty;
    this.exit_without_cash_bool = true;
    this.waymove_obj.check_waiting_queue = false;
    this.waymove_obj.reset_check_waiting_queue_counter = false;
    this.waymove_obj.suspended = false;
    this.waymove_obj.stop_next_bool = false;
    this.waymove_obj.check_waiting_queue_counter = false;
    this.waypoints = new List<wayPoint>();
    // From the cash counter the shopper passes "way 0_15", which is tagged to drop the basket on
    // the counter. From a food row it leaves by the row's first child and "way 0_20".
    if (this.customer_on_counter) {
      this.waypoints.Add(GameObject.Find("way 0").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_15").GetComponent<wayPoint>());
      GameObject.Find("way 0_15").GetComponent<wayPoint>().callFunction_2 = "drop_basket_on_counter";
      this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
    } else {
      this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
      this.waypoints.Add(this.save_waypoints_dest[0]);
      this.waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
    }
    this.end_customer = true;
    this.moving();
  }

  /// <summary>
  /// A thief's quick exit: same row route as exit_without_cash but at movement speed 5, with no
  /// money or level counters changed.
  /// </summary>
  public void thief_go_out() {
    this.transform.FindChild("thief_icon").gameObject.SetActive(false);
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    this.exit_customer = true;
    this.customer_type = string.Empty;
    this.exit_without_cash_bool = true;
    this.waymove_obj.check_waiting_queue = false;
    this.waymove_obj.reset_check_waiting_queue_counter = false;
    this.waymove_obj.suspended = false;
    this.waymove_obj.stop_next_bool = false;
    this.waymove_obj.check_waiting_queue_counter = false;
    this.waypoints = new List<wayPoint>();
    this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
    this.waypoints.Add(this.save_waypoints_dest[0]);
    this.waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
    this.end_customer = true;
    this.waymove_obj.movementSpeed = 5f;
    this.moving();
  }

  /// <summary>
  /// Runs at the cash counter, Food_counter1000. If the player is not at the counter, the reflected
  /// counter_fn sets extra wait and the shopper waits under a bar; otherwise billing starts at
  /// once. The shopper joins waiting_customer_name only when the count is zero.
  /// </summary>
  public void check_on_counter() {
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    this.wphold = GameObject.Find("WaypointsHolder").GetComponent<wayPointHolder_mode4>();
    GameObject go_obj = GameObject.Find("Food_counter1000");
    if (!this.wphold.player_reached_counter) {
      string counter_fn_req = "counter_fn";
      object[] data = new object[] { this.get_counter_details };
      // GetMethod returns null when no public method has that name, and Invoke on it throws.
      // counter_details_mode4 must therefore define counter_fn taking the list.
      typeof(counter_details_mode4).GetMethod(counter_fn_req).Invoke(this.fc_details, data);
      this.wait_time += (float)int.Parse(this.get_counter_details[0]);
      if (go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_count == 0) {
        go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name.Add(this.gameObject.name);
        go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_count += 1;
        this.customer_waiting_num = go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_count - 1;
      }
      this.add_bar_to_customer();
    } else {
      this.transform.FindChild("request_bg").gameObject.SetActive(false);
      this.transform.FindChild("request_item").gameObject.SetActive(false);
      if (go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_count == 0) {
        go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name.Add(this.gameObject.name);
        go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_count += 1;
        this.customer_waiting_num = go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_count - 1;
      }
      this.StartCoroutine("billing_wait_on_counter");
    }
  }

  /// <summary>
  /// Plays the pay animation, then after 2 seconds suspends the mover and shows the invoice, which
  /// has a clickable collider.
  /// </summary>
  private IEnumerator billing_wait_on_counter() {
    yield return new WaitForSeconds(0f);
    this.GetComponent<customer_mode4>().bill_pay_anim();
    yield return new WaitForSeconds(2f);
    this.reset_customer_queue_onreception();
  }

  /// <summary>
  /// A thief robs only when the counter has stock, no prank is active, nobody is waiting and the
  /// player is not at that counter. Otherwise the request is dropped and the thief moves on or
  /// leaves.
  /// </summary>
  public void thief_on_Foodcounter() {
    GameObject thief_get_amount_go = GameObject.Find("Food_counter" + this.destination_point_value);
    this.save_request_counter_2 = thief_get_amount_go;
    if (thief_get_amount_go != null) {
      if (thief_get_amount_go.GetComponent<Food_counter_mode4>().counter_health[0] > 0 && !thief_get_amount_go.GetComponent<Food_counter_mode4>().prank_on && (thief_get_amount_go.GetComponent<Food_counter_mode4>().waiting_customer_count < 1) && (this.p_obj.player_position != this.GetComponent<customer_mode4>().food_counter_list[0])) {
        if (thief_get_amount_go.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]).transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Contains(this.gameObject.name)) {
          thief_get_amount_go.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Add(this.gameObject.name);
          thief_get_amount_go.transform.GetComponent<Food_counter_mode4>().waiting_customer_count++;
          this.customer_waiting_num = thief_get_amount_go.transform.GetComponent<Food_counter_mode4>().waiting_customer_count - 1;
        }
        this.thief_on_process = true;
        // The collider is made taller while robbing and restored in start_robbing.
        GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 1.5f);
        GetComponent<BoxCollider2D>().center = new Vector2(0f, 0.9f);
        this.StartCoroutine("start_robbing");
      } else {
        this.GetComponent<customer_mode4>().food_req_list.RemoveAt(0);
        this.GetComponent<customer_mode4>().food_counter_list.RemoveAt(0);
        if (this.GetComponent<customer_mode4>().food_req_list.Count > 0) {
          this.waymove_obj.customer_StartMoving = false;
          this.waymove_obj.check_waiting_queue = false;
          this.move_to_target();
        } else {
          this.exit_without_cash();
        }
      }
    } else {
      this.GetComponent<customer_mode4>().food_req_list.RemoveAt(0);
      this.GetComponent<customer_mode4>().food_counter_list.RemoveAt(0);
      if (this.GetComponent<customer_mode4>().food_req_list.Count > 0) {
        this.waymove_obj.customer_StartMoving = false;
        this.waymove_obj.check_waiting_queue = false;
        this.move_to_target();
      } else {
        this.exit_without_cash();
      }
    }
  }

  /// <summary>
  /// Gives 5 seconds before the theft completes. If thief_on_process is still set afterwards, the
  /// item is taken and priced when CCTV is off, or skipped when it is on. The flag is cleared
  /// either way.
  /// </summary>
  private IEnumerator start_robbing() {
    this.GetComponent<customer_mode4>().idle_wait_anim();
    yield return new WaitForSeconds(5f);
    GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.6f);
    GetComponent<BoxCollider2D>().center = new Vector2(0f, 0.31f);
    if (this.thief_on_process && !cctv_script_mode4.cctv_on) {
      // Builds the reflected method name from the request, e.g. "cake4" becomes "cake4_fn".
      string food_name = this.GetComponent<customer_mode4>().food_req_list[0] + "_fn";
      object[] arguments = new object[] { this.get_counter_details };
      typeof(counter_details_mode4).GetMethod(food_name).Invoke(this.fc_details, arguments);
      this.total_money_given = this.total_money_given + int.Parse(this.get_counter_details[1]);
      this.StartCoroutine("before_remove_wait");
      this.waymove_obj.check_waiting_queue = false;
    }
    if (this.thief_on_process && cctv_script_mode4.cctv_on) {
      this.remove_food_item_gen_next();
      this.waymove_obj.check_waiting_queue = false;
    }
    this.thief_on_process = false;
  }

  /// <summary>
  /// Runs on reaching a food counter. It reads wait and price for the request by reflection, then
  /// takes stock at once when available. Otherwise it queues, and only a shopper already at the
  /// front (or on the same counter again) starts a patience bar.
  /// </summary>
  public void wait_on_Foodcounter() {
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    string counter_fn_req = this.GetComponent<customer_mode4>().food_req_list[0] + "_fn";
    object[] data = new object[] { this.get_counter_details };
    typeof(counter_details_mode4).GetMethod(counter_fn_req).Invoke(this.fc_details, data);
    this.wait_time += (float)int.Parse(this.get_counter_details[0]);
    GameObject request_go = GameObject.Find("Food_counter" + this.destination_point_value);
    if (request_go != null) {
      // A cake counts as available only when the child "upgrade_<level>/<cake type>" exists, so a
      // cake hidden and renamed earlier no longer matches.
      if (this.GetComponent<customer_mode4>().food_req_list[0] == "cake4" && (request_go.GetComponent<Food_counter_mode4>().counter_health[0] > 0) && request_go.transform.FindChild("upgrade_" + request_go.GetComponent<Food_counter_mode4>().upgrade_value + "/" + this.transform.GetComponent<customer_mode4>().cake_request_type) != null && !request_go.GetComponent<Food_counter_mode4>().prank_on) {
        this.cake_request_remove();
      } else if (this.GetComponent<customer_mode4>().food_req_list[0] != "cake4" && (request_go.GetComponent<Food_counter_mode4>().counter_health[0] > 0) && !request_go.GetComponent<Food_counter_mode4>().prank_on) {
        GameObject second_go_obj = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]);
        if (second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]).transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Contains(this.gameObject.name)) {
          second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Add(this.gameObject.name);
          second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count++;
          this.customer_waiting_num = second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count - 1;
        }
        this.total_money_given = this.total_money_given + int.Parse(this.get_counter_details[1]);
        this.StartCoroutine("before_remove_wait");
        this.waymove_obj.check_waiting_queue = false;
      } else {
        GameObject go_obj = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]);
        if (this.on_same_counter) {
          if (go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]).transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Contains(this.gameObject.name)) {
            go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Add(this.gameObject.name);
            go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count += 1;
            this.customer_waiting_num = go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count - 1;
          }
          this.add_bar_to_customer();
          this.on_same_counter = false;
        } else if (this.customer_waiting_num <= 0) {
          this.waymove_obj.check_waiting_queue = false;
          if (!GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]).transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Contains(this.gameObject.name)) {
            go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Add(this.gameObject.name);
            go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count += 1;
            this.customer_waiting_num = go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count - 1;
          }
          this.waymove_obj.customer_StartMoving = true;
          this.add_bar_to_customer();
        }
      }
    } else {
      // If the counter object no longer exists, the request is skipped.
      this.remove_food_item_gen_next();
    }
  }

  /// <summary>
  /// Finishes a pick: animation, then one unit of counter_health[0] is taken and one visual item
  /// removed. Renaming the hidden child makes the next FindChild by name reach a different,
  /// still-visible child. It may then start a prank, and ends by calling remove_food_item_gen_next.
  /// </summary>
  private IEnumerator before_remove_wait() {
    yield return new WaitForSeconds(0f);
    if (this.customer_type != "thief") {
      this.GetComponent<customer_mode4>().product_pick_up_anim();
      yield return new WaitForSeconds(0.3f);
      this.img_go.transform.FindChild("basket_in_hand").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.basket_fill;
    } else {
      this.GetComponent<customer_mode4>().thief_item_pick_anim();
    }
    if (this.GetComponent<customer_mode4>().food_req_list[0] == "coffee4" && GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter_mode4>().counter_health[0] > 0) {
      yield return new WaitForSeconds(0.5f);
      GameObject fcc = GameObject.Find("Food_counter" + this.destination_point_value);
      fcc.GetComponent<Food_counter_mode4>().counter_health[0]--;
      if (fcc.transform.FindChild("cup1") != null) {
        Destroy(fcc.transform.FindChild("cup1").gameObject);
      } else if (fcc.transform.FindChild("cup2") != null) {
        Destroy(fcc.transform.FindChild("cup2").gameObject);
      }
    } else if (this.GetComponent<customer_mode4>().food_req_list[0] == "cake4" && GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter_mode4>().counter_health[0] > 0) {
      GameObject fcc = GameObject.Find("Food_counter" + this.destination_point_value);
      fcc.GetComponent<Food_counter_mode4>().counter_health[0]--;
      if (fcc.transform.FindChild("upgrade_" + fcc.GetComponent<Food_counter_mode4>().upgrade_value + "/" + this.transform.GetComponent<customer_mode4>().cake_request_type) != null) {
        GameObject cake = fcc.transform.FindChild("upgrade_" + fcc.GetComponent<Food_counter_mode4>().upgrade_value + "/" + this.transform.GetComponent<customer_mode4>().cake_request_type).gameObject;
        cake.name = cake.name + "_1";
        cake.SetActive(false);
      }
    } else if (GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter_mode4>().counter_health[0] > 0) {
      GameObject fcc = GameObject.Find("Food_counter" + this.destination_point_value);
      fcc.GetComponent<Food_counter_mode4>().counter_health[0]--;
      if (fcc.transform.FindChild("New Sprite") != null) {
        fcc.transform.FindChild("New Sprite").gameObject.SetActive(false);
        fcc.transform.FindChild("New Sprite").gameObject.name = "New Sprite_1";
      } else {
        GameObject fcc1 = GameObject.Find("Food_counter" + this.destination_point_value + "/" + "upgrade_" + fcc.GetComponent<Food_counter_mode4>().upgrade_value);
        if (fcc1.transform.FindChild("New Sprite") != null) {
          fcc1.transform.FindChild("New Sprite").gameObject.SetActive(false);
          fcc1.transform.FindChild("New Sprite").gameObject.name = "New Sprite_1";
        }
      }
      // decor - sticker
      if ((fcc.transform.FindChild("sticker") != null) && fcc.GetComponent<Food_counter_mode4>().counter_health[0] == 0) {
        fcc.transform.FindChild("sticker").gameObject.SetActive(true);
      }
    }
    // A prank needs a non-cake, non-coffee item, prank_count above 0, exactly one waiting shopper
    // and the player elsewhere. It runs for 3 seconds.
    if (this.customer_type == "prank" && !cctv_script_mode4.cctv_on) {
      GameObject go_obj = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]);
      if (this.GetComponent<customer_mode4>().food_req_list[0] != "cake4" && this.GetComponent<customer_mode4>().food_req_list[0] != "coffee4" && (this.waymove_obj.prank_count > 0) && go_obj.GetComponent<Food_counter_mode4>().waiting_customer_count == 1 && (this.p_obj.player_position != this.GetComponent<customer_mode4>().food_counter_list[0])) {
        this.prank_on_process = true;
        GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 1.5f);
        GetComponent<BoxCollider2D>().center = new Vector2(0f, 0.9f);
        this.waymove_obj.start_prank();
        yield return new WaitForSeconds(3f);
        this.GetComponent<wayMover_mode4>().suspended = false;
      }
    }
    // If CCTV came on during the prank it is stopped. Otherwise the counter gets prank_on, which
    // the availability checks in this class treat as no stock.
    if (this.prank_on_process && cctv_script_mode4.cctv_on) {
      this.waymove_obj.stop_prank();
    } else if (this.prank_on_process && !cctv_script_mode4.cctv_on) {
      GameObject go_obj = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]);
      go_obj.GetComponent<Food_counter_mode4>().prank_on = true;
    }
    yield return new WaitForSeconds(0.5f);
    GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.6f);
    GetComponent<BoxCollider2D>().center = new Vector2(0f, 0.31f);
    if (this.customer_type == "thief") {
      this.img_go.GetComponent<Animator>().enabled = true;
    }
    this.prank_on_process = false;
    this.remove_food_item_gen_next();
  }

  /// <summary>
  /// Starts a patience bar. Away from the cash counter it plays the idle animation and a waiting
  /// voice chosen by whether cust_name is one of the seven listed names; at the cash counter it
  /// hides the basket. Outsiders use a fixed 30 seconds, replacing whatever wait_time had
  /// accumulated.
  /// </summary>
  public void add_bar_to_customer() {
    if (!this.customer_on_counter) {
      this.GetComponent<customer_mode4>().idle_wait_anim();
      if (this.customer_type == "outsider") {
        this.transform.localScale = new Vector3(-1f, 1f, 1f);
      }
      if (this.GetComponent<customer_mode4>().cust_name == "kari" || this.GetComponent<customer_mode4>().cust_name == "nikki" || this.GetComponent<customer_mode4>().cust_name == "peppy" || this.GetComponent<customer_mode4>().cust_name == "shiwi" || this.GetComponent<customer_mode4>().cust_name == "milie" || this.GetComponent<customer_mode4>().cust_name == "kappy" || this.GetComponent<customer_mode4>().cust_name == "lily") {
        SoundHandler.isfemale_waiting = true;
      } else {
        SoundHandler.ismale_waiting = true;
      }
    } else {
      this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
      this.GetComponent<customer_mode4>().wait_on_cash_counter();
    }
    this.fillbar = UnityEngine.Object.Instantiate(this.CustomerBar) as GameObject;
    this.fillbar.transform.localScale = new Vector3(1f, 1f, 1f);
    this.fillbar.transform.parent = this.transform;
    if (this.customer_type == "outsider") {
      GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(true);
      this.wait_time = 30f;
      this.fillbar.transform.localPosition = new Vector3(-0.2892766f, 1.879179f, 0f);
    } else {
      this.fillbar.transform.localPosition = new Vector3(0.2f, 1.9f, 0f);
    }
    this.bar_routine = this.StartCoroutine(this.BarProgress(this.wait_time));
  }

  /// <summary>
  /// Fills the bar from 0 to 1 at 1/time per smoothDeltaTime, so a wait_time of 8 lasts about 8
  /// seconds of unpaused frames. Each frame it checks whether the current stop can now be served;
  /// after the loop it runs the timeout path unless a serve set stop_corr.
  /// </summary>
  private IEnumerator BarProgress(float time) {
    GameObject desti = GameObject.Find("Food_counter" + this.destination_point_value);
    // At the basket entry no counter needs to be remembered.
    if (this.customer_on_bask_counter) {
    } else if (this.customer_on_counter) {
      this.GetComponent<customer_mode4>().wait_on_cash_counter();
      this.save_request_counter = null;
      this.transform.localScale = new Vector3(1f, 1f, 1f);
    } else if (this.GetComponent<customer_mode4>().food_counter_list.Count > 0) {
      this.save_request_counter = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]);
      this.save_request_counter_2 = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]);
    } else {
      this.save_request_counter = null;
      this.save_request_counter_2 = null;
    }
    this.no_bar_check = true;
    float rate = 1f / time;
    float i = 0f;
    while (i < 1f) {
      // While the AC runs the bar pauses for shoppers away from the cash counter, and the TV
      // pauses it at the cash counter. Each pause waits anim_time without advancing i.
      if (ac_script_mode4.ac_on && !this.customer_on_counter) {
        yield return new WaitForSeconds(ac_script_mode4.anim_time);
      } else if (tv_script_mode4.tv_on && this.customer_on_counter) {
        yield return new WaitForSeconds(tv_script_mode4.anim_time);
      } else {
        i += Time.smoothDeltaTime * rate;
        if (this.fillbar != null) {
          this.fillbar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1f, i, 1f);
          // Face sprite by fill: below 0.35 happy, from 0.35 to below 0.65 normal, otherwise sad.
          if (i < 0.35f) {
            this.fillbar.GetComponent<SpriteRenderer>().sprite = this.happy_smile;
          } else if (i >= 0.35f && i < 0.65f) {
            this.fillbar.GetComponent<SpriteRenderer>().sprite = this.normal_smile;
          } else {
            this.fillbar.GetComponent<SpriteRenderer>().sprite = this.sad_smile;
          }
        }
        // As soon as the entry has basket stock, the waiting shopper takes a basket and begins
        // shopping through start_on.
        if (this.customer_on_bask_counter) {
          if (this.bask_count_obj.movein_basket_health > 0) {
            this.stop_corr = true;
            this.img_go.GetComponent<Animator>().enabled = true;
            Destroy(this.fillbar);
            this.waymove_obj.stop_next_bool = false;
            this.waymove_obj.check_wait_on_enter = false;
            this.StopCoroutine("BarProgress");
            this.StartCoroutine("before_remove_wait_basket");
            // remove basket item and the customer is back to start
            this.init_basket_get = false;
            this.StartCoroutine("start_on");
            yield return 0;
            i = 10;
            yield break;
          }
        } else if (this.customer_on_counter && this.wphold.player_reached_counter && !customer_manager_mode4.cashier_on_counter) {
          this.img_go.GetComponent<Animator>().enabled = true;
          this.GetComponent<customer_mode4>().bill_pay_anim();
          this.fillbar.SetActive(false);
          this.p_obj.cash_bill_recieve_anim();
          yield return new WaitForSeconds(2f);
          this.save_request_counter = null;
          this.cust_wait_bool_counter = true;
          this.stop_corr = true;
          Destroy(this.fillbar);
          this.reset_customer_queue_onreception();
          yield return 0;
          i = 10;
          this.StopCoroutine("BarProgress");
        } else if (this.customer_on_counter && customer_manager_mode4.cashier_on_counter) {
          this.img_go.GetComponent<Animator>().enabled = true;
          this.GetComponent<customer_mode4>().bill_pay_anim();
          this.fillbar.SetActive(false);
          yield return new WaitForSeconds(2f);
          this.save_request_counter = null;
          this.cust_wait_bool_counter = true;
          this.stop_corr = true;
          Destroy(this.fillbar);
          this.reset_customer_queue_onreception_exit_with_cash();
          yield return 0;
          i = 10;
          this.StopCoroutine("BarProgress");
        } else if (this.customer_type == "outsider") {
          if (this.GetComponent<customer_mode4>().food_req_list.Count == 0) {
            this.p_obj.player_move_for_outside = false;
            this.stop_corr = true;
            this.img_go.GetComponent<Animator>().enabled = true;
            Destroy(this.fillbar);
            this.waymove_obj.check_wait_on_enter = false;
            GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
            this.StopCoroutine("BarProgress");
            yield return 0;
            i = 10;
            yield break;
          }
        } else if (this.GetComponent<customer_mode4>().food_req_list.Count > 0 && this.GetComponent<customer_mode4>().food_req_list[0] != "cake4" && desti.GetComponent<Food_counter_mode4>().counter_health[0] > 0 && !this.customer_on_counter && !desti.GetComponent<Food_counter_mode4>().prank_on) {
          string get_cur_req = this.GetComponent<customer_mode4>().food_req_list[0];
          this.stop_corr = true;
          this.img_go.GetComponent<Animator>().enabled = true;
          Destroy(this.fillbar);
          this.total_money_given = this.total_money_given + int.Parse(this.get_counter_details[1]);
          if (i >= 0.35f && i < 0.65f) {
            this.total_money_given = this.total_money_given - 2;
          } else if (i > 0.65f) {
            this.total_money_given = this.total_money_given - 1;
          }
          this.waymove_obj.stop_next_bool = false;
          this.waymove_obj.check_waiting_queue = false;
          this.StopCoroutine("BarProgress");
          this.StartCoroutine("before_remove_wait");
          yield return 0;
          i = 10;
          // If the next request is the same item, the coroutine ends here. Otherwise i = 10 ends
          // the loop and the code after it runs with stop_corr set.
          if (this.GetComponent<customer_mode4>().food_req_list.Count > 0 && get_cur_req == this.GetComponent<customer_mode4>().food_req_list[0]) {
            yield break;
          }
        } else if (this.GetComponent<customer_mode4>().food_req_list.Count > 0 && this.GetComponent<customer_mode4>().food_req_list[0] == "cake4" && desti.GetComponent<Food_counter_mode4>().counter_health[0] > 0 && !this.customer_on_counter && !desti.GetComponent<Food_counter_mode4>().prank_on && desti.transform.FindChild("upgrade_" + desti.GetComponent<Food_counter_mode4>().upgrade_value + "/" + this.transform.GetComponent<customer_mode4>().cake_request_type) != null) {
          string get_cur_req = this.GetComponent<customer_mode4>().food_req_list[0];
          this.stop_corr = true;
          this.img_go.GetComponent<Animator>().enabled = true;
          Destroy(this.fillbar);
          switch (this.GetComponent<customer_mode4>().cake_request_type) {
            case "cake1":
              this.total_money_given = this.total_money_given + 80;
              break;
            case "cake2":
              this.total_money_given = this.total_money_given + 85;
              break;
            case "cake3":
              this.total_money_given = this.total_money_given + 90;
              break;
          }
          if (i >= 0.35f && i < 0.65f) {
            this.total_money_given = this.total_money_given - 2;
          } else if (i > 0.65f) {
            this.total_money_given = this.total_money_given - 1;
          }
          this.waymove_obj.stop_next_bool = false;
          this.waymove_obj.check_waiting_queue = false;
          this.StopCoroutine("BarProgress");
          this.StartCoroutine("before_remove_wait");
          yield return 0;
          i = 10;
          if (this.GetComponent<customer_mode4>().food_req_list.Count > 0 && get_cur_req == this.GetComponent<customer_mode4>().food_req_list[0]) {
            yield break;
          }
        } else {
          this.stop_corr = false;
        }
        yield return 0;
      }
    }
    // Timeout path. A basket-entry shopper leaves that queue and goes back. An outsider clears its
    // counter effects and requests and walks out. A food-counter shopper leaves that counter's
    // queue. An unpaid cash-counter shopper loses its total and leaves the cash queue.
    if (this.customer_on_bask_counter) {
      this.reset_on_bask_counter();
      this.go_back_without_entry = true;
    } else {
      if (this.customer_type == "outsider") {
        if (this.p_obj.outside_customer_name == this.name) {
          this.p_obj.outside_customer_name = string.Empty;
        }
        this.stop_corr = true;
        this.img_go.GetComponent<Animator>().enabled = true;
        Destroy(this.fillbar);
        this.waymove_obj.check_wait_on_enter = false;
        this.StopCoroutine("BarProgress");
        this.transform.FindChild("request_bg_2").gameObject.SetActive(false);
        int counting = 0;
        while (counting < this.GetComponent<customer_mode4>().food_counter_list.Count) {
          if (GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[counting]) != null) {
            GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[counting]).transform.FindChild("outsider_effect").gameObject.SetActive(false);
          }
          counting++;
        }
        GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(false);
        GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
        this.GetComponent<customer_mode4>().food_req_list.Clear();
        this.GetComponent<customer_mode4>().food_counter_list.Clear();
        if (this.count_img_obj.all_counters[17] != null) {
          this.count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = false;
        }
        this.outsider_go_back();
        yield break;
      } else if (this.save_request_counter != null && this.save_request_counter.transform.GetComponent<Food_counter_mode4>().waiting_customer_count > 0) {
        this.save_request_counter.transform.GetComponent<Food_counter_mode4>().waiting_customer_count--;
        this.reset_customer_queue_oncounter();
      } else if (this.save_request_counter == null && GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode4>().waiting_customer_count > 0 && !this.cust_wait_bool_counter) {
        this.total_money_given = 0;
        GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode4>().waiting_customer_count--;
        this.reset_customer_queue_onreception2();
      }
    }
    // Final decision when nothing was served: with no entry made and nothing bought, go back; with
    // money, go to pay; otherwise drop the basket by the counter and leave unpaid.
    if (!this.stop_corr) {
      this.img_go.GetComponent<Animator>().enabled = true;
      Destroy(this.fillbar);
      this.get_counter_details = new List<string>();
      if (this.go_back_without_entry && this.total_money_given == 0) {
        this.go_back_customer();
      } else if (this.total_money_given != 0) {
        if (this.customer_type != "outsider") {
          this.move_to_counter();
        }
      } else {
        if (!this.customer_on_counter) {
          this.basket_dropped_on_floor(this.destination_point_value, this.desti_parent_value);
        }
        if (this.customer_type != "outsider") {
          this.exit_without_cash();
        }
      }
    }
  }

  /// <summary>
  /// Leaves a basket beside counter destination_point_value, stacking on any pile already there.
  /// The two vector steps and the later add cancel out, so the pile sits (-0.11, 0.11) from the
  /// waypoint; rows "5" and "6" use the "waypoint " object instead of "way ".
  /// </summary>
  private void basket_dropped_on_floor(int destination_point_value, string desti_parent_value) {
    int sort_order = GameObject.Find("Food_counter" + destination_point_value).GetComponent<SpriteRenderer>().sortingOrder;
    // Layer offset: a counter at -900 becomes -686 and one at -500 becomes -386, before adding the
    // stack height.
    if (sort_order == -900 || sort_order == -1200) {
      sort_order = sort_order + 214;
    } else {
      sort_order = sort_order + 114;
    }
    GameObject load;
    Vector3 desti = GameObject.Find("way " + destination_point_value).transform.position;
    if (desti_parent_value == "5" || desti_parent_value == "6") {
      desti = GameObject.Find("waypoint " + destination_point_value).transform.position;
      desti += new Vector3(-0.11f, 0.11f, 0f);
      desti = desti - (new Vector3(0.5f, -0.4f, 0f));
    } else {
      desti += new Vector3(-0.11f, 0.11f, 0f);
      desti = desti - (new Vector3(0.5f, -0.4f, 0f));
    }
    GameObject cc;
    int child_count = 0;
    if (GameObject.Find("bask_counter" + destination_point_value) != null) {
      load = UnityEngine.Object.Instantiate(this.basket_layer) as GameObject;
      cc = GameObject.Find("bask_counter" + destination_point_value);
      child_count = 0;
      // Counts baskets already in the pile by the "New Sprite" name, which each new basket is
      // given below.
      foreach (Transform t in cc.transform) {
        if (t.name == "New Sprite") {
          child_count++;
        }
      }
    } else {
      load = UnityEngine.Object.Instantiate(this.basket_load) as GameObject;
      cc = UnityEngine.Object.Instantiate(this.basket_counter) as GameObject;
      cc.name = "bask_counter" + destination_point_value;
      cc.transform.localScale = new Vector3(-1f, 1f, 1f);
    }
    child_count++;
    cc.GetComponent<basket_on_way_mode4>().parent_food_counter_num = destination_point_value.ToString();
    load.transform.parent = cc.transform;
    if (child_count == 1) {
      load.transform.localPosition = new Vector3(0f, 0f, 0f);
    } else {
      // Each basket sits 0.08 higher than the last. With two already present, child_count is 3, y
      // is 0.16 and the sorting order gains 3.
      load.transform.localPosition = new Vector3(0f, (child_count - 1) * 0.08f, 0f);
    }
    cc.transform.position = desti + new Vector3(0.5f, -0.4f, 0f);
    load.name = "New Sprite";
    load.GetComponent<SpriteRenderer>().sortingOrder = sort_order + child_count;
    load.transform.localScale = new Vector3(1f, 1f, 1f);
    // means angry customer excuting...
    if (this.GetComponent<customer_mode4>().cust_name == "kari" || this.GetComponent<customer_mode4>().cust_name == "nikki" || this.GetComponent<customer_mode4>().cust_name == "peppy" || this.GetComponent<customer_mode4>().cust_name == "shiwi" || this.GetComponent<customer_mode4>().cust_name == "milie" || this.GetComponent<customer_mode4>().cust_name == "kappy" || this.GetComponent<customer_mode4>().cust_name == "lily") {
      SoundHandler.isfemale_angry = true;
    } else {
      SoundHandler.ismale_angry = true;
    }
  }

  /// <summary>
  /// Pops the served request and its counter. Then it stays for a repeat of the same item, heads to
  /// the next counter (or first back to a dropped item), or goes to pay when none remain. Leaving a
  /// counter lowers its waiting count and advances its queue.
  /// </summary>
  public void remove_food_item_gen_next() {
    string food_req_value = this.GetComponent<customer_mode4>().food_req_list[0];
    int food_counter_value = this.GetComponent<customer_mode4>().food_counter_list[0];
    this.GetComponent<customer_mode4>().food_req_list.RemoveAt(0);
    this.GetComponent<customer_mode4>().food_counter_list.RemoveAt(0);
    this.waymove_obj.customer_StartMoving = false;
    if (this.GetComponent<customer_mode4>().food_req_list.Count > 0 && food_req_value == this.GetComponent<customer_mode4>().food_req_list[0]) {
      this.on_same_counter = true;
      if (this.GetComponent<customer_mode4>().food_req_list[0] == "cake4") {
        this.cake_select_type_fn();
      } else {
        int upgrade_num_set = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]).GetComponent<Food_counter_mode4>().upgrade_value;
        if (upgrade_num_set == 1) {
          // Request icon by counter number and upgrade level 1 to 3: counter 4 uses element 3 of
          // that level's sprite array. Other upgrade values leave the sprite unchanged.
          this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
        } else if (upgrade_num_set == 2) {
          this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite2[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
        } else if (upgrade_num_set == 3) {
          this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite3[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
        }
      }
      this.transform.FindChild("request_bg").gameObject.SetActive(true);
      this.transform.FindChild("request_item").gameObject.SetActive(true);
      this.wait_on_Foodcounter();
    } else if (this.GetComponent<customer_mode4>().food_req_list.Count > 0) {
      this.on_same_counter = false;
      this.save_request_counter_2 = GameObject.Find("Food_counter" + this.destination_point_value);
      GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter_mode4>().waiting_customer_count--;
      this.reset_customer_queue_oncounter();
      if (!this.forget_item) {
        if (this.GetComponent<customer_mode4>().food_req_list[0] == "cake4") {
          this.cake_select_type_fn();
        } else {
          int upgrade_num_set = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]).GetComponent<Food_counter_mode4>().upgrade_value;
          if (upgrade_num_set == 1) {
            this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
          } else if (upgrade_num_set == 2) {
            this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite2[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
          } else if (upgrade_num_set == 3) {
            this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite3[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
          }
        }
        this.move_to_target();
      } else {
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.forget_item_img;
        this.add_wait_for_dropped_item();
      }
      this.transform.FindChild("request_bg").gameObject.SetActive(true);
      this.transform.FindChild("request_item").gameObject.SetActive(true);
      this.get_counter_details = new List<string>();
    } else {
      this.on_same_counter = false;
      this.save_request_counter_2 = GameObject.Find("Food_counter" + this.destination_point_value);
      GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter_mode4>().waiting_customer_count--;
      this.reset_customer_queue_oncounter();
      // With no requests left, a non-thief with money pays at the cash counter. Thieves and
      // shoppers who took nothing leave unpaid.
      if (this.total_money_given != 0 && this.customer_type != "thief") {
        this.move_to_counter();
      } else if (this.total_money_given != 0 && this.customer_type == "thief") {
        this.exit_without_cash();
      } else {
        this.exit_without_cash();
      }
      this.get_counter_details = new List<string>();
    }
  }

  /// <summary>
  /// Lowers customer_waiting_num and flags a recheck for every name in that counter's queue, then
  /// removes the first name. Queue [A, B, C] at 0, 1, 2 becomes [B, C] at 0, 1, with A left at -1.
  /// </summary>
  public void reset_customer_queue_oncounter() {
    int queue_count = this.save_request_counter_2.GetComponent<Food_counter_mode4>().waiting_customer_name.Count;
    for (int i = 0; i < queue_count; i++) {
      GameObject.Find(this.save_request_counter_2.GetComponent<Food_counter_mode4>().waiting_customer_name[i]).GetComponent<wayHolder_mode4>().customer_waiting_num--;
      GameObject.Find(this.save_request_counter_2.GetComponent<Food_counter_mode4>().waiting_customer_name[i]).GetComponent<wayMover_mode4>().reset_check_waiting_queue = true;
    }
    if (queue_count > 0) {
      this.save_request_counter_2.GetComponent<Food_counter_mode4>().waiting_customer_name.RemoveAt(0);
    }
  }

  private void reset_customer_queue_onreception() {
    // this means counter customer enter...
    this.img_go.GetComponent<Animator>().enabled = false;
    this.waymove_obj.suspended = true;
    this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.invoice_img;
    this.transform.FindChild("request_item").transform.localPosition = new Vector3(0.4f, 2.16f, 0f);
    this.transform.FindChild("request_item").transform.localScale = new Vector3(-0.6f, 0.6f, 0.6f);
    this.transform.FindChild("request_item").gameObject.SetActive(true);
    this.transform.FindChild("request_item").gameObject.GetComponent<BoxCollider>().enabled = true;
  }

  /// <summary>
  /// Leaves the cash queue after a cashier-handled payment. The queue must hold at least one name,
  /// since RemoveAt(0) on an empty list throws.
  /// </summary>
  public void reset_customer_queue_onreception_exit_with_cash() {
    // this means counter customer enter...
    this.img_go.GetComponent<Animator>().enabled = true;
    GameObject.Find("Food_counter1000").GetComponent<cash_counter_script_mode4>().waiting_customer_count--;
    this.exit_with_cash();
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    GameObject go_obj = GameObject.Find("Food_counter1000");
    int q = go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name.Count;
    for (int i = 0; i < q; i++) {
      GameObject.Find(go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name[i]).GetComponent<wayHolder_mode4>().customer_waiting_num--;
      GameObject.Find(go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name[i]).GetComponent<wayMover_mode4>().reset_check_waiting_queue_counter = true;
    }
    go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name.RemoveAt(0);
  }

  /// <summary>
  /// Same queue advance as the cashier case, used when a shopper times out at the cash counter
  /// unpaid.
  /// </summary>
  private void reset_customer_queue_onreception2() {
    // this means counter customer enter...
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    GameObject go_obj = GameObject.Find("Food_counter1000");
    int q = go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name.Count;
    for (int i = 0; i < q; i++) {
      GameObject.Find(go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name[i]).GetComponent<wayHolder_mode4>().customer_waiting_num--;
      GameObject.Find(go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name[i]).GetComponent<wayMover_mode4>().reset_check_waiting_queue_counter = true;
    }
    go_obj.GetComponent<cash_counter_script_mode4>().waiting_customer_name.RemoveAt(0);
  }

  /// <summary>
  /// Clears entry-queue state and starts shopping.
  /// </summary>
  public void thief_start_enter() {
    this.waymove_obj.stop_next_bool = false;
    this.waymove_obj.check_wait_on_enter = false;
    this.customer_waiting_num = 0;
    this.waymove_obj.customer_StartMoving = false;
    this.StartCoroutine("start_on");
  }

  /// <summary>
  /// Entry handling: join the entry queue if it is empty, take a basket if stock exists, or, when
  /// at the front with no stock, wait under a bar lengthened by the entry's waiting_time.
  /// </summary>
  public void wait_on_basket_entry() {
    if (this.bask_count_obj.waiting_customer_name.Count == 0 && !this.bask_count_obj.waiting_customer_name.Contains(this.gameObject.name)) {
      this.bask_count_obj.waiting_customer_name.Add(this.gameObject.name);
      this.bask_count_obj.waiting_customer_count++;
      this.customer_waiting_num = this.bask_count_obj.waiting_customer_count - 1;
    }
    this.waymove_obj.check_wait_on_enter = false;
    if (this.bask_count_obj.movein_basket_health > 0) {
      this.StartCoroutine("before_remove_wait_basket");
      // remove basket item and the customer is back to start
      this.init_basket_get = false;
      this.StartCoroutine("start_on");
    } else if (this.customer_waiting_num <= 0) {
      // if the specific customer starts here it will move towards bar
      this.waymove_obj.customer_StartMoving = true;
      this.wait_time += this.bask_count_obj.waiting_time;
      this.add_bar_to_customer();
    }
  }

  /// <summary>
  /// Half a second in, takes one basket from stock and destroys the last child of movein_basket.
  /// Half a second later it frees the entry queue for the next shopper.
  /// </summary>
  private IEnumerator before_remove_wait_basket() {
    yield return new WaitForSeconds(0.5f);
    if (this.bask_count_obj.movein_basket_health > 0) {
      this.bask_count_obj.movein_basket_health--;
      Destroy(GameObject.Find("movein_basket").transform.GetChild(GameObject.Find("movein_basket").transform.childCount - 1).gameObject);
    }
    yield return new WaitForSeconds(0.5f);
    // make the next customer to move
    this.reset_on_bask_counter();
  }

  /// <summary>
  /// Same queue advance as reset_customer_queue_oncounter, applied to the basket entry, and it also
  /// clears customer_on_bask_counter.
  /// </summary>
  private void reset_on_bask_counter() {
    this.bask_count_obj.waiting_customer_count--;
    int queue_count = this.bask_count_obj.waiting_customer_name.Count;
    for (int i = 0; i < queue_count; i++) {
      GameObject.Find(this.bask_count_obj.waiting_customer_name[i]).GetComponent<wayHolder_mode4>().customer_waiting_num--;
      GameObject.Find(this.bask_count_obj.waiting_customer_name[i]).GetComponent<wayMover_mode4>().reset_check_wait_on_enter = true;
    }
    if (queue_count > 0) {
      this.bask_count_obj.waiting_customer_name.RemoveAt(0);
    }
    this.customer_on_bask_counter = false;
  }

  /// <summary>
  /// Leaves from the entrance without shopping and counts the shopper as lost. The exit route
  /// follows the side it came in on, passing "way 0_b_out" after an entry timeout and "way 0_18_11"
  /// otherwise.
  /// </summary>
  private void go_back_customer() {
    this.exit_without_cash_bool = true;
    this.waymove_obj.check_waiting_queue = false;
    this.waymove_obj.reset_check_wait_on_enter = false;
    this.waymove_obj.suspended = false;
    this.waymove_obj.stop_next_bool = false;
    this.waymove_obj.check_wait_on_enter = false;
    this.waypoints = new List<wayPoint>();
    if (this.random_left_right_come == 1) {
      this.waypoints.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
      if (this.go_back_without_entry) {
        this.waypoints.Add(GameObject.Find("way 0_b_out").GetComponent<wayPoint>());
      } else {
        this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
      }
      this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_back").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_1L").GetComponent<wayPoint>());
    } else {
      this.waypoints.Add(GameObject.Find("way 0_10").GetComponent<wayPoint>());
      if (this.go_back_without_entry) {
        this.waypoints.Add(GameObject.Find("way 0_b_out").GetComponent<wayPoint>());
      } else {
        this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
      }
      this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_1R").GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
    }
    this.init_basket_get = false;
    this.end_customer = true;
    if (this.gen_next_customer_seq) {
      this.cust_manage_obj.gen_next_customers();
    }
    customer_manager_mode4.level_com_check--;
    customer_manager_mode4.customer_lost++;
    if (customer_manager_mode4.level_com_check == 0 && !UIManager.customer_stopped) {
      UIManager.customer_stopped = true;
      this.uiob.stop_timer();
    }
    if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime > 0) {
      UIManager.customer_leftAfterTime--;
    }
    if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped) {
      UIManager.customer_stopped_fail_level = true;
      UIManager.customer_stopped = true;
      this.uiob.stop_timer();
    }
    this.moving();
  }

  private void reset_before_start_on() {
    // reset before move_to_bar
    // stop any false event occurred in while entering method--->
    this.customer_waiting_num = 0;
    // Clears any queue position or movement started while entering, so the first move_to_target
    // call is not skipped.
    this.waymove_obj.customer_StartMoving = false;
    this.waymove_obj.check_waiting_queue = true;
    // <---
  }

  /// <summary>
  /// Adds to get_max_row for each of way_holder1, way_holder2, ... up to the first missing name.
  /// With four holders it adds 4. It does not zero the count first.
  /// </summary>
  private void calculate_max_row() {
    bool check_bool = true;
    int check_max = 1;
    while (check_bool) {
      if (GameObject.Find("way_holder" + check_max) != null) {
        check_max++;
        this.get_max_row++;
      } else {
        check_bool = false;
      }
    }
  }

  /// <summary>
  /// Appends a loop into an outer row before the real route resumes. From the right (2), with 5
  /// rows: current row 3 gives |5-3| = 2 = 3-1, so row 5; row 2 gives 3 &gt; 1, so a roll of 1 or 2
  /// (two of three) picks row 5 and 3 picks row 4; row 4 gives 1 &lt; 3, so row 1.
  /// </summary>
  private void extra_move_customer() {
    this.get_max_row = 0;
    this.calculate_max_row();
    if (this.get_direction_move == 2) {
      if ((this.get_max_row > 2) && (int.Parse(this.curr_parent_value) != this.get_max_row) && (int.Parse(this.desti_parent_value) != this.get_max_row)) {
        if (Mathf.Abs(this.get_max_row - int.Parse(this.curr_parent_value)) == int.Parse(this.curr_parent_value) - 1) {
          this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(GameObject.Find("way_holder" + this.get_max_row).transform.childCount - 1).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
        } else if (Mathf.Abs(this.get_max_row - int.Parse(this.curr_parent_value)) > int.Parse(this.curr_parent_value) - 1) {
          int random_wayholder = UnityEngine.Random.Range(1, 4);
          if (random_wayholder <= 2) {
            this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
            this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(GameObject.Find("way_holder" + this.get_max_row).transform.childCount - 1).GetComponent<wayPoint>());
            this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
          } else {
            this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
            this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
            this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
          }
        } else {
          this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(0).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(GameObject.Find("way_holder1").transform.childCount - 1).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(0).GetComponent<wayPoint>());
        }
      } else if (this.get_max_row > 2) {
        int random_wayholder = UnityEngine.Random.Range(1, 4);
        if (int.Parse(this.desti_parent_value) == this.get_max_row) {
          this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
        } else if (random_wayholder <= 2) {
          this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(0).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(GameObject.Find("way_holder1").transform.childCount - 1).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder1").transform.GetChild(0).GetComponent<wayPoint>());
        } else {
          this.waypoints.Add(GameObject.Find("way_holder2").transform.GetChild(0).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder2").transform.GetChild(GameObject.Find("way_holder2").transform.childCount - 1).GetComponent<wayPoint>());
          this.waypoints.Add(GameObject.Find("way_holder2").transform.GetChild(0).GetComponent<wayPoint>());
        }
      }
    } else if ((this.get_max_row > 2) && (int.Parse(this.curr_parent_value) != this.get_max_row) && (this.curr_parent_value != "1") && (this.curr_parent_value != "2") && (int.Parse(this.desti_parent_value) != this.get_max_row)) {
      int random_wayholder = UnityEngine.Random.Range(1, 4);
      if (random_wayholder <= 2) {
        this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(GameObject.Find("way_holder" + this.get_max_row).transform.childCount - 1).GetComponent<wayPoint>());
        this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
        this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(GameObject.Find("way_holder" + this.get_max_row).transform.childCount - 1).GetComponent<wayPoint>());
        this.waypoints.Add(this.save_waypoints_dest[this.save_waypoints_dest.Count - 1]);
      } else {
        this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
        this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
        this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
      }
    } else if ((this.get_max_row > 2) && (this.curr_parent_value != "1") && (this.curr_parent_value != "2")) {
      this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(0).GetComponent<wayPoint>());
      this.waypoints.Add(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.GetChild(GameObject.Find("way_holder" + (this.get_max_row - 1)).transform.childCount - 1).GetComponent<wayPoint>());
    }
  }

  /// <summary>
  /// When the destination row is not the last, adds the last row's first child and then the
  /// destination row's first child.
  /// </summary>
  private void extra_move_customer_for_counter() {
    this.get_max_row = 0;
    this.calculate_max_row();
    if (int.Parse(this.desti_parent_value) != this.get_max_row) {
      this.waypoints.Add(GameObject.Find("way_holder" + this.get_max_row).transform.GetChild(0).GetComponent<wayPoint>());
      this.waypoints.Add(this.save_waypoints_dest[0]);
    }
  }

  /// <summary>
  /// Tags the last waypoint on the route so the item is dropped there. This happens once per
  /// shopper and only while no other forgotten item is active, and the waypoint and its name are
  /// kept for dd_droped.
  /// </summary>
  private void drop_item_on_floor() {
    if (!this.single_drop && !this.wphold.forget_item && this.waypoints[this.waypoints.Count - 1] != null) {
      this.forget_item = true;
      this.waypoints[this.waypoints.Count - 1].callFunction_2 = "drop_item_fn";
      this.item_lost_waypoint = this.waypoints[this.waypoints.Count - 1];
      this.item_lost_waypoint_name = this.waypoints[this.waypoints.Count - 1].name;
      this.single_drop = true;
      this.wphold.forget_item = true;
    }
  }

  /// <summary>
  /// Spawns the lost item at the stored waypoint with a small offset. Its name is "lost_counter"
  /// plus that waypoint's name from character 4, so "way 12" gives "lost_counter12". It is layered
  /// 14 below the shopper.
  /// </summary>
  public void dd_droped() {
    this.item_lost_go = UnityEngine.Object.Instantiate(this.item_lost) as GameObject;
    this.item_lost_go.GetComponent<item_lost_mode4>().parent_food_counter_num = this.item_lost_waypoint_name.Substring(4);
    this.item_lost_go.transform.localPosition = GameObject.Find(this.item_lost_waypoint_name).transform.position + new Vector3(-0.033f, 0.21064f, 0f);
    this.item_lost_go.name = "lost_counter" + this.item_lost_waypoint_name.Substring(4);
    this.wphold.forget_item_name = this.item_lost_go.name;
    int customer_sort_order = this.GetComponent<SpriteRenderer>().sortingOrder - 14;
    this.item_lost_go.GetComponent<SpriteRenderer>().sortingOrder = customer_sort_order;
  }

  public void listen_music_waiting() {
    this.StartCoroutine("stop_moving_wait");
  }

  /// <summary>
  /// Holds the shopper still for wait_for_listen_music seconds, 5 by default, then lets the mover
  /// go on.
  /// </summary>
  private IEnumerator stop_moving_wait() {
    this.waymove_obj.suspended = true;
    yield return new WaitForSeconds(this.wait_for_listen_music);
    this.waymove_obj.suspended = false;
  }

  /// <summary>
  /// Walks back to the row end where the item fell, tagging that waypoint with
  /// "customer_item_lost", before continuing. move_to_target replaces waypoints, so the two return
  /// points are saved in temp and put back at the front.
  /// </summary>
  public void add_wait_for_dropped_item() {
    this.cust_name = this.name;
    if (this.waypoints[this.waypoints.Count - 2].name.Substring(6) == "1") {
      this.waypoints = new List<wayPoint>();
      this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
      this.waypoints.Add(this.save_waypoints_dest[this.save_waypoints_dest.Count - 1]);
      this.save_waypoints_dest[this.save_waypoints_dest.Count - 1].callFunction_2 = "customer_item_lost";
    } else {
      this.waypoints = new List<wayPoint>();
      this.waypoints.Add(this.save_waypoints_dest[GameObject.Find("waypoint " + this.destination_point_value).transform.GetSiblingIndex()]);
      this.waypoints.Add(this.save_waypoints_dest[0]);
      this.save_waypoints_dest[0].callFunction_2 = "customer_item_lost";
    }
    List<wayPoint> temp = new List<wayPoint>();
    temp.Add(this.waypoints[0]);
    temp.Add(this.waypoints[1]);
    this.move_to_target();
    this.waypoints.Insert(0, temp[0]);
    this.waypoints.Insert(1, temp[1]);
    this.moving();
  }

  /// <summary>
  /// Freezes the shopper at the dropped item with a 10-second bar that stays hidden at first.
  /// </summary>
  public void wait_for_dropped() {
    this.img_go.GetComponent<Animator>().enabled = false;
    this.item_lost_go.GetComponent<BoxCollider2D>().enabled = true;
    this.item_lost_go.GetComponent<item_lost_mode4>().target_of_item_waypoint = this.cust_forget_item_waypoint;
    this.fillbar = UnityEngine.Object.Instantiate(this.CustomerBar) as GameObject;
    this.fillbar.transform.localScale = new Vector3(1f, 1f, 1f);
    this.fillbar.transform.parent = this.transform;
    this.fillbar.transform.localPosition = new Vector3(0.2f, 1.9f, 0f);
    this.fillbar.SetActive(false);
    this.waymove_obj.suspended = true;
    this.waymove_obj.customer_StartMoving = false;
    this.StartCoroutine(this.lost_item_BarProgress(10f));
  }

  /// <summary>
  /// After 3 seconds the bar shows, and the mover is re-suspended every frame. If the item is
  /// brought back in time, the player gets 10 coins plus 10 bonus and the request icon returns. On
  /// timeout the shopper resumes anyway and the lost item is collected.
  /// </summary>
  private IEnumerator lost_item_BarProgress(float time) {
    yield return new WaitForSeconds(3f);
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    this.fillbar.SetActive(true);
    this.no_bar_check = true;
    float rate = 1f / time;
    float i = 0f;
    while (i < 1f) {
      i += Time.smoothDeltaTime * rate;
      if (this.fillbar != null) {
        this.fillbar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3(1f, i, 1f);
        if (i < 0.35f) {
          this.fillbar.GetComponent<SpriteRenderer>().sprite = this.happy_smile;
        } else if (i >= 0.35f && i < 0.65f) {
          this.fillbar.GetComponent<SpriteRenderer>().sprite = this.normal_smile;
        } else {
          this.fillbar.GetComponent<SpriteRenderer>().sprite = this.sad_smile;
        }
      }
      if (this.wphold.forget_item_reached) {
        this.p_obj.player_collect_money = this.p_obj.player_collect_money + 10;
        customer_manager_mode4.bonus_amount += 10;
        this.waymove_obj.suspended = false;
        this.waymove_obj.customer_StartMoving = true;
        this.img_go.GetComponent<Animator>().enabled = true;
        Destroy(this.fillbar);
        this.wphold.forget_item_reached = false;
        this.forget_item = false;
        this.transform.FindChild("request_bg").gameObject.SetActive(true);
        this.transform.FindChild("request_item").gameObject.SetActive(true);
        if (this.GetComponent<customer_mode4>().food_req_list[0] == "cake4") {
          this.cake_select_type_fn();
        } else {
          int upgrade_num_set = GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter_mode4>().upgrade_value;
          Debug.Log("cust name11 " + this.name);
          if (upgrade_num_set == 1) {
            this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
          } else if (upgrade_num_set == 2) {
            this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite2[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
          } else if (upgrade_num_set == 3) {
            this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite3[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
          }
        }
        this.wphold.forget_item = false;
        yield break;
      } else {
        this.waymove_obj.suspended = true;
      }
      yield return 0;
    }
    this.img_go.GetComponent<Animator>().enabled = true;
    Destroy(this.fillbar);
    this.waymove_obj.customer_StartMoving = true;
    this.waymove_obj.suspended = false;
    this.wphold.forget_item_reached = false;
    this.forget_item = false;
    this.wphold.forget_item = false;
    this.transform.FindChild("request_bg").gameObject.SetActive(true);
    this.transform.FindChild("request_item").gameObject.SetActive(true);
    if (this.GetComponent<customer_mode4>().food_req_list[0] == "cake4") {
      this.cake_select_type_fn();
    } else {
      int upgrade_num_set = GameObject.Find("Food_counter" + this.destination_point_value).GetComponent<Food_counter_mode4>().upgrade_value;
      Debug.Log("cust name " + this.name);
      if (upgrade_num_set == 1) {
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
      } else if (upgrade_num_set == 2) {
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite2[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
      } else if (upgrade_num_set == 3) {
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite3[this.GetComponent<customer_mode4>().food_counter_list[0] - 1];
      }
    }
    if (!this.wphold.player_carry_impdata) {
      this.item_lost_go.GetComponent<item_lost_mode4>().collect_item_lost();
      int a = 0;
      while (a < this.p_obj.Food_counter_name_list.Count) {
        // Each name in Food_counter_name_list needs at least 12 characters, since Substring(0, 12)
        // throws on shorter ones.
        if (this.p_obj.Food_counter_name_list[a].Substring(0, 12) == "lost_counter") {
          this.p_obj.Food_counter_name_list.RemoveAt(a);
          this.p_obj.Food_counter_filling_list.RemoveAt(a);
        }
        a++;
      }
    }
    if (this.item_lost_go != null) {
      this.item_lost_go.GetComponent<item_lost_mode4>().collect_item_lost();
    }
  }

  /// <summary>
  /// Joins the counter queue if it is empty and prices the cake: cake1 80, cake2 85, cake3 90. Any
  /// other type adds nothing.
  /// </summary>
  private void cake_request_remove() {
    GameObject second_go_obj = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]);
    if (second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Count == 0 && !GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]).transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Contains(this.gameObject.name)) {
      second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Add(this.gameObject.name);
      second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count++;
      this.customer_waiting_num = second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count - 1;
    }
    switch (this.GetComponent<customer_mode4>().cake_request_type) {
      case "cake1":
        this.total_money_given = this.total_money_given + 80;
        break;
      case "cake2":
        this.total_money_given = this.total_money_given + 85;
        break;
      case "cake3":
        this.total_money_given = this.total_money_given + 90;
        break;
    }
    this.StartCoroutine("before_remove_wait");
    this.waymove_obj.check_waiting_queue = false;
  }

  /// <summary>
  /// Sets up an outsider's order: it enables all_counters[17], shows the first three
  /// food_counter_list entries as icons in request_bg_2 children "1" to "3", and starts a bar.
  /// food_counter_list must hold at least three entries.
  /// </summary>
  public void outsider_fn_set() {
    this.count_img_obj.all_counters[17].SetActive(true);
    this.count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = true;
    this.transform.FindChild("request_bg_2").gameObject.SetActive(true);
    for (int i = 1; i < 4; i++) {
      int upgrade_num_set = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[i - 1]).GetComponent<Food_counter_mode4>().upgrade_value;
      if (upgrade_num_set == 1) {
        this.transform.FindChild("request_bg_2/" + i).GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite[this.GetComponent<customer_mode4>().food_counter_list[i - 1] - 1];
      } else if (upgrade_num_set == 2) {
        this.transform.FindChild("request_bg_2/" + i).GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite2[this.GetComponent<customer_mode4>().food_counter_list[i - 1] - 1];
      } else if (upgrade_num_set == 3) {
        this.transform.FindChild("request_bg_2/" + i).GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.total_food_sprite3[this.GetComponent<customer_mode4>().food_counter_list[i - 1] - 1];
      }
    }
    string counter_fn_req = "outsider_fn";
    object[] data = new object[] { this.get_counter_details };
    typeof(counter_details_mode4).GetMethod(counter_fn_req).Invoke(this.fc_details, data);
    this.wait_time += (float)int.Parse(this.get_counter_details[0]);
    this.add_bar_to_customer();
    // Instantiate names the bar copy with a "(Clone)" suffix, which is how this lookup finds it to
    // lower its layer.
    this.transform.FindChild("CustomerBar(Clone)").GetComponent<SpriteRenderer>().sortingOrder = -697;
    this.transform.FindChild("CustomerBar(Clone)/FrontBar").GetComponent<SpriteRenderer>().sortingOrder = -698;
  }

  /// <summary>
  /// Aborts a shopper at counter counter_name. It leaves any queue it is in, clears its requests,
  /// drops its basket there, stops the bar, jumps to that counter's "way" waypoint and walks out.
  /// The basket's value goes to lost money and the shopper counts as lost.
  /// </summary>
  public void slipped_customer_go_back(string counter_name) {
    if (this.GetComponent<customer_mode4>().food_req_list.Count > 0) {
      GameObject second_go_obj = GameObject.Find("Food_counter" + this.GetComponent<customer_mode4>().food_counter_list[0]);
      if (second_go_obj != null) {
        if (second_go_obj.transform.GetComponent<Food_counter_mode4>() != null) {
          if (second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Contains(this.name)) {
            second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_name.Remove(this.gameObject.name);
            second_go_obj.transform.GetComponent<Food_counter_mode4>().waiting_customer_count--;
          }
        }
      }
      this.GetComponent<customer_mode4>().food_req_list.Clear();
      this.GetComponent<customer_mode4>().food_counter_list.Clear();
    }
    SoundHandler.iscustomer_voice_angry = true;
    this.img_go.transform.FindChild("basket_in_hand").gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
    // Row number is the parent's name from character 10 onward, as in move_to_target.
    string des_parent_val = GameObject.Find("way " + counter_name).transform.parent.name.Substring(10);
    this.basket_dropped_on_floor(int.Parse(counter_name), des_parent_val);
    if (this.forget_item) {
      this.wphold.forget_item = false;
      this.wphold.forget_item_name = string.Empty;
      this.wphold.forget_item_reached = false;
      if (!this.wphold.player_carry_impdata) {
        this.item_lost_go.GetComponent<item_lost_mode4>().collect_item_lost();
      }
    }
    // This basket's value is added to the lost money.
    this.p_obj.player_lost_money += this.total_money_given;
    if (this.gen_next_customer_seq) {
      this.cust_manage_obj.gen_next_customers();
    }
    this.transform.FindChild("request_bg").gameObject.SetActive(false);
    this.transform.FindChild("request_item").gameObject.SetActive(false);
    if (this.bar_routine != null) {
      this.StopCoroutine(this.bar_routine);
    }
    if (this.fillbar != null) {
      Destroy(this.fillbar);
    }
    this.destination_point_value = int.Parse(counter_name);
    this.target_name = counter_name;
    this.waypoints = new List<wayPoint>();
    this.waypoints.Add(GameObject.Find("way " + counter_name).GetComponent<wayPoint>());
    this.transform.position = this.waypoints[0].gameObject.transform.position;
    this.waypoints.Add(GameObject.Find("way " + counter_name).transform.parent.transform.GetChild(0).GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_20").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_18").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_18_11").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_19").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_22").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way 0_21").GetComponent<wayPoint>());
    this.exit_customer = true;
    this.customer_type = string.Empty;
    this.exit_without_cash_bool = true;
    this.waymove_obj.check_waiting_queue = false;
    this.waymove_obj.reset_check_waiting_queue_counter = false;
    this.waymove_obj.suspended = false;
    this.waymove_obj.stop_next_bool = false;
    this.waymove_obj.check_waiting_queue_counter = false;
    this.waymove_obj.dynamicWaypointsUpdate = true;
    customer_manager_mode4.level_com_check--;
    customer_manager_mode4.customer_lost++;
    if (customer_manager_mode4.level_com_check == 0 && !UIManager.customer_stopped) {
      UIManager.customer_stopped = true;
      this.uiob.stop_timer();
    }
    if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime > 0) {
      UIManager.customer_leftAfterTime--;
    }
    if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped) {
      UIManager.customer_stopped_fail_level = true;
      UIManager.customer_stopped = true;
      this.uiob.stop_timer();
    }
    this.moving();
  }

  /// <summary>
  /// Sends an outsider back out along "way in_03" to "way in_01". "way in_01" is tagged
  /// "destroy_outside", and the outsider counts as lost only if outsider_served is false.
  /// </summary>
  public void outsider_go_back() {
    if (this.fillbar != null) {
      Destroy(this.fillbar);
    }
    this.end_customer = true;
    if (this.gen_next_customer_seq) {
      this.cust_manage_obj.gen_next_customers();
    }
    if (this.count_img_obj.all_counters[17] != null) {
      GameObject.Find("outsider_base").transform.FindChild("plate").gameObject.SetActive(false);
      GameObject.Find("outsider_base").transform.FindChild("outsider_effect").gameObject.SetActive(false);
      this.count_img_obj.all_counters[17].GetComponent<BoxCollider2D>().enabled = false;
      this.count_img_obj.all_counters[17].GetComponent<outsider_touch_mode4>().customer_name.Remove(this.gameObject.name);
    }
    this.waypoints = new List<wayPoint>();
    this.waypoints.Add(GameObject.Find("way in_03").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way in_02").GetComponent<wayPoint>());
    this.waypoints.Add(GameObject.Find("way in_01").GetComponent<wayPoint>());
    GameObject.Find("way in_01").GetComponent<wayPoint>().callFunction_2 = "destroy_outside";
    customer_manager_mode4.level_com_check--;
    if (!this.outsider_served) {
      customer_manager_mode4.customer_lost++;
    }
    if (customer_manager_mode4.level_com_check == 0 && !UIManager.customer_stopped) {
      UIManager.customer_stopped = true;
      this.uiob.stop_timer();
    }
    if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime > 0) {
      UIManager.customer_leftAfterTime--;
    }
    if (customer_manager_mode4.isTimeOut && UIManager.customer_leftAfterTime == 0 && !UIManager.customer_stopped) {
      UIManager.customer_stopped_fail_level = true;
      UIManager.customer_stopped = true;
      this.uiob.stop_timer();
    }
    this.moving();
  }

  /// <summary>
  /// Darkens the dust at the destination counter by 1/4 per call, so alpha goes 0, 0.25, 0.5, 0.75,
  /// 1.0 over four calls. dust_1 and dust_2 copy the same alpha, and each dust sprite present adds
  /// one to dust_measurement.
  /// </summary>
  public void create_dust_on_floor() {
    int dust_speed = 4;
    if (GameObject.Find("Food_counter" + this.destination_point_value) != null) {
      if (GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust") != null) {
        this.p_obj.dust_measurement++;
        if (GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color.a == 0f) {
          this.alpha_value = 0f;
        } else {
          this.alpha_value = GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color.a;
        }
        this.alpha_value = this.alpha_value + (1f / (float)dust_speed);
        GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.alpha_value);
      }
      if (GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust_1") != null) {
        this.p_obj.dust_measurement++;
        GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust_1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.alpha_value);
      }
      // dust_2 is updated only while all_Way_customer[0] is active.
      if (this.count_img_obj.all_Way_customer[0].activeSelf && GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust_2") != null) {
        this.p_obj.dust_measurement++;
        GameObject.Find("Food_counter" + this.destination_point_value).transform.FindChild("dust_2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.alpha_value);
      }
    }
  }

  /// <summary>
  /// For a shopper leaving the cash counter, stacks a basket in the "bask_counter3000_1" pile at
  /// "waypoint 4_1". Stacking and voice work as in basket_dropped_on_floor, but the base layer is
  /// fixed at -486.
  /// </summary>
  public void call_back_customer_on_counter_basket_drop() {
    if (this.customer_on_counter) {
      int sort_order = -486;
      GameObject load;
      GameObject cc;
      int child_count = 0;
      if (GameObject.Find("bask_counter3000_1") != null) {
        load = UnityEngine.Object.Instantiate(this.basket_layer) as GameObject;
        cc = GameObject.Find("bask_counter3000_1");
        child_count = 0;
        foreach (Transform t in cc.transform) {
          if (t.name == "New Sprite") {
            child_count++;
          }
        }
      } else {
        load = UnityEngine.Object.Instantiate(this.basket_load) as GameObject;
        cc = UnityEngine.Object.Instantiate(this.basket_counter) as GameObject;
        cc.name = "bask_counter3000_1";
        cc.transform.localScale = new Vector3(-1f, 1f, 1f);
      }
      child_count++;
      cc.GetComponent<basket_on_way_mode4>().parent_food_counter_num = "3000_1";
      load.transform.parent = cc.transform;
      if (child_count == 1) {
        load.transform.localPosition = new Vector3(0f, 0f, 0f);
      } else {
        load.transform.localPosition = new Vector3(0f, (child_count - 1) * 0.08f, 0f);
      }
      cc.transform.position = GameObject.Find("waypoint 4_1").transform.position;
      load.name = "New Sprite";
      load.GetComponent<SpriteRenderer>().sortingOrder = sort_order + child_count;
      load.transform.localScale = new Vector3(1f, 1f, 1f);
      if (this.GetComponent<customer_mode4>().cust_name == "kari" || this.GetComponent<customer_mode4>().cust_name == "nikki" || this.GetComponent<customer_mode4>().cust_name == "peppy" || this.GetComponent<customer_mode4>().cust_name == "shiwi" || this.GetComponent<customer_mode4>().cust_name == "milie" || this.GetComponent<customer_mode4>().cust_name == "kappy" || this.GetComponent<customer_mode4>().cust_name == "lily") {
        SoundHandler.isfemale_angry = true;
      } else {
        SoundHandler.ismale_angry = true;
      }
    }
  }

  private void cake_select_type_fn() {
    // The upper bound is exclusive, so one is added. For example, with 3 entries in
    // types_cake_unlock the result is 1 to 3, and with 1 entry it is always 1.
    int cal_rnd = UnityEngine.Random.Range(1, this.cust_manage_obj.types_cake_unlock.Count + 1);
    // The rolled type is used if its count remains; otherwise the first type with stock in order
    // 1, 2, 3 is used. With counts [2, 0, 1], a roll of 2 falls back to cake1. Each pick lowers
    // the shared count in customer_manager_mode4.
    if (cal_rnd == 1 && this.cust_manage_obj.types_cake_counting[0] > 0) {
      this.GetComponent<customer_mode4>().cake_request_type = "cake1";
      this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cake1;
      this.cust_manage_obj.types_cake_counting[0]--;
    } else if (cal_rnd == 2 && this.cust_manage_obj.types_cake_counting[1] > 0) {
      this.GetComponent<customer_mode4>().cake_request_type = "cake2";
      this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cake2;
      this.cust_manage_obj.types_cake_counting[1]--;
    } else if (cal_rnd == 3 && this.cust_manage_obj.types_cake_counting[2] > 0) {
      this.GetComponent<customer_mode4>().cake_request_type = "cake3";
      this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cake3;
      this.cust_manage_obj.types_cake_counting[2]--;
    } else {
      if (this.cust_manage_obj.types_cake_counting[0] > 0) {
        this.GetComponent<customer_mode4>().cake_request_type = "cake1";
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cake1;
        this.cust_manage_obj.types_cake_counting[0]--;
      } else if (this.cust_manage_obj.types_cake_counting[1] > 0) {
        this.GetComponent<customer_mode4>().cake_request_type = "cake2";
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cake2;
        this.cust_manage_obj.types_cake_counting[1]--;
      } else if (this.cust_manage_obj.types_cake_counting[2] > 0) {
        this.GetComponent<customer_mode4>().cake_request_type = "cake3";
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cake3;
        this.cust_manage_obj.types_cake_counting[2]--;
      } else {
        // With every count spent, cake1, the kind that is always unlocked, is asked for.
        this.GetComponent<customer_mode4>().cake_request_type = "cake1";
        this.transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = this.cust_manage_obj.cake1;
      }
    }
  }
}
