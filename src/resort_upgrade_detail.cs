/*
 * Tracks one counter's upgrade level, saved in PlayerPrefs under counter_name+"_upgrade". It shows
 * the child that matches the level and colours the upgrade bars green when Total_money covers the
 * next cost, or yellow when it doesn't. A click sends cost and gem details to upgrade_resort_ui on
 * "UI Root", or asks it to finish a running timer. After code outside this class changes
 * current_upgrade, set_updated_counter saves and redraws it, and show_effect plays a short
 * particle burst.
 */
using UnityEngine;
using System.Collections;

public class resort_upgrade_detail : MonoBehaviour {

	public string counter_name;
	public int max_upgrade;
	public int current_upgrade;
	private GameObject ui_root;
	public bool timer_on;
	public int min_remaining;
	private int upgrade_amount;
	/// <summary>
	/// Start takes this from the object name, starting at character 7. For example, "counter3"
	/// gives 3. A shorter name or a non-numeric rest makes int.Parse throw.
	/// </summary>
	private int counter_no=1;
	/// <summary>
	/// Index 0 is the cost of reaching level 2 and index 1 the cost of reaching level 3.
	/// upgrade_amount_set reads no other index.
	/// </summary>
	public int[] upgrade_amount_arr=new int[4];

	public int[] gems_arr=new int[4];
	private int gems_amount;

	public Sprite yellow_bar;
	public Sprite yellow_bar2;
	public Sprite yellow_bar3;
	public Sprite yellow_bar4;

	public Sprite green_bar;
	public Sprite green_bar2;
	public Sprite green_bar3;
	public Sprite green_bar4;

	void Start () {
		// On the first run the counter starts at level 1.
		if(!PlayerPrefs.HasKey(counter_name+"_upgrade"))
		{
			PlayerPrefs.SetInt(counter_name+"_upgrade",1);

		}
		current_upgrade=PlayerPrefs.GetInt(counter_name+"_upgrade");
		counter_no=int.Parse(name.Substring(7));
		update_img_set();
		ui_root=GameObject.Find("UI Root");

		upgrade_amount_set();

	}

	public void upgrade_amount_set()
	{
		// The switch is on the next level. For example, current level 1 selects case 2 and reads
		// index 0. For any other next level, both amounts keep their earlier values, which start
		// at zero.
		switch(current_upgrade+1)
		{
		case 2:
			upgrade_amount =upgrade_amount_arr[0];
			gems_amount=gems_arr[0];
			break;
			
		case 3:
			upgrade_amount =upgrade_amount_arr[1];
			gems_amount=gems_arr[1];
			break;
		}

		if(current_upgrade <max_upgrade)
		{
			// The green sprites mean the player can afford the upgrade, and the yellow ones mean
			// they can't.
			if(upgrade_amount <= PlayerPrefs.GetInt("Total_money"))
			{
				transform.FindChild("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite=green_bar;
				transform.FindChild("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer>().sprite=green_bar2;
				transform.FindChild("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer>().sprite=green_bar3;
				transform.FindChild("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer>().sprite=green_bar4;
				transform.FindChild("upgrade_anim").gameObject.SetActive(true);



			}
			else
			{
				transform.FindChild("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite=yellow_bar;
				transform.FindChild("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer>().sprite=yellow_bar2;
				transform.FindChild("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer>().sprite=yellow_bar3;
				transform.FindChild("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer>().sprite=yellow_bar4;
				transform.FindChild("upgrade_anim").gameObject.SetActive(true);

			}
		}
		else
		{
			// At the highest level only the tick is shown.
			transform.FindChild("tick").gameObject.SetActive(true);
		}
	}

	public void update_img_set()
	{

		// This hides every level child from 1 to max_upgrade before showing the current one.
		for(int i=1;i<=max_upgrade;i++)
		{

			transform.FindChild("upgrade"+i).gameObject.SetActive(false);
		}

		transform.FindChild("upgrade"+current_upgrade).gameObject.SetActive(true);
	}

	void OnMouseDown()
	{

		if(current_upgrade<max_upgrade)
		{
			if(!timer_on)
			{
				// The last argument is true when counter_name contains "Food".
				if(counter_name.Contains("Food"))
				{
					ui_root.GetComponent<upgrade_resort_ui>().set_details_in_prompt(upgrade_amount,counter_no,max_upgrade,current_upgrade,gems_amount,true);
				}
				else
				{
					ui_root.GetComponent<upgrade_resort_ui>().set_details_in_prompt(upgrade_amount,counter_no,max_upgrade,current_upgrade,gems_amount,false);
				}
				
			}
			else
			{
				// When timer_on is set, a click goes to finish_now_fn instead of opening the
				// purchase prompt.
				ui_root.GetComponent<upgrade_resort_ui>().finish_now_fn(current_upgrade,counter_no);
				
			}
		
		}
		else
		{
			// At the highest level, the click shows the two "already" animations, and the
			// coroutine hides them after 3 seconds.
			transform.FindChild("already_anim/anim1").gameObject.SetActive(true);
			transform.FindChild("already_anim/anim2").gameObject.SetActive(true);
			StartCoroutine("false_already_anim");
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
		// This saves whatever current_upgrade the caller has already set. Unlike update_img_set,
		// it skips level children that are missing.
		PlayerPrefs.SetInt(counter_name+"_upgrade",current_upgrade);
		for(int i=1;i<=max_upgrade;i++)
	{
		if(transform.FindChild("upgrade"+i)!=null)
		{
			transform.FindChild("upgrade"+i).gameObject.SetActive(false);
		}
	}
	
	 if(transform.FindChild("upgrade"+current_upgrade)!=null)
		{
			transform.FindChild("upgrade"+current_upgrade).gameObject.SetActive(true);
		}

		if(current_upgrade>=max_upgrade)
		{
			
			transform.FindChild("tick").gameObject.SetActive(true);
		}
	}

	public void show_effect()
	{
		// This sets a static flag on SoundHandler before the particle plays.
		SoundHandler.isupgrade_item=true;
		if(transform.FindChild("upgrade_effect_particle")!=null)
		{
			StartCoroutine("upgrade_effect_particle_anim");
		}

	}

	IEnumerator upgrade_effect_particle_anim()
	{
		transform.FindChild("upgrade_effect_particle").gameObject.SetActive(true);
		// The particle object stays active for half a second.
		yield return new WaitForSeconds(0.5f);
		transform.FindChild("upgrade_effect_particle").gameObject.SetActive(false);

	}
	

}
