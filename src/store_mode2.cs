/*
 * Runs the upgrade timers for twenty counters in this mode and keeps their levels in PlayerPrefs.
 * Start loads the last play time, the level array and the running-timer flags. check_time then
 * updates the timers for the time that passed while the game was closed and records the current
 * time. When notifications are blocked, the remaining seconds in get_previous_time come from a
 * saved duration and start time. Otherwise they are read back from the Android activity. The
 * time_sub coroutine counts them down once a second and completes any timer that reaches zero.
 */
using UnityEngine;
using System.Collections;
using System;

public class store_mode2 : MonoBehaviour {

	/// <summary>
	/// Stored under "last_time_play2" as the string of DateTime.ToBinary; Start reads it back and
	/// save_time overwrites it with the current time.
	/// </summary>
	private DateTime LastTime;																//stores the last time played
	/// <summary>
	/// Remaining seconds per counter, indexed like counter_name; the loops here use indices 0 to
	/// 19, and an idle or finished timer holds 0.
	/// </summary>
	public int[] get_previous_time = new int[50];
	/// <summary>
	/// Level per counter, indexed like counter_name; it starts at 1 and is saved both as one array
	/// under "upgrade_value_key2" and under each counter's own key.
	/// </summary>
	public int[] upgrade_value = new int[20];
	/// <summary>
	/// True while a counter's upgrade timer runs; saved under "counter_timer_on2", and every loop
	/// here skips counters whose flag is false.
	/// </summary>
	public bool[] counter_timer_check= new bool[20];
	/// <summary>
	/// Number of timers still running in the latest time_sub pass; zero ends the countdown loop.
	/// </summary>
	private int count_on;
	/// <summary>
	/// Per-counter level keys; index i also maps to the scene object "Food_counter" + (i + 1) and
	/// to notification number i + 51, so index 0 pairs with Food_counter1 and notification 51.
	/// </summary>
	string[] counter_name = new string[]{"doughnut_upgrade","cranberry_pie_upgrade","cake_pastry_upgrade","chicken_sandwich_upgrade","jar_cake_upgrade","egg_sandwich_upgrade"
		,"fruit_cookies_upgrade","tuna_fish_can_upgrade","baguette_upgrade","challah_bread_upgrade","hotdog_upgrade","pastry_upgrade","coffee_upgrade","cake_upgrade","cleaner2_upgrade",
		"basket2_upgrade","CCTV2_upgrade","AC2_upgrade","TV2_upgrade","player2_upgrade"};
	/// <summary>
	/// Minutes and seconds left, split from get_previous_time for the timer label.
	/// </summary>
	int[] min_cal= new int[20];	
	int[] sec_cal = new int[20];

	void Start () {
		// The object survives scene loads, so the countdown keeps running across scenes.
		DontDestroyOnLoad (this);

		// On the first run now becomes the last play time; on later runs the stored binary value
		// is parsed back.
		if(!PlayerPrefs.HasKey("last_time_play2")){
			LastTime = DateTime.Now;
			PlayerPrefs.SetString ("last_time_play2",LastTime.ToBinary().ToString());
		}
		else{
			long temp = Convert.ToInt64(PlayerPrefs.GetString("last_time_play2"));
			LastTime = DateTime.FromBinary(temp);
		}

		// With no saved array, all twenty levels start at 1 and are saved as the array.
		if(!PlayerPrefs.HasKey("upgrade_value_key2")){
			for(int i=0; i<20; i++){
				upgrade_value[i] = 1;
			}
			PlayerPrefsX.SetIntArray("upgrade_value_key2",upgrade_value); 
		}
		else{
			// Any missing per-counter key is set to 1 before the saved array is loaded into
			// upgrade_value.
			for(int i=0; i<20; i++){
				if(!PlayerPrefs.HasKey(counter_name[i])){
					upgrade_value[i] = 1;
					PlayerPrefs.SetInt (counter_name[i], 1);
				}else{
					upgrade_value[i] = PlayerPrefs.GetInt(counter_name[i]);
				}
			}
			upgrade_value = PlayerPrefsX.GetIntArray("upgrade_value_key2");
		}

		// The flags must be loaded before check_time, because CallBackTimer only looks at counters
		// marked as running.
		if(!PlayerPrefs.HasKey("counter_timer_on2")){
			PlayerPrefsX.SetBoolArray("counter_timer_on2",counter_timer_check); 
		}
		else{
			counter_timer_check = PlayerPrefsX.GetBoolArray("counter_timer_on2");
		}

		check_time ();
	}

	void Compensation()
	{
		if(!PlayerPrefs.HasKey("CompensationUpgrade_Mode2"))
		{
			for(int i=0; i<20; i++){
				if(counter_name[i]=="cake_upgrade")
				{
					upgrade_value[i] = 3;
					PlayerPrefs.SetInt (counter_name[i], 3);
				}else{
					upgrade_value[i] = 2;
					PlayerPrefs.SetInt (counter_name[i], 2);
				}
			}
			PlayerPrefsX.SetIntArray("upgrade_value_key2",upgrade_value); 
			PlayerPrefs.SetInt("CompensationUpgrade_Mode2",1);
		}
	}

	/// <summary>
	/// Timers are brought up to date first, and only then is now recorded as the last play time.
	/// </summary>
	void check_time () {
		CallBackTimer ();
		save_time ();
	}
	/// <summary>
	/// On focus, only refreshes the remaining seconds from the device notifications or the saved
	/// start times; finished timers are left for time_sub to complete on its next tick.
	/// </summary>
	void only_get_time(){
		StopCoroutine ("time_sub");
		if (gamelogic_engine.isnotification_block) {
			for (int i = 0; i < 20; i++) {
				if (counter_timer_check [i]) {
					// Remaining time is the saved duration minus the seconds since the saved
					// start, so 300 saved and 320 elapsed give -20; time_sub completes such a
					// timer on its first tick.
					DateTime theTime2 = DateTime.FromBinary (Convert.ToInt64 (PlayerPrefs.GetString ("Date_2" + (i + 1 + 50))));
					get_previous_time [i] = int.Parse (PlayerPrefs.GetString ((i + 1 + 50).ToString ())) - (int)DateTime.Now.Subtract (theTime2).TotalSeconds;
				}
			}
		}
		if (!gamelogic_engine.isnotification_block) {
			using(AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
				using(AndroidJavaObject ctx = javaClass.GetStatic<AndroidJavaObject>("ctx")) {
					string[] totalTimeRemain_1 = new string[20];
					for(int i = 0; i<20; i++){
						if(counter_timer_check[i]){ 										
							// The activity returns the remaining seconds for notification i + 51
							// as a string, which int.Parse turns into a number.
							totalTimeRemain_1[i] = ctx.Call<string>("getCallBackOfNotification",i+1+50); // + 50
							get_previous_time[i] = int.Parse (totalTimeRemain_1[i]);
						}
					}
				}
			}
		}
		StartCoroutine("time_sub");
	}

	/// <summary>
	/// Brings every running timer up to date, for example at start-up; a timer with no time left is
	/// completed at once instead of being counted down. Both branches end by restarting time_sub.
	/// </summary>
	public void CallBackTimer(){
		StopCoroutine ("time_sub");
		if (gamelogic_engine.isnotification_block) {
			string[] totalTimeRemain = new string[20];
			long[] saveTime = new long[20];
			for (int i = 0; i < 20; i++) {
				if (counter_timer_check [i]) {
					// With notifications blocked, the duration was saved under the notification
					// number and the start under "Date_2" plus that number, e.g. "51" and
					// "Date_251" for the first counter.
					totalTimeRemain [i] = PlayerPrefs.GetString ((i + 1 + 50).ToString ());			//+ 50
					saveTime [i] = Convert.ToInt64 (PlayerPrefs.GetString ("Date_2" + (i + 1 + 50)));	//+ 50

					DateTime theTime2 = DateTime.FromBinary (saveTime [i]);
					DateTime currentTime2 = System.DateTime.Now;

					TimeSpan ts = currentTime2.Subtract (theTime2);
					int difference = (int)ts.TotalSeconds;
					// Example: 300 seconds saved and 120 elapsed leave 180; at 300 or more elapsed
					// the timer completes.
					if (int.Parse (totalTimeRemain [i]) > difference) {
						int fl = int.Parse (totalTimeRemain [i]) - difference;
						get_previous_time [i] = fl;
					} else {
						get_previous_time [i] = 0;
						counter_timer_check [i] = false;
						// Completion raises the level by one and writes it to the array key, the
						// counter's key and any linked keys. It then deletes the saved duration
						// and start, so the timer is not resumed later.
						upgrade_value[i]++;
						PlayerPrefsX.SetIntArray ("upgrade_value_key2", upgrade_value);
						PlayerPrefs.SetInt (counter_name [i], upgrade_value[i]);
						save_linked_upgrade (i);
						PlayerPrefsX.SetBoolArray ("counter_timer_on2", counter_timer_check);
						if (PlayerPrefs.HasKey ((i + 1 + 50).ToString())) {		//+ 50 
							PlayerPrefs.DeleteKey ((i + 1 + 50).ToString());		//+ 50 
						}
						if (PlayerPrefs.HasKey ("Date_2" + (i + 1 + 50))) {		//+ 50 
							PlayerPrefs.DeleteKey ("Date_2" + (i + 1 + 50));		//+ 50 
						}
					}
				}
			}
		} 	
		else {
			using(AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
				using(AndroidJavaObject ctx = javaClass.GetStatic<AndroidJavaObject>("ctx")) {
					string[] remaining_Time_in_secs = new string[20];
					for(int i = 0; i<20; i++){
						if(counter_timer_check[i]){ 										
							// Here the Android side reports the remaining seconds; 0 or less means
							// the timer is done, and its notification number is passed to
							// stop_notification.
							remaining_Time_in_secs[i] = ctx.Call<string>("getCallBackOfNotification",i+1+50); //remaining time in sec		// + 50
							if (int.Parse (remaining_Time_in_secs [i]) > 0) {
								get_previous_time [i] = int.Parse (remaining_Time_in_secs [i]);
							} else {
								get_previous_time [i] = 0;
								counter_timer_check [i] = false;
								upgrade_value[i]++;
								PlayerPrefsX.SetIntArray ("upgrade_value_key2", upgrade_value);
								PlayerPrefs.SetInt (counter_name [i], upgrade_value[i]);
								save_linked_upgrade (i);
								PlayerPrefsX.SetBoolArray ("counter_timer_on2", counter_timer_check);
								stop_notification (i + 1 + 50); 	//+ 50
							}  
						}
					}
				}
			}
		}
		// StopCoroutine by name stops every running copy, so only one countdown loop is left
		// alive.
		StopCoroutine ("time_sub");
		StartCoroutine ("time_sub");
	}

	/// <summary>
	/// One countdown step: it waits a second, decrements each running timer, and starts a fresh
	/// copy of itself while any timer is still running.
	/// </summary>
	IEnumerator time_sub () {
		yield return new WaitForSeconds (1.0f);
		count_on = 0;
		for (int i = 0; i < 20; i++) {
			if (counter_timer_check [i]) {
				count_on++;
				get_previous_time [i]--;
				// A finished timer is completed as in CallBackTimer and also flags the save for
				// the server. Scene objects are only touched while an object named "mode2_upgrade"
				// exists.
				if (get_previous_time [i] <= 0) {
					min_cal[i] = 0;
					sec_cal[i] = 0;
					get_previous_time [i] = 0;
					counter_timer_check [i] = false;
					upgrade_value[i]++;
					PlayerPrefsX.SetIntArray ("upgrade_value_key2", upgrade_value);
					PlayerPrefs.SetInt (counter_name [i], upgrade_value[i]);
					save_linked_upgrade (i);
					PlayerPrefsX.SetBoolArray ("counter_timer_on2", counter_timer_check);
					SaveData.isSaveDataOnServer = true;
					if (PlayerPrefs.HasKey ((i + 1 + 50).ToString())) {		//+ 50 
						PlayerPrefs.DeleteKey ((i + 1 + 50).ToString());		//+ 50 
					}
					if (PlayerPrefs.HasKey ("Date_2" + (i + 1 + 50))) {		//+ 50 
						PlayerPrefs.DeleteKey ("Date_2" + (i + 1 + 50));		//+ 50 
					}
					if (GameObject.Find ("mode2_upgrade") != null) {
						GameObject.Find("UI Root").GetComponent<upgrade_mode2_ui>().finish_now_stop_prompt();
						GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = "0:00";
						GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on").gameObject.SetActive (false);
						// A counter object carries either upgrade_detail_mode2 or
						// upgrade_buy_items_mode2, and the same fields and calls are applied to
						// whichever one it has.
						if(GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>()!=null)
						{
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>().min_remaining = (int)0;
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>().timer_on  = false;
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>().current_upgrade = upgrade_value[i];
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>().show_effect();
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>().set_updated_counter();
						}else
						{
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode2>().min_remaining = (int)0;
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode2>().timer_on  = false;
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode2>().current_upgrade = upgrade_value[i];
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode2>().show_effect();
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode2>().set_updated_counter();
						}
						GameObject.Find("UI Root").GetComponent<upgrade_mode2_ui>().set_counter_anim_up_true();
						if (!gamelogic_engine.isnotification_block) {
							// The notification is cancelled here only when notifications are not
							// blocked.
							stop_notification (i + 1 + 50);
						}
					}
				} else {
					// Example: 125 seconds gives 2 and 5, shown as "2:05" through the zero padding
					// below.
					min_cal[i] = get_previous_time [i] / 60;
					sec_cal[i] = get_previous_time [i] % 60;
					if (GameObject.Find ("mode2_upgrade") != null) {
						if(GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>()!=null)
						{
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>().timer_on  = true;
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_mode2>().min_remaining = (int)min_cal[i];
						}else
						{
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode2>().timer_on  = true;
							GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items_mode2>().min_remaining = (int)min_cal[i];
						}

						// While the countdown runs, the timer label is shown and the upgrade bars
						// are hidden.
						GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on").gameObject.SetActive (true);
						if(GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("upgrade_anim") != null){
							GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("upgrade_anim").gameObject.SetActive (false);
						}
						if (sec_cal [i] < 10) {
							GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = min_cal [i].ToString () + ":0" + sec_cal [i].ToString ();
						} else {
							GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = min_cal [i].ToString () + ":" + sec_cal [i].ToString ();
						}               
					}
				}
			}
		}

		// Each pass starts the next one, so the loop runs once a second until no timer is left.
		if (count_on == 0) {
			StopCoroutine ("time_sub");
		} else {
			StartCoroutine ("time_sub");
		}
	}
	/// <summary>
	/// Starts the timer for notification number notification_no, which maps to index
	/// notification_no - 51. The third argument is taken as minutes, so 5 gives 300 seconds and 0
	/// falls back to 3, i.e. 180. It stops time_sub and neither sets the running flag nor restarts
	/// the countdown.
	/// </summary>
	public void NotificationCalling(int notification_no, string counter_name, int local_gems_amount){
		StopCoroutine ("time_sub");
		if (local_gems_amount == 0) {
			local_gems_amount = 3;
		}
		get_previous_time [notification_no - 1 - 50] = local_gems_amount * 60;
		// With notifications blocked, the duration and start time are saved for CallBackTimer and
		// only_get_time to read back.
		if (gamelogic_engine.isnotification_block) {

			PlayerPrefs.SetString (notification_no.ToString(),get_previous_time[notification_no-1-50].ToString());		//+ 50
			PlayerPrefs.SetString ("Date_2" + notification_no, System.DateTime.Now.ToBinary().ToString());				//+ 50
		} else {
			// Otherwise cancleNotification and then setupNotification are called with the same
			// number and the delay in seconds.
			using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
				using (AndroidJavaObject ctx = javaClass.GetStatic<AndroidJavaObject>("ctx")) {
					//function(title,text,future time in sec, no, only snooze, only repaint, single repaint,remote view,sound);
					ctx.Call("cancleNotification","Supermarket Tycoon","Some items in your store are updated now",(long)get_previous_time[notification_no-1-50],notification_no,false,true,false,false,false,".wav");
				}
			}
			using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
				using (AndroidJavaObject ctx = javaClass.GetStatic<AndroidJavaObject>("ctx")) {
					//function(title,text,future time in sec, no, only snooze, only repaint, single repaint,remote view,sound);
					ctx.Call("setupNotification","Supermarket Tycoon","Some items in your store are updated now",(long)get_previous_time[notification_no-1-50],notification_no,false,true,false,false,false,".wav");
				}
			}
		}
	}

	/// <summary>
	/// Zeroes the counter's remaining time and passes that 0, with the number, to the activity's
	/// cancleNotification call.
	/// </summary>
	public void stop_notification(int notification_no){
		get_previous_time [notification_no - 1 - 50] = 0;
		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject ctx = javaClass.GetStatic<AndroidJavaObject>("ctx")) {
				//function(title,text,future time in sec, no, only snooze, only repaint, single repaint,remote view,sound);
				ctx.Call("cancleNotification","Supermarket Tycoon","Some items in your store are updated now",(long)get_previous_time[notification_no-1-50],notification_no,false,true,false,false,false,".wav");
			}
		}
	}

	/// <summary>
	/// The baguette, challah bread and hot dog counters also hold bun bread, cookies and lofa bread,
	/// whose level follows theirs, as upgrade_detail_mode2.set_updated_counter keeps it in the shop.
	/// </summary>
	void save_linked_upgrade(int i){
		if (counter_name [i] == "baguette_upgrade") {
			PlayerPrefs.SetInt ("bun_bread_upgrade", upgrade_value [i]);
		} else if (counter_name [i] == "challah_bread_upgrade") {
			PlayerPrefs.SetInt ("cookies_upgrade", upgrade_value [i]);
		} else if (counter_name [i] == "hotdog_upgrade") {
			PlayerPrefs.SetInt ("lofa_bread_upgrade", upgrade_value [i]);
		}
	}

	void save_time(){
		PlayerPrefs.SetString("last_time_play2",System.DateTime.Now.ToBinary().ToString());
	}

	/// <summary>
	/// Each focus event re-reads the remaining times before the countdown continues.
	/// </summary>
	void OnApplicationFocus(){
		only_get_time ();
	}
}
