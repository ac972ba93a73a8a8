/*
 * Drives one store counter whose upgrade is bought through a method on upgrade_mode4_ui chosen by
 * name. upgrade_amount_set shows green bars when Total_money covers upgrade_amount, yellow bars
 * when it does not, or a tick at the top level. A tap buys, offers to finish a running timer, or
 * flashes the already-maxed effect. store_mode4 calls show_effect and set_updated_counter when a
 * timer ends.
 */
using UnityEngine;
using System.Collections;

public class upgrade_buy_items_mode4 : MonoBehaviour
{
		upgrade_mode4_ui mode4_ui;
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
	
		void Start ()
		{
				mode4_ui = GameObject.Find ("UI Root").GetComponent<upgrade_mode4_ui> ();
				// The key uses counter_name exactly as written, with no lowercasing as in
				// upgrade_detail_mode4.
				current_upgrade = PlayerPrefs.GetInt (counter_name + "_upgrade");
				if (current_upgrade == max_upgrade) {
						set_updated_counter ();
				}
				upgrade_amount_set ();
		}

		public void upgrade_amount_set ()
		{
				if (current_upgrade < max_upgrade) {
						// While a timer runs, the bars are left as they are.
						if (!timer_on) {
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
						}
				} else {
						transform.FindChild ("tick").gameObject.SetActive (true);
				}
		}

		void OnMouseDown ()
		{
				if (current_upgrade < max_upgrade) {
						if (!timer_on) {
								string fn = counter_name + "_buy";
								// Reflection: a counter_name of "deo" would call the public method
								// deo_buy on upgrade_mode4_ui with no arguments.
								var mInfo = typeof(upgrade_mode4_ui).GetMethod (fn);
								mInfo.Invoke (mode4_ui, null);
						} else {
								// The counter number is the object's name after its first 12
								// characters.
								mode4_ui.finish_now_fn (current_upgrade, int.Parse (name.Substring (12)));
						}
				} else {
						//set limit coin effect
						transform.FindChild ("already_anim/anim1").gameObject.SetActive (true);
						transform.FindChild ("already_anim/anim2").gameObject.SetActive (true);
						// The maxed effect is hidden again after 3 s.
						StartCoroutine ("false_already_anim");
				}
		}

		IEnumerator false_already_anim ()
		{
				yield return new WaitForSeconds(3.0f);
				transform.FindChild ("already_anim/anim1").gameObject.SetActive (false);
				transform.FindChild ("already_anim/anim2").gameObject.SetActive (false);
		}

		public void set_updated_counter ()
		{
				// Resets the tint to opaque white, then stores max_upgrade as the level whatever
				// current_upgrade was, so the counter shows its tick.
				GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1);
				PlayerPrefs.SetInt (counter_name + "_upgrade", max_upgrade);
				current_upgrade = max_upgrade;
				if (current_upgrade >= max_upgrade) {
						transform.FindChild ("tick").gameObject.SetActive (true);
				}
		}

		public void show_effect ()
		{
				// The sound flag is set even when the particle child is missing; when it is
				// present, the particle shows for half a second.
				SoundHandler.isupgrade_item = true;
				if (transform.FindChild ("upgrade_effect_particle") != null) {
						StartCoroutine ("upgrade_effect_particle_anim");
				}
		}

		IEnumerator upgrade_effect_particle_anim ()
		{
				transform.FindChild ("upgrade_effect_particle").gameObject.SetActive (true);
				yield return new WaitForSeconds(0.5f);
				transform.FindChild ("upgrade_effect_particle").gameObject.SetActive (false);
		}
}
