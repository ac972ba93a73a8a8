using UnityEngine;

/// <summary>
/// Mode 4 counterpart of counter_img_manager, on the "counter_img_manager" object: switches on the
/// food counters the level asks for.
/// all_counters[17] is the outsider counter.
/// </summary>
public class counter_img_manager_mode4 : MonoBehaviour
{
    public GameObject[] all_counters;
    public GameObject[] all_Way_customer;

    private customer_manager_mode4 cust_man_obj;

    void Start()
    {
        // This mode has one customer route.
        all_Way_customer[0].SetActive(true);
        cust_man_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode4>();
        // total_food_index_number is 1-based, so entry 5 activates all_counters[4].
        for (int fi = 0; fi < cust_man_obj.total_food_index_number.Count; fi++)
        {
            all_counters[cust_man_obj.total_food_index_number[fi] - 1].SetActive(true);
        }
    }
}
