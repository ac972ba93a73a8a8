/*
 * Lets the player queue the dustbin the way a food counter is queued. A tap adds counter_number to
 * the filling list of resort_player, shows a badge with its place in that queue and calls
 * click_on_item on the waypoint holder. While its name is in the name list of resort_player,
 * further taps do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class resort_dustbin : MonoBehaviour {
		
		public int counter_number;
		private string counter_name;
		private resort_player player_obj;
		private resort_wayPointHolder wphold;

		// Use this for initialization
		void Start () {
				counter_name=name;
				transform.FindChild("orderNumber").gameObject.SetActive(false);
				transform.FindChild("order_img").gameObject.SetActive(false);
				player_obj=GameObject.Find("Player").GetComponent<resort_player>();
				wphold=GameObject.Find("WaypointsHolder").GetComponent<resort_wayPointHolder>();
		}
		
		// Update is called once per frame
		void Update () {
				
		}
		
		void OnMouseDown(){
			if(!player_obj.Food_counter_name_list.Contains(counter_name)){
					// Tapping the dustbin ends the level 1 tutorial: the flag is cleared, room12
					// becomes usable, time resumes and the counter colliders are turned back on.
					if(home_script.mode3_level_no==1 && PlayerPrefsX.GetBool("isResortTutorial")){
						PlayerPrefsX.SetBool("isResortTutorial",false);
						player_obj.all_rooms.Add(GameObject.Find("room12"));
						player_obj.disable_room.Remove(GameObject.Find("room12"));
						Time.timeScale=1.0f;
						GameObject.Find("tutorial").transform.FindChild("tut_tapDustbin").gameObject.SetActive(false);
						GameObject.Find("UI Root").GetComponent<resort_UIManager>().set_counter_collider_true();
					}

						player_obj.Food_counter_filling_list.Add(counter_number.ToString());
						transform.FindChild("orderNumber").gameObject.SetActive(true);
						transform.FindChild("order_img").gameObject.SetActive(true);
						// Count is read after the Add, so the first queued item shows 1.
						transform.FindChild("orderNumber").GetComponent<TextMesh>().text=player_obj.Food_counter_filling_list.Count.ToString();
						player_obj.Food_counter_name_list.Add(counter_name);
						wphold.click_on_item();
				}
		}
}
