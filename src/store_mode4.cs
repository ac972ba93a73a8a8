/*
 * Keeps 20 timed counter upgrades running across scenes and app restarts, and raises a counter's
 * level when its timer ends. Start loads the levels, the running flags and the last play time from
 * PlayerPrefs. It then calls CallBackTimer, which settles timers that ran out while the game was
 * closed and starts the time_sub coroutine. time_sub ticks once a second and updates the counter
 * sprites while the upgrade screen is open. gamelogic_engine.isnotification_block picks whether
 * remaining time is kept in PlayerPrefs (length plus start date) or asked of the Android activity.
 * The arrays get_previous_time, counter_timer_check and upgrade_value share index i, which maps to
 * notification number i + 201.
 */
using System;
using UnityEngine;
using System.Collections;

public class store_mode4 : MonoBehaviour
{
		/*
		Purpose of script:	it manages the upgrade timers of the store mode counters. It stores the time in the "last_time_play4" key,
				reads the remaining time of running timers when the app starts or regains focus, and when a timer finishes
				it raises that counter's upgrade number, stored in the PlayerPrefs keys of counter_name and "upgrade_value_key4".
		*/
		private System.DateTime LastTime;
		int count_on = 0;
		/// <summary>
		/// Seconds left on each counter's timer; index i belongs to notification number i + 201, so
		/// index 0 is 201 and index 19 is 220.
		/// </summary>
		public int[] get_previous_time = new int[20];
		/// <summary>
		/// Level of each counter, starting at 1; each finished timer writes it to both the
		/// per-counter key in counter_name and the array key upgrade_value_key4.
		/// </summary>
		public int[] upgrade_value = new int[20];
		/// <summary>
		/// True while a counter's timer runs; time_sub and CallBackTimer only touch entries that
		/// are true, and the whole array is saved under counter_timer_on4 whenever one clears.
		/// </summary>
		public bool[] counter_timer_check = new bool[20];
		/// <summary>
		/// PlayerPrefs key of each counter's level, in the same index order as the arrays above.
		/// </summary>
		string[] counter_name = new string[] {"deo_upgrade", "facecream_upgrade", "oil_upgrade", "cloth_cleaner_upgrade", "hairgel_upgrade", "floor_cleaner_upgrade", "detergent_upgrade", "facewash_upgrade", "handwash_upgrade", "perfume_upgrade",
				"cream_upgrade", "pastry4_upgrade", "coffee4_upgrade", "cake4_upgrade", "cleaner4_upgrade", "basket4_upgrade", "CCTV4_upgrade", "AC4_upgrade", "TV4_upgrade", "player4_upgrade" };
		/// <summary>
		/// Minutes and seconds split from get_previous_time, used only to build the timer text.
		/// </summary>
		int[] min_cal = new int[20];
		int[] sec_cal = new int[20];
		// Use this for initialization
		void Start ()
		{
				// Keeps the object alive through scene loads, so the countdown coroutine goes on
				// when scenes change.
				DontDestroyOnLoad (this);
				// The first run stores the current time; later runs read it back with
				// DateTime.FromBinary from the string that ToBinary wrote.
				if (!PlayerPrefs.HasKey ("last_time_play4")) {
						LastTime = System.DateTime.Now;
						PlayerPrefs.SetString ("last_time_play4", LastTime.ToBinary ().ToString ());
				} else {

						long last_time_play = System.Convert.ToInt64 (PlayerPrefs.GetString ("last_time_play4"));
						LastTime = System.DateTime.FromBinary (last_time_play);
				}
				//for upgrade values
				if (!PlayerPrefs.HasKey ("upgrade_value_key4")) {
						// With no saved array, every counter starts at level 1.
						for (int i = 0; i < 20; i++) {
								upgrade_value [i] = 1;
						}
						PlayerPrefsX.SetIntArray ("upgrade_value_key4", upgrade_value);	
				} else {
						for (int i = 0; i < 20; i++) {
								// Any counter whose own key is missing gets that key created at
								// level 1.
								if (!PlayerPrefs.HasKey (counter_name [i])) {
										upgrade_value [i] = 1;
										PlayerPrefs.SetInt (counter_name [i], 1);
								} else {
										upgrade_value [i] = PlayerPrefs.GetInt (counter_name [i]);
								}
						}
						upgrade_value = PlayerPrefsX.GetIntArray ("upgrade_value_key4");	
				}
				//for counter lock on
				if (!PlayerPrefs.HasKey ("counter_timer_on4")) {
						// With no saved flags, the array is saved as all false, so no timer runs
						// on a first start.
						PlayerPrefsX.SetBoolArray ("counter_timer_on4", counter_timer_check);	
				} else {
						counter_timer_check = PlayerPrefsX.GetBoolArray ("counter_timer_on4");	
				}
				// Must run after the loads above, since CallBackTimer reads the flags and levels
				// they fill.
				check_time ();
		}

		void Compensation ()
		{

		}
		
		void check_time ()
		{
				// Settles timers first, then stamps last_time_play4 with the current time.
				CallBackTimer ();
				save_time ();
		}

		/// <summary>
		/// Runs on focus change and only reloads remaining seconds from the Android side or the saved
		/// start times; it never finishes an upgrade, so a value of 0 here is finished by the next
		/// coroutine tick.
		/// </summary>
		void only_get_time ()
		{
				// Stops the tick so it does not decrement while values are reloaded.
				StopCoroutine ("time_sub");
				if (gamelogic_engine.isnotification_block) {
						for (int i = 0; i < 20; i++) {
								if (counter_timer_check [i]) {
										// Remaining time is the saved length minus the seconds
										// since the saved start. For example, a length of 180 with
										// 200 s gone gives -20.
										DateTime dt = DateTime.FromBinary (System.Convert.ToInt64 (PlayerPrefs.GetString ("Date_4" + (i + 1 + 200))));
										get_previous_time [i] = int.Parse (PlayerPrefs.GetString ((i + 1 + 200).ToString ())) - (int)DateTime.Now.Subtract (dt).TotalSeconds;
								}
						}
				}
				if (!gamelogic_engine.isnotification_block) {
						using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")) {
										string[] callbackNumbers = new string[20];
										for (int i = 0; i < 20; i++) {
												if (counter_timer_check [i]) {
														// The Android activity answers with the remaining
														// seconds as a string, which is parsed as it is.
														callbackNumbers [i] = jo.Call<string>("getCallBackOfNotification", (i + 1 + 200));
														get_previous_time [i] = int.Parse (callbackNumbers [i]);
												}
										}
								}
						}

				}
				StartCoroutine ("time_sub");
		}

		public void CallBackTimer ()
		{
				StopCoroutine ("time_sub");
				// In-game mode works each running timer out from two keys: the saved length under
				// the bare number key (e.g. "201" for index 0) and the start date under "Date_4"
				// plus that number.
				if (gamelogic_engine.isnotification_block) {
						string[] callbackNumbers = new string[20];
						long[] get_past_time = new long[20];
						for (int i = 0; i < 20; i++) {
								if (counter_timer_check [i]) {
										callbackNumbers [i] = PlayerPrefs.GetString ((i + 1 + 200).ToString ());
										get_past_time [i] = System.Convert.ToInt64 (PlayerPrefs.GetString ("Date_4" + (i + 1 + 200)));
										System.DateTime dt = System.DateTime.FromBinary (get_past_time [i]);
										System.DateTime currentdt = System.DateTime.Now;
										System.TimeSpan ts = currentdt.Subtract (dt);
										int sec_left = (int)ts.TotalSeconds;
										// Example: a length of 180 s started 50 s ago gives 130 s
										// left; started 200 s ago, the timer is over.
										if (int.Parse (callbackNumbers [i]) > sec_left) {
												int get_left_sec = int.Parse (callbackNumbers [i]) - sec_left;
												get_previous_time [i] = get_left_sec;
										} else {
												// A finished timer clears its flag, raises the level
												// by one and saves levels and flags. It then deletes
												// its two timing keys so it is not counted again.
												get_previous_time [i] = 0;
												counter_timer_check [i] = false;
												upgrade_value [i]++;
												PlayerPrefsX.SetIntArray ("upgrade_value_key4", upgrade_value);
												PlayerPrefs.SetInt (counter_name [i], upgrade_value [i]);
												PlayerPrefsX.SetBoolArray ("counter_timer_on4", counter_timer_check);
												if (PlayerPrefs.HasKey ((i + 1 + 200).ToString ())) {
														PlayerPrefs.DeleteKey ((i + 1 + 200).ToString ());
												}
												if (PlayerPrefs.HasKey ("Date_4" + (i + 1 + 200))) {
														PlayerPrefs.DeleteKey ("Date_4" + (i + 1 + 200));
												}
										}
								}
						}
				} else {
						// In notification mode the Android activity reports the remaining seconds,
						// and zero or less means done.
						using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")) {
										string[] callbackNumbers = new string[20];
										for (int i = 0; i < 20; i++) {
												if (counter_timer_check [i]) {
														callbackNumbers [i] = jo.Call<string>("getCallBackOfNotification", i + 1 + 200);
														if (int.Parse (callbackNumbers [i]) > 0) {
																get_previous_time [i] = int.Parse (callbackNumbers [i]);
														} else {
																get_previous_time [i] = 0;
																counter_timer_check [i] = false;
																upgrade_value [i]++;
																PlayerPrefsX.SetIntArray ("upgrade_value_key4", upgrade_value);
																PlayerPrefs.SetInt (counter_name [i], upgrade_value [i]);
																PlayerPrefsX.SetBoolArray ("counter_timer_on4", counter_timer_check);
																// Cancels the Android notification of the finished
																// counter.
																stop_notification (i + 1 + 200);
														}
												}
										}
								}
						}
				}
				StopCoroutine ("time_sub");
				// Stopping before starting keeps a single time_sub instance running when this
				// method is called again.
				StartCoroutine ("time_sub");
		}

		/// <summary>
		/// Waits one second and updates every running timer, then starts itself again while any
		/// timer still runs.
		/// </summary>
		IEnumerator time_sub ()
		{
				yield return new WaitForSeconds(1.0f);
				// count_on counts the timers still running in this tick and decides whether the
				// loop goes on.
				count_on = 0;
				for (int i = 0; i < 20; i++) {
						if (counter_timer_check [i]) {
								count_on++;
								get_previous_time [i] -= 1;
								// Reaching 0 or below finishes the upgrade with the same steps as
								// in CallBackTimer, and also sets a flag asking SaveData to save
								// to the server.
								if (get_previous_time [i] <= 0) {
										min_cal [i] = 0;
										sec_cal [i] = 0;
										get_previous_time [i] = 0;
										counter_timer_check [i] = false;
										upgrade_value [i]++;
										PlayerPrefsX.SetIntArray ("upgrade_value_key4", upgrade_value);
										PlayerPrefs.SetInt (counter_name [i], upgrade_value [i]);
										PlayerPrefsX.SetBoolArray ("counter_timer_on4", counter_timer_check);
										SaveData.isSaveDataOnServer = true;
										if (PlayerPrefs.HasKey ((i + 1 + 200).ToString ())) {
												PlayerPrefs.DeleteKey ((i + 1 + 200).ToString ());
										}
										if (PlayerPrefs.HasKey ("Date_4" + (i + 1 + 200))) {
												PlayerPrefs.DeleteKey ("Date_4" + (i + 1 + 200));
										}
										// Scene objects are only touched when the upgrade screen
										// object mode4_upgrade exists; otherwise only saved data
										// changes.
										if (GameObject.Find ("mode4_upgrade") != null) {
												GameObject.Find ("UI Root").GetComponent<upgrade_mode4_ui> ().finish_now_stop_prompt ();
												GameObject.Find ("Food_counter" + (i + 1)).transform.FindChild ("timer_on/timer_value").GetComponent<TextMesh> ().text = "0:00";
												GameObject.Find ("Food_counter" + (i + 1)).transform.FindChild ("timer_on").gameObject.SetActive (false);
												//main program updation
												if (GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> () != null) {
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> ().min_remaining = 0;
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> ().timer_on = false;
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> ().current_upgrade = upgrade_value [i];
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> ().show_effect ();
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> ().set_updated_counter ();
												} else {
														// set_updated_counter on upgrade_buy_items_mode4
														// replaces the level just set with its own
														// max_upgrade.
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode4> ().min_remaining = 0;
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode4> ().timer_on = false;
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode4> ().current_upgrade = upgrade_value [i];
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode4> ().show_effect ();
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode4> ().set_updated_counter ();
												}
												GameObject.Find ("UI Root").GetComponent<upgrade_mode4_ui> ().set_counter_anim_up_true ();
												// In notification mode the pending notification is
												// cancelled too.
												if (!gamelogic_engine.isnotification_block) {
														stop_notification (i + 1 + 200);
												}
										}
								} else {
										//for time calculations
										min_cal [i] = get_previous_time [i] / 60;
										// Example: 125 s left gives min_cal 2 and sec_cal 5.
										sec_cal [i] = get_previous_time [i] % 60;
										//for main programs
										if (GameObject.Find ("mode4_upgrade") != null) {
												//main program updation
												if (GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> () != null) {
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> ().timer_on = true;
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode4> ().min_remaining = min_cal [i];
												} else {
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode4> ().timer_on = true;
														GameObject.Find ("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode4> ().min_remaining = min_cal [i];
												}
												//set visible on timer
												GameObject.Find ("Food_counter" + (i + 1)).transform.FindChild ("timer_on").gameObject.SetActive (true);
												// The upgrade_anim prompt is hidden while the timer
												// is shown.
												if (GameObject.Find ("Food_counter" + (i + 1)).transform.FindChild ("upgrade_anim") != null) {
														GameObject.Find ("Food_counter" + (i + 1)).transform.FindChild ("upgrade_anim").gameObject.SetActive (false);
												}
												// Seconds below 10 get a leading zero, so 125 s
												// shows as 2:05 rather than 2:5.
												if (sec_cal [i] < 10) {
														GameObject.Find ("Food_counter" + (i + 1)).transform.FindChild ("timer_on/timer_value").GetComponent<TextMesh> ().text = min_cal [i].ToString () + ":0" + sec_cal [i].ToString ();
												} else {
														GameObject.Find ("Food_counter" + (i + 1)).transform.FindChild ("timer_on/timer_value").GetComponent<TextMesh> ().text = min_cal [i].ToString () + ":" + sec_cal [i].ToString ();
												}
										}
								}
						}
				}
				// With no timer left the loop ends; only_get_time or CallBackTimer starts it
				// again.
				if (count_on == 0) {
						StopCoroutine ("time_sub");
				} else {
						// StartCoroutine by name starts a fresh instance, which is how the loop
						// repeats every second.
						StartCoroutine ("time_sub");
				}
		}

		/// <summary>
		/// Sets a counter's timer length from local_gems_amount, read as minutes, and records it
		/// either in PlayerPrefs or as an Android notification; notification_no runs from 201 to
		/// 220.
		/// </summary>
		public void NotificationCalling (int notification_no, string counter_name, int local_gems_amount)
		{
				StopCoroutine ("time_sub");
				// Zero becomes 3 minutes. For example, notification 205 maps to index 4 and gets
				// 180 s, while an amount of 2 gives 120 s.
				if (local_gems_amount == 0) {
						local_gems_amount = 3;
				}
				get_previous_time [notification_no - 1 - 200] = local_gems_amount * 60;
				if (gamelogic_engine.isnotification_block) {
						//timer kept in game, counted down by the coroutine
						PlayerPrefs.SetString (notification_no.ToString (), get_previous_time [notification_no - 1 - 200].ToString ());
						// These are the two keys that CallBackTimer and only_get_time read back.
						PlayerPrefs.SetString ("Date_4" + notification_no, System.DateTime.Now.ToBinary ().ToString ());
				} else {
						//cancle notification then resetup because of there is no function to change time
						using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")) {
										jo.Call ("cancleNotification", "Supermarket Tycoon", "Some items in your store are updated now", (long)get_previous_time [notification_no - 1 - 200], notification_no, false, true, false, false, false, ".wav");
								}
						}
						using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
								using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")) {
										jo.Call ("setupNotification", "Supermarket Tycoon", "Some items in your store are updated now", (long)get_previous_time [notification_no - 1 - 200], notification_no, false, true, false, false, false, ".wav");
								}
						}
				}
		}

		/// <summary>
		/// Zeroes the counter's remaining time and asks the Android activity to cancel that
		/// notification; callers in this class use it only in notification mode.
		/// </summary>
		public void stop_notification (int notification_no)
		{
				get_previous_time [notification_no - 1 - 200] = 0;
				using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
						using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")) {
								jo.Call ("cancleNotification", "Supermarket Tycoon", "Some items in your store are updated now", (long)get_previous_time [notification_no - 1 - 200], notification_no, false, true, false, false, false, ".wav");
						}
				}
		}

		void save_time ()
		{
				PlayerPrefs.SetString ("last_time_play4", System.DateTime.Now.ToBinary ().ToString ());
		}
		
		void OnApplicationFocus ()
		{
				only_get_time ();

		}
}
