/*
 * Drives one store counter with several upgrade levels, each shown by a child sprite named
 * upgrade_1 up to upgrade_ plus max_upgrade. Start makes sure the lowercased level key exists,
 * reads the level and maps the counter to a number, and that number picks which upgrade_mode4_ui
 * prompt a tap opens. upgrade_amount_set chooses the price and gem cost of the next level and
 * colours the bars by Total_money. store_mode4 sets current_upgrade, then calls
 * set_updated_counter and show_effect when a timer ends.
 */
using UnityEngine;
using System.Collections;

public class upgrade_detail_mode4 : MonoBehaviour
{
		public string counter_name;
		public int max_upgrade;
		public int current_upgrade;
		GameObject ui_root;
		public bool timer_on;
		public int min_remaining;
		int upgrade_amount;
		int gems_amount;
		public Sprite yellow_bar;
		public Sprite yellow_bar2;
		public Sprite yellow_bar3;
		public Sprite yellow_bar4;
		public Sprite green_bar;
		public Sprite green_bar2;
		public Sprite green_bar3;
		public Sprite green_bar4;
		public int[] upgrade_amount_arr = new int[4];
		public int[] gems_arr = new int[4];
		/// <summary>
		/// Counter number shared with the store_mode4 arrays: 16 and 20 match index 15
		/// (basket4_upgrade) and index 19 (player4_upgrade). Other counters take the name after its
		/// first 12 characters.
		/// </summary>
		int counter_no = 1;
 
		// Use this for initialization
		void Start ()
		{
				// The level key is lower case ("player4_upgrade" for Player4), as store_mode4 and the level read it.
				if (!PlayerPrefs.HasKey (counter_name.ToLower () + "_upgrade")) {
						PlayerPrefs.SetInt (counter_name.ToLower () + "_upgrade", 1);
				}
				current_upgrade = PlayerPrefs.GetInt (counter_name.ToLower () + "_upgrade");

				//converting name into int for identification
				if (counter_name == "Player4")	counter_no = 20;
				else if (counter_name == "basket4") counter_no = 16;
				else counter_no = int.Parse (name.Substring (12));
				// Player4 and basket4 skip update_img_set.
				if (counter_name != "Player4" && counter_name != "basket4") {
						//setting upadte image
						update_img_set ();
				}
				ui_root = GameObject.Find ("UI Root");
				//set upgrade amount
				upgrade_amount_set ();
		}

		public void upgrade_amount_set ()
		{
				// Prices are indexed by the next level: level 1 uses upgrade_amount_arr[0] and
				// gems_arr[0], and level 3 uses index 2. At level 4 or above no case matches, so
				// the earlier amounts stay (0 on a first call).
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
				// Same colour rule as upgrade_buy_items_mode4: green when the price fits in
				// Total_money, yellow otherwise, and nothing while a timer runs.
				if (current_upgrade < max_upgrade) {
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

		public void update_img_set ()
		{
				// Hides every level sprite, then shows the one for the current level.
				for (int i = 1; i <= max_upgrade; i++) {
						transform.FindChild ("upgrade_" + i).gameObject.SetActive (false);
				}
				transform.FindChild ("upgrade_" + current_upgrade).gameObject.SetActive (true);
		}

		// Update is called once per frame
		void Update ()
		{
		}

		void OnMouseDown ()
		{
				if (current_upgrade < max_upgrade) {
						if (!timer_on) {
								// counter_no 16 opens the basket prompt, 20 the player prompt, and
								// any other number the general counter prompt, which is passed
								// that number.
								switch (counter_no) {
								case 16:
										ui_root.GetComponent<upgrade_mode4_ui> ().set_detail_basket_counter (upgrade_amount, max_upgrade, current_upgrade, gems_amount);
										break;
								case 20:
										ui_root.GetComponent<upgrade_mode4_ui> ().set_detail_player (upgrade_amount, gems_amount);
										break;
								default:
										ui_root.GetComponent<upgrade_mode4_ui> ().set_details_in_prompt (upgrade_amount, counter_no, max_upgrade, current_upgrade, gems_amount);
										break;
								}
						} else {
								// With a timer running, a tap offers to finish it at once.
								ui_root.GetComponent<upgrade_mode4_ui> ().finish_now_fn (current_upgrade, counter_no);
						}
				} else {
						//set limit coin effect
						transform.FindChild ("already_anim/anim1").gameObject.SetActive (true);
						transform.FindChild ("already_anim/anim2").gameObject.SetActive (true);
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
				// Saves the level that store_mode4 already placed in current_upgrade; unlike
				// update_img_set, this skips any missing level child.
				PlayerPrefs.SetInt (counter_name.ToLower () + "_upgrade", current_upgrade);
				for (int i = 1; i <= max_upgrade; i++) {
						if (transform.FindChild ("upgrade_" + i) != null) {
								transform.FindChild ("upgrade_" + i).gameObject.SetActive (false);
						}
				}
				if (transform.FindChild ("upgrade_" + current_upgrade) != null) {
						transform.FindChild ("upgrade_" + current_upgrade).gameObject.SetActive (true);
				}
				// The tick appears only at the top level.
				if (current_upgrade >= max_upgrade) {
						transform.FindChild ("tick").gameObject.SetActive (true);
				}
		}

		public void show_effect ()
		{
				SoundHandler.isupgrade_item = true;
				if (transform.FindChild ("upgrade_effect_particle") != null) {
						StartCoroutine ("upgrade_effect_particle_anim");
				}
		}

		IEnumerator upgrade_effect_particle_anim ()
		{
				// Shows the particle child for half a second.
				transform.FindChild ("upgrade_effect_particle").gameObject.SetActive (true);
				yield return new WaitForSeconds(0.5f);
				transform.FindChild ("upgrade_effect_particle").gameObject.SetActive (false);
		}
}
