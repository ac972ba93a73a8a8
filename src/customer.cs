/*
 * Represents one shop customer: Start picks the picture of what it asks for and then lets it walk,
 * and the state methods switch its animation, facing and eye object as it moves through the shop.
 * The first entry of food_req_list decides the request: a juice or drink type is drawn at random
 * and taken from the customer_manager's remaining stock counts, while any other food uses the
 * sprite of its counter. The facing methods give the root an x scale of 1 or -1 and the
 * request_item child the same sign, so the icon's net x scale stays 0.6 and it is never mirrored.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class customer : MonoBehaviour
{
    /// <summary>
    /// char_image2 is the still picture shown while the Animator is turned off.
    /// </summary>
    public Sprite char_image1, char_image2;
    /// <summary>
    /// Child object holding the Animator, SpriteRenderer and "eye" object that the state methods
    /// change.
    /// </summary>
    public GameObject img_go;
    public int customer_max_time;
    private customer_manager cust_manage_obj;
    public Sprite request_sprite;
    public string cust_name = string.Empty;
    /// <summary>
    /// Set only for juice and drink requests; for other foods it stays null.
    /// </summary>
    public string juice_drink_request_type;
    /// <summary>
    /// Start reads only the first entry, and the list must not be empty.
    /// </summary>
    public List<string> food_req_list = new List<string>(); // items type
    /// <summary>
    /// Holds 1-based counter numbers; Start reads the first one for food requests.
    /// </summary>
    public List<int> food_counter_list = new List<int>(); // counter list
    // Use this for initialization

    void Start()
    {
        // An object named "customer_manager" with that component must exist before any request can
        // be chosen.
        cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager>();
        // An empty food_req_list makes this indexer throw before any request is set.
        if (GetComponent<customer>().food_req_list[0] == "juice")
        {
            // Random.Range with int arguments excludes the upper bound, so one is added to draw from
            // 1 to the unlocked count. With 3 unlocked juices the result is 1, 2 or 3. With 1 unlocked
            // the result is always 1.
            int juice_v_Request_type_no = UnityEngine.Random.Range(1, cust_manage_obj.types_juice_unlock.Count + 1);
            // The drawn type is used only while it still has stock; otherwise the fallbacks take
            // the first of orange or kiwi with stock left, so drawing 2 with kiwi at 0 and orange
            // at 1 gives orange.
            if (juice_v_Request_type_no == 1 && cust_manage_obj.types_juice_counting[0] > 0)
            {
                juice_drink_request_type = "orange";
                request_sprite = cust_manage_obj.orange;
                cust_manage_obj.types_juice_counting[0]--;
            }
            else if (juice_v_Request_type_no == 2 && cust_manage_obj.types_juice_counting[1] > 0)
            {
                juice_drink_request_type = "kiwi";
                request_sprite = cust_manage_obj.kiwi;
                cust_manage_obj.types_juice_counting[1]--;
            }
            else if (juice_v_Request_type_no == 3 && cust_manage_obj.types_juice_counting[2] > 0)
            {
                juice_drink_request_type = "berry";
                request_sprite = cust_manage_obj.berry;
                cust_manage_obj.types_juice_counting[2]--;
            }
            //now for defaults whether not following nos such as, program treat this 1 as unlocked one in that situation.			
            else if (cust_manage_obj.types_juice_counting[0] > 0)
            {
                juice_drink_request_type = "orange";
                request_sprite = cust_manage_obj.orange;
                cust_manage_obj.types_juice_counting[0]--;
            }
            else if (cust_manage_obj.types_juice_counting[1] > 0)
            {
                juice_drink_request_type = "kiwi";
                request_sprite = cust_manage_obj.kiwi;
                cust_manage_obj.types_juice_counting[1]--;
            }
            else
            {
                // The last branch takes berry without a stock check and still lowers its count.
                juice_drink_request_type = "berry";
                request_sprite = cust_manage_obj.berry;
                cust_manage_obj.types_juice_counting[2]--;
            }
        }
        else if (GetComponent<customer>().food_req_list[0] == "drink")
        {
            // Drinks follow the same draw and fallback as juices, over tea, coffee and shake and
            // types_drink_counting.
            int drink_v_Request_type_no = UnityEngine.Random.Range(1, cust_manage_obj.types_drink_unlock.Count + 1);
            if (drink_v_Request_type_no == 1 && cust_manage_obj.types_drink_counting[0] > 0)
            {
                juice_drink_request_type = "tea";
                request_sprite = cust_manage_obj.tea;
                cust_manage_obj.types_drink_counting[0]--;
            }
            else if (drink_v_Request_type_no == 2 && cust_manage_obj.types_drink_counting[1] > 0)
            {
                juice_drink_request_type = "coffee";
                request_sprite = cust_manage_obj.coffee;
                cust_manage_obj.types_drink_counting[1]--;
            }
            else if (drink_v_Request_type_no == 3 && cust_manage_obj.types_drink_counting[2] > 0)
            {
                juice_drink_request_type = "shake";
                request_sprite = cust_manage_obj.shake;
                cust_manage_obj.types_drink_counting[2]--;
            }
            //now for defaults
            else if (cust_manage_obj.types_drink_counting[0] > 0)
            {
                juice_drink_request_type = "tea";
                request_sprite = cust_manage_obj.tea;
                cust_manage_obj.types_drink_counting[0]--;
            }
            else if (cust_manage_obj.types_drink_counting[1] > 0)
            {
                juice_drink_request_type = "coffee";
                request_sprite = cust_manage_obj.coffee;
                cust_manage_obj.types_drink_counting[1]--;
            }
            else
            {
                juice_drink_request_type = "shake";
                request_sprite = cust_manage_obj.shake;
                cust_manage_obj.types_drink_counting[2]--;
            }
        }
        else
        {
            // Other foods map their 1-based counter number to the manager's sprite list: counter 4
            // reads element 3.
            request_sprite = cust_manage_obj.total_food_sprite[food_counter_list[0] - 1];
        }
        transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = request_sprite;
        // The walker is enabled only after the request icon is in place.
        gameObject.GetComponent<wayMover>().enabled = true;
    }

    // Customer State methods
    public void change_img_to_1()
    {
        // Facing left: root x scale -1 times the icon's -0.6 gives a net 0.6, so the icon reads
        // the same way as when facing right.
        transform.FindChild("request_item").transform.localScale = new Vector3(-0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(true);
        img_go.GetComponent<Animator>().Play("front_walk");
        transform.localScale = new Vector3(-1, 1, 1);
    }

    /// <summary>
    /// Right-facing form of change_img_to_1, with both scales positive.
    /// </summary>
    public void change_img_to_1_rotate()
    {
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(true);
        img_go.GetComponent<Animator>().Play("front_walk");
        transform.localScale = new Vector3(1, 1, 1);
    }

    public void change_img_to_2()
    {
        transform.FindChild("request_item").transform.localScale = new Vector3(-0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("back_walk");
        // The root is flipped only while the Animator runs, so after basket_pick_anim has turned
        // it off the root keeps its x scale while the icon is still set to -0.6.
        if (img_go.GetComponent<Animator>().enabled)
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }

    public void change_img_to_2_rotate()
    {
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("back_walk");
        transform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Turns the Animator off so the still char_image2 stays on screen; thief_item_pick_anim does
    /// the same steps.
    /// </summary>
    public void basket_pick_anim()
    {
        img_go.GetComponent<Animator>().enabled = false;
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.gameObject.GetComponent<SpriteRenderer>().sprite = char_image2;
        transform.localScale = new Vector3(-1, 1, 1);
        transform.FindChild("request_item").transform.localScale = new Vector3(-0.6f, 0.6f, 0.6f);
    }

    public void thief_item_pick_anim()
    {
        img_go.GetComponent<Animator>().enabled = false;
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.gameObject.GetComponent<SpriteRenderer>().sprite = char_image2;
        transform.localScale = new Vector3(-1, 1, 1);
        transform.FindChild("request_item").transform.localScale = new Vector3(-0.6f, 0.6f, 0.6f);
    }

    /// <summary>
    /// Setting suspended stops the customer on its path; none of these methods clears it again.
    /// </summary>
    public void idle_wait_anim()
    {
        gameObject.GetComponent<wayMover>().suspended = true;
        img_go.transform.FindChild("eye").gameObject.SetActive(true);
        transform.localScale = new Vector3(1, 1, 1);
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        img_go.GetComponent<Animator>().Play("ideal_stand");
    }

    /// <summary>
    /// Also resets img_go's own scale to 1, which no other state method touches.
    /// </summary>
    public void wait_on_cash_counter()
    {
        img_go.GetComponent<Animator>().enabled = false;
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.gameObject.GetComponent<SpriteRenderer>().sprite = char_image2;
        img_go.transform.localScale = new Vector3(1, 1, 1);
        transform.localScale = new Vector3(1, 1, 1);
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
    }

    /// <summary>
    /// Changes only the eye and animation, keeping the current facing and scales.
    /// </summary>
    public void counter_wait_anim()
    {
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("counter_wait");
    }

    public void product_pick_up_anim()
    {
        transform.localScale = new Vector3(1, 1, 1);
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("item_pick");
    }

    public void bill_pay_anim()
    {
        gameObject.GetComponent<wayMover>().suspended = true;
        transform.localScale = new Vector3(1, 1, 1);
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("bill_pay");
    }

    public void water_anim()
    {
        gameObject.GetComponent<wayMover>().suspended = true;
        transform.localScale = new Vector3(1, 1, 1);
        // The offset is added on each call, so two calls move the customer by 0.46 and 0.216.
        transform.position += new Vector3(0.23f, 0.108f, 0f);
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("water");
    }

    public void spray_anim()
    {
        gameObject.GetComponent<wayMover>().suspended = true;
        transform.localScale = new Vector3(1, 1, 1);
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("spray");
    }

    /// <summary>
    /// Unlike idle_wait_anim, bill_pay_anim, water_anim and spray_anim, it does not suspend
    /// wayMover.
    /// </summary>
    public void fall_anim()
    {
        transform.localScale = new Vector3(1, 1, 1);
        transform.FindChild("request_item").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("fall_anim");
    }
}
