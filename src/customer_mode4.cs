/*
 * Chooses and shows what one customer wants, then sets the customer's poses along its route. Start
 * reads the first entry of food_req_list. A generic cake order draws a cake kind from per-kind
 * counts shared on the customer manager. Any other order takes a sprite from one of the manager's
 * three arrays, picked by the matching food counter's upgrade level. The chosen sprite goes on the
 * request_item child before wayMover_mode4 is enabled. The public pose methods set the animator
 * clip, eye visibility, facing and request bubble scale, and several pause the mover through its
 * suspended flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class customer_mode4 : MonoBehaviour
{
    public Sprite char_image1;                          // customer character image on game screen
    public Sprite char_image2;

    /// <summary>
    /// Carries the Animator, the SpriteRenderer that some poses switch to char_image2, and an "eye"
    /// child that each pose method shows or hides.
    /// </summary>
    public GameObject img_go;                           // cutomer character game object

    public int customer_max_time;                       // total waiting time

    public string cust_name = string.Empty;             // customer character name

    /// <summary>
    /// Start reads only the first entry, so the list must hold at least one entry before Start
    /// runs.
    /// </summary>
    public List<string> food_req_list = new List<string>();
    /// <summary>
    /// Entry 0 is a counter number counted from 1. It is appended to "Food_counter" to find the
    /// counter object, and minus one it indexes the manager's sprite arrays.
    /// </summary>
    public List<int> food_counter_list = new List<int>();   // all food order counter

    private customer_manager_mode4 cust_manage_obj;     // for get components from customer manager game object

    public Sprite request_sprite;                       // order sprite (like ice cream sprite)

    /// <summary>
    /// Set only when Start takes the cake branch.
    /// </summary>
    public string cake_request_type;                    // cake type (cake1, cake2, etc)

    void Start()
    {
        // Only Start uses this reference. If no object named "customer_manager" exists, this line
        // fails with a null reference.
        cust_manage_obj = GameObject.Find("customer_manager").GetComponent<customer_manager_mode4>();   // get customer manager script game object

        if (GetComponent<customer_mode4>().food_req_list[0] == "cake4")     // cake4 is for general value
        {
            // Unity's integer Random.Range excludes the upper bound, so one is added: with 3
            // unlocked types this yields 1 to 3; with 1 unlocked it always yields 1.
            int rn_cake_val = Random.Range(1, cust_manage_obj.types_cake_unlock.Count + 1);     // get random number for cake type

            // A randomly drawn kind is granted only while its shared count is above zero. Each
            // grant decrements that count on the manager, so customers who start later find less
            // of that kind.
            if ((rn_cake_val == 1) && cust_manage_obj.types_cake_counting[0] > 0)       // check cake type
            {
                cake_request_type = "cake1";            // set cake type
                request_sprite = cust_manage_obj.cake1;

                cust_manage_obj.types_cake_counting[0]--;
            }
            else if ((rn_cake_val == 2) && cust_manage_obj.types_cake_counting[1] > 0)  // check cake type
            {
                cake_request_type = "cake2";
                request_sprite = cust_manage_obj.cake2;

                cust_manage_obj.types_cake_counting[1]--;
            }
            else if ((rn_cake_val == 3) && cust_manage_obj.types_cake_counting[2] > 0)  // check cake type
            {
                cake_request_type = "cake3";
                request_sprite = cust_manage_obj.cake3;

                cust_manage_obj.types_cake_counting[2]--;
            }
            else if (cust_manage_obj.types_cake_counting[0] > 0)
            {
                cake_request_type = "cake1";
                request_sprite = cust_manage_obj.cake1;

                cust_manage_obj.types_cake_counting[0]--;
            }
            else if (cust_manage_obj.types_cake_counting[1] > 0)
            {
                cake_request_type = "cake2";
                request_sprite = cust_manage_obj.cake2;

                cust_manage_obj.types_cake_counting[1]--;
            }
            else if (cust_manage_obj.types_cake_counting[2] > 0)
            {
                cake_request_type = "cake3";
                request_sprite = cust_manage_obj.cake3;

                cust_manage_obj.types_cake_counting[2]--;
            }
            else
            {
                // With every count spent, cake1, the kind that is always unlocked, is asked for.
                cake_request_type = "cake1";
                request_sprite = cust_manage_obj.cake1;
            }
        }
        else    // for other food counter
        {
            // The counter object is looked up by name on every Start, and its upgrade_value
            // selects which sprite array supplies the request image.
            int giv_upgrade_val = GameObject.Find("Food_counter" + food_counter_list[0]).GetComponent<Food_counter_mode4>().upgrade_value;    //food_counter_list[0] is order number for food. Food_counter_mode4 is food counter level

            // An upgrade value outside 1 to 3 leaves request_sprite as set in the inspector.
            if (giv_upgrade_val == 1)     // check like upgrade counter value
            {
                request_sprite = cust_manage_obj.total_food_sprite[food_counter_list[0] - 1];   // food_counter_list[0] has counter number.
            }
            else if (giv_upgrade_val == 2)
            {
                // Example: counter 3 at upgrade 2 takes total_food_sprite2[2].
                request_sprite = cust_manage_obj.total_food_sprite2[food_counter_list[0] - 1];
            }
            else if (giv_upgrade_val == 3)
            {
                request_sprite = cust_manage_obj.total_food_sprite3[food_counter_list[0] - 1];
            }
        }

        // request_img_size_set later reads the name of this same sprite to choose the bubble
        // scale.
        transform.FindChild("request_item").GetComponent<SpriteRenderer>().sprite = request_sprite;

        gameObject.GetComponent<wayMover_mode4>().enabled = true;
    }

    /// <summary>
    /// Front walk mirrored on x. Passing 2 negates the bubble's x scale, so under the parent's -1
    /// the item still shows unmirrored: -1 × -0.7 gives +0.7 for a cake.
    /// </summary>
    public void change_img_to_1()
    {
        request_img_size_set(2);
        img_go.transform.FindChild("eye").gameObject.SetActive(true);
        img_go.GetComponent<Animator>().Play("front_walk");

        transform.localScale = new Vector3((-1), 1, 1);
    }
    /// <summary>
    /// Same walk without mirroring: the parent x scale is 1 and the bubble keeps a positive scale.
    /// </summary>
    public void change_img_to_1_rotate()
    {
        request_img_size_set(1);
        img_go.transform.FindChild("eye").gameObject.SetActive(true);
        img_go.GetComponent<Animator>().Play("front_walk");

        transform.localScale = new Vector3((1), 1, 1);
    }

    /// <summary>
    /// The parent is flipped only while the animator is enabled. After a pose that disables it,
    /// such as basket_pick_anim, the parent keeps its current x scale while the bubble still gets
    /// the negative scale.
    /// </summary>
    public void change_img_to_2()
    {
        request_img_size_set(2);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("back_walk");

        if (img_go.GetComponent<Animator>().enabled)
        {
            transform.localScale = new Vector3((-1), 1, 1);
        }
    }
    public void change_img_to_2_rotate()
    {
        request_img_size_set(1);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("back_walk");

        transform.localScale = new Vector3((1), 1, 1);
    }

    /// <summary>
    /// Switches the animator off and shows the static char_image2 pose instead. No method in this
    /// class sets the animator back to enabled.
    /// </summary>
    public void basket_pick_anim()
    {
        img_go.GetComponent<Animator>().enabled = false;
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.gameObject.GetComponent<SpriteRenderer>().sprite = char_image2;

        transform.localScale = new Vector3(-1, 1, 1);
        request_img_size_set(2);
    }

    /// <summary>
    /// Performs the same steps as basket_pick_anim.
    /// </summary>
    public void thief_item_pick_anim()
    {
        img_go.GetComponent<Animator>().enabled = false;
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.gameObject.GetComponent<SpriteRenderer>().sprite = char_image2;

        transform.localScale = new Vector3(-1, 1, 1);
        request_img_size_set(2);
    }

    /// <summary>
    /// Sets suspended on the mover so it stops in place; nothing in this class clears the flag. The
    /// customer faces unmirrored and the idle stand clip plays.
    /// </summary>
    public void idle_wait_anim()
    {
        GetComponent<wayMover_mode4>().suspended = true;
        img_go.transform.FindChild("eye").gameObject.SetActive(true);

        transform.localScale = new Vector3(1, 1, 1);
        request_img_size_set(1);

        img_go.GetComponent<Animator>().Play("ideal_stand");
    }

    /// <summary>
    /// Static char_image2 pose, like basket_pick_anim, but facing unmirrored with a positive bubble
    /// scale.
    /// </summary>
    public void wait_on_cash_counter()
    {
        img_go.GetComponent<Animator>().enabled = false;
        img_go.transform.FindChild("eye").gameObject.SetActive(false);

        transform.localScale = new Vector3(1, 1, 1);
        img_go.gameObject.GetComponent<SpriteRenderer>().sprite = char_image2;

        transform.localScale = new Vector3(1, 1, 1);
        request_img_size_set(1);
    }

    /// <summary>
    /// Leaves facing and bubble scale untouched, so whatever the previous pose set stays in effect.
    /// </summary>
    public void counter_wait_anim()
    {
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("counter_wait");
    }

    public void product_pick_up_anim()
    {
        transform.localScale = new Vector3(1, 1, 1);
        request_img_size_set(1);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("item_pick");
    }

    public void bill_pay_anim()
    {
        GetComponent<wayMover_mode4>().suspended = true;

        transform.localScale = new Vector3(1, 1, 1);
        request_img_size_set(1);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("bill_pay");
    }

    /// <summary>
    /// Like bill_pay_anim and spray_anim, this suspends the mover first. It also shifts the
    /// position by a fixed offset on every call, so repeated calls add up.
    /// </summary>
    public void water_anim()
    {
        GetComponent<wayMover_mode4>().suspended = true;

        transform.localScale = new Vector3(1, 1, 1);
        transform.position = transform.position + new Vector3(0.23f, 0.108f, 0);
        request_img_size_set(1);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("water");
    }

    public void spray_anim()
    {
        GetComponent<wayMover_mode4>().suspended = true;

        transform.localScale = new Vector3(1, 1, 1);
        request_img_size_set(1);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("spray");
    }

    public void fall_anim()
    {
        transform.localScale = new Vector3(1, 1, 1);
        request_img_size_set(1);
        img_go.transform.FindChild("eye").gameObject.SetActive(false);
        img_go.GetComponent<Animator>().Play("fall_anim");
    }

    /// <summary>
    /// Scales the request bubble by the name of the sprite it shows; a name not listed keeps the
    /// 0.6 default. A pos_neg of 1 gives a positive x scale, and any other value gives a negative
    /// one that cancels a mirrored parent.
    /// </summary>
    private void request_img_size_set(int pos_neg)
    {
        GameObject img_size = transform.FindChild("request_item").gameObject;
        float imgScale = 0.6f;

        if (img_size.GetComponent<SpriteRenderer>() != null)
        {
            switch (img_size.GetComponent<SpriteRenderer>().sprite.name)
            {
                case "baguette":
                    imgScale = 0.5f;
                    break;

                case "bun_bread":
                    imgScale = 0.6f;
                    break;

                case "cake1":
                    imgScale = 0.7f;
                    break;

                case "cake2":
                    imgScale = 0.7f;
                    break;

                case "cake3":
                    imgScale = 0.7f;
                    break;

                case "cake_pastry":
                    imgScale = 0.9f;
                    break;

                case "challah_bread":
                    imgScale = 0.5f;
                    break;

                case "chicken_sandwich":
                    imgScale = 0.9f;
                    break;

                case "coffee":
                    imgScale = 0.9f;
                    break;

                case "cookies":
                    imgScale = 0.8f;
                    break;

                case "cranberry_pie":
                    imgScale = 0.9f;
                    break;

                case "doughnut":
                    imgScale = 1.1f;
                    break;

                case "egg_sandwich":
                    imgScale = 1.0f;
                    break;

                case "fruit_cookies":
                    imgScale = 1.0f;
                    break;

                case "hotdog":
                    imgScale = 0.6f;
                    break;

                case "jar_cake":
                    imgScale = 0.6f;
                    break;

                case "lofa_bread":
                    imgScale = 0.6f;
                    break;

                case "pastry":
                    imgScale = 0.8f;
                    break;

                case "tuna_fish_can":
                    imgScale = 0.7f;
                    break;

                case "default":
                    imgScale = 0.6f;
                    break;
            }
        }

        // Example: a "doughnut" sprite yields 1.1, so the bubble becomes (1.1, 1.1, 1.1) with 1,
        // or (-1.1, 1.1, 1.1) otherwise.
        if (pos_neg == 1)
        {
            img_size.transform.localScale = new Vector3(imgScale, imgScale, imgScale);
        }
        else
        {
            img_size.transform.localScale = new Vector3(-imgScale, imgScale, imgScale);
        }
    }
}
