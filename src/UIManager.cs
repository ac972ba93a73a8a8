/*
 * Runs the in-level HUD of a shop game for modes 1, 2 and 4, reading the current mode and level
 * from home_script statics. Start loads the level's time limit from per-mode tables, clears static
 * flags that outlive scenes, and may freeze time to open a guided tutorial step. A self-restarting
 * timer coroutine counts down once a second, and at zero it flags every customer manager as timed
 * out and counts the customers still in the shop. stop_timer ends the level: it applies the
 * cleaning bonus or penalty, ranks the player's money against the star thresholds and shows a
 * banner. When the banner closes, after_shown_stop_timer shows the results panel and saves stars,
 * unlocks, total money and the rating counter. Pausing anywhere means setting Time.timeScale to 0
 * and disabling the counters' colliders.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One component serves all three modes by branching on the mode number, so each per-mode block
/// below must be kept in step with its siblings when any one changes.
/// </summary>
public class UIManager : MonoBehaviour
{
		/// <summary>
		/// Running money on the HUD; counter_amount_anim, outsider_amount_anim and
		/// thief_amount_anim copy the player script's player_collect_money into it, so it only
		/// changes when one of them is called.
		/// </summary>
		public UILabel cash_amount_label;
		/// <summary>
		/// Object whose UILabel the timer coroutine rewrites every second in minutes:seconds form,
		/// with seconds below 10 padded to two digits.
		/// </summary>
		public GameObject time_label;
		/// <summary>
		/// Results panel for a passed level. Start hides it and after_shown_stop_timer fills and
		/// shows it; while it is active, OnApplicationPause leaves the pause prompt alone.
		/// </summary>
		public GameObject level_comp_prompt;
		/// <summary>
		/// Pause prompt shown by pause and by OnApplicationPause, hidden by resume and
		/// OnApplicationFocus.
		/// </summary>
		public GameObject pause_pmpt;
		/// <summary>
		/// Briefing panel; brief_btn fills its target and customer labels before showing it and
		/// close_brief hides it.
		/// </summary>
		public GameObject brief_panel;
		/// <summary>
		/// Results panel for a failed level, filled by after_shown_stop_timer with the same four
		/// figures as the pass panel but without stars or unlocks.
		/// </summary>
		public GameObject level_fail_panel;
		/// <summary>
		/// Rating prompt opened by the completion counter in after_shown_stop_timer and closed by
		/// rate_later_fn or a high star rating in rate_yes_fn.
		/// </summary>
		public GameObject rate_us_prompt;
		/// <summary>
		/// Full-screen blocker shown under every overlay (pause, briefing, level end) and hidden
		/// again by resume and close_brief.
		/// </summary>
		public GameObject sprite_no_touch;
		/// <summary>
		/// Cart icon whose UI2DSprite send_cart_health_details swaps.
		/// </summary>
		public GameObject cart_icon_go;
		/// <summary>
		/// Both text meshes show the same amount from counter_amount_anim; stop_anim hides the pair
		/// 3 s later.
		/// </summary>
		public TextMesh cash_counter_anim_price1;
		public TextMesh cash_counter_anim_price2;
		/// <summary>
		/// Same pair for outsider_amount_anim, hidden by stop_anim_outside after 3 s.
		/// </summary>
		public TextMesh outsider_anim_price1;
		public TextMesh outsider_anim_price2;
		/// <summary>
		/// Four cart sprites that send_cart_health_details picks for counts 0, 1, 2 and 3 in this
		/// order.
		/// </summary>
		public Sprite cart_icon1;
		public Sprite cart_icon2;
		public Sprite cart_icon3;
		public Sprite cart_icon4;
		/// <summary>
		/// These four HUD elements are hidden at load by btn_anin_start and brought back one at a
		/// time.
		/// </summary>
		public GameObject pause_btn;
		public GameObject money_bg;
		public GameObject time_bg;
		public GameObject cart_icon;
		/// <summary>
		/// Star sprites for the results panel: three stars use yellow2, yellow2, yellow1; two stars
		/// use yellow2, yellow2, brown1; one star uses yellow2, brown2, brown1.
		/// </summary>
		public Sprite yellow_star1;
		public Sprite yellow_star2;
		public Sprite brown_star1;
		public Sprite brown_star2;
		/// <summary>
		/// Tutorial overlays addressed by fixed index from 0 to 26. The tut_arrN methods show and
		/// hide element N, stop_timer hides them all and lang_change writes their callout text, so
		/// the scene's order must match every index used here.
		/// </summary>
		public GameObject[] tutorial_arr;
		/// <summary>
		/// Copy of home_script.mode_no taken in Start. Some branches test this copy and others read
		/// home_script.mode_no directly, so the two must agree for the right branch to run.
		/// </summary>
		public int mode_no = 1;
		/// <summary>
		/// Static, so it keeps its value across scene loads; Start clears it. While it is true,
		/// counter_amount_anim and outsider_amount_anim skip the money animation entirely.
		/// </summary>
		public static bool customer_stopped = false;
		/// <summary>
		/// These three counters are zeroed in Start so each level starts them at 0.
		/// </summary>
		public int check_5_counter_fill;
		public int check_1_basket_counter;
		public int check_mirowave_tap;
		/// <summary>
		/// Prefab instanced for every money and thief-catch effect; each copy is destroyed 5 s
		/// after it is made.
		/// </summary>
		public GameObject coin_animation;
		/// <summary>
		/// Minutes part of each mode-1 level's time limit, 100 entries indexed by level number
		/// minus 1, paired entry for entry with mode1_time_sec. Example: level 2 reads index 1 here
		/// (3) and in the seconds table (30), so its clock starts at 3:30.
		/// </summary>
		private int[] mode1_time_min = new int[]{
		3,
		3,
		3,
		3,
		3,
		3,
		3,
		3,
		1,
		2,
		2,
		1,
		2,
		2,
		1,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		3,
		2,
		2,
		2,
		2,
		2,
		3,
		4,
		3,
		3,
		4,
		3,
		4,
		4,
		4,
		4,
		4,
		4,
		4,
		5,
		4,
		6,
		5,
		5,
		5,
		5,
		6,
		4,
		5,
		5,
		5,
		5,
		7,
		5,
		6,
		5,
		6,
		7,
		7,
		7,
		7,
		7,
		8,
		8,
		7,
		7,
		8,
		7,
		9,
		9,
		8,
		8,
		7,
		7,
		8,
		8,
		6,
		9,
		9,
		9,
		9,
		8,
		9,
		9,
		8,
		8,
		8,
		9,
		10,
		9,
		8,
		9,
		8,
		8,
		8,
		10,
		9,
		10
		};
		/// <summary>
		/// Seconds part for mode 1. Entries stay below 60 because the timer prints them as they are
		/// and counts down from them; level 1 reads 3 and 0 and starts at 3:00.
		/// </summary>
		private int[] mode1_time_sec = new int[]{
		0,
		30,
		32,
		34,
		49,
		34,
		7,
		15,
		26,
		23,
		6,
		27,
		0,
		5,
		50,
		15,
		15,
		25,
		20,
		30,
		40,
		10,
		0,
		30,
		55,
		25,
		30,
		45,
		25,
		10,
		5,
		45,
		40,
		45,
		30,
		30,
		10,
		50,
		15,
		40,
		10,
		50,
		10,
		0,
		30,
		45,
		20,
		30,
		0,
		0,
		40,
		30,
		45,
		0,
		20,
		40,
		55,
		40,
		55,
		20,
		11,
		30,
		10,
		15,
		45,
		40,
		55,
		30,
		0,
		52,
		20,
		40,
		20,
		55,
		40,
		55,
		45,
		44,
		55,
		15,
		30,
		20,
		25,
		35,
		36,
		15,
		10,
		30,
		8,
		20,
		25,
		20,
		0,
		6,
		52,
		15,
		56,
		48,
		16,
		35
		};
		/// <summary>
		/// Minutes for the 70 mode-2 levels, indexed by level number minus 1; next_level stops at
		/// 70 to match. Level 1 reads 2 here and 26 in mode2_time_sec, so it starts at 2:26.
		/// </summary>
		private int[] mode2_time_min = new int[]{
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		3,
		2,
		2,
		2,
		3,
		2,
		3,
		3,
		3,
		3,
		3,
		3,
		3,
		3,
		4,
		4,
		5,
		4,
		4,
		4,
		5,
		4,
		4,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		6,
		6,
		6,
		6,
		6,
		7,
		6,
		6,
		6,
		8,
		6,
		7,
		8,
		7,
		6,
		7,
		7,
		8,
		9,
		8,
		7,
		7,
		9,
		8,
		8,
		7,
		8
		};

		/// <summary>
		/// Seconds part for mode 2, paired by index with mode2_time_min; level 3 reads 2 and 31 and
		/// starts at 2:31.
		/// </summary>
		private int[] mode2_time_sec = new int[]{
		26,
		5,
		31,
		10,
		15,
		0,
		30,
		0,
		22,
		0,
		24,
		46,
		24,
		50,
		56,
		57,
		7,
		55,
		34,
		41,
		28,
		55,
		30,
		30,
		40,
		40,
		10,
		30,
		0,
		37,
		30,
		47,
		10,
		11,
		58,
		20,
		30,
		15,
		10,
		40,
		35,
		25,
		44,
		21,
		40,
		0,
		0,
		43,
		50,
		38,
		11,
		10,
		0,
		35,
		40,
		20,
		40,
		13,
		35,
		50,
		35,
		10,
		35,
		20,
		40,
		10,
		45,
		20,
		50,
		20
		};

		//mode 4
		private int[] mode4_time_min = new int[]{
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		2,
		3,
		2,
		2,
		2,
		3,
		2,
		3,
		3,
		3,
		3,
		3,
		3,
		3,
		3,
		4,
		4,
		5,
		4,
		4,
		4,
		5,
		4,
		4,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		5,
		6,
		6,
		6,
		6,
		6,
		7,
		6,
		6,
		6,
		8,
		6,
		7,
		8,
		7,
		6,
		7,
		7,
		8,
		9,
		8,
		7,
		7,
		9,
		8,
		8,
		7,
		8
		};
		
		/// <summary>
		/// Seconds for the 70 mode-4 levels. Both mode-4 tables hold the same values, index for
		/// index, as the mode-2 tables, so a change to one mode's timing leaves the other untouched
		/// unless both are edited.
		/// </summary>
		private int[] mode4_time_sec = new int[]{
		26,
		5,
		31,
		10,
		15,
		0,
		30,
		0,
		22,
		0,
		24,
		46,
		24,
		50,
		56,
		57,
		7,
		55,
		34,
		41,
		28,
		55,
		30,
		30,
		40,
		40,
		10,
		30,
		0,
		37,
		30,
		47,
		10,
		11,
		58,
		20,
		30,
		15,
		10,
		40,
		35,
		25,
		44,
		21,
		40,
		0,
		0,
		43,
		50,
		38,
		11,
		10,
		0,
		35,
		40,
		20,
		40,
		13,
		35,
		50,
		35,
		10,
		35,
		20,
		40,
		10,
		45,
		20,
		50,
		20
		};

		/// <summary>
		/// Countdown state: Start loads it from the tables and the timer coroutine decrements it,
		/// borrowing a minute whenever the seconds reach 0.
		/// </summary>
		private int time_minutes;
		private int time_seconds;
		/// <summary>
		/// Static and reset in Start; when true at level end, stop_timer also shows the time-out
		/// line inside the fail banner.
		/// </summary>
		public static bool customer_stopped_fail_level = false;
		/// <summary>
		/// Static tutorial flag that Start resets to false so a new level never inherits a previous
		/// value.
		/// </summary>
		public static bool tut_waiting_customer = false;
		/// <summary>
		/// Results row whose "text" child gets the localized bonus or penalty caption and whose
		/// "amount" child gets the signed amount in green or red.
		/// </summary>
		public GameObject cleaning_touch;
		/// <summary>
		/// Static count of customers still in the shop when time ran out; zeroed in Start because
		/// statics survive scene loads and would otherwise add up across levels.
		/// </summary>
		public static int customer_leftAfterTime = 0;

		/// <summary>
		/// Shop sign objects; the timer shows the closed one and hides the open one at time-out.
		/// </summary>
		public GameObject open_board;
		public GameObject close_board;

		/// <summary>
		/// Feedback prompt for low ratings; while it is active, star taps and the rate button do
		/// nothing.
		/// </summary>
		public GameObject rate_us_Feedback_prompt;

		/// <summary>
		/// Snapshot of every object tagged "customer" taken at time-out for counting.
		/// </summary>
		GameObject[] customer_tl;

		/// <summary>
		/// Banner that stop_timer opened; go_false and after_shown_stop_timer hide it.
		/// after_shown_stop_timer dereferences it, so stop_timer must have run first.
		/// </summary>
		GameObject pmt_false_go;
		/// <summary>
		/// Objects handed in by tut_arr8_true, tut_arr9_true and tut_arr10_true; the matching false
		/// methods use them, so each true call must precede its false call.
		/// </summary>
		GameObject go_pass1,go_pass2,go_pass3;

		//For Google Leaderboard login state
		private bool is_login = false;
		/// <summary>
		/// Stars chosen on the rating prompt, read from the tapped star object's name; it stays 0
		/// until a star is tapped.
		/// </summary>
		public int starGiven = 0;
		//For Google Leaderboard
		private string leaderboardname = "Best Score";


		void Start ()
		{	
			// Start clears every static flag first, because static values carry over from the
			// previous level's scene.
			customer_leftAfterTime = 0;
			gamelogic_engine.Hide_Ads ();
			// Labels are localized before any panel can be shown.
			lang_change ();
			tut_waiting_customer = false;
			customer_stopped = false;
			customer_stopped_fail_level = false;

			//based on the mode selected this function will pass the level wise time to the timer in game world
			if (home_script.mode_no == 1) {
				// Levels are numbered from 1, hence the minus 1. A level number of 0 or past the
				// table's length throws, and any mode other than 1, 2 or 4 leaves the clock at
				// 0:00, so the first tick times the level out.
				time_minutes = mode1_time_min [home_script.mode1_level_no - 1];
				time_seconds = mode1_time_sec [home_script.mode1_level_no - 1];
			} else if (home_script.mode_no == 2) {
				time_minutes = mode2_time_min [home_script.mode2_level_no - 1];
				time_seconds = mode2_time_sec [home_script.mode2_level_no - 1];
			} else if (home_script.mode_no == 4) {
				time_minutes = mode4_time_min [home_script.mode4_level_no - 1];
				time_seconds = mode4_time_sec [home_script.mode4_level_no - 1];
			}

			// Per-level counters restart at 0.
			check_mirowave_tap = 0;
			check_5_counter_fill = 0;
			check_1_basket_counter = 0;
			// Taken here so the many mode_no checks below read the mode chosen on the home screen.
			mode_no = home_script.mode_no;
			level_comp_prompt.SetActive (false);
			level_fail_panel.SetActive (false);
			// Started by name so StopCoroutine("timer") can end it. It waits in scaled time, so a
			// tutorial setting Time.timeScale to 0 further down freezes the clock as well.
			StartCoroutine ("timer");

			// The coroutine runs up to its first yield right now, which hides the HUD at once; the
			// pop-in steps come later.
			StartCoroutine ("btn_anin_start");
			// Reached through its root with a transform lookup, which also finds the panel while
			// it is inactive, unlike GameObject.Find.
			GameObject.Find ("Loading_root").transform.FindChild ("LoadingPanel").gameObject.SetActive (false);

			// First-run guide: only in mode 1, level 1, and only until play_how_tutorial is set by
			// level_comp_first_show when the guided level ends.
			if (!PlayerPrefsX.GetBool ("play_how_tutorial") && home_script.mode_no == 1 && home_script.mode1_level_no == 1) {
				// Kept hidden for the whole guided level, because btn_anin_start also restores it
				// only once play_how_tutorial is true.
				pause_btn.SetActive (false);

				// Every counter starts untappable so the guide can re-enable them step by step
				// (tut_arr3, tut_arr5, tut_arr6). GameObject.Find returns null for a missing or
				// inactive object and the next call would throw, so these counters must exist in
				// the level-1 scene.
				GameObject.Find ("Food_counter1000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter2000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter4000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter5000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter4").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter5").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter7").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter8").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter16").GetComponent<BoxCollider2D> ().enabled = false;

				// TV, CCTV and AC may be absent from a level, so each is checked before its
				// collider is touched.
				if (GameObject.Find ("TV") != null) {
					GameObject.Find ("TV").GetComponent<BoxCollider2D> ().enabled = false;
				}
				if (GameObject.Find ("CCTV") != null) {
					GameObject.Find ("CCTV").GetComponent<BoxCollider2D> ().enabled = false;
				}
				if (GameObject.Find ("AC") != null) {
					GameObject.Find ("AC").GetComponent<BoxCollider2D> ().enabled = false;
				}

				// Both keys are deleted so whatever reads them sees them unset for this guided
				// run.
				PlayerPrefs.DeleteKey ("cust_icon_tut");
				PlayerPrefs.DeleteKey ("cust_on_counter");

				// Step 0 opens with time frozen; tut_arr0_false restores the time scale when the
				// step is dismissed.
				tutorial_arr [0].SetActive (true);
				Time.timeScale=0f;

			}
			else if (!PlayerPrefsX.GetBool ("bakery_tutorial") && home_script.mode_no == 1 && home_script.mode1_level_no == 30) {
				// Time freezes first, then all sixteen counters lose their colliders so only the
				// guided ones become tappable later; tut_arr12_false turns them all back on.
				Time.timeScale = 0f;
				pause_btn.SetActive (false);
				GameObject.Find ("Food_counter1000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter2000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter3000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter4000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter5000").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter2").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter4").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter5").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter6").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter7").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter8").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter9").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter11").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter13").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter15").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("Food_counter16").GetComponent<BoxCollider2D> ().enabled = false;
				// Step 14 opens the bakery sequence, which continues through steps 15 and 12.
				tutorial_arr [14].SetActive (true);
			}
			else {
				// btn_anin_start has already hidden the button in its first step, so this shows it
				// at once in every level without a guide.
				pause_btn.SetActive (true);
			}
		}

		/// <summary>
		/// Pops the HUD in at 0.1 s intervals, setting the sound handler's pop flag for each
		/// element. The waits use scaled time, so with Time.timeScale at 0 during a guide the
		/// sequence holds until time resumes.
		/// </summary>
		IEnumerator btn_anin_start ()
		{
			// All four are hidden in the same frame the coroutine starts.
			pause_btn.SetActive (false);
			money_bg.SetActive (false);
			time_bg.SetActive (false);
			cart_icon.SetActive (false);

			yield return new WaitForSeconds (0.1f);
			// The pause button returns only after the first guided level has been played through;
			// before that, Start or a tutorial step decides its state.
			if (PlayerPrefsX.GetBool ("play_how_tutorial")) {
				pause_btn.SetActive (true);
				SoundHandler.isButton_popup = true;
			}
			yield return new WaitForSeconds (0.1f);
			money_bg.SetActive (true);
			SoundHandler.isButton_popup = true;

			yield return new WaitForSeconds (0.1f);
			time_bg.SetActive (true);
			SoundHandler.isButton_popup = true;

			yield return new WaitForSeconds (0.1f);
			cart_icon.SetActive (true);
			SoundHandler.isButton_popup = true;
		}

		/// <summary>
		/// Reloads the current level through the blank switch scene, which loads whatever
		/// scene_load_name names.
		/// </summary>
		void restart ()
		{
			gamelogic_engine.Hide_Ads ();
			// Time.timeScale is global and persists across scene loads, so it is reset before
			// leaving a paused or finished level.
			Time.timeScale = 1f;
			if (mode_no == 1) {
				// The level number is saved so the mode's current level survives the reload.
				PlayerPrefs.SetInt ("current_level_mode1", home_script.mode1_level_no);
				loadingScript.loading_bar_anim = true;
				gamelogic_engine.scene_load_name = "mode1_upgrade";
				Application.LoadLevel ("blank_scene_switch");
			} else if (mode_no == 2) {
				PlayerPrefs.SetInt ("current_level_mode2", home_script.mode2_level_no);
				loadingScript.loading_bar_anim = true;
				gamelogic_engine.scene_load_name = "mode2_upgrade";
				Application.LoadLevel ("blank_scene_switch");
			} else if (mode_no == 4) {
				PlayerPrefs.SetInt ("current_level_mode4", home_script.mode4_level_no);
				loadingScript.loading_bar_anim = true;
				gamelogic_engine.scene_load_name = "mode4_upgrade";
				Application.LoadLevel ("blank_scene_switch");
			}
		}

		/// <summary>
		/// Advances to the next level of the current mode and reloads through the switch scene.
		/// </summary>
		void next_level ()
		{
			gamelogic_engine.Hide_Ads ();
			Time.timeScale = 1f;
			if (home_script.mode_no == 1) {
				// At the last level (100 for mode 1, 70 for modes 2 and 4) nothing is loaded; only
				// the ads are hidden and time resumes.
				if (home_script.mode1_level_no < 100) {
					home_script.mode1_level_no++;
					PlayerPrefs.SetInt ("current_level_mode1", home_script.mode1_level_no);	
					loadingScript.loading_bar_anim = true;
					gamelogic_engine.scene_load_name = "mode1_upgrade";
					Application.LoadLevel ("blank_scene_switch");
				}
			} else if (home_script.mode_no == 2) {
				if (home_script.mode2_level_no < 70) {
					home_script.mode2_level_no++;
					PlayerPrefs.SetInt ("current_level_mode2", home_script.mode2_level_no);
					loadingScript.loading_bar_anim = true;
					gamelogic_engine.scene_load_name = "mode2_upgrade";
					Application.LoadLevel ("blank_scene_switch");
				}
			} else if (home_script.mode_no == 4) {
				if (home_script.mode4_level_no < 70) {
					home_script.mode4_level_no++;
					PlayerPrefs.SetInt ("current_level_mode4", home_script.mode4_level_no);	
					loadingScript.loading_bar_anim = true;
					gamelogic_engine.scene_load_name = "mode4_upgrade";
					Application.LoadLevel ("blank_scene_switch");
				}
			}
		}

		/// <summary>
		/// Returns to the home scene through the switch scene, resetting the time scale first for
		/// the same reason as restart.
		/// </summary>
		void home ()
		{
			Time.timeScale = 1f;
			loadingScript.loading_bar_anim = true;
			gamelogic_engine.scene_load_name = "home";
			Application.LoadLevel ("blank_scene_switch");
		}

		/// <summary>
		/// Undoes pause in reverse: hides ads and the blocker, restores time, re-enables counter
		/// colliders, then hides the prompt.
		/// </summary>
		void resume ()
		{
			gamelogic_engine.Hide_Ads ();
			sprite_no_touch.SetActive (false);
			Time.timeScale = 1f;
			// This also enables counters that a running tutorial step had disabled, since it turns
			// on every counter it finds.
			set_counter_collider_true ();
			pause_pmpt.SetActive (false);
		}

		/// <summary>
		/// Shows the briefing with the level's target money and the customer figure taken from the
		/// mode's customer manager.
		/// </summary>
		void brief_btn ()
		{
			sprite_no_touch.SetActive (true);
			if (mode_no == 1) {
				// The target shown is the one-star threshold for this level, the lowest amount
				// that passes it.
				brief_panel.transform.FindChild ("Panel/target_value").GetComponent<UILabel> ().text = upgrade_mode1_ui.one_star_money [home_script.mode1_level_no - 1].ToString ();
				brief_panel.transform.FindChild ("Panel/customer_value").GetComponent<UILabel> ().text = customer_manager.level_com_check.ToString ();
			} else if (home_script.mode_no == 2) {
				brief_panel.transform.FindChild ("Panel/target_value").GetComponent<UILabel> ().text = upgrade_mode2_ui.one_star_money [home_script.mode2_level_no - 1].ToString ();
				brief_panel.transform.FindChild ("Panel/customer_value").GetComponent<UILabel> ().text = customer_manager_mode2.level_com_check.ToString ();
			} else if (home_script.mode_no == 4) {
				brief_panel.transform.FindChild ("Panel/target_value").GetComponent<UILabel> ().text = upgrade_mode4_ui.one_star_money [home_script.mode4_level_no - 1].ToString ();
				brief_panel.transform.FindChild ("Panel/customer_value").GetComponent<UILabel> ().text = customer_manager_mode4.level_com_check.ToString ();
			}
			brief_panel.SetActive (true);
		}

		/// <summary>
		/// Hides the briefing and its blocker; time was never frozen by brief_btn, so none is
		/// restored here.
		/// </summary>
		void close_brief ()
		{
			gamelogic_engine.Hide_Ads ();
			sprite_no_touch.SetActive (false);
			brief_panel.SetActive (false);
		}

		/// <summary>
		/// Order matters: colliders go off before time stops so no tap reaches a counter, then the
		/// prompt and ads appear.
		/// </summary>
		void pause ()
		{
			set_counter_collider_false ();
			sprite_no_touch.SetActive (true);
			Time.timeScale = 0f;
			pause_pmpt.SetActive (true);
			gamelogic_engine.UnHide_Ads ();
		}

		/// <summary>
		/// Ticks once per scaled second. Each call handles one tick and then starts a fresh named
		/// instance, so StopCoroutine("timer") can always find the live one.
		/// </summary>
		IEnumerator timer ()
		{
			yield return new WaitForSeconds (1f);

			// Trace from 3:00: seconds are 0, so the else branch borrows a minute and shows 2:59;
			// the next tick takes seconds to 58 and shows 2:58.
			if (time_seconds > 0) {
				time_seconds--;
				// Seconds below 10 get a leading zero, so 2 minutes and 5 seconds reads "2:05"
				// rather than "2:5".
				if (time_seconds > 9) {
					time_label.GetComponent<UILabel> ().text = time_minutes.ToString () + ":" + time_seconds.ToString ();
				} else {
					time_label.GetComponent<UILabel> ().text = time_minutes.ToString () + ":0" + time_seconds.ToString ();
				}
				// Restarted by name so the next tick stays stoppable.
				StartCoroutine ("timer");
			} else {
				// Borrowing a minute when the seconds are already 0; from 1:00 this gives 0:59.
				time_minutes--;
				time_seconds = 59;
				// Minutes drop below 0 only one tick after "0:00" was shown, so time-out lands one
				// second after the clock reads zero.
				if (time_minutes < 0) {
					// Clamped so the label shows 0:00; with seconds at 0 the padded branch below
					// is the one taken.
					time_minutes = 0;
					time_seconds = 0;

					if (time_seconds > 9) {
						time_label.GetComponent<UILabel> ().text = time_minutes.ToString () + ":" + time_seconds.ToString ();
					} else {
						time_label.GetComponent<UILabel> ().text = time_minutes.ToString () + ":0" + time_seconds.ToString ();
					}

					// Ends the countdown; without this the name-started instance would keep
					// rescheduling itself.
					StopCoroutine ("timer");
					//now to make the customers do not spawn and customers in the game reach to their final position and thereby end the level.
					customer_manager.isTimeOut = true;
					// All three managers are flagged regardless of mode, since each checks only
					// its own static flag.
					customer_manager_mode2.isTimeOut = true;
					customer_manager_mode4.isTimeOut = true;

					//keeping a count of the customers left in the level after time over
					customer_tl = GameObject.FindGameObjectsWithTag ("customer");
					// Every other customer, whichever mode's way holder it carries, adds one to
					// the static count that code elsewhere reads once time is up.
					foreach (GameObject cc in customer_tl) {
						// A shopper already walking out has counted itself off the level.
						if (cc.GetComponent<wayHolder> () != null && cc.GetComponent<wayHolder> ().end_customer
							|| cc.GetComponent<wayHolder_mode2> () != null && cc.GetComponent<wayHolder_mode2> ().end_customer
							|| cc.GetComponent<wayHolder_mode4> () != null && cc.GetComponent<wayHolder_mode4> ().end_customer) {
							continue;
						}
						customer_leftAfterTime++;
						Debug.Log (customer_leftAfterTime);
					}
					// The shop sign flips to closed at time-out.
					close_board.SetActive(true);
					open_board.SetActive(false);
				} else {
					// Normal minute rollover: the label shows the new minute with 59 seconds and
					// the next tick is scheduled.
					if (time_seconds > 9) {
						time_label.GetComponent<UILabel> ().text = time_minutes.ToString () + ":" + time_seconds.ToString ();
					} else {
						time_label.GetComponent<UILabel> ().text = time_minutes.ToString () + ":0" + time_seconds.ToString ();
					}
					StartCoroutine ("timer");
				}
			}
		}

		/// <summary>
		/// Ends the level once: clears tutorials and thieves, freezes the player, applies the
		/// cleaning result, then picks a banner by stars earned. The banner closes after 5 s
		/// through go_false or earlier by a tap, and either way after_shown_stop_timer shows the
		/// results.
		/// </summary>
		public void stop_timer ()
		{
			// Counts finished levels for the ad logic in gamelogic_engine.
			gamelogic_engine.show_fulladscounter++;
			// Every tutorial overlay is hidden so none is left over the results.
			for (int i = 0; i < tutorial_arr.Length; i++) {
				tutorial_arr [i].SetActive (false);
			}

			// These two overlays are optional children and are hidden only when present.
			if (transform.FindChild ("tutorial/tut24") != null) {
				transform.FindChild ("tutorial/tut24").gameObject.SetActive (false);
			}
			if (transform.FindChild ("tutorial/tut25") != null) {
				transform.FindChild ("tutorial/tut25").gameObject.SetActive (false);
			}

			//adding bool false
			set_counter_collider_false ();
			if (home_script.mode_no == 1) {
				// Thieves are found by name from Customer_thief1 up to the count in slot 2 of the
				// manager's outside_prank_thief_lost_no; names not found are skipped.
				customer_manager script = GameObject.Find ("customer_manager").GetComponent<customer_manager> ();
				for (int i = 1; i <= script.outside_prank_thief_lost_no [2]; i++) {
					if (GameObject.Find ("Customer_thief" + i) != null) {
						Destroy (GameObject.Find ("Customer_thief" + i).gameObject);
					}
				}
			} else if (mode_no == 2) {
				customer_manager_mode2 script = GameObject.Find ("customer_manager").GetComponent<customer_manager_mode2> ();
				for (int i = 1; i <= script.outside_prank_thief_lost_no [2]; i++) {
					if (GameObject.Find ("Customer_thief" + i) != null) {
						Destroy (GameObject.Find ("Customer_thief" + i).gameObject);
					}
				}
			} else if (mode_no == 4) {
				customer_manager_mode4 script = GameObject.Find ("customer_manager").GetComponent<customer_manager_mode4> ();
				for (int i = 1; i <= script.outside_prank_thief_lost_no [2]; i++) {
					if (GameObject.Find ("Customer_thief" + i) != null) {
						Destroy (GameObject.Find ("Customer_thief" + i).gameObject);
					}
				}
			}

			if (mode_no == 1) {
				// The player is stopped in place: movement suspended, its scripts disabled and its
				// sprite animation frozen.
				GameObject.Find ("Player").GetComponent<waypointMover> ().suspended = true;
				GameObject.Find ("Player").GetComponent<Player_script> ().enabled = false;
				GameObject.Find ("Player").GetComponent<waypointMover> ().enabled = false;
				GameObject.Find ("Player").transform.FindChild ("p_img").GetComponent<Animator> ().enabled = false;

				//to calculate the cleaning points amount.
				Player_script player_script = GameObject.Find ("Player").GetComponent<Player_script> ();

				// A positive wiper amount is shown as a green bonus; this method only displays it
				// and does not add it to player_collect_money.
				if (customer_manager.wiper_cleaner_amount > 0) {
					cleaing_text_lang_change ("Cleaning Bonus", cleaning_touch.transform.FindChild ("text").gameObject);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().color = new Color (0.1f, 0.88f, 0.1f);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().text = "+" + customer_manager.wiper_cleaner_amount.ToString ();
				} else {
					// The 5-coin penalty is taken only above 5 coins, so 12 becomes 7 while 5
					// stays 5, yet the label always reads "-5".
					if (player_script.player_collect_money > 5) {
						player_script.player_collect_money = player_script.player_collect_money - 5;
					}
					cleaing_text_lang_change ("Cleaning Penality", cleaning_touch.transform.FindChild ("text").gameObject);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().color = new Color (0.85f, 0.08f, 0.08f);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().text = "-5";
				}
				// Passing means reaching the level's one-star threshold; the star tiers are then
				// tried from highest to lowest, so the first match wins.
				if (player_script.player_collect_money >= upgrade_mode1_ui.one_star_money [home_script.mode1_level_no - 1]) {

					SoundHandler.SoundChange_levelcomp = true;
					// Example: thresholds 100, 150 and 200 with 170 collected pick the two-star
					// banner comp_prompt2.
					if (player_script.player_collect_money >= upgrade_mode1_ui.three_star_money [home_script.mode1_level_no - 1]) {
						transform.FindChild ("comp_prompt1").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt1").gameObject;
					} else if (player_script.player_collect_money >= upgrade_mode1_ui.two_star_money [home_script.mode1_level_no - 1]) {
						transform.FindChild ("comp_prompt2").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt2").gameObject;
					} else if (player_script.player_collect_money >= upgrade_mode1_ui.one_star_money [home_script.mode1_level_no - 1]) {
						transform.FindChild ("comp_prompt3").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt3").gameObject;
					}
				} else {
					SoundHandler.SoundChange_fail = true;
					// The time-out line inside the fail banner appears only when the customer-stop
					// fail flag was raised during play.
					if (customer_stopped_fail_level) {
						transform.FindChild ("fail_prompt/Panel/ops_time_out").gameObject.SetActive (true);
					}
					transform.FindChild ("fail_prompt").gameObject.SetActive (true);
					// Recorded so go_false and after_shown_stop_timer hide the same banner that
					// was opened.
					pmt_false_go = transform.FindChild ("fail_prompt").gameObject;
				}
			} else if (mode_no == 2) {
				// Mode 2 mirrors mode 1 step for step using the mode-2 player, mover and customer
				// manager types.
				GameObject.Find ("Player").GetComponent<waypointMover_mode2> ().suspended = true;
				GameObject.Find ("Player").GetComponent<Player_script_mode2> ().enabled = false;
				GameObject.Find ("Player").GetComponent<waypointMover_mode2> ().enabled = false;
				GameObject.Find ("Player").transform.FindChild ("p_img").GetComponent<Animator> ().enabled = false;

				//to calculate the cleaning points amount.
				Player_script_mode2 player_script = GameObject.Find ("Player").GetComponent<Player_script_mode2> ();

				// Same bonus-or-penalty rule as mode 1, read from the mode-2 manager's wiper
				// amount.
				if (customer_manager_mode2.wiper_cleaner_amount > 0) {
					cleaing_text_lang_change ("Cleaning Bonus", cleaning_touch.transform.FindChild ("text").gameObject);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().color = new Color (0.1f, 0.88f, 0.1f);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().text = "+" + customer_manager_mode2.wiper_cleaner_amount.ToString ();
				} else {
					if (player_script.player_collect_money > 5) {
						player_script.player_collect_money = player_script.player_collect_money - 5;
					}
					cleaing_text_lang_change ("Cleaning Penality", cleaning_touch.transform.FindChild ("text").gameObject);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().color = new Color (0.85f, 0.08f, 0.08f);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().text = "-5";
				}
				// Same star ranking as mode 1, using the mode-2 threshold tables indexed by level
				// minus 1.
				if (player_script.player_collect_money >= upgrade_mode2_ui.one_star_money [home_script.mode2_level_no - 1]) {
					SoundHandler.SoundChange_levelcomp = true;
					if (player_script.player_collect_money >= upgrade_mode2_ui.three_star_money [home_script.mode2_level_no - 1]) {
						transform.FindChild ("comp_prompt1").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt1").gameObject;
					} else if (player_script.player_collect_money >= upgrade_mode2_ui.two_star_money [home_script.mode2_level_no - 1]) {
						transform.FindChild ("comp_prompt2").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt2").gameObject;
					} else if (player_script.player_collect_money >= upgrade_mode2_ui.one_star_money [home_script.mode2_level_no - 1]) {
						transform.FindChild ("comp_prompt3").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt3").gameObject;
					}
				} else {
					// Fail path for mode 2, identical in behaviour to mode 1.
					SoundHandler.SoundChange_fail = true;
					if (customer_stopped_fail_level) {
						transform.FindChild ("fail_prompt/Panel/ops_time_out").gameObject.SetActive (true);
					}
					transform.FindChild ("fail_prompt").gameObject.SetActive (true);
					pmt_false_go = transform.FindChild ("fail_prompt").gameObject;
				}
			} else if (mode_no == 4) {
				// Mode 4 mirrors mode 1 using the mode-4 player, mover and manager types.
				GameObject.Find ("Player").GetComponent<waypointMover_mode4> ().suspended = true;
				GameObject.Find ("Player").GetComponent<Player_script_mode4> ().enabled = false;
				GameObject.Find ("Player").GetComponent<waypointMover_mode4> ().enabled = false;
				GameObject.Find ("Player").transform.FindChild ("p_img").GetComponent<Animator> ().enabled = false;

				//to calculate the cleaning points amount.
				Player_script_mode4 player_script = GameObject.Find ("Player").GetComponent<Player_script_mode4> ();

				// Same cleaning rule as mode 1, read from the mode-4 manager.
				if (customer_manager_mode4.wiper_cleaner_amount > 0) {
					cleaing_text_lang_change ("Cleaning Bonus", cleaning_touch.transform.FindChild ("text").gameObject);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().color = new Color (0.1f, 0.88f, 0.1f);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().text = "+" + customer_manager_mode4.wiper_cleaner_amount.ToString ();
				} else {
					if (player_script.player_collect_money > 5) {
						player_script.player_collect_money = player_script.player_collect_money - 5;
					}
					cleaing_text_lang_change ("Cleaning Penality", cleaning_touch.transform.FindChild ("text").gameObject);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().color = new Color (0.85f, 0.08f, 0.08f);
					cleaning_touch.transform.FindChild ("amount").GetComponent<UILabel> ().text = "-5";
				}
				// Same star ranking, against the mode-4 threshold tables.
				if (player_script.player_collect_money >= upgrade_mode4_ui.one_star_money [home_script.mode4_level_no - 1]) {
					SoundHandler.SoundChange_levelcomp = true;
					if (player_script.player_collect_money >= upgrade_mode4_ui.three_star_money [home_script.mode4_level_no - 1]) {
						transform.FindChild ("comp_prompt1").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt1").gameObject;
					} else if (player_script.player_collect_money >= upgrade_mode4_ui.two_star_money [home_script.mode4_level_no - 1]) {
						transform.FindChild ("comp_prompt2").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt2").gameObject;
					} else if (player_script.player_collect_money >= upgrade_mode4_ui.one_star_money [home_script.mode4_level_no - 1]) {
						transform.FindChild ("comp_prompt3").gameObject.SetActive (true);
						GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (true);
						pmt_false_go = transform.FindChild ("comp_prompt3").gameObject;
					}
				} else {
					// Fail path for mode 4, identical in behaviour to mode 1.
					SoundHandler.SoundChange_fail = true;
					if (customer_stopped_fail_level) {
						transform.FindChild ("fail_prompt/Panel/ops_time_out").gameObject.SetActive (true);
					}
					transform.FindChild ("fail_prompt").gameObject.SetActive (true);
					pmt_false_go = transform.FindChild ("fail_prompt").gameObject;
				}
			}
			// The blocker covers the scene while the banner and then the results are up.
			sprite_no_touch.SetActive (true);
			// When time ran out the timer has already stopped itself; this covers a level ending
			// before the clock reaches zero.
			StopCoroutine ("timer");
			// The banner gives way to the results after 5 s unless a tap on it came first.
			StartCoroutine (go_false (pmt_false_go));
		}

		void cleaing_text_lang_change (string Cleaning_text, GameObject text_go)
		{
			string out_text = Cleaning_text;
			if (Cleaning_text == "Cleaning Bonus") {
				switch(PlayerPrefs.GetString("language_select")){
				case "english":
					out_text = "Cleaning Bonus";
					break;
				case "france":
					out_text = "Bonus de nettoyage";
					break;
				case "russian":
					out_text = "Чистящий бонус";
					break;
				case "korean":
					out_text = "청소 보너스";
					break;
				case "japenese":
					out_text = "クリーニングボーナス";
					break;
				case "spanish":
					out_text = "Bono de limpieza";
					break;
				case "portuguese":
					out_text = "Bônus de limpeza";
					break;
				case "german":
					out_text = "Reinigungsbonus";
					break;
				case "italian":
					out_text = "Bonus di pulizia";
					break;
				}
			} else {
				switch(PlayerPrefs.GetString("language_select")){
				case "english":
					out_text = "Cleaning Penality";
					break;
				case "france":
					out_text = "Pénalité de nettoyage";
					break;
				case "russian":
					out_text = "Уборка штрафа";
					break;
				case "korean":
					out_text = "청소 벌금";
					break;
				case "japenese":
					out_text = "クリーニングペナルティ";
					break;
				case "spanish":
					out_text = "Pena de limpieza";
					break;
				case "portuguese":
					out_text = "Pena de limpeza";
					break;
				case "german":
					out_text = "Reinigungsstrafe";
					break;
				case "italian":
					out_text = "Pulizia penalità";
					break;
				}
			}
			text_go.GetComponent<UILabel> ().text = out_text;
		}



		/// <summary>
		/// Waits 5 s in scaled time, then closes the banner only if it is still open. A tap handler
		/// that already hid it has also called after_shown_stop_timer, so the active check keeps
		/// the results from being built twice.
		/// </summary>
		IEnumerator go_false (GameObject go)
		{
			yield return new WaitForSeconds (5f);
			if (go.activeSelf) {
				go.SetActive (false);
				after_shown_stop_timer ();
			}
		}

		/// <summary>
		/// Builds the results for the current mode. On a pass it adds earnings to the saved total,
		/// submits it, fills the four figures, sets stars, saves the best star count and the
		/// unlock, and advances the rating counter; on a fail it only fills and shows the fail
		/// panel.
		/// </summary>
		public void after_shown_stop_timer ()
		{
			//setting stars animation bool false
			GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (false);
			// Hidden again even when a tap handler already did it; hiding an inactive object
			// changes nothing.
			pmt_false_go.SetActive (false);
			SoundHandler.isopen_prompt = true;
			GameObject go;
			if (mode_no == 1) {
				Player_script script = GameObject.Find ("Player").GetComponent<Player_script> ();
				// The same one-star test stop_timer used decides pass or fail, so the panel always
				// matches the banner that was shown.
				if (script.player_collect_money >= upgrade_mode1_ui.one_star_money [home_script.mode1_level_no - 1]) {
					go = level_comp_prompt;

					// Flags the save data for a server upload, on both the pass and fail paths.
					SaveData.isSaveDataOnServer = true;

					// Stars are hidden while their sprites are set and shown together once the
					// panel is filled.
					go.transform.FindChild ("Panel/star1").gameObject.SetActive (false);
					go.transform.FindChild ("Panel/star2").gameObject.SetActive (false);
					go.transform.FindChild ("Panel/star3").gameObject.SetActive (false);
					//storing the sum of all the money generated.
					int money;
					// The lifetime total grows by this level's money: a stored 1200 plus 350
					// earned saves and submits 1550.
					money =  PlayerPrefs.GetInt ("Total_money");
					money+= script.player_collect_money;
					PlayerPrefs.SetInt ("Total_money",money);
					submit_score (money); //To Submit Score on Google Leaderboard
					// Earnings exclude the bonus shown on its own line: 400 collected with a bonus
					// of 60 shows 340 and 60.
					go.transform.FindChild ("Panel/earning_value").GetComponent<UILabel> ().text = (script.player_collect_money - customer_manager.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/bonus_value").GetComponent<UILabel> ().text = (customer_manager.bonus_amount).ToString ();
					// Lost customers are the level's total minus those served, e.g. 20 and 17 give
					// 3.
					go.transform.FindChild ("Panel/lost_value").GetComponent<UILabel> ().text = (customer_manager.customer_total - customer_manager.customer_served).ToString ();
					go.transform.FindChild ("Panel/served_value").GetComponent<UILabel> ().text = customer_manager.customer_served.ToString ();

					// On the last mode-1 level the next-level button is hidden, matching
					// next_level's refusal to go past 100.
					if (home_script.mode1_level_no == 100) {
						go.transform.FindChild ("Panel/next_level").gameObject.SetActive (false);
					}
					go.SetActive (true);

					//setting image and animation star according to amount eraned.
					if (script.player_collect_money >= upgrade_mode1_ui.three_star_money [home_script.mode1_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star2").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star3").GetComponent<Animator> ().enabled = true;

						// The saved star count is only ever raised, so replaying a three-star
						// level for one star keeps 3.
						if (home_script.mode1_level_star_value [home_script.mode1_level_no - 1] < 3) {
							home_script.mode1_level_star_value [home_script.mode1_level_no - 1] = 3;
							PlayerPrefsX.SetIntArray ("mode1_level_star_key", home_script.mode1_level_star_value);
						}
					} else if (script.player_collect_money >= upgrade_mode1_ui.two_star_money [home_script.mode1_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star2").GetComponent<Animator> ().enabled = true;

						if (home_script.mode1_level_star_value [home_script.mode1_level_no - 1] < 2) {
							home_script.mode1_level_star_value [home_script.mode1_level_no - 1] = 2;
							PlayerPrefsX.SetIntArray ("mode1_level_star_key", home_script.mode1_level_star_value);
						}
					} else if (script.player_collect_money >= upgrade_mode1_ui.one_star_money [home_script.mode1_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = brown_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;

						if (home_script.mode1_level_star_value [home_script.mode1_level_no - 1] < 1) {
							home_script.mode1_level_star_value [home_script.mode1_level_no - 1] = 1;
							PlayerPrefsX.SetIntArray ("mode1_level_star_key", home_script.mode1_level_star_value);
						}
					}

					level_comp_prompt.transform.FindChild ("Panel/star1").gameObject.SetActive (true);
					level_comp_prompt.transform.FindChild ("Panel/star2").gameObject.SetActive (true);
					level_comp_prompt.transform.FindChild ("Panel/star3").gameObject.SetActive (true);

					// Indexed by the level number itself, which is the next level's zero-based
					// slot: finishing level 5 unlocks slot 5, level 6.
					home_script.mode1_level_unlock [home_script.mode1_level_no] = true;

					PlayerPrefsX.SetBoolArray ("mode1_level_unlock_key", home_script.mode1_level_unlock);
					// The current-level key moves on only while there is a next level.
					if (home_script.mode1_level_no < 100) {
						PlayerPrefs.SetInt ("current_level_mode1", home_script.mode1_level_no + 1);
					}

					// Rating counter: the first pass creates the keys with count 1 and threshold
					// 5. Later passes add 1, and at count 5 the prompt opens, the count resets to
					// 0 and the threshold becomes 8, so it reappears every eighth pass until
					// rate_check is set true.
					if (!(PlayerPrefs.HasKey ("rate_check"))) {
						PlayerPrefsX.SetBool ("rate_check", false);
						PlayerPrefs.SetInt ("rate_count",1);
						PlayerPrefs.SetInt ("ratee_number",5);
					} else if (!(PlayerPrefsX.GetBool ("rate_check"))) {
						int rate_val = PlayerPrefs.GetInt ("rate_count");
						rate_val++;
						if (rate_val == PlayerPrefs.GetInt ("ratee_number")) {
							rate_us_prompt.SetActive (true);
							rate_val = 0;
							PlayerPrefs.SetInt ("ratee_number",8);
						}
						PlayerPrefs.SetInt ("rate_count",rate_val);
					}
				} else {
					// A fail stores nothing beyond the server flag: no stars, unlock, total money
					// or rating count.
					go = level_fail_panel;
					SaveData.isSaveDataOnServer = true;
					go.transform.FindChild ("Panel/earning_value").GetComponent<UILabel> ().text = (script.player_collect_money - customer_manager.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/bonus_value").GetComponent<UILabel> ().text = (customer_manager.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/lost_value").GetComponent<UILabel> ().text = (customer_manager.customer_total - customer_manager.customer_served).ToString ();
					go.transform.FindChild ("Panel/served_value").GetComponent<UILabel> ().text = customer_manager.customer_served.ToString ();
					go.SetActive (true);
				}
			} else if (mode_no == 2) {
				// Mode-2 results follow the same steps as mode 1 with mode-2 thresholds, counts
				// and star key.
				Player_script_mode2 script = GameObject.Find ("Player").GetComponent<Player_script_mode2> ();
				// Same pass test as stop_timer's mode-2 branch.
				if (script.player_collect_money >= upgrade_mode2_ui.one_star_money [home_script.mode2_level_no - 1]) {
					//storing the sum of all the money generated.
					int money;
					money =  PlayerPrefs.GetInt ("Total_money");
					money+= script.player_collect_money;
					PlayerPrefs.SetInt ("Total_money",money);
					submit_score (money); //To Submit Score on Google Leaderboard

					go = level_comp_prompt;

					SaveData.isSaveDataOnServer = true;

					go.transform.FindChild ("Panel/earning_value").GetComponent<UILabel> ().text = (script.player_collect_money - customer_manager_mode2.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/bonus_value").GetComponent<UILabel> ().text = (customer_manager_mode2.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/lost_value").GetComponent<UILabel> ().text = (customer_manager_mode2.customer_total - customer_manager_mode2.customer_served).ToString ();
					go.transform.FindChild ("Panel/served_value").GetComponent<UILabel> ().text = customer_manager_mode2.customer_served.ToString ();

					// Mode 2 ends at level 70, so the next-level button is hidden there.
					if (home_script.mode2_level_no == 70) {
						go.transform.FindChild ("Panel/next_level").gameObject.SetActive (false);
					}
					go.SetActive (true);

					//setting image and animation star according to amount eraned.
					if (script.player_collect_money >= upgrade_mode2_ui.three_star_money [home_script.mode2_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star2").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star3").GetComponent<Animator> ().enabled = true;

						// Best-star rule as in mode 1, saved under the mode-2 key.
						if (home_script.mode2_level_star_value [home_script.mode2_level_no - 1] < 3) {
							home_script.mode2_level_star_value [home_script.mode2_level_no - 1] = 3;
							PlayerPrefsX.SetIntArray ("mode2_level_star_key", home_script.mode2_level_star_value);
						}
					} else if (script.player_collect_money >= upgrade_mode2_ui.two_star_money [home_script.mode2_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star2").GetComponent<Animator> ().enabled = true;

						if (home_script.mode2_level_star_value [home_script.mode2_level_no - 1] < 2) {
							home_script.mode2_level_star_value [home_script.mode2_level_no - 1] = 2;
							PlayerPrefsX.SetIntArray ("mode2_level_star_key", home_script.mode2_level_star_value);
						}
					} else if (script.player_collect_money >= upgrade_mode2_ui.one_star_money [home_script.mode2_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = brown_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;

						if (home_script.mode2_level_star_value [home_script.mode2_level_no - 1] < 1) {
							home_script.mode2_level_star_value [home_script.mode2_level_no - 1] = 1;
							PlayerPrefsX.SetIntArray ("mode2_level_star_key", home_script.mode2_level_star_value);
						}
					}

					level_comp_prompt.transform.FindChild ("Panel/star1").gameObject.SetActive (true);
					level_comp_prompt.transform.FindChild ("Panel/star2").gameObject.SetActive (true);
					level_comp_prompt.transform.FindChild ("Panel/star3").gameObject.SetActive (true);

					// Unlocks the next mode-2 level by the same index rule as mode 1.
					home_script.mode2_level_unlock [home_script.mode2_level_no] = true;
					PlayerPrefsX.SetBoolArray ("mode2_level_unlock_key", home_script.mode2_level_unlock);
					if (home_script.mode2_level_no < 70) {
						PlayerPrefs.SetInt ("current_level_mode2", home_script.mode2_level_no + 1);
					}

					// The rating counter keys are shared, so passes in any mode advance the same
					// count.
					if (!(PlayerPrefs.HasKey ("rate_check"))) {
						PlayerPrefsX.SetBool ("rate_check", false);
						PlayerPrefs.SetInt ("rate_count",1);
						PlayerPrefs.SetInt ("ratee_number",5);
					} else if (!(PlayerPrefsX.GetBool ("rate_check"))) {
						int rate_val = PlayerPrefs.GetInt ("rate_count");
						rate_val++;
						if (rate_val == PlayerPrefs.GetInt ("ratee_number")) {
							rate_us_prompt.SetActive (true);
							rate_val = 0;
							PlayerPrefs.SetInt ("ratee_number",8);
						}
						PlayerPrefs.SetInt ("rate_count",rate_val);
					}
				} else {
					// Mode-2 fail panel, filled from the mode-2 manager.
					go = level_fail_panel;
					SaveData.isSaveDataOnServer = true;
					go.transform.FindChild ("Panel/earning_value").GetComponent<UILabel> ().text = (script.player_collect_money - customer_manager_mode2.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/bonus_value").GetComponent<UILabel> ().text = (customer_manager_mode2.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/lost_value").GetComponent<UILabel> ().text = (customer_manager_mode2.customer_total - customer_manager_mode2.customer_served).ToString ();
					go.transform.FindChild ("Panel/served_value").GetComponent<UILabel> ().text = customer_manager_mode2.customer_served.ToString ();
					go.SetActive (true);
				}
			} else if (mode_no == 4) {
				// Mode-4 results, same steps with mode-4 tables and keys.
				Player_script_mode4 script = GameObject.Find ("Player").GetComponent<Player_script_mode4> ();
				if (script.player_collect_money >= upgrade_mode4_ui.one_star_money [home_script.mode4_level_no - 1]) {
					//storing the sum of all the money generated.
					int money;
					money =  PlayerPrefs.GetInt ("Total_money");
					money+= script.player_collect_money;
					PlayerPrefs.SetInt ("Total_money",money);
					submit_score (money); //To Submit Score on Google Leaderboard
					go = level_comp_prompt;

					SaveData.isSaveDataOnServer = true;

					go.transform.FindChild ("Panel/earning_value").GetComponent<UILabel> ().text = (script.player_collect_money - customer_manager_mode4.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/bonus_value").GetComponent<UILabel> ().text = (customer_manager_mode4.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/lost_value").GetComponent<UILabel> ().text = (customer_manager_mode4.customer_total - customer_manager_mode4.customer_served).ToString ();
					go.transform.FindChild ("Panel/served_value").GetComponent<UILabel> ().text = customer_manager_mode4.customer_served.ToString ();

					// Mode 4 also ends at level 70.
					if (home_script.mode4_level_no == 70) {
						go.transform.FindChild ("Panel/next_level").gameObject.SetActive (false);
					}
					go.SetActive (true);

					//setting image and animation star according to amount eraned.
					if (script.player_collect_money >= upgrade_mode4_ui.three_star_money [home_script.mode4_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star2").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star3").GetComponent<Animator> ().enabled = true;

						// Best-star rule for mode 4.
						if (home_script.mode4_level_star_value [home_script.mode4_level_no - 1] < 3) {
							home_script.mode4_level_star_value [home_script.mode4_level_no - 1] = 3;
							PlayerPrefsX.SetIntArray ("mode4_level_star_key", home_script.mode4_level_star_value);
						}
					} else if (script.player_collect_money >= upgrade_mode4_ui.two_star_money [home_script.mode4_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;
						go.transform.FindChild ("Panel/star2").GetComponent<Animator> ().enabled = true;

						if (home_script.mode4_level_star_value [home_script.mode4_level_no - 1] < 2) {
							home_script.mode4_level_star_value [home_script.mode4_level_no - 1] = 2;
							PlayerPrefsX.SetIntArray ("mode4_level_star_key", home_script.mode4_level_star_value);
						}
					} else if (script.player_collect_money >= upgrade_mode4_ui.one_star_money [home_script.mode4_level_no - 1]) {
						go.transform.FindChild ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star2;
						go.transform.FindChild ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = brown_star2;
						go.transform.FindChild ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
						go.transform.FindChild ("Panel/star1").GetComponent<Animator> ().enabled = true;

						if (home_script.mode4_level_star_value [home_script.mode4_level_no - 1] < 1) {
							home_script.mode4_level_star_value [home_script.mode4_level_no - 1] = 1;
							PlayerPrefsX.SetIntArray ("mode4_level_star_key", home_script.mode4_level_star_value);
						}
					}

					level_comp_prompt.transform.FindChild ("Panel/star1").gameObject.SetActive (true);
					level_comp_prompt.transform.FindChild ("Panel/star2").gameObject.SetActive (true);
					level_comp_prompt.transform.FindChild ("Panel/star3").gameObject.SetActive (true);

					// Unlock and current-level save for mode 4, same index rule.
					home_script.mode4_level_unlock [home_script.mode4_level_no] = true;
					PlayerPrefsX.SetBoolArray ("mode4_level_unlock_key", home_script.mode4_level_unlock);
					if (home_script.mode4_level_no < 70) {
						PlayerPrefs.SetInt ("current_level_mode4", home_script.mode4_level_no + 1);
					}

					// Same shared rating counter as the other modes.
					if (!(PlayerPrefs.HasKey ("rate_check"))) {
						PlayerPrefsX.SetBool ("rate_check", false);
						PlayerPrefs.SetInt ("rate_count",1);
						PlayerPrefs.SetInt ("ratee_number",5);
					} else if (!(PlayerPrefsX.GetBool ("rate_check"))) {
						int rate_val = PlayerPrefs.GetInt ("rate_count");
						rate_val++;
						if (rate_val == PlayerPrefs.GetInt ("ratee_number")) {
							rate_us_prompt.SetActive (true);
							rate_val = 0;
							PlayerPrefs.SetInt ("ratee_number",8);
						}
						PlayerPrefs.SetInt ("rate_count",rate_val);
					}

				} else {
					// Mode-4 fail panel.
					go = level_fail_panel;
					SaveData.isSaveDataOnServer = true;
					go.transform.FindChild ("Panel/earning_value").GetComponent<UILabel> ().text = (script.player_collect_money - customer_manager_mode4.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/bonus_value").GetComponent<UILabel> ().text = (customer_manager_mode4.bonus_amount).ToString ();
					go.transform.FindChild ("Panel/lost_value").GetComponent<UILabel> ().text = (customer_manager_mode4.customer_total - customer_manager_mode4.customer_served).ToString ();
					go.transform.FindChild ("Panel/served_value").GetComponent<UILabel> ().text = customer_manager_mode4.customer_served.ToString ();
					go.SetActive (true);
				}
			}
			// Ads are shown alongside either results panel.
			gamelogic_engine.UnHide_Ads ();
		}

		//for front player scrfeen
		public void counter_amount_anim (int amount)
		{	//if points stops not to animate money tranfer(i.e money incrase or decrease	
			// Shows the amount over the cash counter, refreshes the HUD money and plays a coin
			// burst.
			if (!customer_stopped) {
				// Raises the sound handler's money transfer flag.
				SoundHandler.isamount_transfer = true;
				
				cash_counter_anim_price1.text = amount.ToString ();
				cash_counter_anim_price2.text = amount.ToString ();
				cash_counter_anim_price1.transform.gameObject.SetActive (true);
				cash_counter_anim_price2.transform.gameObject.SetActive (true);
				// The HUD reads player_collect_money here, so callers must change the player's
				// money before calling for the label to show the new total.
				if (mode_no == 1) {
					cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script> ().player_collect_money.ToString ();
				} else if (mode_no == 2) {
					cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script_mode2> ().player_collect_money.ToString ();
				} else if (mode_no == 4) {
					cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script_mode4> ().player_collect_money.ToString ();
				}
				// Coin burst at a fixed world position per mode, with modes 2 and 4 sharing one.
				GameObject go = Instantiate (coin_animation) as GameObject;
				if (mode_no == 1) {
					go.transform.position = new Vector3 (6.847711f, 0.2597361f, 0f);
				} else if (mode_no == 2 || mode_no == 4) {
					go.transform.position = new Vector3 (5.91f, 0.67f, 0f);
				}
				// The burst destroys itself after 5 s so repeated payments don't pile up objects.
				Destroy (go, 5f);
				// Started by name; after 3 s it hides the amount text.
				StartCoroutine ("stop_anim");
			}
		}

		//for back ground
		public void outsider_amount_anim (int amount)
		{	//if points stops not to animate money tranfer(i.e money incrase or decrease	
			// Same sequence as counter_amount_anim for money from outside customers, with its own
			// text pair and coin position.
			if (!customer_stopped) {
				SoundHandler.isamount_transfer = true;

				outsider_anim_price1.text = amount.ToString ();
				outsider_anim_price2.text = amount.ToString ();
				outsider_anim_price1.transform.gameObject.SetActive (true);
				outsider_anim_price2.transform.gameObject.SetActive (true);

				if (mode_no == 1) {
					cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script> ().player_collect_money.ToString ();
				} else if (mode_no == 2) {
					cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script_mode2> ().player_collect_money.ToString ();
				} else if (mode_no == 4) {
					cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script_mode4> ().player_collect_money.ToString ();
				}

				GameObject go = Instantiate (coin_animation) as GameObject;
				// One fixed position serves every mode here.
				go.transform.position = new Vector3 (-5.145194f, 3.775912f, 0f);
				Destroy (go, 5f);
				StartCoroutine ("stop_anim_outside");
			}
		}

		public void thief_catch_anim (Vector3 position)
		{
			// Coin burst at the caller's position, destroyed after 5 s; no money or label changes.
			GameObject go = Instantiate (coin_animation) as GameObject;
			go.transform.position = position;
			Destroy (go, 5f);
		}

		/// <summary>
		/// Icon prefab that thief_tutorial_anim attaches to a customer.
		/// </summary>
		public GameObject thief_icon;

		//Here trans cust
		public void thief_tutorial_anim (Transform trans, Vector3 position)
		{
			// Parented under the given transform so the icon follows that customer, placed at the
			// local offset given. It is handed to tut_arr9_true, whose false method later destroys
			// it.
			GameObject go = Instantiate (thief_icon) as GameObject;
			go.transform.parent = trans;
			go.transform.localPosition = position;
			tut_arr9_true (go);
		}

		/// <summary>
		/// Only refreshes the HUD money and sets the sound flag; unlike the two methods above it
		/// ignores customer_stopped.
		/// </summary>
		public void thief_amount_anim (int amount)
		{
			SoundHandler.isamount_transfer = true;
			if (mode_no == 1) {
				cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script> ().player_collect_money.ToString ();
			} else if (mode_no == 2) {
				cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script_mode2> ().player_collect_money.ToString ();
			} else if (mode_no == 4) {
				cash_amount_label.text = GameObject.Find ("Player").GetComponent<Player_script_mode4> ().player_collect_money.ToString ();
			}
		}

		IEnumerator stop_anim_outside ()
		{
			// The wait is in scaled time, so a pause leaves the text up until time resumes.
			yield return new WaitForSeconds (3f);
			outsider_anim_price1.transform.gameObject.SetActive (false);
			outsider_anim_price2.transform.gameObject.SetActive (false);
		}

		IEnumerator stop_anim ()
		{
			yield return new WaitForSeconds (3f);
			cash_counter_anim_price1.transform.gameObject.SetActive (false);
			cash_counter_anim_price2.transform.gameObject.SetActive (false);
		}

		public void send_cart_health_details (int count)
		{
			// Counts 0 to 3 select cart_icon1 to cart_icon4; any other value leaves the current
			// sprite.
			switch (count) {
			case 0:
				cart_icon_go.GetComponent<UI2DSprite> ().sprite2D = cart_icon1;
				break;
			case 1:
				cart_icon_go.GetComponent<UI2DSprite> ().sprite2D = cart_icon2;
				break;
			case 2:
				cart_icon_go.GetComponent<UI2DSprite> ().sprite2D = cart_icon3;
				break;
			case 3:
				cart_icon_go.GetComponent<UI2DSprite> ().sprite2D = cart_icon4;
				break;
			}
		}

		/// <summary>
		/// Tutorial steps come in pairs: the true method shows tutorial_arr[N], usually with time
		/// frozen, and the false method hides it and restores Time.timeScale to 1.
		/// </summary>
		public void tut_arr0_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [0].SetActive (false);
		}

		public void tut_arr1_true ()
		{
			// Freezing stops customers and the timer but not taps, so the player can still answer
			// the step.
			Time.timeScale = 0f;
			tutorial_arr [1].SetActive (true);
		}

		public void tut_arr1_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [1].SetActive (false);
		}

		public void tut_arr2_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [2].SetActive (true);
		}

		public void tut_arr2_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [2].SetActive (false);
		}

		/// <summary>
		/// Step 3 freezes time and unlocks four counters for the player to fill.
		/// </summary>
		public void tut_arr3_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [3].SetActive (true);
			GameObject.Find ("Food_counter5").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter7").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter4").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter16").GetComponent<BoxCollider2D> ().enabled = true;
		}

		/// <summary>
		/// Closing step 3 unlocks the basic counters plus counter 2000 and starts the customer
		/// manager's tutorial customer, moving the guide on.
		/// </summary>
		public void tut_arr3_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [3].SetActive (false);

			GameObject.Find ("Food_counter4").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter5").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter7").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter8").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter16").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter2000").GetComponent<BoxCollider2D> ().enabled = true;

			GameObject.Find ("customer_manager").GetComponent<customer_manager> ().start_cust_tut ();
		}

		/// <summary>
		/// Step 4 opens without freezing time.
		/// </summary>
		public void tut_arr4_true ()
		{
			tutorial_arr [4].SetActive (true);
		}

		/// <summary>
		/// Closing step 4 also restores the time scale, even though its true method never froze it.
		/// </summary>
		void tut_arr4_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [4].SetActive (false);
			GameObject.Find ("Food_counter4").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter5").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter7").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter8").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter16").GetComponent<BoxCollider2D> ().enabled = true;
		}

		/// <summary>
		/// Colliders are enabled before time freezes, so the counters, including 1000, can be
		/// tapped while step 5 is open.
		/// </summary>
		public void tut_arr5_true ()
		{
			GameObject.Find ("Food_counter4").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter5").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter7").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter8").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter16").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter1000").GetComponent<BoxCollider2D> ().enabled = true;
			Time.timeScale = 0f;
			tutorial_arr [5].SetActive (true);

		}

		/// <summary>
		/// Closing step 5 locks those counters again, counter 2000 among them, so only later steps
		/// reopen them.
		/// </summary>
		public void tut_arr5_false ()
		{
			GameObject.Find ("Food_counter4").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter5").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter7").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter8").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter16").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter2000").GetComponent<BoxCollider2D> ().enabled = false;
			Time.timeScale = 1f;
			tutorial_arr [5].SetActive (false);
		}

		/// <summary>
		/// Step 6 moves the active counter from 1000 to 3000.
		/// </summary>
		public void tut_arr6_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [6].SetActive (true);
			GameObject.Find ("Food_counter1000").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter3000").GetComponent<BoxCollider2D> ().enabled = true;
		}

		public void tut_arr6_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [6].SetActive (false);
		}

		public void tut_arr7_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [7].SetActive (true);
		}

		public void tut_arr7_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [7].SetActive (false);
		}

		/// <summary>
		/// The object is kept so tut_arr8_false can switch off its highlight.
		/// </summary>
		public void tut_arr8_true (GameObject go)
		{
			Time.timeScale = 0f;
			tutorial_arr [8].SetActive (true);
			go_pass1 = go;
		}

		/// <summary>
		/// Turns off the "outsider_effect" child of the object given to tut_arr8_true.
		/// </summary>
		void tut_arr8_false ()
		{
			Time.timeScale = 1f;
			go_pass1.transform.FindChild ("outsider_effect").gameObject.SetActive (false);
			tutorial_arr [8].SetActive (false);
		}

		public void tut_arr9_true (GameObject go)
		{
			Time.timeScale = 0f;
			tutorial_arr [9].SetActive (true);
			go_pass2 = go;
		}

		/// <summary>
		/// Destroys the thief icon from thief_tutorial_anim before resuming.
		/// </summary>
		void tut_arr9_false ()
		{
			Destroy (go_pass2);
			Time.timeScale = 1f;
			tutorial_arr [9].SetActive (false);
		}

		public void tut_arr10_true (GameObject go)
		{
			Time.timeScale = 0f;
			tutorial_arr [10].SetActive (true);
			go_pass3 = go;
		}

		/// <summary>
		/// Step 10 hands straight to step 11 without restoring time, so the game stays frozen until
		/// tut_arr11_false.
		/// </summary>
		void tut_arr10_false ()
		{
			tutorial_arr [10].SetActive (false);
			tut_arr11_true ();
		}

		void tut_arr11_true ()
		{
			tutorial_arr [11].SetActive (true);
		}

		/// <summary>
		/// Ends the 10–11 pair: time resumes and the highlight on the object from tut_arr10_true is
		/// turned off.
		/// </summary>
		void tut_arr11_false ()
		{
			Time.timeScale = 1f;
			go_pass3.transform.FindChild ("outsider_effect").gameObject.SetActive (false);
			tutorial_arr [11].SetActive (false);
		}

		public void tut_arr13_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [13].SetActive (true);
		}

		void tut_arr13_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [13].SetActive (false);
		}

		public void tut_arr14_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [14].SetActive (false);
		}

		public void tut_arr15_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [15].SetActive (true);
		}

		/// <summary>
		/// Hides step 15 without touching the time scale; tut_arr12_true uses it while moving on.
		/// </summary>
		void tut_arr15_false ()
		{
			tutorial_arr [15].SetActive (false);
		}

		/// <summary>
		/// Unlocks counter 2 and highlights it, closes step 15 and opens step 12 with time frozen.
		/// </summary>
		public void tut_arr12_true ()
		{
			Time.timeScale = 0f;
			GameObject.Find ("Food_counter2").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter2").transform.FindChild ("outsider_effect").gameObject.SetActive (true);
			tut_arr15_false ();
			tutorial_arr [12].SetActive (true);
		}

		/// <summary>
		/// Ends the bakery guide: removes the highlight, shows pause, re-enables all sixteen
		/// counters that Start disabled, records bakery_tutorial so Start won't repeat it, and
		/// starts the tutorial customer.
		/// </summary>
		public void tut_arr12_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [12].SetActive (false);
			GameObject.Find ("Food_counter2").transform.FindChild ("outsider_effect").gameObject.SetActive (false);
			pause_btn.SetActive (true);
			GameObject.Find ("Food_counter1000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter2000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter3000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter4000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter5000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter2").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter4").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter5").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter6").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter7").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter8").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter9").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter11").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter13").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter15").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter16").GetComponent<BoxCollider2D> ().enabled = true;
			PlayerPrefsX.SetBool ("bakery_tutorial", true);
			GameObject.Find ("customer_manager").GetComponent<customer_manager> ().start_cust_tut ();
		}

		public void tut_arr16_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [16].SetActive (true);
		}

		public void tut_arr16_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [16].SetActive (false);
		}

		public void tut_arr17_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [17].SetActive (true);
		}

		public void tut_arr17_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [17].SetActive (false);
		}

		public void tut_arr18_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [18].SetActive (true);
		}

		void tut_arr18_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [18].SetActive (false);
		}

		public void tut_arr19_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [19].SetActive (true);
		}

		/// <summary>
		/// Closing step 19 also records the outsider tutorial as done.
		/// </summary>
		public void tut_arr19_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [19].SetActive (false);
			PlayerPrefsX.SetBool ("outsider_tutorial", true);
		}

		public void tut_arr20_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [20].SetActive (true);
		}

		public void tut_arr20_false ()
		{
			Time.timeScale = 1f;
			// Stored as an integer 1 rather than a PlayerPrefsX bool, so readers must use
			// PlayerPrefs.GetInt for this key.
			PlayerPrefs.SetInt ("basket_on_floor_tutorial", 1);
			tutorial_arr [20].SetActive (false);
		}

		public void tut_arr21_true ()
		{
			Time.timeScale = 0f;
			tutorial_arr [21].SetActive (true);
		}

		void tut_arr21_false ()
		{
			Time.timeScale = 1f;
			tutorial_arr [21].SetActive (false);
		}

		/// <summary>
		/// Shows the tut24 child, then freezes; the child must exist, unlike in tut24_false.
		/// </summary>
		public void tut24_true ()
		{
			transform.FindChild ("tutorial/tut24").gameObject.SetActive (true);
			Time.timeScale = 0f;
		}

		public void tut24_false ()
		{
			// Resumes time only if the child exists, so a missing child leaves the time scale
			// unchanged.
			if (transform.FindChild ("tutorial/tut24") != null) {
				transform.FindChild ("tutorial/tut24").gameObject.SetActive (false);
				Time.timeScale = 1f;
			}
		}

		/// <summary>
		/// These overlays are shown and hidden without touching the time scale.
		/// </summary>
		public void tut25_true ()
		{
			transform.FindChild ("tutorial/tut25").gameObject.SetActive (true);
		}

		void tut25_false ()
		{
			transform.FindChild ("tutorial/tut25").gameObject.SetActive (false);
		}

		public void CCTV_tut_true ()
		{
			transform.FindChild ("tutorial/tut_CCTV").gameObject.SetActive (true);
		}

		void CCTV_tut_false ()
		{
			transform.FindChild ("tutorial/tut_CCTV").gameObject.SetActive (false);
		}

		public void AC_tut_true ()
		{
			transform.FindChild ("tutorial/tut_AC").gameObject.SetActive (true);
		}

		void AC_tut_false ()
		{
			transform.FindChild ("tutorial/tut_AC").gameObject.SetActive (false);
		}

		public void set_counter_collider_false ()
		{	//customer icon set false (paused)
			// Counters 1 to 19 are optional and skipped when absent; counters 1000 to 5000 are
			// looked up without a check, so each scene must contain all five.
			for (int i = 1; i <= 19; i++) {
				if (GameObject.Find ("Food_counter" + i) != null) {
					GameObject.Find ("Food_counter" + i).GetComponent<BoxCollider2D> ().enabled = false;
				}
			}
			GameObject.Find ("Food_counter1000").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter2000").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter3000").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter4000").GetComponent<BoxCollider2D> ().enabled = false;
			GameObject.Find ("Food_counter5000").GetComponent<BoxCollider2D> ().enabled = false;
			// CCTV and AC are optional per level.
			if (GameObject.Find ("CCTV") != null) {
				GameObject.Find ("CCTV").GetComponent<BoxCollider2D> ().enabled = false;
			}
			if (GameObject.Find ("AC") != null) {
				GameObject.Find ("AC").GetComponent<BoxCollider2D> ().enabled = false;
			}
		}

		public void set_counter_collider_true ()
		{	//customer icon set ture (resume)
			// Mirror of set_counter_collider_false with the same optional and required objects.
			for (int i = 1; i <= 19; i++) {
				if (GameObject.Find ("Food_counter" + i) != null) {
					GameObject.Find ("Food_counter" + i).GetComponent<BoxCollider2D> ().enabled = true;
				}
			}
			GameObject.Find ("Food_counter1000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter2000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter3000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter4000").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("Food_counter5000").GetComponent<BoxCollider2D> ().enabled = true;
			if (GameObject.Find ("CCTV") != null) {
				GameObject.Find ("CCTV").GetComponent<BoxCollider2D> ().enabled = true;
			}
			if (GameObject.Find ("AC") != null) {
				GameObject.Find ("AC").GetComponent<BoxCollider2D> ().enabled = true;
			}
		}

		/// <summary>
		/// Tap handler for the fail banner: closing it now builds the results, and go_false then
		/// finds the banner inactive and does nothing.
		/// </summary>
		void fail_img_false ()
		{
			transform.FindChild ("fail_prompt").gameObject.SetActive (false);
			after_shown_stop_timer ();
		}
		
		/// <summary>
		/// Tap handler for the three-star banner; it also turns off the particles before building
		/// the results.
		/// </summary>
		void comp1_img_false ()
		{
			GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (false);
			transform.FindChild ("comp_prompt1").gameObject.SetActive (false);
			after_shown_stop_timer ();
		}
		
		void comp2_img_false ()
		{
			GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (false);
			transform.FindChild ("comp_prompt2").gameObject.SetActive (false);
			after_shown_stop_timer ();
		}
		
		void comp3_img_false ()
		{
			GameObject.Find ("excellent_particle").transform.FindChild ("particle_show").gameObject.SetActive (false);
			transform.FindChild ("comp_prompt3").gameObject.SetActive (false);
			after_shown_stop_timer ();
		}

		//stop all thecalculation when game pasue
		void OnApplicationPause ()
		{
			// Any app pause outside the results panels opens the pause prompt with counters off
			// and time frozen.
			if (!level_comp_prompt.activeSelf && !level_fail_panel.activeSelf) {
				set_counter_collider_false ();
				sprite_no_touch.SetActive (true);
				Time.timeScale = 0f;
				pause_pmpt.SetActive (true);
			}
		}

		void OnApplicationFocus ()
		{
			// Undoes the app pause when neither results panel is active.
			if (!level_comp_prompt.activeSelf && !level_fail_panel) {
				sprite_no_touch.SetActive (false);
				Time.timeScale = 1f;
				set_counter_collider_true ();
				pause_pmpt.SetActive (false);
			}
		}

		/// <summary>
		/// Sends the lifetime total to the leaderboard through an Android plugin, only when the
		/// plugin reports the player is logged in.
		/// </summary>
		void submit_score (int score_amount)
		{
			// The plugin's static context is fetched twice, once to read login state and once to
			// submit; both handles are released by their using blocks.
			using (AndroidJavaClass alertDialogbuilder = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")){ 
					using (AndroidJavaObject ctx = alertDialogbuilder.GetStatic<AndroidJavaObject>("ctx")){ 
						is_login=ctx.Call<bool>("isLogin");//Check weather user is login or logout through Android Plugin
					} 
			}

			if (is_login) {
				if (!PlayerPrefs.HasKey ("submit_score_key")) { //helps to have same score incase player revert level
					PlayerPrefs.SetInt ("submit_score_key", score_amount);
				} else {
					// The highest value ever submitted is kept, so a stored 900 and a new 700
					// still send 900.
					score_amount = Mathf.Max (score_amount, PlayerPrefs.GetInt ("submit_score_key"));
					PlayerPrefs.SetInt ("submit_score_key", score_amount);
				}

				using (AndroidJavaClass alertDialogbuilder = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")){ 
					using (AndroidJavaObject ctx = alertDialogbuilder.GetStatic<AndroidJavaObject>("ctx")){
						// Submits under the board name held in leaderboardname.
						ctx.Call("submitScoreOnGBoard",score_amount,leaderboardname);//For Google Leaderboard
					}
				}
			}
		} //Function(submit_score)-End

		public void store_anim_true ()
		{
			// Tutorial 25 is the store hint; store_anim_false starts its animator only while it is
			// shown.
			tutorial_arr [25].SetActive (true);
		}

		public void store_anim_false ()
		{
			if (tutorial_arr [25].activeSelf) {
				tutorial_arr [25].GetComponent<Animator> ().enabled = true;
			}
		}

		/// <summary>
		/// After 1 s it hides tutorial 25 and resets its panel alpha to 1 and its animator to off,
		/// ready for the next showing.
		/// </summary>
		IEnumerator t_alpha_false ()
		{
			yield return new WaitForSeconds (1f);
			tutorial_arr [25].SetActive (false);
			tutorial_arr [25].GetComponent<UIPanel> ().alpha = 1f;
			tutorial_arr [25].GetComponent<Animator> ().enabled = false;
		}

		/// <summary>
		/// Refreshes the HUD money via thief_amount_anim, then shows the amount with a plus sign on
		/// counter 5000, e.g. 5 as "+5"; cleaner_false_anim hides it 3 s later.
		/// </summary>
		public void cleaner_anim (int amount)
		{
			thief_amount_anim (amount);
			GameObject.Find ("Food_counter5000").transform.FindChild ("counter_anim/anim_price1").GetComponent<TextMesh> ().text = "+" + amount.ToString ();
			GameObject.Find ("Food_counter5000").transform.FindChild ("counter_anim/anim_price2").GetComponent<TextMesh> ().text = "+" + amount.ToString ();
			GameObject.Find ("Food_counter5000").transform.FindChild ("counter_anim/anim_price1").gameObject.SetActive (true);
			GameObject.Find ("Food_counter5000").transform.FindChild ("counter_anim/anim_price2").gameObject.SetActive (true);
			StartCoroutine ("cleaner_false_anim");
		}

		IEnumerator cleaner_false_anim ()
		{
			yield return new WaitForSeconds (3f);
			GameObject.Find ("Food_counter5000").transform.FindChild ("counter_anim/anim_price1").gameObject.SetActive (false);
			GameObject.Find ("Food_counter5000").transform.FindChild ("counter_anim/anim_price2").gameObject.SetActive (false);
		}

		/// <summary>
		/// Opens the cleaning tutorial with time frozen and counter 5000 locked.
		/// </summary>
		public void tut27_clean_tut ()
		{
			Time.timeScale = 0f;
			GameObject.Find ("Food_counter5000").GetComponent<BoxCollider2D> ().enabled = false;
			tutorial_arr [26].SetActive (true);
		}

		/// <summary>
		/// Ends the guided first level: records play_how_tutorial as done so Start won't repeat it,
		/// then runs stop_timer on the UIManager under "UI Root".
		/// </summary>
		void level_comp_first_show ()
		{
			Time.timeScale = 1f;
			PlayerPrefsX.SetBool ("play_how_tutorial", true);
			GameObject.Find ("UI Root").GetComponent<UIManager> ().stop_timer ();
		}

		/// <summary>
		/// Writes every fixed caption in the language stored under language_select. There is no
		/// default case, so an unknown or missing value leaves the captions the scene already has.
		/// </summary>
		void lang_change ()
		{	
			// Each language writes the same label set: pass panel, briefing, fail panel, banners
			// and pause, then the tutorial callouts.
			switch(PlayerPrefs.GetString("language_select")){
			case "english":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Level Completed";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Earnings";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Bonus";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Customers";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "served";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Lost";
				}//level comp closed

				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "Briefing";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "Target :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "Customers  Left :";
				}//breif closed

				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Level   Failed";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Earnings";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Bonus";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Customers";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "served";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Lost";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Failed";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Fantastic";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "GOOD";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Average";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "Oops Time out!!";
				}//fail and comp img closed

				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Paused";				
				}//pause closed

				// Tutorial callouts exist only in mode 1, so other modes skip them.
				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Move baskets from the drop off carton to the pick-up carton.";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tap the store room to fill the empty cart.";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tap the food counter to fill it.";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tap on rest of food counter's to fill them. You can undo tasks by tapping on them again.";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Look at your customer!Her head icon shows her need.";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tap on Cash counter to make them pay.";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Your carton place is about to empty.Pick and drop again.";
					
					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Always make sure your mart is clean otherwise your customers may slip on dirty floor and go out without purchase .Tap on mop.";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "See your food counter is empty now , fill it before customer leave. ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "Thief ! Thief! Thief!";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "This icon shows thief  identity, while the thief is on Food Counter tap on him to save your items.";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "See this customer is doing some PRANK , make sure you will clean this counter before other customer reach.Tap on this Food Counter.";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Or you can buy CCTV from upgrade screen to halt this.";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Now place the patty on this food Counter.Tap here... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tap on Dustbin to free your hands . ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tap on microwave to make your patty ready and this will take sometime.";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Look, your patty is ready now. Tap on microwave.";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "See your machine is ready to serve more than one juice.Now select your juice by tap on them.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Look! There is a new customer waiting outside the window.Tap on him to take his order.";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "His order is accepted, Now collect his ordered food items from their respective Food Counters.";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Again Tap on him to give his ordered food items.";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "  Customer dropped basket on floor.Tap on basket to drop it in drop off carton. ";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Customers are in queue. Tap on drop off carton to give them baskets.";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tap on check to let them go.";

					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tap on check to let them go.";

					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "fill your cart from store";

					// The English text leaves gaps where the Label1 and Label2 children sit,
					// placed at fixed local offsets.
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Clean floor and earn       coins everytime.If you don't clean, pay          coins as penalty.";

					// The offsets put the two child labels in the two gaps of the sentence above.
					tutorial_arr [26].transform.FindChild ("call_out/Label1").transform.localPosition = new Vector3 (87.0f, 21.6f, 0.0f);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").transform.localPosition = new Vector3 (80.0f, -18.2f, 0.0f);

					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Make sure your CCTV is ON so that you will stop PRANKSTER and THIEF activities. Tap on it.";
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "If your AC is ON then it freezes customer's  waiting bar untill it's ON. Tap on AC to start.";
				}
				break;	
				//Closed English
			case "france":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Niveau terminé";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Gains";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Prime";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Les clients";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "Servi";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Perdu";
				}//level comp closed
				
				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "Briefing";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "Cible :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "Clients laissés :";
				}//breif closed
				
				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Niveau échoué";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Gains";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Prime";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Les clients";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "Servi";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Perdu";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Échoué";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Fantastique";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "BIEN";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Moyenne";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "Oops Temps en dehors!!";
				}//fail and comp img closed
				
				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "En pause";				
				}//pause closed
				
				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Déplacer les paniers du carton de dépose vers le carton de ramassage.";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Appuyez sur le magasin pour remplir le panier vide.";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Appuyez sur le compteur de nourriture pour le remplir.";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Appuyez sur le reste des comptoirs de nourriture pour les remplir.Vous pouvez annuler les tâches en les tapotant de nouveau.";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Regardez votre client! L'icône de sa tête montre son besoin.";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Appuyez sur Compteur de caisse pour les faire payer.";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Votre place de carton est sur le point de vider.Pick and drop again.";
					
					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Assurez-vous toujours que votre mart est propre sinon vos clients peuvent glisser sur le plancher sale Et sortez sans achat. Tapotez sur la vadrouille.";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Voir votre compteur d'aliments est vide maintenant , Le remplir avant le congé client. ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "Voleur ! Voleur! Voleur!";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "Cette icône montre l'identité du voleur, Tandis que le voleur est sur le robinet de comptoir de nourriture sur lui pour sauver vos articles.";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Voir ce client fait quelques PRANK , Assurez-vous de nettoyer ce comptoir avant d'atteindre d'autres clients..";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Ou vous pouvez acheter CCTV à partir de l'écran de mise à niveau pour arrêter cela.";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Maintenant, placez le pâté sur cette nourriture Counter.Tap ici... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Appuyez sur la poubelle pour libérer vos mains. ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tapez sur le micro-ondes pour préparer votre patty et cela prendra un certain temps.";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Regarde, ton pâté est prêt. Appuyez sur micro-ondes.";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Voir votre machine est prête à servir plus d'un jus.Maintenant, sélectionnez votre jus par le robinet sur eux.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Regardez! Il ya un nouveau client attendant à l'extérieur de la fenêtre. Taper sur lui pour prendre sa commande.";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Sa commande est acceptée, Maintenant rassemblez ses aliments commandés de leurs comptoirs alimentaires respectifs.";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Encore une fois, tapez sur lui pour donner ses aliments ordonnés.";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = " Le client a laissé tomber le panier sur le plancher. Tapoter sur le panier pour le laisser tomber dans le carton.";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Les clients sont en file d'attente. Tapotez sur la boîte de carton pour leur donner des paniers.";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Appuyez sur le chèque de les laisser aller.";
					
					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Appuyez sur le chèque de les laisser aller.";
					
					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "Remplissez votre panier du magasin";
					
					// Here the amounts are written into the sentence, so the two child labels are
					// hidden instead of moved.
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Nettoyez le plancher et gagnez +5 pièces à chaque fois. Si vous ne nettoyez pas, payez -5 pièces comme pénalité.";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label1").gameObject.SetActive (false);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").gameObject.SetActive (false);
					
					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Assurez-vous que votre CCTV est activée de sorte que vous arrêterez les activités PRANKSTER et THIEF. Appuyez dessus.";
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "Si votre air conditionné est ON, il gèle la barre d'attente des clients jusqu'à ce qu'il soit activé. Appuyez sur air conditionné pour commencer.";
				}
				break;	//Closed France
			// Russian follows the same layout as French, including the hidden amount labels.
			case "russian":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Уровень пройден";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Доходы";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Бонус";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Клиенты";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "Служил";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Потерял";
				}//level comp closed
				
				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "Брифинг";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "Цель :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "Клиенты слева :";
				}//breif closed
				
				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Уровень провален";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Доходы";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Бонус";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Клиенты";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "Служил";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Потерял";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Не смогли";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Фантастика";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "ХОРОШО";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "В среднем";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "Упс тайм-аут!";
				}//fail and comp img closed
				
				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Приостановлено";				
				}//pause closed

				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Переместите корзины из коробки с коробкой в коробку для пикапа.";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Нажмите на кладовку, чтобы заполнить пустую корзину.";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Нажмите на счетчик продуктов, чтобы заполнить его.";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Нажмите на остальные счетчики продуктов, чтобы заполнить их. Вы можете отменить задачи, снова нажав на них.";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Посмотрите на своего клиента! Ее значок головы показывает ее необходимость.";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Нажмите на Счетчик наличных, чтобы заставить их заплатить.";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Место в вашей корзине вот-вот закончится.Снова выберите.";
					
					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Всегда следите за тем, чтобы ваш магазин был чистым В противном случае ваши клиенты могут скользить по грязному полу и выходить без покупки. Нажмите на Швабра.";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "См., Что ваш счетчик еды пуст теперь, заполняет его перед отклонением клиента. ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "Вор! Вор! Вор!";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "Этот значок показывает личность вора, в то время как вор находится на Продовольственном счетчике, чтобы сохранить его.";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Посмотрите, что клиент делает некоторый PRANK, убедитесь, что вы очистите этот счетчик раньше, чем другой клиент достигнет. Нажмите на этот счетчик продуктов.";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Или вы можете купить CCTV с экрана обновления, чтобы остановить это.";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Теперь поставьте пирожок на эту еду Counter.Tap здесь ... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Нажмите на Мусорная корзина, чтобы освободить свои руки . ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Нажмите на микроволновую печь, чтобы приготовить пирожок, и это займет некоторое время..";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Послушай, твоя пирожка готова. Нажмите на микроволновую печь.";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Смотрите, что ваша машина готова обслуживать более одного сока.Теперь выберите свой сок, нажав на них.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Смотри! За окном появляется новый клиент.Нажмите на него, чтобы принять его заказ.";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Его заказ принят, теперь заберите его заказанные продукты из своих соответствующих продуктов.";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Снова нажмите на него, чтобы дать его заказанные продукты питания.";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = " Клиент бросил корзину на пол. Нажмите на корзину, чтобы бросить ее в коробке. ";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Клиенты находятся в очереди. Нажмите на коробку, чтобы дать им корзины.";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Нажмите на чеке, чтобы отпустить их.";
					
					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Нажмите на чеке, чтобы отпустить их.";
					
					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "Заполните свою корзину в магазине";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Чистый пол и зарабатывать +5 монет каждый раз. Если вы не убираете, заплатите -5 монет в качестве штрафа.";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label1").gameObject.SetActive (false);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").gameObject.SetActive (false);
					
					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Удостоверьтесь, что ваш CCTV включен, чтобы вы остановили деятельность Шутник и BOP. Нажмите на нее.";
					
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "Если ваш кондиционер включен, он замораживает панель ожидания клиентов, пока она не будет включена. Нажмите на кондиционер, чтобы начать.";
				}
				break;	//closed Russian
			// Korean follows the same layout.
			case "korean":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "완료 레벨";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "수입";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "보너스";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "고객";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "봉사 한";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "잃어버린";
				}//level comp closed
				
				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "요약 보고";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "목표 :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "고객이 떠났다. :";
				}//breif closed
				
				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "레벨 실패";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "수입";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "보너스";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "고객";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "봉사 한";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "잃어버린";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "실패한";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "환상적";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "좋은";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "평균";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "죄송합니다.";
				}//fail and comp img closed
				
				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "일시 중지됨";				
				}//pause closed

				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "바구니를 드롭 다운 상자에서 픽업 상자로 옮깁니다.";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "저장실을 눌러 빈 카트를 채 웁니다.";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "음식 카운터를 눌러 채 웁니다.";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "나머지 음식 카운터를 탭하여 채 웁니다. 다시 탭하여 작업을 실행 취소 할 수 있습니다.";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "고객을보세요! 그녀의 머리 아이콘이 그녀의 필요를 보여줍니다.";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "현금 카운터를 눌러 지불하게하십시오..";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "당신의 판지 상자가 비어 있습니다. 다시 집어 넣으십시오.";
					
					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "항상 고객의 마트가 깨끗한 지 확인하십시오. 그렇지 않으면 고객이 더러워진 바닥에서 미끄러 져 넘어져서 구입하지 않고 나갈 수 있습니다. 걸레에 두드립니다.";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "식품 카운터가 비어있는 것을보십시오, 고객이 떠나기 전에 채우십시오. ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "도둑! 도둑! 도둑!";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "이 아이콘은 도둑이 음식 카운터에있는 동안 도둑 신원을 보여 주며 아이템을 저장합니다.";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "이 고객이 장난을하고있는 것을 봅니다. 다른 고객이 오기 전에이 카운터를 청소해야합니다.이 식품 카운터를 방문하십시오.";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "또는 업그레이드 화면에서 CCTV를 구입하여이 작업을 중단 할 수 있습니다.";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "이 음식 카운터에 패티를 놓으세요. 여기 가세요 ... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "손을 비우려면 쓰레기 수거통을 누르십시오. ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "패티를 준비하려면 전자 레인지를 탭하고 언젠가는 걸릴 것입니다.";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "이봐, 패티가 준비 됐어. 전자 레인지를 탭합니다..";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "귀하의 기계가 하나 이상의 주스를 제공 할 준비가되어 있는지보십시오. 이제 주스를 선택하십시오.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "보기! 창 밖에서 기다리고있는 새로운 고객이 있습니다. 그에게 명령을 내리십시오.";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "그의 명령이 받아 들여지고, 이제는 각각의 음식 카운터에서 주문한 음식을 수집합니다.";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "다시 그를 눌러 그의 주문한 음식을 제공하십시오.";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = " 고객이 마루 바닥에 바구니를 떨어 뜨 렸습니다. 바구니에 떨어 뜨리면 상자에 떨어집니다. ";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "고객 대기열에 있습니다. 그 (것)들에게 바구니를주기 위하여 상자 떨어져 떨어지기에 누르십시오.";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "그들을 놓아 확인을 탭.";
					
					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "그들을 놓아 확인을 탭.";
					
					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "상점에서 장바구니 채우기";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "바닥을 청소하고 매번 +5 동전을 벌 수 있습니다. 청소하지 않으면 벌금으로 -5 동전을 내십시오.";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label1").gameObject.SetActive (false);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").gameObject.SetActive (false);
					
					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "프랭크스터와 도둑 활동을 중지 할 수 있도록 CCTV가 켜져 있는지 확인하십시오. 그것을 누르십시오.";
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "교류가 에이면 고객이 대기 상태가 될 때까지 고객 대기 표시 줄을 고정시킵니다. 시작하려면 교류를 누르십시오.";
				}
				break;	//closed Korean
			// Japanese, matched by the key spelled "japenese".
			case "japenese":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "レベル完了";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "収益";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "ボーナス";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "顧客";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "サービスされた";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "失われた";
				}//level comp closed
				
				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "ブリーフィング";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "ターゲット :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "顧客は左に :";
				}//breif closed
				
				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "レベルに失敗しました";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "収益";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "ボーナス";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "顧客";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "サービスされた";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "失われた";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "失敗";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "ファンタスティック";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "良い";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "平均";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "おっとタイムアウト！";
				}//fail and comp img closed
				
				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "一時停止中";				
				}//pause closed

				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "バスケットをカートンのドロップオフからピックアップカートンに移動します。";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "店をタップして空のカートに入ります。";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "フードカウンターをタップして記入してください。";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "残りの食糧カウンターをタップして食べる。 タスクを元に戻すには、タスクを元に戻すことができます。";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "あなたの顧客を見てください！彼女の頭のアイコンが彼女の必要性を示しています。";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "キャッシュカウンターをタップして支払います。";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "あなたのカートンの場所は空に近づいています。もう一度ピックアンドドロップしてください。";

					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "あなたのマートがきれいであることを常に確認してください。そうでなければ、顧客は汚れたフロアに滑り、購入なしで外出することができます。";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "あなたのフードカウンターが空になったのを見て、顧客が出発する前にそれを記入してください。 ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "泥棒！ 泥棒！ 泥棒！";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "このアイコンは泥棒の身元を示していますが、泥棒は食品カウンタをタップしてアイテムを保存しています。";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "この顧客がいたずらをしているのを見てください, 他の顧客が手を差し伸べる前にこのカウンターをきれいにしてください。このフードカウンターをタップしてください。";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "または、これを停止するためにアップグレード画面から閉回路テレビを購入することができます。";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "この食べ物カウンターにパティを置きましょう。... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "ダストビンをタップして手を離す . ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "パティを準備するために電子レンジをタップしてください。これはいつかかかります.";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "あなたのパティは今準備ができています。 電子レンジでタップ.";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "あなたのマシンが複数のジュースを提供する準備が整っているのを見てください.今すぐジュースをタップして選択してください.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "見て！ 窓の外で待っている新しい顧客がいる。彼を注文して注文する";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "彼の命令は受け入れられ、今すぐ注文した食品をそれぞれの食品カウンタから回収する。";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "もう一度彼をタップして、注文した食べ物をください。";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "  お客様が床にバスケットを落としました。カートンを落としてカートンを落としてください。 ";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "顧客は待ち行列に入っています。 彼らにバスケットを与えるためにカートンをドロップオフにタップします。";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "それらを手放すためにチェックをタップ";

					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "それらを手放すためにチェックをタップ";
					
					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "店からあなたのカートを記入する";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "床を清掃し、毎回 +5 コインを獲得する。清掃しなければ、-5 コインをペナルティとして支払う";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label1").gameObject.SetActive (false);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").gameObject.SetActive (false);
					
					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "あなたの閉回路テレビがオンであることを確認して、いたずらと泥棒活動を止めるようにしてください。 それをタップします。";
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "あなたの空調がONの場合、ONになるまで待っている顧客を凍結します。 開始するには空調をタップします。";
				}
				break;	//closed Japenese
			// Spanish follows the same layout.
			case "spanish":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Nivel completado";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Ganancias";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Prima";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Clientes";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "Servido";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Perdido";
				}//level comp closed
				
				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "Instrucciones";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "Objetivo :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "Clientes a la izquierda :";
				}//breif closed
				
				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Nivel fracasado";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Earnings";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Prima";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Clientes";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "Servido";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Perdido";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Ha fallado";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Fantástico";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "BUENO";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Promedio";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "¡Vaya tiempo!";
				}//fail and comp img closed
				
				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "En pausa";				
				}//pause closed

				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Mueva las cestas de la caja de cartón a la caja de recogida.";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque el almacén para llenar el carrito vacío.";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque el contador de alimentos para llenarlo.";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque en el resto de los contadores de alimentos para llenarlos. Puede deshacer tareas tocando de nuevo en ellas.";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "El icono de su cabeza muestra su necesidad.";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque en el contador de efectivo para hacerlos pagar.";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "El lugar del cartón está a punto de vaciarse. Recoger y caer de nuevo.";
					
					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Siempre asegúrese de que su mart está limpio de lo contrario sus clientes pueden resbalar en el piso sucio y salir sin compra. Toca el trapeador.";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Vea su contador de alimentos está vacío ahora, llénelo antes de que el cliente se vaya. ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "Ladrón Ladrón Ladrón";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "Este icono muestra la identidad del ladrón, mientras que el ladrón está en el golpecito del contador de alimentos en él para ahorrar sus artículos.";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Ver este cliente está haciendo una broma , Asegúrese de que va a limpiar este contador antes de que otro cliente reach.Tap en este contador de alimentos.";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "O puede comprar cámara desde la pantalla de actualización para detener esta.";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Ahora ponga la empanada en este alimento Mostrador. toque aquí... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque en Cubo de basura para liberar sus manos. ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque en el microondas para hacer su patty listo y esto llevará algún tiempo.";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Mira, tu patty está lista ahora. Toque en el microondas.";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Vea que su máquina está lista para servir más de un jugo.Ahora selecciona tu jugo tocando en ellos.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Mira ! Hay un nuevo cliente esperando fuera de la ventana.Golpee en él para tomar su orden.";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Su orden es aceptada, ahora recoja sus alimentos ordenados de sus respectivos contadores de alimentos.";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Otra vez Toque en él para dar sus alimentos ordenados.";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = " El cliente cayó la canasta en el piso. Tapar la canasta para dejarla caer en el cartón. ";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Los clientes están en cola. Toque en dejar el cartón para darles cestas.";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque en el cheque que dejarlos ir.";
					
					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque en el cheque que dejarlos ir.";
					
					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "Llene su carrito de la tienda";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Limpie el piso y gane +5 monedas cada vez. Si no limpia, pague -5 monedas como penalidad.";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label1").gameObject.SetActive (false);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").gameObject.SetActive (false);
					
					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Cerciórese de que su cámara esté encendido de modo que usted pare las actividades del bromista y del ladrón. Toque en él.";
					
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "Si su aire acondicionado está encendido, entonces se congela la barra de espera de los clientes hasta que se encienda. Toque en aire acondicionado  para iniciar.";
				}
				break;	//closed spanish
			// Portuguese follows the same layout.
			case "portuguese":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Nível concluído";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Ganhos";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Bônus";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "clientes";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "servido";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Perdido";
				}//level comp closed
				
				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "Briefing";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "Alvo :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "Clientes Esquerda :";
				}//breif closed
				
				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Nível falhado";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Ganhos";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Bônus";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "clientes";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "servido";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Perdido";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Falhou";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Fantástico";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "BOA";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Média";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "Ops tempo fora !!";
				}//fail and comp img closed
				
				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Pausado";				
				}//pause closed

				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Mova os cestos da caixa de papelão para a caixa de pick-up.";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque no depósito para preencher o carrinho vazio.";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque no contador de alimentos para preenchê-lo.";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque no resto dos contadores de alimentos para preenchê-los. Você pode desfazer tarefas tocando nelas novamente.";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Olhe para o seu cliente! Seu ícone de cabeça mostra sua necessidade.";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque no contador de dinheiro para fazê-los pagar.";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Seu lugar da caixa está a ponto de esvaziar. Escolha e solte novamente";
					
					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Certifique-se sempre seu mart é limpo de outra maneira seus clientes podem deslizar no assoalho sujo e sair sem compra. Torneira no espanador.";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Veja o seu contador de alimentos está vazio agora, preenchê-lo antes da licença do cliente. ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "Ladrao ! Ladrao! Ladrao!";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "Este ícone mostra a identidade do ladrão, Enquanto o ladrão está na torneira do Food Counter sobre ele para salvar seus itens.";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Veja este cliente está fazendo alguma brincadeira, Certifique-se de limpar este contador antes que o outro alcance do cliente.Toque neste Contador de alimentos.";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Ou você pode comprar Câmera da tela de atualização para interromper esta.";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Agora coloque o patty sobre este alimento Counter.Tap aqui... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque em Dustbin para liberar as mãos. ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque no microondas para fazer o seu patty pronto e isso levará algum tempo.";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Olhe, seu patty está pronto agora. Toque no microondas.";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Veja que sua máquina está pronta para servir mais de um suco.Agora selecione seu suco, toque neles.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Veja! Há um novo cliente esperando fora da janela.Toque nele para tomar sua ordem.";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Sua ordem é aceita, Agora colete seus itens de alimentos ordenados de seus respectivos contadores de alimentos.";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Agora colete seus itens de alimentos ordenados de seus respectivos contadores de alimentos.";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "  O cliente caiu a cesta no floor.Tap na cesta para deixá-lo cair fora da caixa. ";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Os clientes estão na fila. Toque em drop off carton para dar-lhes cestos.";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque na seleção para deixá-los ir.";
					
					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toque na seleção para deixá-los ir";
					
					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "Encha seu carrinho da loja";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Limpe o chão e ganhe +5 moedas everytime.If você não limpa, pagar -5 moedas como penalidade";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label1").gameObject.SetActive (false);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").gameObject.SetActive (false);
					
					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Certifique-se de que seu Câmera está ligado para que você vai parar brincalhão e atividades ladrão. Toque nele.";
					
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "Se o seu ar condicionado está ligado, em seguida, ele congela os clientes espera bar até que esteja ligado. Toque em ar condicionado para iniciar.";
				}
				break;	//closed portuguese
			// German follows the same layout.
			case "german":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Level abgeschlossen";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Verdienste";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Bonus";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Kunden";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "serviert";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Hat verloren";
				}//level comp closed
				
				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "Anweisung";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "Ziel :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "Kunden links :";
				}//breif closed
				
				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Level gescheitert";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "Verdienste";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "Bonus";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "Kunden";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "serviert";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "Hat verloren";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Gescheitert";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Fantastisch";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Gut";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "Durchschnittlich";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "Oops Auszeit !!";
				}//fail and comp img closed
				
				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "Pausiert";				
				}//pause closed

				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Bewegen Sie Körbe aus dem Drop-off-Karton in den Pick-up-Karton.";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie auf den Abstellraum, um den leeren Wagen zu füllen.";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie auf den Lebensmittelzähler, um ihn zu füllen.";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie auf den Rest der Lebensmittelzähler, um sie zu füllen. Sie können Aufgaben rückgängig machen, indem Sie sie erneut antippen.";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Schau dir deinen Kunden an! Ihr Kopf icon zeigt ihr Bedürfnis.";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie auf Cash-Counter, um sie zu bezahlen.";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Dein Kartonplatz ist zu leer.Kick und wieder fallen.";
					
					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Immer sicherstellen, dass Ihr Mart ist sauber, sonst können Ihre Kunden auf schmutzigen Boden rutschen und gehen ohne Kauf .Tippen Sie auf Mop.";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Sehen Sie Ihre Lebensmittelzähler ist jetzt leer , Füllen Sie es vor Kunden verlassen. ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "Dieb! Dieb! Dieb!";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "Dieses Symbol zeigt die Dieb-Identität, Während der Dieb ist auf Food Counter tippen auf ihn, um Ihre Artikel zu speichern.";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Sehen Sie, dieser Kunde macht etwas Streich, Stellen Sie sicher, dass Sie diesen Zähler reinigen, bevor andere Kunden erreichen. Tippen Sie auf diesen Lebensmittelzähler.";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Oder Sie können Kamera vom Upgrade-Bildschirm kaufen, um dies zu stoppen.";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Jetzt platziere das Patty auf diesem Essen Counter.Tippen hier... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie auf Dustbin, um Ihre Hände zu befreien . ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie auf Mikrowelle, um Ihr Pastete bereit zu machen und das wird irgendwann dauern.";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Schau, dein Patty ist jetzt fertig. Tippen Sie auf Mikrowelle.";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Sehen Sie Ihre Maschine ist bereit, mehr als einen Saft zu dienen.Wählen Sie nun Ihren Saft aus.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Schau! Es ist ein neuer Kunde, der vor dem Fenster wartet.Tippen Sie auf ihn, um seinen Auftrag zu nehmen.";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Seine Bestellung wird akzeptiert, Jetzt sammle seine bestellten Lebensmittel aus ihren jeweiligen Lebensmittelzählern.";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Wieder tippen Sie auf ihn, um seine bestellten Nahrungsmittel zu geben.";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "  Der Kunde ließ den Korb auf den Boden fallen. Auf den Korb legen, um ihn in den Karton zu legen. ";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Die Kunden sind in der Warteschlange. Tippen Sie auf Drop-off-Karton, um ihnen Körbe zu geben.";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie auf überprüfen gehen zu lassen sie.";
					
					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie auf überprüfen gehen zu lassen sie.";
					
					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "Füllen Sie Ihren Warenkorb aus dem Laden";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Sauberen Sie Boden und verdienen Sie +5 Münzen jedes Mal. Wenn Sie nicht reinigen, zahlen -5 Münzen als Strafe";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label1").gameObject.SetActive (false);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").gameObject.SetActive (false);
					
					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Vergewissern Sie sich, dass Ihr Kamera eingeschaltet ist, damit Sie die Stummel- und Dieb-Aktivitäten stoppen. Tippen Sie darauf.";
					
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "Wenn Ihr Klimaanlage ist, dann friert es Kunden warten bar, bis es auf ist. Tippen Sie auf Klimaanlage, um zu starten.";
				}
				break;	//closed German
			// Italian follows the same layout.
			case "italian":
				{//level comp
					level_comp_prompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "livello completato";				
					level_comp_prompt.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "guadagni";
					level_comp_prompt.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "premio";
					level_comp_prompt.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "clienti";
					level_comp_prompt.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "servito";
					level_comp_prompt.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "perso";
				}//level comp closed
				
				{//breif
					brief_panel.transform.FindChild ("Panel/Briefing_text").GetComponent<UILabel> ().text = "Briefing";
					brief_panel.transform.FindChild ("Panel/Target_text").GetComponent<UILabel> ().text = "bersaglio :";
					brief_panel.transform.FindChild ("Panel/customer_text").GetComponent<UILabel> ().text = "clienti Sinistra:";
				}//breif closed
				
				{//level fail
					level_fail_panel.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "livello non riuscita";				
					level_fail_panel.transform.FindChild ("Panel/text1").GetComponent<UILabel> ().text = "guadagni";
					level_fail_panel.transform.FindChild ("Panel/text2").GetComponent<UILabel> ().text = "premio";
					level_fail_panel.transform.FindChild ("Panel/text3").GetComponent<UILabel> ().text = "clienti";
					level_fail_panel.transform.FindChild ("Panel/text4").GetComponent<UILabel> ().text = "servito";
					level_fail_panel.transform.FindChild ("Panel/text5").GetComponent<UILabel> ().text = "perso";
				}//level fail closed
				
				{//level fail and comp img 
					transform.FindChild ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "mancato";
					transform.FindChild ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "fantastico";
					transform.FindChild ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "BUONA";
					transform.FindChild ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text = "media";
					transform.FindChild ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text = "Oops tempo su !!";
				}//fail and comp img closed
				
				{//pause
					pause_pmpt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = "In pausa";				
				}//pause closed

				if(home_script.mode_no==1){
					tutorial_arr [0].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Spostare canestri dal drop off per il cartone di pick-up di cartone.";
					
					tutorial_arr [1].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toccare il ripostiglio per riempire il carrello vuoto.";
					
					tutorial_arr [2].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toccare il banco alimentare per riempirlo.";
					
					tutorial_arr [3].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toccare resto del cibo contatore di riempirli. È possibile annullare le attività toccando su di loro ancora una volta.";
					
					tutorial_arr [4].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Guardate il vostro cliente! La sua icona di testa mostra la sua necessità.";
					
					tutorial_arr [5].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toccare banco cassa per farli pagare.";
					
					tutorial_arr [6].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Il tuo posto è in procinto di cartone empty.Pick e rilasciare di nuovo.";
					
					tutorial_arr [7].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Assicuratevi sempre che il vostro Mart è pulito altrimenti yourcustomers può scivolare sul pavimento sporco e uscire senza acquisto .tap sulla scopa.";
					
					tutorial_arr [8].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Vedere il vostro contatore cibo è vuota ora, riempirlo prima di permesso del cliente. ";
					
					tutorial_arr [9].transform.FindChild ("call_out/Label1").GetComponent<UILabel> ().text = "Ladro! Ladro! Ladro!";				
					tutorial_arr [9].transform.FindChild ("call_out/Label2").GetComponent<UILabel> ().text = "Questa icona mostra identità ladro, mentre il ladro è per l'alimentazione umana rubinetto del contatore su di lui per salvare i tuoi oggetti.";
					
					tutorial_arr [10].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Vedere questo cliente sta facendo uno scherzo , assicurarsi che si desidera pulire questo contatore prima di altri portata del cliente.Toccare questo contatore alimentari.";
					
					tutorial_arr [11].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Oppure si può acquistare da schermata di aggiornamento a circuito chiuso per fermare questo.";
					
					tutorial_arr [12].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Ora posizionare la Patty su questo Counter.Tap cibo qui... ";
					
					tutorial_arr [13].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toccare pattumiera per liberare le mani . ";
					
					tutorial_arr [14].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toccare il forno a microonde per rendere la vostra patty pronto e questo richiederà qualche tempo.";
					
					tutorial_arr [15].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Guarda, la tua Patty è pronta ora. Toccare microonde.";
					
					tutorial_arr [16].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Vedere la macchina è pronta a servire più di un succo di frutta.Ora selezionate il succo dal rubinetto su di loro.";
					
					tutorial_arr [17].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Guardate! Vi è un nuovo cliente in attesa fuori dalla finestra.Toccare su di lui per prendere il suo ordine.";
					
					tutorial_arr [18].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Il suo ordine è accettato, ora raccogliere i suoi prodotti alimentari ordinati dal loro respectivement banchi di cibo.";
					
					tutorial_arr [19].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Ancora una volta toccare su di lui per dare i suoi prodotti alimentari ordinati.";
					
					tutorial_arr [20].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Clienti caduto cestino sul floor.Tap sul carrello per cadere in drop off cartone. ";
					
					tutorial_arr [21].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "I clienti sono in coda. Toccare drop off cartone per dare loro cestini.";
					
					tutorial_arr [23].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toccare il controllo di lasciarli andare";
					
					tutorial_arr [24].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Toccare il controllo di lasciarli andare";
					
					tutorial_arr [25].transform.FindChild ("Label").GetComponent<UILabel> ().text = "riempire il carrello da negozio";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label").GetComponent<UILabel> ().text = "Pavimento pulito e guadagnare monete +5 everytime.If non pulito, pagare la pena -5 monete.";
					
					tutorial_arr [26].transform.FindChild ("call_out/Label1").gameObject.SetActive (false);
					tutorial_arr [26].transform.FindChild ("call_out/Label2").gameObject.SetActive (false);
					
					transform.FindChild ("tutorial/tut_CCTV/call_out/Label").GetComponent<UILabel> ().text = "Assicurarsi che la fotocamera è accesa in modo che si fermerà burlone e le attività di ladro. Toccare su di esso.";
					
					transform.FindChild ("tutorial/tut_AC/call_out/Label").GetComponent<UILabel> ().text = "Se il aria condizionata è ON Poi si blocca bar del cliente in attesa fino a che è su. Toccare aria condizionata per iniziare.";
				}
				break;  //closed italian
			}//closed switch language
		}

		/// <summary>
		/// Closing with "later" leaves rate_check false, so the counter keeps going and the prompt
		/// returns after eight more passes.
		/// </summary>
		void rate_later_fn(){
			rate_us_prompt.SetActive (false);
		}

		void rateUsStarsTap(GameObject g){
			// Taps are ignored while the feedback prompt is open.
			if(!rate_us_Feedback_prompt.activeSelf){
				// The star object's name must be its number, 1 to 5; int.Parse throws on anything
				// else.
				starGiven = int.Parse (g.name);
				// All fills are cleared first so a lower rating after a higher one shows
				// correctly.
				for (int i = 1; i <= 5; i++) {
					if (GameObject.Find ("rate_us_prompt_new/Panel/" + i.ToString ()).transform.FindChild ("fill") != null) {
						GameObject.Find ("rate_us_prompt_new/Panel/" + i.ToString ()).transform.FindChild ("fill").gameObject.SetActive (false);
					}
				}
				// Fills stars 1 up to the tapped one: tapping "3" fills 1, 2 and 3.
				for (int i = 1; i <= starGiven; i++) {
					GameObject.Find ("rate_us_prompt_new/Panel/" + i.ToString ()).transform.FindChild ("fill").gameObject.SetActive (true);
				}
			}
		}

	void rate_yes_fn(GameObject g){
		if(!rate_us_Feedback_prompt.activeSelf){
			// With no star chosen, Label2 is deactivated and reactivated so its enable-time
			// behaviour runs again, and nothing else happens.
			if (starGiven <= 0) {
				g.transform.FindChild("Label2").gameObject.SetActive(false);
				g.transform.FindChild("Label2").gameObject.SetActive(true);
			}
			else if (starGiven >= 4) {
				// Four or five stars open the store page and set rate_check, which stops the
				// completion counter from offering the prompt again.
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.martapp");
				PlayerPrefsX.SetBool ("rate_check", true);
				rate_us_prompt.SetActive (false);
			} else {
				// One to three stars also set rate_check but open the feedback prompt instead of
				// the store.
				PlayerPrefsX.SetBool ("rate_check", true);
				rate_us_Feedback_prompt.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Hides the feedback text first, then the prompt; rate_check stays true.
	/// </summary>
	void feedBack_close(){
		rate_us_Feedback_prompt.transform.FindChild ("Panel/rate_submit/feedBackText").gameObject.SetActive(false);
		rate_us_Feedback_prompt.SetActive(false);
	}

}
