/*
 * Spawns resort customers one at a time from the level queues held in Level_manager_resort:
 * custType picks the prefab family, custOrderNO how many requests, and custItemNO which items.
 * Setting isGenerateCustomer restarts the spawn chain from Update, which first sets
 * initial_customer to the free rooms not already claimed at reception. gen_customer waits a few
 * seconds, spawns one customer and schedules itself again until that count, customer_total or a
 * time-out stops it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class resort_customer_manager : MonoBehaviour {

	public static int customer_total,customer_lost,customer_served,level_com_check,bonus_amount;
	public List<GameObject> normal_customer=new List<GameObject>();
	public List<GameObject> normal_sofa=new List<GameObject>();
	public List<GameObject> couple_cutsomers=new List<GameObject>();
	public List<int> total_customer=new List<int>();
	public List<string> total_food_counter_name=new List<string>();
	public List<int> total_food_index_number=new List<int>();
	public List<string> total_food_items=new List<string>();
	public List<string> total_requested_item=new List<string>();
	public Sprite cash_img,invoice_img;
	public List<int> total_food_counter_number=new List<int>();
	public List<int> request_types_customer_no=new List<int>();
	public List<Sprite> total_food_sprite=new List<Sprite>();
	public List<Sprite> trolly_imgs=new List<Sprite>();
	public List<Sprite> drink2_imgs=new List<Sprite>();
	List<int> shuffle_list;
	
	public List<int> customer_request_count=new List<int>();
	public List<int> customers_request_queue=new List<int>();
	public List<string> customer_onreception=new List<string>();
	
	private int count_cust;
		
	private resort_counter_details fc_details;
	private object[] arguments;
	public static int level_no=1;
	
	private GameObject gen;
	private GameObject gen_child;
	
	private Level_manager_resort LMR;
	private int custType1_count=0;
	private int custType2_count=0;
	private int custType3_count=0;
	public bool isGenerateCustomer;
	public int initial_customer;
	public static bool gen_static=false;

	private resort_player RP;
	public static bool isTimeOut=false;
	private int count_gen;

	void Awake(){
		// Statics outlive the scene, so the time-out flag is cleared on each load; level_details
		// runs here so the totals and queues of LMR exist before Start reads them.
		isTimeOut=false;
		LMR=GetComponent<Level_manager_resort>();
		LMR.level_details(home_script.mode3_level_no);
	}

	// Use this for initialization
	void Start () {

		bonus_amount=0;
		customer_served=0;
		RP=GameObject.Find("Player").GetComponent<resort_player>();

		// Below level 25 the last prefab of the normal and couple lists is dropped, so it only
		// appears from level 25 on.
		if(home_script.mode3_level_no<25){
			normal_customer.RemoveAt(normal_customer.Count-1);
			couple_cutsomers.RemoveAt(couple_cutsomers.Count-1);
		}
		
		custType1_count=UnityEngine.Random.Range(0,normal_customer.Count-1);
		custType2_count=UnityEngine.Random.Range(0,normal_sofa.Count-1);
		custType3_count=UnityEngine.Random.Range(0,couple_cutsomers.Count-1);

		if(PlayerPrefsX.GetBool("isResortTutorial")){
			custType1_count=0;
		}
		if(home_script.mode3_level_no==25 && PlayerPrefsX.GetBool("isVIPTutorial")){
			custType1_count=14;
		}
		
		customer_total=LMR.total_customer;
		level_com_check=customer_total;
		
		if(!PlayerPrefs.HasKey("Food4_upgrade")){
			PlayerPrefs.SetInt("Food4_upgrade",1);
		}
		// The saved upgrade level counts from 1, so level 2 puts drink2_imgs[1] into slot 4 of
		// total_food_sprite.
		total_food_sprite[4]=drink2_imgs[PlayerPrefs.GetInt("Food5_upgrade")-1];
	}
	
	// Update is called once per frame
	void Update () {
		
		if(isGenerateCustomer){
			// Stopping first keeps only one spawn chain running; the string form matches the
			// string used to start it.
			StopCoroutine("gen_customer");
			isGenerateCustomer=false;
			chk_available_rooms();
			StartCoroutine("gen_customer");
		}
	}
	
	public System.Collections.IEnumerator gen_customer(){
		// Integer Range leaves out its upper bound, so the delay is 3 or 4 seconds.
		int tt=UnityEngine.Random.Range(3,5);
		yield return new WaitForSeconds(tt);
		if(count_gen< customer_total && initial_customer>0 && !isTimeOut){
			count_gen++;
			if(LMR.custType.Count>0){
				// Type 1 cycles through normal prefabs, type 2 spawns a sofa prefab flagged with
				// onsofa_request, and type 3 spawns a couple whose customer_child is the next sofa
				// prefab, which advances both the couple index and the sofa index; each index
				// wraps to 0 at the end of its list.
				switch(LMR.custType[0]){

				case 1:
					gen=(GameObject)Instantiate(normal_customer[custType1_count]) as GameObject;
					custType1_count++;
					if(custType1_count>=normal_customer.Count){
						custType1_count=0;
					}
					break;
					
				case 2:
					gen=(GameObject)Instantiate(normal_sofa[custType2_count]) as GameObject;
					gen.GetComponent<resort_wayHolder>().onsofa_request=true;
					custType2_count++;
					if(custType2_count>=normal_sofa.Count){
						custType2_count=0;
					}
					break;
					
				case 3:
					gen=(GameObject)Instantiate(couple_cutsomers[custType3_count]) as GameObject;
					gen.GetComponent<resort_wayHolder>().customer_child=normal_sofa[custType2_count];
					custType3_count++;
					if(custType3_count>=couple_cutsomers.Count){
						custType3_count=0;
					}
					custType2_count++;
					if(custType2_count>=normal_sofa.Count){
						custType2_count=0;
					}
					break;
				}
				LMR.custType.RemoveAt(0);
			}

			int request_noCount=0;
			// When no entry is left, the customer gets zero requests.
			if(LMR.custOrderNO.Count>0){
				request_noCount=LMR.custOrderNO[0];
				LMR.custOrderNO.RemoveAt(0);
			}

			for(int i=0;i<request_noCount;i++){
				// In the level 1 tutorial every request is Food6 at counter 6, and custItemNO is
				// not consumed.
				if(home_script.mode3_level_no==1 && PlayerPrefsX.GetBool("isResortTutorial")){
					gen.GetComponent<resort_customer>().food_req_list.Add("Food6");
					gen.GetComponent<resort_customer>().food_counter_list.Add(6);
				}else if(LMR.custItemNO.Count>0){
					gen.GetComponent<resort_customer>().food_req_list.Add(LMR.custItemNO[0]);
					// The counter number is the text after the first four characters, so Food3
					// gives 3.
					gen.GetComponent<resort_customer>().food_counter_list.Add(int.Parse(LMR.custItemNO[0].Substring(4)));
					LMR.custItemNO.RemoveAt(0);
				}
			}
			gen.name="cust"+count_gen;

			// With 3 free rooms the count goes 3 to 2 to 1, so three customers spawn before the
			// chain stops.
			if(initial_customer>1){
				initial_customer--;
				StartCoroutine("gen_customer");
			}else{
				StopCoroutine("gen_customer");
			}

		}
	}
	
	private void chk_available_rooms(){
		initial_customer=0;
		for(int a=0; a<RP.all_rooms.Count; a++){
			if(RP.all_rooms[a].GetComponent<resort_rooms>().isroom_empty ){
					initial_customer++;
				}
		}
		// Customers already at reception have claimed a room, so 5 empty rooms with 2 at reception
		// gives 3.
		initial_customer-=customer_onreception.Count;
	}
}
