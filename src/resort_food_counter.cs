/*
 * Runs a food counter. It reads its saved upgrade level, shows the matching upgrade child and
 * loads its stats by reflection from resort_counter_details. A tap queues it on resort_player the
 * same way the dustbin does, and while its name is in the name list of the player, further taps do
 * nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class resort_food_counter : MonoBehaviour {

		public int counter_number;
		public int max_health,health;
		public List<int> get_counter_details=new List<int>();
		public string current_fn=string.Empty;
		
		private string food_counter_name;
		private resort_player player_obj;

		private resort_wayPointHolder wphold;
		private resort_counter_details rc_details;
		public string food_name=string.Empty;
		public int upgrade_value=1;

		void Awake(){
				// Awake gives the key a default of 1 before Start reads it, using the
				// counter_number set in the Inspector.
				if(!PlayerPrefs.HasKey("Food"+counter_number+"_upgrade")){
						PlayerPrefs.SetInt("Food"+counter_number+"_upgrade",1);
				}
		}

		// Use this for initialization
		void Start () { 
				upgrade_value=PlayerPrefs.GetInt("Food"+counter_number+"_upgrade");

				food_counter_name=gameObject.name;
				// The number comes from the name after its first four characters, so Food3 gives
				// 3.
				counter_number=int.Parse(food_counter_name.Substring(4));
				for(int i=1; i<=3; i++){
						transform.FindChild("upgrade"+i).gameObject.SetActive(false);
				}
				transform.FindChild("upgrade"+PlayerPrefs.GetInt("Food"+counter_number+"_upgrade")).gameObject.SetActive(true);

				player_obj=GameObject.Find("Player").GetComponent<resort_player>();
				wphold=GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>();
				transform.FindChild("orderNumber").gameObject.SetActive(false);
				transform.FindChild("order_img").gameObject.SetActive(false);
				rc_details=new resort_counter_details();
				
				// Calls the method named food_name plus _fn on resort_counter_details, which fills
				// get_counter_details; entry 1 becomes both max and current health.
				rc_details.GetType().GetMethod(food_name+"_fn").Invoke(rc_details,new object[]{get_counter_details});
				max_health=get_counter_details[1];
				health=get_counter_details[1];
		}
	
		void OnMouseDown(){
			if(!player_obj.Food_counter_name_list.Contains(food_counter_name)){

				if(home_script.mode3_level_no==1 && PlayerPrefsX.GetBool("isResortTutorial")){
					Time.timeScale=1.0f;
					GameObject.Find("tutorial").transform.FindChild("tut_waterTap").gameObject.SetActive(false);
					// In the level 1 tutorial, the collider of the Food6 counter is turned off
					// after this tap.
					GameObject.Find("floor_Counters/Food6").GetComponent<BoxCollider2D>().enabled=false;
				}
				player_obj.Food_counter_filling_list.Add(counter_number.ToString());
				transform.FindChild("orderNumber").gameObject.SetActive(true);
				transform.FindChild("order_img").gameObject.SetActive(true);
				transform.FindChild("orderNumber").GetComponent<TextMesh>().text=player_obj.Food_counter_filling_list.Count.ToString();
				player_obj.Food_counter_name_list.Add(food_counter_name);
				wphold.click_on_item();
			}
		}
		
}
