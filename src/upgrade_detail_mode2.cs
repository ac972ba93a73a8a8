/*
 * Drives a multi-level counter in the mode-two upgrade screen. It reads the saved level, shows the
 * matching upgrade_N child, colours the bars by affordability and shows a tick at max_upgrade. A
 * tap below the top level opens one of three upgrade_mode2_ui prompts with the next level's price
 * and gems, or offers to finish a running timer. When a timer ends, store_mode2 fills timer_on,
 * min_remaining and current_upgrade and then calls show_effect and set_updated_counter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class upgrade_detail_mode2 : MonoBehaviour
{

	public string counter_name;
	public int max_upgrade;
	public int current_upgrade;
	GameObject ui_root;
	public bool timer_on;
	public int min_remaining;
	int upgrade_amount;
	int gems_amount;
	/// <summary>
	/// Number passed to upgrade_mode2_ui: 20 for Player2, 16 for basket2, and otherwise parsed from
	/// the object name.
	/// </summary>
	int counter_no = 1;
	/// <summary>
	/// Price and gems by the level being bought: index 0 for level 2, 1 for level 3 and 2 for level
	/// 4.
	/// </summary>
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

	void Start ()
	{
		// The level key is lower case ("player2_upgrade" for Player2), as store_mode2 and the level read it.
		if (!PlayerPrefs.HasKey (counter_name.ToLower () + "_upgrade")) {
			PlayerPrefs.SetInt (counter_name.ToLower () + "_upgrade", 1);
		}
		current_upgrade = PlayerPrefs.GetInt (counter_name.ToLower () + "_upgrade");
		if (counter_name == "Player2") {
			counter_no = 20;
		} else if (counter_name == "basket2") {
			counter_no = 16;
		} else {
			// Drops the 12-character prefix, so "Food_counter5" gives 5; a name with no number
			// after the prefix makes int.Parse throw.
			counter_no = int.Parse (this.name.Substring (12));
		}
		if (counter_name != "Player2" && counter_name != "basket2") {
			update_img_set ();
		}

		ui_root = GameObject.Find ("UI Root");
		upgrade_amount_set ();
	}

	public void upgrade_amount_set(){
		// Chooses by the level being bought. At level 1 index 0 is used, so with
		// upgrade_amount_arr starting {100, 250, 600} the price is 100. At level 4 or above no
		// case matches and the previous values stay.
		switch (current_upgrade + 1) {
		case 2:
			upgrade_amount = upgrade_amount_arr [0];
			gems_amount = gems_arr [0];
			break;
		case 3:
			upgrade_amount = upgrade_amount_arr [1];
			gems_amount = gems_arr [1];
			break;
		case 4:
			upgrade_amount = upgrade_amount_arr [2];
			gems_amount = gems_arr [2];
			break;
		}
		if (current_upgrade < max_upgrade) {
			// Green when Total_money covers the price, e.g. 100 against 150; yellow otherwise,
			// e.g. 100 against 80.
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
		}else {
			transform.FindChild ("tick").gameObject.SetActive (true);
		}
	}

	public void update_img_set ()
	{
		// Every child from upgrade_1 to upgrade_ + max_upgrade, and upgrade_ + current_upgrade,
		// must exist here; set_updated_counter is the version that checks for null.
		for (int i = 1; i <= max_upgrade; i++) {
			transform.FindChild ("upgrade_" + i).gameObject.SetActive (false);
		}
		transform.FindChild ("upgrade_" + current_upgrade).gameObject.SetActive (true);
	}

	void Update ()
	{

	}

	void OnMouseDown ()
	{
		if (current_upgrade < max_upgrade) {
			if (!timer_on) {
				// 16 and 20 get their own prompts; every other counter passes its number, level
				// and top level to set_details_in_prompt.
				switch (counter_no) {
				case 16:
					ui_root.GetComponent<upgrade_mode2_ui> ().set_detail_basket_counter (upgrade_amount, max_upgrade, current_upgrade, gems_amount);
					break;
				case 20:
					ui_root.GetComponent<upgrade_mode2_ui> ().set_detail_player (upgrade_amount, gems_amount);
					break;
				default:
					ui_root.GetComponent<upgrade_mode2_ui> ().set_details_in_prompt (upgrade_amount, counter_no, max_upgrade, current_upgrade, gems_amount);
					break;
				}
			} else {
				ui_root.GetComponent<upgrade_mode2_ui> ().finish_now_fn (current_upgrade, counter_no);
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

	public void set_updated_counter ()
	{
		// Saves current_upgrade rather than max_upgrade, so the counter rises one level per
		// completed timer; missing level children are skipped.
		PlayerPrefs.SetInt (counter_name.ToLower () + "_upgrade", current_upgrade);
		for (int i = 1; i <= max_upgrade; i++) {
			if (transform.FindChild ("upgrade_" + i) != null) {
				transform.FindChild ("upgrade_" + i).gameObject.SetActive (false);
			}
		}
		if (transform.FindChild ("upgrade_" + current_upgrade) != null) {
			transform.FindChild ("upgrade_" + current_upgrade).gameObject.SetActive (true);
		}
		if (current_upgrade >= max_upgrade) {
			transform.FindChild ("tick").gameObject.SetActive (true);
		}
		// Writes the same linked keys as store_mode2.save_linked_upgrade, matching counter names
		// without the "_upgrade" suffix.
		if (counter_name == "baguette") {
			PlayerPrefs.SetInt ("bun_bread_upgrade", current_upgrade);
		} else if (counter_name == "challah_bread") {
			PlayerPrefs.SetInt ("cookies_upgrade", current_upgrade);
		} else if (counter_name == "hotdog") {
			PlayerPrefs.SetInt ("lofa_bread_upgrade", current_upgrade);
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
