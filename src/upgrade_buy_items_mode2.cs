/*
 * Drives a counter in the mode-two upgrade screen. Start reads its saved level and then sets the
 * bars: green when Total_money covers upgrade_amount, yellow when it does not, and a tick at
 * max_upgrade. A tap below the top level either opens the purchase through upgrade_mode2_ui or,
 * while a timer runs, offers to finish it now. store_mode2 sets timer_on and min_remaining, and
 * calls show_effect and set_updated_counter when the timer ends.
 */
using UnityEngine;
using System.Collections;

public class upgrade_buy_items_mode2 : MonoBehaviour {

	upgrade_mode2_ui mode2_ui;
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
		mode2_ui = GameObject.Find ("UI Root").GetComponent<upgrade_mode2_ui> ();
		// The level is saved under counter_name + "_upgrade", e.g. "coffee_upgrade"; a missing key
		// reads as 0.
		current_upgrade = PlayerPrefs.GetInt (counter_name + "_upgrade");
		if (current_upgrade == max_upgrade) {
			set_updated_counter();
		}
		upgrade_amount_set ();
	}

	public void upgrade_amount_set(){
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
			transform.FindChild ("tick").gameObject.SetActive (true);
		}
	}

	void OnMouseDown(){
		if (current_upgrade < max_upgrade) {
			if (!timer_on) {
				string function_name = counter_name + "_buy";
				// Reflection: a counter_name of "coffee" would call the public instance method
				// coffee_buy on upgrade_mode2_ui with no arguments. If no such method exists,
				// GetMethod returns null.
				typeof(upgrade_mode2_ui).GetMethod (function_name).Invoke (mode2_ui, null);
			} else {
				// The counter number comes from the object name after its 12-character prefix,
				// e.g. 12 from "Food_counter12".
				mode2_ui.finish_now_fn (current_upgrade, int.Parse (this.name.Substring (12)));
			}
		} else {
			transform.FindChild ("already_anim/anim1").gameObject.SetActive (true);
			transform.FindChild ("already_anim/anim2").gameObject.SetActive (true);
			StartCoroutine ("false_already_anim");
		}
	}
	IEnumerator false_already_anim(){
		yield return new WaitForSeconds (3.0f);
		transform.FindChild ("already_anim/anim1").gameObject.SetActive (false);
		transform.FindChild ("already_anim/anim2").gameObject.SetActive (false);
	}

	public void set_updated_counter(){
		this.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		// Writes max_upgrade as the level whatever current_upgrade held, so the counter is shown
		// as fully upgraded.
		PlayerPrefs.SetInt (counter_name + "_upgrade", max_upgrade);
		current_upgrade = max_upgrade;
		if (current_upgrade >= max_upgrade) {
			transform.FindChild ("tick").gameObject.SetActive (true);
		}
	}

	public void show_effect(){
		SoundHandler.isupgrade_item = true;
		if (transform.FindChild ("upgrade_effect_particle") != null) {
			StartCoroutine ("upgrade_effect_particle_anim");
		}
	}
	IEnumerator upgrade_effect_particle_anim(){
		transform.FindChild ("upgrade_effect_particle").gameObject.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		transform.FindChild ("upgrade_effect_particle").gameObject.SetActive (false);
	}
}
