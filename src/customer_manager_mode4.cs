/*
 * Runs the customer flow for one level. Awake resets the static level counters and has
 * counter_details_mode4.Level fill the request lists. It then shuffles the requested items, sets
 * aside item groups for outsiders and forget-item customers, and gives each arrival slot a role.
 * start_customer_in spawns customers one slot at a time, in batches of five. Each normal or prank
 * customer takes its request size from customers_request_queue and that many items off the front
 * of the shuffled list. The shared field gen holds the object just spawned, so each spawn helper
 * must finish setting it up before the next spawn.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class customer_manager_mode4 : MonoBehaviour
{
	 /// <summary>
	 /// Prefab pools for the three speed types. customer_introduced[0..2] gives how many entries of
	 /// slow, normal and fast are drawn from.
	 /// </summary>
	 public List<GameObject> slow_customer=new List<GameObject>();
	 public List<GameObject> normal_customer = new List<GameObject>();
	 public List<GameObject> fast_customer = new List<GameObject>();
	 public List<GameObject> prank_customer = new List<GameObject>();
	 string save_last_name_gen=string.Empty;
	 List<int> shuffle_list;
	/// <summary>
	/// Indexes 0, 1 and 2 count the usable prefabs in slow_customer, normal_customer and
	/// fast_customer. A zero excludes that type from gen_customer_with_type.
	/// </summary>
	public List<int> customer_introduced=new List<int>();
	public List<int> prank_introduced=new List<int>();
	public List<int> total_customer=new List<int>();
	public List<string> total_food_counter_name=new List<string>();
	public List<int> total_food_index_number=new List<int>();
	public List<string> types_cake_unlock=new List<string>();
	public List<int> types_cake_counting=new List<int>();
	public List<string> total_food_items=new List<string>();
	public List<string> total_requested_item=new List<string>();
	public List<int> total_food_counter_number=new List<int>();
	/// <summary>
	/// Entry i is the number of customers who want i+3 items. arrange_customer turns these counts
	/// into customers_request_queue.
	/// </summary>
	public List<int> request_types_customer_no=new List<int>();
	/// <summary>
	/// Index 0 counts outsiders, 1 pranks, 2 thieves and 3 forget-item customers, as
	/// arrange_customer and Awake read them.
	/// </summary>
	public List<int> outside_prank_thief_lost_no=new List<int>();
	public List<Sprite> total_food_sprite=new List<Sprite>();
	public List<Sprite> total_food_sprite2 = new List<Sprite>();
	public List<Sprite> total_food_sprite3 = new List<Sprite>();
	public List<int> customer_request_count=new List<int>();
	public List<string> outsider_request_name=new List<string>();
	public List<int> outsider_request_counter_no=new List<int>();
	/// <summary>
	/// One entry per normal or prank customer, giving its item count (3 to 8). It is shuffled and
	/// then consumed from the front by set_customer_requests.
	/// </summary>
	public List<int> customers_request_queue=new List<int>();

	public List<int> prank_customer_no=new List<int>();
	public Sprite cake1,cake2,cake3,poly_bag,basket_fill,cash_img,forget_item_img,invoice_img;
	private float gen_next_cust_time;
	/// <summary>
	/// The default is overwritten in Awake from home_script.mode4_level_no.
	/// gen_normal_customer_here compares it against 19.
	/// </summary>
	public static int level_no=50;
	int count_cust=0;
	public List<string> forget_item_request_name= new List<string>();
	public List<int> forget_item_request_counter= new List<int>();
	public List <int> forget_item_request_total_request=new List<int>();
	/// <summary>
	/// These four lists hold arrival slot numbers (0 to total_customer[0]-1). start_customer_in
	/// checks each slot against them to choose how to spawn it.
	/// </summary>
	private List<int> forget_item_entry_number=new List<int>();
	private List<int> outsider_entry_number=new List<int>();
	private List<int> prank_entry_number=new List<int>();
	private List<int> thief_entry_number=new List<int>();
	private counter_details_mode4 fc_details;
	private counter_img_manager_mode4 count_img_obj;
	object[] arguments;
	private GameObject gen;
	public static int customer_total;
	public static int customer_lost;
	public static int customer_served;
	public static int level_com_check;
	public static int bonus_amount;
	public static bool gen_static,cashier_on_counter;
	public static int wiper_cleaner_amount;
	public GameObject cashier_obj;
	public static bool isTimeOut=false;
	int outside_count = 0, thief_count = 0;
	/// <summary>
	/// The last prefab index chosen for slow, normal and fast customers. They stop the same prefab
	/// from appearing twice in a row.
	/// </summary>
	int localsave_rad=0;
	int localsave_rad_1=0;
	int localsave_rad_2=0;
	int normal_cust_count=0;
	/// <summary>
	/// The next arrival slot to spawn. It survives between batches, so a restarted
	/// start_customer_in resumes where the last batch stopped.
	/// </summary>
	int start_val = 0;
	string save_token_cust_name = string.Empty;
	/// <summary>
	/// Spawns so far in the current batch. At 3 the customer's name is remembered, and at 5 the
	/// batch ends.
	/// </summary>
	int local_cc = 0;
	public List<string> customer_on_door = new List<string>();

	void Awake()
	{
            // cashier_on_counter is static, so its value carries in from before this level loads.
            if (cashier_obj != null && cashier_on_counter)
		{
			cashier_obj.SetActive(true);
		}else if(cashier_obj!=null && cashier_on_counter==false)
		{
			cashier_obj.SetActive(false);
		}
		// The static counters persist across scenes, so they are cleared here before anything
		// reads them.
		isTimeOut = false;
		customer_on_door = new List<string>();
		level_com_check=0;
		customer_lost=0;
		customer_total=0;
		bonus_amount=0;
		customer_served=0;
		wiper_cleaner_amount=0;
		level_no = home_script.mode4_level_no;
		// One delay, drawn once, spaces every arrival in this level.
		gen_next_cust_time = Random.Range(2f,3f);
		count_cust=0;
		fc_details=new counter_details_mode4();

             string call_function="Level";
		// The lists go in by reference, and everything below indexes into them. Level must
		// therefore fill these same list objects, in particular total_customer[0] and all four
		// entries of outside_prank_thief_lost_no.
		arguments = new object[]{ total_customer, customer_introduced, prank_introduced, total_requested_item, total_food_counter_number, request_types_customer_no,
			outside_prank_thief_lost_no,total_food_counter_name,total_food_index_number,types_cake_unlock,types_cake_counting};
		typeof(counter_details_mode4).GetMethod(call_function).Invoke(fc_details, arguments);
		// Builds indices 0..n-1 and orders them by random keys, which gives a random permutation
		// used to reorder the item lists.
		shuffle_list=new List<int>(total_requested_item.Count);
		for	(int i=0;i<total_requested_item.Count;i++)
		{
			shuffle_list.Add(i);
		}
		shuffle_list=shuffle_list.OrderBy(i=> Random.value).ToList();
		shuffle_order();

		outside_prank_thief_lost_no[3]=0;
		if(outside_prank_thief_lost_no[3]>0)
		{
			for(int i=1;i<=outside_prank_thief_lost_no[3];i++)
			{
				separate_request_for_forget_item();
			}

		}
		// Each outsider takes one 3-item customer out of request_types_customer_no[0]. Outsiders
		// are set up only when there are enough of those customers.
		if(outside_prank_thief_lost_no[0]>0)
		{
			if(outside_prank_thief_lost_no[0]<=request_types_customer_no[0])
			{
				for(int i=1;i<=outside_prank_thief_lost_no[0];i++)
				{
					separate_request_for_outside_item();
				}
			}else
			{
				Debug.Log("Alert------outside customer number less than r3 no. of customer");
			}

		}

		// level_com_check and customer_total both start at the full customer count.
		level_com_check=total_customer[0];
		customer_total=total_customer[0];
		// Found by scene object name; later spawns use its all_counters array.
		count_img_obj = GameObject.Find("counter_img_manager").GetComponent<counter_img_manager_mode4>();
		// This must run after the separations above. Those calls lower request_types_customer_no,
		// and the queue is built from the reduced counts.
		arrange_customer();
		StartCoroutine("start_customer_in");
		StartCoroutine("time_count");
	}
	/// <summary>
	/// Rebuilds both lists through the same permutation so each item name stays paired with its
	/// counter number. For example, with permutation [2,0,1], item 2 and counter 2 move to position
	/// 0 together.
	/// </summary>
	void shuffle_order()
	{
		List<string> save_shuffle_items=new List<string>(total_requested_item);
		List<int> save_shuffle_counter=new List<int>(total_food_counter_number);
		total_requested_item=new List<string>();
		total_food_counter_number=new List<int>();
		int val=0;
		for(int i=0;i<save_shuffle_items.Count;i++)
		{
			val=shuffle_list[i];
			total_requested_item.Add(save_shuffle_items[val]);
			total_food_counter_number.Add(save_shuffle_counter[val]);
		}
	}
	/// <summary>
	/// Moves up to three distinct items into outsider_request_name, skipping cake4 and coffee4. The
	/// Contains check runs against the whole outsider list, so no two outsiders get the same item
	/// name.
	/// </summary>
	private void separate_request_for_outside_item()
	{
		int counter=0;
		request_types_customer_no[0]--;
		for(int i=0; i<total_requested_item.Count;i++)
		{
			if(total_requested_item[i]!="cake4" && total_requested_item[i]!="coffee4")
			{
				if(outsider_request_name.Count==0)
				{
					counter++;
					outsider_request_name.Add(total_requested_item[i]);
					outsider_request_counter_no.Add(total_food_counter_number[i]);
					total_requested_item.Remove(total_requested_item[i]);
					total_food_counter_number.Remove(total_food_counter_number[i]);
					// Removing at i shifts the next item into slot i, so i is stepped back to
					// examine that slot again.
					i--;
				}else if (outsider_request_name.Count>0 && !outsider_request_name.Contains(total_requested_item[i]))
				{
					counter++;
					outsider_request_name.Add(total_requested_item[i]);
					outsider_request_counter_no.Add(total_food_counter_number[i]);
					total_requested_item.Remove(total_requested_item[i]);
					total_food_counter_number.Remove(total_food_counter_number[i]);
					i--;
				}
			}
			if(counter==3)
			{
				// Pushes i past the end to leave the loop once three items are taken. For example,
				// [cake4, bread, milk, bread, egg] yields bread, milk and egg, with the second
				// bread skipped.
				i = total_requested_item.Count+1;
			}
		}
	}
	/// <summary>
	/// Chooses a request size of 4 to 8 from the types that still have customers (type index i maps
	/// to i+3 items). It records that size and moves that many items into the forget-item lists.
	/// </summary>
	private void separate_request_for_forget_item()
	{
		List<int> index_collect=new List<int>();
		for(int i =1;i<=5;i++)
		{
			if(request_types_customer_no[i]!=0)
			{
				index_collect.Add(i+3);
			}
		}
		// With int arguments, Random.Range excludes the upper bound.
		int current_request=index_collect[Random.Range(0,index_collect.Count-1)];
		forget_item_request_total_request.Add(current_request);
		request_types_customer_no[current_request-3]--;
		bool done_once=false;
		bool do_rare=false;
		int save_var=current_request-1;
		int save_counter=forget_item_request_counter.Count;

		// After the first forget-item customer, the second and later ones use the do_rare branch.
		// That branch compares against their own block of entries, which starts at save_counter.
		if(forget_item_request_total_request.Count>1)
		{
			do_rare=true;
		}
		for(int i=0; i<total_requested_item.Count;i++)
		{
			if(i==0)
			{
				current_request--;
				forget_item_request_name.Add(total_requested_item[i]);
				forget_item_request_counter.Add(total_food_counter_number[i]);
				total_requested_item.Remove(total_requested_item[i]);
				total_food_counter_number.Remove(total_food_counter_number[i]);
			}
			else if(!done_once && forget_item_request_total_request.Count==1 && forget_item_request_counter.Count>1 && !do_rare && Mathf.Abs(total_food_counter_number[i]-forget_item_request_counter[1])>2)
			{
				done_once=true;
				current_request--;
				forget_item_request_name.Insert(2,total_requested_item[i]);
				forget_item_request_counter.Insert(2,total_food_counter_number[i]);
				total_requested_item.Remove(total_requested_item[i]);
				total_food_counter_number.Remove(total_food_counter_number[i]);
			}
			else if(do_rare && !done_once && forget_item_request_total_request.Count>1 && save_var!=current_request && Mathf.Abs(total_food_counter_number[i]-forget_item_request_counter[save_counter+1])>2)
			{
				done_once=true;
				current_request--;
				forget_item_request_name.Insert(save_counter+2,total_requested_item[i]);
				forget_item_request_counter.Insert(save_counter+2,total_food_counter_number[i]);
				total_requested_item.Remove(total_requested_item[i]);
				total_food_counter_number.Remove(total_food_counter_number[i]);
			}else
			{
				if(!done_once && current_request==1)
					continue;//skip
				current_request--;
				forget_item_request_name.Add(total_requested_item[i]);
				forget_item_request_counter.Add(total_food_counter_number[i]);
				total_requested_item.Remove(total_requested_item[i]);
				total_food_counter_number.Remove(total_food_counter_number[i]);
			}
			if(current_request==0)
			{
				i = total_requested_item.Count+1;
			}
		}
	}
	/// <summary>
	/// Fills customers_request_queue with one item count per customer and shuffles it. It then
	/// shuffles the arrival slots and deals them out to forget-item, outsider, prank and thief
	/// roles in that order, each role taking from the slots the earlier roles left.
	/// </summary>
	private void arrange_customer()
	{
		for(int i=0;i<request_types_customer_no.Count;i++)
		{
			if(request_types_customer_no[i]!=0)
			{
				for(int j=0;j<request_types_customer_no[i];j++)
				{
					customers_request_queue.Add(i+3);
				}

			}
		}
		customers_request_queue=customers_request_queue.OrderBy(i=> Random.value).ToList();

		List<int> extra_indice_to_use=new List<int>();
		for(int i=0;i<total_customer[0];i++)
		{
			extra_indice_to_use.Add(i);
		}
		extra_indice_to_use=extra_indice_to_use.OrderBy(i=> Random.value).ToList();
		if(outside_prank_thief_lost_no[3]>0)
		{
			// Spreads the picks through the remaining slots at a stride of num. For example, 10
			// slots and 3 picks gives num=3, taking positions 0, 3 and 6 as the list shrinks.
			int num=extra_indice_to_use.Count/outside_prank_thief_lost_no[3];
			for(int i=0;i<outside_prank_thief_lost_no[3];i++)
			{
				forget_item_entry_number.Add(extra_indice_to_use[num*i]);
				extra_indice_to_use.Remove(extra_indice_to_use[num*i]);
			}
		}
		if(outside_prank_thief_lost_no[0]>0)
		{
			int num=extra_indice_to_use.Count/outside_prank_thief_lost_no[0];
			for(int i=0;i<outside_prank_thief_lost_no[0];i++)
			{

				// When num is 0 or the list has shrunk below num*i, the last remaining slot is
				// taken instead. A role can get fewer slots than requested if the list empties.
				if(num*i>=extra_indice_to_use.Count)
				{
					if(extra_indice_to_use.Count>0)
					{
						outsider_entry_number.Add(extra_indice_to_use[extra_indice_to_use.Count-1]);
						extra_indice_to_use.RemoveAt(extra_indice_to_use.Count-1);
					}

				}else
				{
					outsider_entry_number.Add(extra_indice_to_use[num*i]);
					extra_indice_to_use.Remove(extra_indice_to_use[num*i]);
				}
			}
		}
		if(outside_prank_thief_lost_no[1]>0)
		{
			int num=extra_indice_to_use.Count/outside_prank_thief_lost_no[1];
			for(int i=0;i<outside_prank_thief_lost_no[1];i++)
			{
				if(num*i>=extra_indice_to_use.Count)
				{
					if(extra_indice_to_use.Count>0)
					{
						prank_entry_number.Add(extra_indice_to_use[extra_indice_to_use.Count-1]);
						extra_indice_to_use.RemoveAt(extra_indice_to_use.Count-1);
					}

				}else
				{
					prank_entry_number.Add(extra_indice_to_use[num*i]);
					extra_indice_to_use.Remove(extra_indice_to_use[num*i]);
				}
			}
		}
		// Thief slots are also drawn from the slots not yet used by another role. In
		// start_customer_in such a slot spawns an ordinary customer and, two seconds later, a
		// thief as well.
		if(outside_prank_thief_lost_no[2]>0)
		{
			int num=extra_indice_to_use.Count/outside_prank_thief_lost_no[2];
			for(int i=0;i<outside_prank_thief_lost_no[2];i++)
			{
				if(num*i>=extra_indice_to_use.Count)
				{
					if(extra_indice_to_use.Count>0)
					{
						thief_entry_number.Add(extra_indice_to_use[extra_indice_to_use.Count-1]);
						extra_indice_to_use.RemoveAt(extra_indice_to_use.Count-1);
					}

				}else
				{
					thief_entry_number.Add(extra_indice_to_use[num*i]);
					extra_indice_to_use.Remove(extra_indice_to_use[num*i]);
				}
			}
		}
	}
	/// <summary>
	/// Picks a speed type at random among those with prefabs (1 slow, 2 normal, 3 fast) and
	/// instantiates one prefab into gen. At least one customer_introduced entry must be above zero,
	/// or the index into the empty list throws.
	/// </summary>
	private void gen_customer_with_type()
	{
		List<int> spcl_customers_introduced=new List<int>();
		for(int i=0;i<3;i++)
		{
			if(customer_introduced[i]>0)
			{
				spcl_customers_introduced.Add(i+1);
			}
		}
		int type=spcl_customers_introduced[Random.Range(0,spcl_customers_introduced.Count)];
		if(type==1)
		{

			int val=Random.Range(0,customer_introduced[0]-1);
			gen=Instantiate(slow_customer[val]) as GameObject;
		}else if(type==2)
		{
			int val=Random.Range(0,customer_introduced[1]-1);
			gen=Instantiate(normal_customer[val]) as GameObject;
		}else
		{
			int val=Random.Range(0,customer_introduced[2]-1);
			gen=Instantiate(fast_customer[val]) as GameObject;
		}
	}
	private void set_customer_details_outside()
	{
		outside_count++;
		gen_customer_with_type();
		// Every spawn uses the same start position and base sorting order -7000. The basket and
		// eye sit one and two orders above so they draw over the body.
		gen.transform.localPosition = new Vector3(3.5f,3f,-2f);
		gen.name="Customer_out"+outside_count;
		save_last_name_gen = gen.name;
		gen.GetComponent<wayHolder_mode4>().customer_type="outsider";
		gen.GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img").GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img/basket_in_hand").GetComponent<SpriteRenderer>().sortingOrder=-6999;
		gen.transform.FindChild("img/eye").GetComponent<SpriteRenderer>().sortingOrder=-6998;
		// Registers the outsider's name with the component on counter 17 by name, so the two can
		// be matched later.
		count_img_obj.all_counters[17].GetComponent<outsider_touch_mode4>().customer_name.Add(gen.name);

		for(int i=0;i<3;i++)
		{
			gen.GetComponent<customer_mode4>().food_req_list.Add(outsider_request_name[i]);
			gen.GetComponent<customer_mode4>().food_counter_list.Add(outsider_request_counter_no[i]);
		}
		// The outsider lists are used first-in first-out in blocks of three, matching what
		// separate_request_for_outside_item appended for each outsider.
		for(int i=0;i<3;i++)
		{
			outsider_request_name.RemoveAt(0);
			outsider_request_counter_no.RemoveAt(0);
		}
	}
	private void set_customer_forget_item()
	{
		gen_customer_with_type();
		gen.transform.localPosition = new Vector3(3.5f,3f,-2f);
		gen.GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img").GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img/basket_in_hand").GetComponent<SpriteRenderer>().sortingOrder=-6999;
		gen.transform.FindChild("img/eye").GetComponent<SpriteRenderer>().sortingOrder=-6998;
		gen.GetComponent<wayHolder_mode4>().customer_type="forget_item";
		gen.name="Customer"+count_cust;
		save_last_name_gen = gen.name;
		// The leading entry of forget_item_request_total_request gives how many items at the front
		// of the forget lists belong to this customer. All three lists are then trimmed by that
		// amount.
		for(int i=0;i<forget_item_request_total_request[0];i++)
		{
			gen.GetComponent<customer_mode4>().food_req_list.Add(forget_item_request_name[i]);
			gen.GetComponent<customer_mode4>().food_counter_list.Add(forget_item_request_counter[i]);
		}
		for(int i=0;i<forget_item_request_total_request[0];i++)
		{
			forget_item_request_name.RemoveAt(0);
			forget_item_request_counter.RemoveAt(0);
		}
		forget_item_request_total_request.RemoveAt(0);
	}
	/// <summary>
	/// The name is set after gen_thief_here returns and before anything else can reassign gen.
	/// </summary>
	private IEnumerator set_customer_thief()
	{
		yield return new WaitForSeconds(2f);
		thief_count++;
		gen_thief_here();
		gen.name="Customer_thief"+thief_count.ToString();
	}
	private void gen_thief_here()
	{
		gen_customer_with_type();
		gen.transform.localPosition = new Vector3(3.5f,3f,-2f);
		gen.GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img").GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img/basket_in_hand").GetComponent<SpriteRenderer>().sortingOrder=-6999;
		gen.transform.FindChild("img/eye").GetComponent<SpriteRenderer>().sortingOrder=-6998;
		gen.GetComponent<wayHolder_mode4>().customer_type="thief";
		// A thief asks for every counter except cake4 and coffee4, taken from the counter lists
		// rather than the shuffled request list, so it never uses up customer requests.
		for(int i=0;i<total_food_counter_name.Count;i++)
		{
			if(total_food_counter_name[i]!="cake4" &&total_food_counter_name[i]!="coffee4")
			{
				gen.GetComponent<customer_mode4>().food_req_list.Add(total_food_counter_name[i]);
				gen.GetComponent<customer_mode4>().food_counter_list.Add(total_food_index_number[i]);
			}
		}
	}
	private void gen_prank_here()
	{
		// A roll of 0..9 gives prefab 0 on 0-3 (40%), prefab 1 on 4-6 (30%) and prefab 2 on 7-9
		// (30%).
		int val=Random.Range(0,10);
		if(val<=3)
		{
			gen=Instantiate(prank_customer[0]) as GameObject;
		}else if(val<=6)
		{
			gen=Instantiate(prank_customer[1]) as GameObject;
		}else
		{
			gen=Instantiate(prank_customer[2]) as GameObject;
		}
		gen.transform.localPosition = new Vector3(3.5f,3f,-2f);
		gen.name="Customer"+count_cust;
		save_last_name_gen = gen.name;
		gen.GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img").GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img/basket_in_hand").GetComponent<SpriteRenderer>().sortingOrder=-6999;
		gen.transform.FindChild("img/eye").GetComponent<SpriteRenderer>().sortingOrder=-6998;
		gen.GetComponent<wayHolder_mode4>().customer_type="prank";
		// Prank customers take a request-queue entry and items exactly as normal customers do.
		set_customer_requests();
	}
	private void gen_normal_customer_here()
	{
		string special_care=string.Empty;
		// The item count at the head of the queue picks the speed: 3 or 4 items gives slow, 5 or 6
		// normal, and anything else (7 or 8) fast.
		if(customers_request_queue[0]==3 || customers_request_queue[0]==4)
		{
			int val=Random.Range(0,customer_introduced[0]);
			// Repeating the last prefab shifts the pick up one, or down one at the top. For
			// example, with 3 prefabs and a last pick of 2, a roll of 2 becomes 1. A lone prefab
			// is kept.
			if(val==localsave_rad)
			{
				if(val<customer_introduced[0]-1)
				{
					val+=1;
				}else if(val>0)
				{
					val-=1;
				}
			}
			localsave_rad=val;

			gen = Instantiate(slow_customer[val]) as GameObject;
			special_care =string.Empty;
		}else if(customers_request_queue[0]==5 || customers_request_queue[0]==6)
		{
			int val1=Random.Range(0,customer_introduced[1]);
			if(val1==localsave_rad_1)
			{
				if(val1<customer_introduced[1]-1)
				{
					val1+=1;
				}else if(val1>0)
				{
					val1-=1;
				}
			}
			localsave_rad_1=val1;
			gen=Instantiate(normal_customer[val1]) as GameObject;
			// Normal customers get extra_move on a roll of 0 or 1 out of 0..3, a 50% chance.
			int uncat=Random.Range(0,4);
			if(uncat<2)
			{
				special_care="extra_move";
			}
		}else
		{
			int val1=Random.Range(0,customer_introduced[2]);
			if(val1==localsave_rad_2)
			{
				if(val1<customer_introduced[2]-1)
				{
					val1+=1;
				}else if(val1>0)
				{
					val1-=1;
				}
			}
			localsave_rad_2=val1;
			gen= Instantiate(fast_customer[val1]) as GameObject;
			int spcl=Random.Range(0,2);
			if(level_no>=19 && spcl==1)
			{
				special_care="extra_move";
			}
		}
		gen.transform.localPosition = new Vector3(3.5f,3f,-2f);
		gen.name="Customer"+count_cust;
		save_last_name_gen = gen.name;
		gen.GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img").GetComponent<SpriteRenderer>().sortingOrder=-7000;
		gen.transform.FindChild("img/basket_in_hand").GetComponent<SpriteRenderer>().sortingOrder=-6999;
		gen.transform.FindChild("img/eye").GetComponent<SpriteRenderer>().sortingOrder=-6998;
		// An empty string here marks a customer with no special behaviour.
		gen.GetComponent<wayHolder_mode4>().customer_type = special_care;
		set_customer_requests();
	}

	/// <summary>
	/// Gives gen the first N pairs of the shuffled item and counter lists, where N is the queue
	/// head. It then drops those pairs and the head, so the next customer starts at the new front.
	/// </summary>
	private void set_customer_requests()
	{
		for(int i=0;i<customers_request_queue[0];i++)
		{
			gen.GetComponent<customer_mode4>().food_req_list.Add(total_requested_item[i]);
			gen.GetComponent<customer_mode4>().food_counter_list.Add(total_food_counter_number[i]);
		}
		for(int i=0;i<customers_request_queue[0];i++)
		{
			total_requested_item.RemoveAt(0);
			total_food_counter_number.RemoveAt(0);
		}
		customers_request_queue.RemoveAt(0);
	}
	/// <summary>
	/// Each pass waits the fixed delay and then spawns the slot's role, checked in the order
	/// forget-item, outsider, prank, normal. A thief coroutine is added on top when the slot is a
	/// thief slot. After isTimeOut turns true, the remaining iterations spawn nothing.
	/// </summary>
	IEnumerator start_customer_in()
	{
		if(!isTimeOut)
		{
			for(int i=start_val;i<total_customer[0];i++)
			{
				if(!isTimeOut)
				{
					yield return new WaitForSeconds(gen_next_cust_time);
				start_val++;
				count_cust++;
				local_cc++;
				if(forget_item_entry_number.Contains(i))
				{
					set_customer_forget_item();
				}else if(outsider_entry_number.Contains(i))
				{
					set_customer_details_outside();
				}else if(prank_entry_number.Contains(i))
				{
					gen_prank_here();
				}else
				{
					normal_cust_count++;
					gen_normal_customer_here();
				}
				if(thief_entry_number.Contains(i))
				{
					StartCoroutine("set_customer_thief");
				}

				if(local_cc==5)
				{
					local_cc=0;
					// The third customer of the batch is looked up by name and flagged to request
					// the next batch. If it no longer exists, no flag is set.
					if(GameObject.Find(save_token_cust_name)!=null)
					{
						GameObject.Find(save_token_cust_name).GetComponent<wayHolder_mode4>().gen_next_customer_seq=true;
					}
					// Ends the batch after five spawns. start_val already points to the next slot.
					break;
				}else if(local_cc==3)
					save_token_cust_name=save_last_name_gen;
				}
			}
		}
		StopCoroutine("start_customer_in");
	}
	/// <summary>
	/// Restarts spawning from start_val only while spawned customers are fewer than the level
	/// total.
	/// </summary>
	public void gen_next_customers()
	{
		if(count_cust<total_customer[0])
			StartCoroutine("start_customer_in");
	}
	int time=0;
	/// <summary>
	/// Counts whole seconds by waiting one second, adding one to time and starting a fresh copy of
	/// itself.
	/// </summary>
	IEnumerator time_count()
	{
		yield return new WaitForSeconds(1);
		time++;
		StartCoroutine("time_count");
	}
}
