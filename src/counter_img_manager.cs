/*
 * Sets up a level's shop layout when the scene starts. Start picks the route for
 * customer_manager.level_no, then walks the customer_manager's list of food counter names and
 * their 1-based index numbers and turns on the matching counters. The three produce pairs
 * (banana/cabbage, pumpkin/watermelon, carrot/corn) go through their own methods, which choose
 * between one shared counter and two upgraded ones. Last, covered_counters switches on "blank"
 * objects on a route where a counter stayed off, so it must run after every counter has been set.
 */
using UnityEngine;

public class counter_img_manager : MonoBehaviour
{
    public Sprite showcase_top1;
    public Sprite showcase_top2;
    public Sprite showcase_top3;
    public Sprite showcase_base1;
    public Sprite showcase_base2;
    public Sprite showcase_base3;
    public Sprite showcase_mid2;
    public Sprite corn, carrot, cabbage, banana, pumpkin, watermelon;
    public Sprite corn_sticker, carrot_sticker, cabbage_sticker, banana_sticker, pumpkin_sticker, watermelon_sticker;
    public Sprite microwave_on;
    public Sprite microwave_off;
    public GameObject Food_counter11, Food_counter13, Food_counter15, uFood_counter10, uFood_counter11, uFood_counter12, uFood_counter13, uFood_counter14, uFood_counter15, bakery_board;
    /// <summary>
    /// Addressed by a food's index number minus one; Start also uses elements 0, 1, 3, 4 and 15
    /// directly, so at least sixteen entries are needed.
    /// </summary>
    public GameObject[] all_counters;
    /// <summary>
    /// Static, so the route number (1 to 4) chosen in on_waypointholder is shared by every instance
    /// and readable without a reference.
    /// </summary>
    public static int WaypointsHolder_no = 1;
    /// <summary>
    /// Four route holders, one per level band chosen in on_waypointholder.
    /// </summary>
    public GameObject[] all_WaypointsHolder;
    /// <summary>
    /// Two customer routes: element 0 for levels up to 14, element 1 above that.
    /// </summary>
    public GameObject[] all_Way_customer;

    /// <summary>
    /// Found by name in Start after on_waypointholder has run.
    /// </summary>
    private customer_manager cust_man_obj;

    // Use this for initialization
    void Start()
    {
        on_waypointholder();
        cust_man_obj = GameObject.Find("customer_manager").GetComponent<customer_manager>();
        bakery_board.SetActive(false);

        // checking if any ugraded is available then active that or else active Normal one
        PlayerPrefs.SetInt("banana_upgrade", PlayerPrefs.GetInt("cabbage_upgrade"));
        PlayerPrefs.SetInt("watermelon_upgrade", PlayerPrefs.GetInt("pumpkin_upgrade"));
        PlayerPrefs.SetInt("corn_upgrade", PlayerPrefs.GetInt("carrot_upgrade"));
        // Both lists are read at the same position fi, so total_food_index_number must be at least
        // as long as total_food_counter_name.
        for (int fi = 0; fi < cust_man_obj.total_food_counter_name.Count; fi++)
        {
            if (cust_man_obj.total_food_counter_name[fi] == "banana" || cust_man_obj.total_food_counter_name[fi] == "cabbage")
            {
                bana_caba_fn(cust_man_obj.total_food_counter_name[fi], cust_man_obj.total_food_index_number[fi]);
            }
            else if (cust_man_obj.total_food_counter_name[fi] == "pumpkin" || cust_man_obj.total_food_counter_name[fi] == "watermelon")
            {
                pum_wat_fn(cust_man_obj.total_food_counter_name[fi], cust_man_obj.total_food_index_number[fi]);
            }
            else if (cust_man_obj.total_food_counter_name[fi] == "carrot" || cust_man_obj.total_food_counter_name[fi] == "corn")
            {
                carr_corn_fn(cust_man_obj.total_food_counter_name[fi], cust_man_obj.total_food_index_number[fi]);
            }
            else if (cust_man_obj.total_food_counter_name[fi] == "bakery")
            {
                // A bakery entry turns on its board and the first two counters; its index number
                // is not used.
                bakery_board.SetActive(true);
                all_counters[0].SetActive(true);
                all_counters[1].SetActive(true);
            }
            else
            {
                // Other foods use their 1-based index number: index 3 turns on all_counters[2].
                all_counters[cust_man_obj.total_food_index_number[fi] - 1].SetActive(true);
            }
        }
        // These three counters are turned on at every level, whatever the food list holds.
        all_counters[15].SetActive(true);
        all_counters[3].SetActive(true);
        all_counters[4].SetActive(true);
        // Must follow the loop, since it reads which counters ended up active.
        covered_counters();
    }

    /// <summary>
    /// Runs once per banana or cabbage entry, so possibly twice. At upgrade level 4 the shared
    /// counter is hidden and two upgraded ones shown; otherwise the shared counter is shown with
    /// this call's food name, so the later entry's name stays. When cabbage is listed without
    /// banana, cabbage's slot in total_food_items and total_food_sprite takes the previous slot's
    /// values: index 5 copies element 3 into element 4, so index must be at least 2.
    /// </summary>
    void bana_caba_fn(string f_v_name, int index)
    {
        if (PlayerPrefs.GetInt("banana_upgrade") == 4 && PlayerPrefs.GetInt("cabbage_upgrade") == 4)
        {
            Food_counter11.SetActive(false);
            uFood_counter10.SetActive(true);
            uFood_counter11.SetActive(true);
        }
        else
        {
            Food_counter11.SetActive(true);
            Food_counter11.GetComponent<Food_counter>().food_name = f_v_name;
            if ((cust_man_obj.total_food_counter_name.Contains("cabbage") && cust_man_obj.total_food_counter_name.Contains("banana")))
            {
            }
            else
            {
                if (f_v_name == "cabbage")
                {
                    cust_man_obj.total_food_items[index - 1] = cust_man_obj.total_food_items[index - 2];
                    cust_man_obj.total_food_sprite[index - 1] = cust_man_obj.total_food_sprite[index - 2];
                }

            }
        }
    }

    /// <summary>
    /// Same steps as bana_caba_fn for pumpkin and watermelon, copying the slot when pumpkin is
    /// listed without watermelon.
    /// </summary>
    void pum_wat_fn(string f_v_name, int index)
    {
        if (PlayerPrefs.GetInt("pumpkin_upgrade") == 4 && PlayerPrefs.GetInt("watermelon_upgrade") == 4)
        {
            Food_counter13.SetActive(false);
            uFood_counter12.SetActive(true);
            uFood_counter13.SetActive(true);
        }
        else
        {
            Food_counter13.SetActive(true);
            Food_counter13.GetComponent<Food_counter>().food_name = f_v_name;
            if ((cust_man_obj.total_food_counter_name.Contains("pumpkin") && cust_man_obj.total_food_counter_name.Contains("watermelon")))
            {
            }
            else
            {
                if (f_v_name == "pumpkin")
                {
                    cust_man_obj.total_food_items[index - 1] = cust_man_obj.total_food_items[index - 2];
                    cust_man_obj.total_food_sprite[index - 1] = cust_man_obj.total_food_sprite[index - 2];
                }
            }
        }
    }

    /// <summary>
    /// Same steps as bana_caba_fn for carrot and corn, copying the slot when carrot is listed
    /// without corn.
    /// </summary>
    void carr_corn_fn(string f_v_name, int index)
    {
        if (PlayerPrefs.GetInt("carrot_upgrade") == 4 && PlayerPrefs.GetInt("corn_upgrade") == 4)
        {
            Food_counter15.SetActive(false);
            uFood_counter14.SetActive(true);
            uFood_counter15.SetActive(true);
        }
        else
        {
            Food_counter15.SetActive(true);
            Food_counter15.GetComponent<Food_counter>().food_name = f_v_name;
            if ((cust_man_obj.total_food_counter_name.Contains("carrot") && cust_man_obj.total_food_counter_name.Contains("corn")))
            {
            }
            else
            {
                if (f_v_name == "carrot")
                {
                    cust_man_obj.total_food_items[index - 1] = cust_man_obj.total_food_items[index - 2];
                    cust_man_obj.total_food_sprite[index - 1] = cust_man_obj.total_food_sprite[index - 2];
                }
            }
        }
    }

    /// <summary>
    /// Level 4 or lower uses holder 0 and route 0, 5 to 14 holder 1 and route 0, 15 to 29 holder 2
    /// and route 1, 30 and above holder 3 and route 1; level 20, for example, sets
    /// WaypointsHolder_no to 3. The chosen holder is also given to the waypointMover on the object
    /// named "Player".
    /// </summary>
    void on_waypointholder()
    {
		if (customer_manager.level_no <= 4) {
			counter_img_manager.WaypointsHolder_no = 1;
			all_WaypointsHolder [0].SetActive (true);
			UnityEngine.GameObject.Find ("Player").GetComponent<waypointMover> ().waypointsHolder = all_WaypointsHolder [0].GetComponent<wayPointHolder> ();
			all_Way_customer [0].SetActive (true);
		} else if (customer_manager.level_no <= 14) {
			counter_img_manager.WaypointsHolder_no = 2;               
			all_WaypointsHolder [1].SetActive (true);
			UnityEngine.GameObject.Find ("Player").GetComponent<waypointMover> ().waypointsHolder = all_WaypointsHolder [1].GetComponent<wayPointHolder> ();
			all_Way_customer [0].SetActive (true);
		} else if (customer_manager.level_no <= 29) {
			counter_img_manager.WaypointsHolder_no = 3;
			all_WaypointsHolder [2].SetActive (true);
			UnityEngine.GameObject.Find ("Player").GetComponent<waypointMover> ().waypointsHolder = all_WaypointsHolder [2].GetComponent<wayPointHolder> ();
			all_Way_customer [1].SetActive (true);
		} else {
			counter_img_manager.WaypointsHolder_no = 4;
			all_WaypointsHolder [3].SetActive (true);
			UnityEngine.GameObject.Find ("Player").GetComponent<waypointMover> ().waypointsHolder = all_WaypointsHolder [3].GetComponent<wayPointHolder> ();
			all_Way_customer [1].SetActive (true);
		}
    }
    /// <summary>
    /// Uses the same level bands as on_waypointholder and enables a named "blank" child of a route
    /// holder when the counters it checks are all off.
    /// </summary>
    void covered_counters()
    {
        if (customer_manager.level_no <= 14)
        {
            if (!Food_counter13.activeSelf && !uFood_counter12.activeSelf && !uFood_counter13.activeSelf)
            {
                all_WaypointsHolder[1].transform.FindChild("blank1").gameObject.SetActive(true);
            }
        }
        else if (customer_manager.level_no <= 29)
        {
            if (!all_counters[8].activeSelf)
            {
                all_WaypointsHolder[2].transform.FindChild("blank1").gameObject.SetActive(true);
            }
            if (!uFood_counter14.activeSelf && !uFood_counter15.activeSelf && !Food_counter15.activeSelf)
            {
                all_WaypointsHolder[2].transform.FindChild("blank2").gameObject.SetActive(true);
            }
        }
        else
        {
            if (!all_counters[2].activeSelf)
            {
                all_WaypointsHolder[3].transform.FindChild("blank1").gameObject.SetActive(true);
            }
        }
    }
}
