using UnityEngine;

/// <summary>
/// Mode 2 counterpart of counter_img_manager, on the "counter_img_manager" object: switches on the
/// food counters the level asks for and holds the bread stickers that Food_counter_mode2 shows.
/// all_counters[17] is the outsider counter.
/// </summary>
public class counter_img_manager_mode2 : MonoBehaviour
{
    public Sprite baguette_sticker, bun_bread_sticker, challah_bread_sticker, cookies_sticker, hotdog_sticker, lofa_bread_sticker;
    public GameObject[] all_counters;
    public GameObject[] all_Way_customer;

    private customer_manager_mode2 cust_man_obj;

    void Start()
    {
        // This mode has one customer route.
        all_Way_customer[0].SetActive(true);
        cust_man_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode2>();
        // total_food_index_number is 1-based, so entry 5 activates all_counters[4].
        for (int fi = 0; fi < cust_man_obj.total_food_index_number.Count; fi++)
        {
            all_counters[cust_man_obj.total_food_index_number[fi] - 1].SetActive(true);
        }
    }
}
