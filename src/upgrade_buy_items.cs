/*
 * Drives one upgradeable item's button on the upgrade screen. Start loads the saved level from the
 * counter_name + "_upgrade" key, and upgrade_amount_set shows green bars when Total_money covers
 * upgrade_amount, yellow bars when it doesn't, or a tick at max level. A tap starts a purchase
 * through upgrade_mode1_ui, opens the finish-now prompt while timer_on is set, or flashes an
 * already-upgraded notice for three seconds. set_updated_counter marks the item fully upgraded,
 * and show_effect plays a half-second particle burst.
 */
using UnityEngine;
using System.Collections;

public class upgrade_buy_items : MonoBehaviour {

	upgrade_mode1_ui mode1_ui;

	public string counter_name;

	public bool timer_on;
	public int max_upgrade;
	public int current_upgrade;
	public int upgrade_amount;
	public int min_remaining;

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

		mode1_ui = GameObject.Find("UI Root").GetComponent<upgrade_mode1_ui>();

		
		current_upgrade = PlayerPrefs.GetInt(counter_name + "_upgrade");
		
		// Only the exact max value counts here; a saved level above max is left as loaded.
		if(current_upgrade == max_upgrade)
		{
			set_updated_counter();
		}
		
		upgrade_amount_set ();

	}

	public void upgrade_amount_set() {

		if (current_upgrade < max_upgrade) {
			if (upgrade_amount <= PlayerPrefs.GetInt ("Total_money")) {
				transform.FindChild ("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer> ().sprite = green_bar;
				transform.FindChild ("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer> ().sprite = green_bar2;
				transform.FindChild ("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer> ().sprite = green_bar3;
				transform.FindChild ("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer> ().sprite = green_bar4;
				transform.FindChild ("upgrade_anim").gameObject.SetActive (true);
			} else {
				transform.FindChild ("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer> ().sprite = yellow_bar;
				transform.FindChild ("upgrade_anim/New Sprite2").GetComponent<SpriteRenderer> ().sprite = yellow_bar2;
				transform.FindChild ("upgrade_anim/New Sprite3").GetComponent<SpriteRenderer> ().sprite = yellow_bar3;
				transform.FindChild ("upgrade_anim/New Sprite4").GetComponent<SpriteRenderer> ().sprite = yellow_bar4;
				transform.FindChild ("upgrade_anim").gameObject.SetActive (true);
			}
		} else {
			transform.FindChild("tick").gameObject.SetActive(true);
		}
	}

	void OnMouseDown()
	{
		if(current_upgrade < max_upgrade)
		{
			if(timer_on == false)
			{
				// Reflection finds a public method named counter_name + "_buy", so "X" calls
				// X_buy(). If no such method exists, GetMethod returns null and Invoke throws
				// NullReferenceException.
				mode1_ui.GetType().GetMethod(counter_name + "_buy").Invoke(mode1_ui,null);
			}
			
			else
			{
				// The counter number comes from the object name after its first 12 characters, and
				// int.Parse throws if that remainder is not an integer.
				mode1_ui.finish_now_fn(current_upgrade,int.Parse(name.Substring(12)));
			}
			
		}
		else
		{
			transform.FindChild("already_anim/anim1").gameObject.SetActive(true);
			transform.FindChild("already_anim/anim2").gameObject.SetActive(true);
			// The coroutine is started by name, so this string must match the method name exactly.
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
		GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		
		// Max is written whatever the previous value was, so any call persists the item as fully
		// upgraded.
		PlayerPrefs.SetInt(counter_name + "_upgrade", max_upgrade);
		
		current_upgrade = max_upgrade;

	
		
		if(current_upgrade >= max_upgrade)
		{
			transform.FindChild("tick").gameObject.SetActive(true);
		}
	}

	public void show_effect()
	{
		// The static sound flag is set even when there is no particle child.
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
