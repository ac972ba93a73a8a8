/*
 * Runs a cashier that is hired for a limited time and sets the static cashier_on_counter flag on
 * customer_manager, customer_manager_mode2 and customer_manager_mode4 to match. A hire is paid in
 * gems for 1, 3 or 7 days, or comes from an in-app purchase, which has no timer. Start creates any
 * missing PlayerPrefs keys. If the first mode-1 level is unlocked, it either checks the stored
 * hire time against the stored day count or, for an in-app hire, turns the cashier on for good. A
 * gem hire stores the hire time, schedules an expiry notification and reads the remaining seconds
 * back, which starts a one-second countdown that clears all hire state when it reaches zero.
 */
using UnityEngine;
using System;
using System.Collections;

public class hire_cashier : MonoBehaviour {

	public GameObject cashier_home_panel,cashier_hireme_panel;
	public UILabel time_lbl;
	/// <summary>
	/// Seconds left on the current hire. get_notification_time sets it and timer_remaining counts
	/// it down.
	/// </summary>
	private int RemainingTime;
	public static DateTime launchingTime;
	public  static DateTime tt;
	/// <summary>
	/// Whole hours and whole seconds since the stored hire time, truncated by the int casts in
	/// chk_cashier_ishired.
	/// </summary>
	private int h1,s1;
	public UILabel gems_lbl;
	private int days,hours,mints,seconds;
	private string hour_string,mint_string,sec_string;
	
// Use this for initialization
	void Start () {
		
		cashier_home_panel.SetActive (false);
		cashier_hireme_panel.SetActive (false);
		
		if(PlayerPrefs.HasKey("isCashierHired_byInapp")==false)
		{
			PlayerPrefsX.SetBool("isCashierHired_byInapp",false);
		}
		
		
		if(PlayerPrefs.HasKey("isCashierHired")==false)
		{
			PlayerPrefsX.SetBool("isCashierHired",false);
		}
		
		
		// An empty string means no hire is recorded, and chk_cashier_ishired treats it as "not
		// hired".
		if(PlayerPrefs.HasKey("cashierHiring_time")==false)
		{
			PlayerPrefs.SetString ("cashierHiring_time",string.Empty);
		}
		
		if(PlayerPrefs.HasKey("cashier_day_count")==false)
		{
			PlayerPrefs.SetInt ("cashier_day_count",0);
		}
		
		home_script.mode1_level_unlock = PlayerPrefsX.GetBoolArray ("mode1_level_unlock_key");
		
		// When the first level is still locked, both panels stay hidden and the cashier flags are
		// left unchanged.
		if(home_script.mode1_level_unlock[0]==true)
		{
			if(PlayerPrefsX.GetBool("isCashierHired_byInapp")==false)
			{
				cashier_home_panel.SetActive (true);
				// Both children start hidden, and chk_cashier_ishired then shows exactly one of
				// them.
				cashier_home_panel.transform.FindChild ("working_time").gameObject.SetActive (false);
				cashier_home_panel.transform.FindChild ("hire_me").gameObject.SetActive (false);
				
				chk_cashier_ishired();
				
			}
			else  if(PlayerPrefsX.GetBool("isCashierHired_byInapp")==true)
			{
				// An in-app hire never expires, so no timer or notification is used and the panels
				// stay hidden.
				cashier_home_panel.transform.FindChild ("working_time").gameObject.SetActive (false);
				cashier_home_panel.transform.FindChild ("hire_me").gameObject.SetActive (false);
				
				customer_manager.cashier_on_counter = true;
				customer_manager_mode2.cashier_on_counter = true;
				customer_manager_mode4.cashier_on_counter = true;
				
				cashier_hireme_panel.SetActive (false);
				cashier_home_panel.SetActive (false);
			}
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		// The flag is reset at once, so this block runs only once each time the flag is set.
		if (StoreManagerScript.isCashierHire == true) {
			StoreManagerScript.isCashierHire = false;
			customer_manager.cashier_on_counter = true;
			customer_manager_mode2.cashier_on_counter = true;
			customer_manager_mode4.cashier_on_counter = true;
			cashier_home_panel.SetActive (false);
			cashier_hireme_panel.SetActive (false);
		}
	
	}
	
	
	void  chk_cashier_ishired()
	{
		
		
		if(PlayerPrefs.GetString("cashierHiring_time")!=string.Empty)
		{
			launchingTime = System.DateTime.Now ;
			
			// The stored value is the decimal text of DateTime.ToBinary from the hire methods.
			// Convert.ToInt64 throws if the text is not numeric.
			long temp = Convert.ToInt64( PlayerPrefs.GetString("cashierHiring_time"));
			
			 tt = DateTime.FromBinary(temp);
			
			System.TimeSpan duration_time=launchingTime-tt;
			
			h1 =(int) duration_time.TotalHours;
			s1= (int) duration_time.TotalSeconds;
			
			// Example: on a 3-day hire with 50 hours gone, 50 < 72, so the remaining time is
			// 259200 - 180000 = 79200 seconds, which is 22 hours.
			if(h1<(24*PlayerPrefs.GetInt("cashier_day_count")))
			{
				
				PlayerPrefsX.SetBool("isCashierHired",true);
				
				int remaining_time_in_seconds=(24*PlayerPrefs.GetInt("cashier_day_count")*3600)-s1;
				
				// The notification is rescheduled with the time left, and reading it back through
				// get_notification_time starts the countdown.
				snd_notification(remaining_time_in_seconds);
				get_notification_time();
				
				cashier_home_panel.transform.FindChild ("working_time").gameObject.SetActive (true);
				cashier_home_panel.transform.FindChild ("hire_me").gameObject.SetActive (false);
				
				customer_manager.cashier_on_counter = true;
				
				customer_manager_mode2.cashier_on_counter = true;
				
				customer_manager_mode4.cashier_on_counter = true;
			}
			else if(h1>=(24*PlayerPrefs.GetInt("cashier_day_count")))
			{
				cashier_home_panel.transform.FindChild ("working_time").gameObject.SetActive (false);
				cashier_home_panel.transform.FindChild ("hire_me").gameObject.SetActive (true);
				
				customer_manager.cashier_on_counter = false;
				
				customer_manager_mode2.cashier_on_counter = false;
				
				customer_manager_mode4.cashier_on_counter = false;
				
				PlayerPrefs.SetInt ("cashier_day_count",0);
				PlayerPrefs.SetString ("cashierHiring_time",string.Empty);
				
				
				if(PlayerPrefs.HasKey("71"))
				{
					PlayerPrefs.DeleteKey ("71");
				}
				if(PlayerPrefs.HasKey("Date_71"))
				{
					PlayerPrefs.DeleteKey ("Date_71");
				}
				
			}
			
			
			
		}
		
		
		else
		{
			
			cashier_home_panel.transform.FindChild ("working_time").gameObject.SetActive (false);
			cashier_home_panel.transform.FindChild ("hire_me").gameObject.SetActive (true);
			
			customer_manager.cashier_on_counter = false;
			
			customer_manager_mode2.cashier_on_counter = false;
			
			customer_manager_mode4.cashier_on_counter = false;
			
			PlayerPrefs.SetInt ("cashier_day_count",0);
			PlayerPrefs.SetString ("cashierHiring_time",string.Empty);
			
			if(PlayerPrefs.HasKey("71"))
			{
				PlayerPrefs.DeleteKey ("71");
			}
			if(PlayerPrefs.HasKey("Date_71"))
			{
				PlayerPrefs.DeleteKey ("Date_71");
			}
			
		}
		
	}
	
	
	//.........................................................notification works
	void snd_notification(long time_count)
	{
		
		// When notifications are blocked, the duration and start time are saved under "71" and
		// "Date_71" so get_notification_time can work out the time left. Otherwise the Android
		// plugin schedules notification 71.
		if(gamelogic_engine.isnotification_block==true)
		{
			PlayerPrefs.SetString ("71",time_count.ToString ());
			PlayerPrefs.SetString("Date_71",DateTime.Now.ToBinary ().ToString ());
		}
		else {
			using (AndroidJavaClass jclass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity"))
			using(AndroidJavaObject jobject = jclass.GetStatic<AndroidJavaObject>("ctx")) 
			{
				jobject.Call ("setupNotification", "Supermarket Tycoon", "Cashier's time is over", time_count, 71 , true, true, false , false , true , "");
			}
		}
		
	}
	
	
	void hire_1Day()
	{
		// The hire costs 5 gems. With fewer gems the method does nothing.
		if(PlayerPrefs.GetInt ("Total_gem") >= 5)
		{
			PlayerPrefs.SetInt ("Total_gem", PlayerPrefs.GetInt ("Total_gem") - 5);
		gems_lbl.text=PlayerPrefs.GetInt("Total_gem").ToString();
		PlayerPrefsX.SetBool("isCashierHired",true);
		PlayerPrefs.SetInt ("cashier_day_count",1);
		
		// Saves the hire time for chk_cashier_ishired to check on the next Start.
		PlayerPrefs.SetString("cashierHiring_time",DateTime.Now.ToBinary().ToString());
			// 86400 seconds is one day.
			snd_notification(24*3600);
		get_notification_time();
		cashier_home_panel.transform.FindChild ("working_time").gameObject.SetActive (true);
		cashier_home_panel.transform.FindChild ("hire_me").gameObject.SetActive (false);
		
		cashier_hireme_panel.SetActive (false);
		}
		
	}
	
	
	void hire_3Day()
	{
		// 11 gems buy 259200 seconds. The long literals keep the product a long.
		if(PlayerPrefs.GetInt ("Total_gem") >= 11)
		{
			PlayerPrefs.SetInt ("Total_gem", PlayerPrefs.GetInt ("Total_gem") - 11);
		gems_lbl.text=PlayerPrefs.GetInt("Total_gem").ToString();
		PlayerPrefsX.SetBool("isCashierHired",true);
		PlayerPrefs.SetInt ("cashier_day_count",3);
		PlayerPrefs.SetString("cashierHiring_time",DateTime.Now.ToBinary().ToString());
			snd_notification(3l*24l*3600l);
		get_notification_time();
		cashier_home_panel.transform.FindChild ("working_time").gameObject.SetActive (true);
		cashier_home_panel.transform.FindChild ("hire_me").gameObject.SetActive (false);
		
		cashier_hireme_panel.SetActive (false);
		}
		
	}
	
	
	void hire_7Day()
	{
		// 21 gems buy 604800 seconds, which is seven days.
		if(PlayerPrefs.GetInt ("Total_gem") >= 21)
		{
			PlayerPrefs.SetInt ("Total_gem", PlayerPrefs.GetInt ("Total_gem") - 21);
		gems_lbl.text=PlayerPrefs.GetInt("Total_gem").ToString();
		PlayerPrefsX.SetBool("isCashierHired",true);
		PlayerPrefs.SetInt ("cashier_day_count",7);
		PlayerPrefs.SetString("cashierHiring_time",DateTime.Now.ToBinary().ToString());
		//notification fire
			snd_notification(7l*24l*3600l);
		get_notification_time();
		cashier_home_panel.transform.FindChild ("working_time").gameObject.SetActive (true);
		cashier_home_panel.transform.FindChild ("hire_me").gameObject.SetActive (false);
		
		cashier_hireme_panel.SetActive (false);
		}
		
	}
	
	
	void get_notification_time()
	{
		
		// In this path the time left is the stored duration minus the seconds since "Date_71".
		// Example: 86400 stored and 100 seconds gone gives 86300. int.Parse throws if "71" is
		// missing.
		if(gamelogic_engine.isnotification_block==true)
		{
			string time_string= PlayerPrefs.GetString("71");
			
			long temp=Convert.ToInt64(PlayerPrefs.GetString("Date_71"));
			
			DateTime oldDate=DateTime.FromBinary(temp);
			
			DateTime newDate = System.DateTime.Now;
			
			TimeSpan difference = newDate.Subtract(oldDate);
			
			
			int elapsed_time=(int)difference.TotalSeconds;
			
			if(int.Parse(time_string)>elapsed_time)
			{
				
				int remaining_time=int.Parse(time_string)-elapsed_time;
				
				RemainingTime=remaining_time;
				
			}
			else
			{
				RemainingTime=0;
			}
		}
		else{
		using (AndroidJavaClass jclass = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) 
		{
			using(AndroidJavaObject jobject = jclass.GetStatic<AndroidJavaObject>("ctx")) 
			{
				// The plugin returns the seconds left for notification 71 as a string.
				string time_string=jobject.Call<string> ("getCallBackOfNotification", 71);
				
				
				if(int.Parse(time_string)>0)
				{
					RemainingTime=int.Parse(time_string);
				}
				else
				{
					RemainingTime=0;
				}
			}
		
			}
		}
		
		
		// A positive remainder starts the countdown and turns the cashier on. This is how the gem
		// hire methods, which do not set the flags themselves, put the cashier on the counter.
		if(RemainingTime>0)
		{
			
			StartCoroutine("timer_remaining");
			customer_manager.cashier_on_counter = true;
			customer_manager_mode2.cashier_on_counter = true;
			customer_manager_mode4.cashier_on_counter = true;
		}
		else
		{
			// With nothing left, the chain is stopped and every stored hire key is cleared.
			StopCoroutine("timer_remaining");
			
			PlayerPrefsX.SetBool("isCashierHired",false);
			
			customer_manager.cashier_on_counter = false;
			
			customer_manager_mode2.cashier_on_counter = false;
			
			customer_manager_mode4.cashier_on_counter = false;
			
			
			
			PlayerPrefs.SetInt ("cashier_day_count",0);
			
			PlayerPrefs.SetString ("cashierHiring_time",string.Empty);
			
			if(PlayerPrefs.HasKey("71"))
			{
				PlayerPrefs.DeleteKey ("71");
			}
			
			if(PlayerPrefs.HasKey("Date_71"))
			{
				PlayerPrefs.DeleteKey ("Date_71");
			}
		}
		
	}
	
	IEnumerator  timer_remaining ()
	{
		
		// Splits RemainingTime into days, hours, minutes and seconds. Example: 90061 gives 1 day,
		// 1 hour, 1 minute and 1 second, shown as 01:01:01:01.
		days = RemainingTime/(24*60*60);
		
		hours = (RemainingTime-(days*24*60*60))/(60*60);
		
		mints =( RemainingTime-(days*24*60*60)-(hours*60*60))/60;
		
		seconds = (RemainingTime-(days*24*60*60)-(hours*60*60)-(mints*60));
		
		if(hours<10)
		{
			hour_string="0"+hours.ToString();
			
		}
		else{
			hour_string=hours.ToString();
		}
		if(mints<10)
		{
			mint_string="0"+mints.ToString();
			
		}
		
		else{
			mint_string=mints.ToString();
		}
		if(seconds<10)
		{
			sec_string="0"+seconds.ToString();
			
		}
		
		else{
			sec_string=seconds.ToString();
		}
		
		// Days always get one leading "0". Hours, minutes and seconds are padded to two digits
		// above.
		time_lbl.text="0"+days.ToString()+":"+hour_string+":"+mint_string+":"+sec_string;
		
		// The label is refreshed, then the coroutine waits one second before decrementing.
		yield return new WaitForSeconds(1);
		
		if(RemainingTime>0)
		{
			RemainingTime -- ;
			
			
			// Each run starts the next one by name instead of looping, so
			// StopCoroutine("timer_remaining") in get_notification_time can end the chain.
			StartCoroutine("timer_remaining");
		}
		else
		{
			// At zero, the display has already shown all zeros. Now the hire is cleared and a
			// server save is requested.
			StopCoroutine("timer_remaining");
			
			PlayerPrefsX.SetBool("isCashierHired",false);
			
			PlayerPrefs.SetInt ("cashier_day_count",0);
			
			PlayerPrefs.SetString ("cashierHiring_time",string.Empty);
			
			customer_manager.cashier_on_counter = false;
			
			customer_manager_mode2.cashier_on_counter = false;

			customer_manager_mode4.cashier_on_counter = false;

			SaveData.isSaveDataOnServer = true;
			
			if(PlayerPrefs.HasKey("71"))
			{
				PlayerPrefs.DeleteKey ("71");
			}
			if(PlayerPrefs.HasKey("Date_71"))
			{
				PlayerPrefs.DeleteKey ("Date_71");
			}
			
		}
	}
	
	void hire_me_btn()
	{
		cashier_hireme_panel.SetActive (true);
		
		// Puts the store price at index 12 on the in-app hire button each time the panel opens.
		cashier_hireme_panel.transform.FindChild ("bg/hire_inApp/hire_btn/Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [12];
	}
	
	void hire_cross_btn()
	{
		cashier_hireme_panel.SetActive (false);
	}
	
	void cashier_hire()
	{
		// Passes the purchase to inAppScript on the INAppHandler object, which must exist in the
		// scene.
		GameObject.Find ("INAppHandler").GetComponent<inAppScript> ().cashier_hire ();
	}
}
