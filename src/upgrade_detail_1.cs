/*
 * Shows and handles one upgrade slot, which can be a food counter, the player or the basket. Start
 * maps the slot to a counter number, 21 for Player, 17 for basket, or parsed from the object name,
 * then upgrade_amount_set picks the next level's coin and gem cost and colours the bar. A tap
 * first advances any active upgrade tutorial step, then sends the cost to the matching
 * upgrade_mode1_ui prompt, or to the finish-now prompt while timer_on is set. set_updated_counter
 * saves current_upgrade and refreshes the level images.
 */
using UnityEngine;
using System.Collections;

	
public class upgrade_detail_1 : MonoBehaviour {

	
	public string counter_name;		
		
	public int max_upgrade;
	public int current_upgrade;

	private GameObject ui_root;

	int counter_no=1;

	public bool timer_on;
	public int min_remaining;

	int upgrade_amount;
	int gems_amount;

	public int[] upgrade_amount_arr = new int[4];
	public int[] gems_arr = new int[4];

	public Sprite yellow_bar;
	public Sprite yellow_bar2;
	public Sprite yellow_bar3;
	public Sprite yellow_bar4;

	public Sprite green_bar;
	public Sprite green_bar2;
	public Sprite green_bar3;
	public Sprite green_bar4;

	// Use this for initialization
	void Start () {

		// A missing key is stored as level 1, so costs always start from upgrade_amount_arr[0].
		// The key is lower case ("player_upgrade" for Player), as store_mode1 and Player_script read it.
		if(PlayerPrefs.HasKey(counter_name.ToLower() + "_upgrade") == false)
		{
			PlayerPrefs.SetInt(counter_name.ToLower() + "_upgrade", 1);
		}

		current_upgrade = PlayerPrefs.GetInt(counter_name.ToLower() + "_upgrade");

		if(counter_name =="Player")
		{
			counter_no = 21;
		}
		else if(counter_name =="basket")
		{
			counter_no =17;
		}

		else
		{
			// Names need a 12-character prefix followed by a number, so "Food_counter10" gives 10;
			// int.Parse throws otherwise.
			counter_no = int.Parse(name.Substring(12));
		}

		if(counter_name !="Player" && counter_name !="basket")
		{
			// Only food counters swap per-level images here; Player and basket skip this step.
			update_img_set();
		}
		

		ui_root = GameObject.Find("UI Root");


		upgrade_amount_set ();

	}

	public void upgrade_amount_set()
	{
		


		// The cost is for the next level: level 1 uses index 0, level 2 uses 1, and level 3 uses
		// 2. Any other level matches no case and keeps the previous upgrade_amount and
		// gems_amount, which start at 0. Index 3 of either array is never read here.
		switch(current_upgrade+1)
		{
		case 2:
			upgrade_amount =upgrade_amount_arr[0];
			gems_amount =gems_arr[0];

			break;

		case 3:
			upgrade_amount =upgrade_amount_arr[1];
			gems_amount =gems_arr[1];

			break;
			
		case 4:
			upgrade_amount =upgrade_amount_arr[2];
			gems_amount =gems_arr[2];

			break;
		}

		if(current_upgrade < max_upgrade)
		{

			if(upgrade_amount <= PlayerPrefs.GetInt("Total_money"))
			{
				// Level 3 cabbage, pumpkin and carrot stay locked until mode-1 levels 57, 68 and
				// 77. While locked, an affordable cost leaves the bars untouched instead of
				// turning them green.
				if(current_upgrade ==3 && counter_name =="cabbage" && home_script.mode1_level_no < 57)
				{

				}
				else if(current_upgrade ==3 && counter_name =="pumpkin" && home_script.mode1_level_no < 68)
				{
					
				}else if(current_upgrade ==3 && counter_name =="carrot" && home_script.mode1_level_no < 77)
				{
					
				}

				else
				{
					
					transform.FindChild("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite = green_bar;
					transform.FindChild("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer>().sprite = green_bar2;
					transform.FindChild("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer>().sprite = green_bar3;
					transform.FindChild("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer>().sprite = green_bar4;

					transform.FindChild("upgrade_anim").gameObject.SetActive(true);
					
				}




			}

			else
			{


				transform.FindChild("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite = yellow_bar;
				transform.FindChild("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer>().sprite = yellow_bar2;
				transform.FindChild("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer>().sprite = yellow_bar3;
				transform.FindChild("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer>().sprite = yellow_bar4;

				transform.FindChild("upgrade_anim").gameObject.SetActive(true);
				
			}
			
		}

		else
		{

			transform.FindChild("tick").gameObject.SetActive(true);

		}
	}


	public void update_img_set()
	{
		// Children upgrade_1 through upgrade_max and the one for current_upgrade must exist. All
		// of them are hidden, then only the current level's image is shown.
		for(int i=1;i<=max_upgrade;i++)
		{
			transform.FindChild("upgrade_" + i).gameObject.SetActive (false);
		}

			transform.FindChild("upgrade_" + current_upgrade).gameObject.SetActive (true);


	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator tut_upgrade_anim(GameObject goo)
	{
		yield return new WaitForSeconds(0.2f);
		goo.SetActive(true);

	}


	void OnMouseDown()
	{
		// Tutorial step 1 leads to step 2 after 0.2 s, and step 4 leads to step 3. Each time the
		// relevant close button's collider is turned off so taps on it no longer register. The tap
		// then continues to the normal handling below.
		if(ui_root.transform.FindChild("tutorial/tut_upgrade_1").gameObject.activeSelf == true)
		{
			ui_root.transform.FindChild("tutorial/tut_upgrade_1").gameObject.SetActive(false);
			ui_root.transform.FindChild("upgrade_panel/Panel/close_upgrade").GetComponent<BoxCollider>().enabled =false;



			StartCoroutine(tut_upgrade_anim(ui_root.transform.FindChild("tutorial/tut_upgrade_2").gameObject));
		}
		
		else if(ui_root.transform.FindChild("tutorial/tut_upgrade_4").gameObject.activeSelf == true)
		{
			ui_root.transform.FindChild("tutorial/tut_upgrade_4").gameObject.SetActive(false);
			ui_root.transform.FindChild("Finish_now/Panel/close_panel").GetComponent<BoxCollider>().enabled =false;
			StartCoroutine(tut_upgrade_anim(ui_root.transform.FindChild("tutorial/tut_upgrade_3").gameObject));
		}


		if(current_upgrade < max_upgrade)
		{
			if(timer_on == false)
			{

				// 17 and 21 send the basket and player to their own detail prompts; every other
				// number is treated as a food counter.
				switch(counter_no)
				{
					
				case 17:
					ui_root.GetComponent<upgrade_mode1_ui>().set_detail_basket_counter(upgrade_amount,max_upgrade,current_upgrade,gems_amount);
					break;
					
				case 21:
					ui_root.GetComponent<upgrade_mode1_ui>().set_detail_player(upgrade_amount , gems_amount);
					break;
				default:

					// These are the same locks as in upgrade_amount_set. Instead of the purchase
					// prompt, Food_counter10, 11 or 12 loses its collider and a tutorial is shown.
					if(current_upgrade ==3 && counter_name =="cabbage" && home_script.mode1_level_no < 57)
					{
						GameObject.Find("Food_counter10").GetComponent<BoxCollider2D>().enabled =false;
						ui_root.GetComponent<upgrade_mode1_ui>().tut_cabbage_upg_true();
					}
					else if(current_upgrade ==3 && counter_name =="pumpkin" && home_script.mode1_level_no < 68)
					{
						GameObject.Find("Food_counter11").GetComponent<BoxCollider2D>().enabled =false;
						ui_root.GetComponent<upgrade_mode1_ui>().tut_pumpkin_upg_true();
					}
					else if(current_upgrade ==3 && counter_name =="carrot" && home_script.mode1_level_no < 77)
					{
						GameObject.Find("Food_counter12").GetComponent<BoxCollider2D>().enabled =false;
						ui_root.GetComponent<upgrade_mode1_ui>().tut_carrot_upg_true();
					}

					else
					{

						
						ui_root.GetComponent<upgrade_mode1_ui>().set_details_in_prompt(upgrade_amount ,counter_no ,max_upgrade , current_upgrade , gems_amount);

					}

					break;
				}

				
				
			}
			
			else
			{
				ui_root.GetComponent<upgrade_mode1_ui>().finish_now_fn(current_upgrade,counter_no);
			}
			
		}

		else
		{
			transform.FindChild("already_anim/anim1").gameObject.SetActive(true);
			transform.FindChild("already_anim/anim2").gameObject.SetActive(true);

			StartCoroutine ("false_already_anim");

		}

		
	}

	IEnumerator false_already_anim()
	{
		yield return new WaitForSeconds(3);
		transform.FindChild("already_anim/anim1").gameObject.SetActive(false);
		transform.FindChild("already_anim/anim2").gameObject.SetActive(false);
	}



	public void set_updated_counter()
	{
		
		
		 // Callers must set current_upgrade to the new level first, because it is written straight
		 // to the saved key.
		 PlayerPrefs.SetInt(counter_name.ToLower() + "_upgrade", current_upgrade);
		
		 for(int i=1;i<=max_upgrade;i++)
		 {

		 	// Missing level images are skipped, so this also works for slots without them.
		 	if(transform.FindChild("upgrade_" + i) != null)
		 	{
		 		transform.FindChild("upgrade_" + i ).gameObject.SetActive(false);
		 	}
		 }

		 if(transform.FindChild("upgrade_" + current_upgrade) != null )
		 {
			transform.FindChild("upgrade_" + current_upgrade).gameObject.SetActive(true);
		}
		

		
		if(current_upgrade >= max_upgrade)
		{
			transform.FindChild("tick").gameObject.SetActive(true);
		}


		// These levels are also copied to a paired key: cabbage to banana, pumpkin to watermelon,
		// carrot to corn.
		if(counter_name =="cabbage")
		{
			PlayerPrefs.SetInt ("banana_upgrade" , current_upgrade);
		}
		else if(counter_name =="pumpkin")
		{
			PlayerPrefs.SetInt ("watermelon_upgrade" , current_upgrade);
		}
		else if(counter_name =="carrot")
		{
			PlayerPrefs.SetInt ("corn_upgrade" , current_upgrade);
		}
	}
		
	public void show_effect()
	{
		SoundHandler.isupgrade_item = true;

				if(transform.FindChild("upgrade_effect_particle") != null)
				{
					StartCoroutine("upgrade_effect_particle_anim");
				}
	}
	
	IEnumerator upgrade_effect_particle_anim()
	{
		transform.FindChild("upgrade_effect_particle").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		transform.FindChild("upgrade_effect_particle").gameObject.SetActive(false);
		
	}
}
