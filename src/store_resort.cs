/*
 * Runs the upgrade countdowns for 21 resort counters and keeps them across sessions and scenes.
 * Each counter index i has a remaining-seconds slot, an active flag and an upgrade level, and uses
 * notification id i+101. NotificationCalling arms a timer, and the time_sub coroutine counts it
 * down once a second. At zero, the counter's level rises by one, its state is written to
 * PlayerPrefs and any open counter UI is refreshed. When gamelogic_engine.isnotification_block is
 * true, remaining time is rebuilt from a saved duration and start time; otherwise it is read from
 * the Android activity, which also schedules the matching notification.
 */
using UnityEngine;
using System;
using System.Collections;

public class store_resort : MonoBehaviour {
	DateTime LastTime,currentDate;
	int count_on;
	/// <summary>
	/// Remaining seconds per counter, indexed like counter_name; every loop here reads only the
	/// first 21 of its 50 slots.
	/// </summary>
	public int[] get_previous_time=new int[50];
	public int[] upgrade_value=new int[21];
	/// <summary>
	/// True while a counter's upgrade is counting down; saved as one array under
	/// counter_timer_on_resort.
	/// </summary>
	public bool[] counter_timer_check=new bool[21];
	string[] counter_name=new string[]{"Food1_upgrade","Food2_upgrade","Food3_upgrade","Food4_upgrade","Food5_upgrade","Food6_upgrade","room1_upgrade","room2_upgrade"
		,"room3_upgrade","room4_upgrade","room5_upgrade","room6_upgrade","carpet_upgrade","bench_upgrade"
		,"parrot_upgrade","entry_floor_upgrade","painting_upgrade","reception_upgrade","lamp_upgrade","sofa_upgrade","resort_player_upgrade"};
	int[] min_cal=new int[21];
	int[] sec_cal=new int[21];
	

	void Start () {
		// Keeps this component, and so its running countdown, alive across scene loads.
		DontDestroyOnLoad(this);
		if(!PlayerPrefs.HasKey("last_time_resortplay")){
			LastTime=DateTime.Now;
			PlayerPrefs.SetString("last_time_resortplay",LastTime.ToBinary().ToString());
		}
		else{
			long temp=Convert.ToInt64(PlayerPrefs.GetString("last_time_resortplay"));
			LastTime=DateTime.FromBinary(temp);
		}
		
		// On first run, every counter starts at level 1.
		if(!PlayerPrefs.HasKey("resort_upgrade_value_key")){
			for(int i=0;i<21;i++){
				upgrade_value[i]=1;
			}
			PlayerPrefsX.SetIntArray("resort_upgrade_value_key",upgrade_value);
		}
		else{
			for(int i=0;i<21;i++){
				if(!PlayerPrefs.HasKey(counter_name[i])){
					upgrade_value[i]=1;
					PlayerPrefs.SetInt(counter_name[i],1);
				}
				else{
					upgrade_value[i]=PlayerPrefs.GetInt(counter_name[i]);
				}
			}
			upgrade_value=PlayerPrefsX.GetIntArray("resort_upgrade_value_key");
		}
		if(!PlayerPrefs.HasKey("counter_timer_on_resort")){
			PlayerPrefsX.SetBoolArray("counter_timer_on_resort",counter_timer_check);
		}
		else{
			counter_timer_check=PlayerPrefsX.GetBoolArray("counter_timer_on_resort");
		}

		
		check_time();
		
		
	}
	
	/// <summary>
	/// Brings remaining times up to date, then stamps the current time as the last play time.
	/// </summary>
	void check_time(){
		CallBackTimer();
		save_time();
	}

	/// <summary>
	/// Unlike CallBackTimer, this only reloads the remaining seconds and never finishes a counter
	/// itself. The coroutine is restarted at the end on either path.
	/// </summary>
	void only_get_time(){
		StopCoroutine("time_sub");
		if(gamelogic_engine.isnotification_block){
			// Zero or less is left for time_sub to finish on its next tick.
			for(int i=0;i<21;i++){
				if(counter_timer_check[i]){
					DateTime temp=DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("Date_3"+(i+1+100))));
					// Remaining time is the saved duration minus the seconds since the saved
					// start. For example, 300 saved with 120 elapsed gives 180.
					get_previous_time[i]=int.Parse(PlayerPrefs.GetString((i+1+100).ToString()))-(int)DateTime.Now.Subtract(temp).TotalSeconds;
				}
			}
		}
		if(!gamelogic_engine.isnotification_block){
			// The activity's static ctx object reports each active counter's remaining seconds by
			// id i+101, as a string parsed to an int.
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")){
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")){
					string[] CallOfName=new string[21];
					for(int i=0;i<21;i++){
						if(counter_timer_check[i]){
							CallOfName[i]=jo.Call<string>("getCallBackOfNotification",i+1+100);
							get_previous_time[i]=int.Parse(CallOfName[i]);
						}
					}
				}
			}
		}
		StartCoroutine("time_sub");
	}
	
	/// <summary>
	/// Brings every active counter up to date, finishing those whose time ran out while the game
	/// was closed, before the one-second ticks resume.
	/// </summary>
	public void CallBackTimer(){
		StopCoroutine("time_sub");
		if(gamelogic_engine.isnotification_block){
			string[] local_time=new string[21];
			long[] converted_date=new long[21];
			
			for(int i=0;i<21;i++){
				if(counter_timer_check[i]){
					local_time[i]=PlayerPrefs.GetString((i+1+100).ToString());
					converted_date[i]=Convert.ToInt64(PlayerPrefs.GetString("Date_3"+(i+1+100)));
					DateTime temp=DateTime.FromBinary(converted_date[i]);
					
					DateTime currentdatetime=DateTime.Now;
					TimeSpan difference = currentdatetime.Subtract(temp);
					int sec=(int)difference.TotalSeconds;
					// A counter finishes here once elapsed seconds reach the saved duration. For
					// example, with 300 saved and 400 elapsed, the slot goes to 0, its flag
					// clears, its level rises by one and both keys are deleted.
					if(int.Parse(local_time[i])>sec){
						int getcalltime=int.Parse(local_time[i])-sec;
						get_previous_time[i]=getcalltime;
					}
					else{
						
						get_previous_time[i]=0;
						counter_timer_check[i]=false;
						upgrade_value[i]+=1;

						// The level is saved both in the shared array and under the counter's own
						// key, and the flag array is saved with the cleared flag.
						PlayerPrefsX.SetIntArray("resort_upgrade_value_key",upgrade_value);
						PlayerPrefs.SetInt(counter_name[i],upgrade_value[i]);
						PlayerPrefsX.SetBoolArray("counter_timer_on_resort",counter_timer_check);
						
						// Removing the duration and start keys leaves no old timer for a later
						// read.
						if(PlayerPrefs.HasKey((i+1+100).ToString()))
							PlayerPrefs.DeleteKey((i+1+100).ToString());
						
						if(PlayerPrefs.HasKey("Date_3"+(i+1+100)))
							PlayerPrefs.DeleteKey("Date_3"+(i+1+100));
					}
				}
			}
		}
		else{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")){
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")){
					string[] CallOfName=new string[21];
					for(int i=0;i<21;i++){
						if(counter_timer_check[i]){
							CallOfName[i]=jo.Call<string>("getCallBackOfNotification",i+1+100);
							
							// A value of zero or less from the activity means the timer has run
							// out, so the counter is finished here and its notification cancelled.
							if(int.Parse(CallOfName[i])>0){
								get_previous_time[i]=int.Parse(CallOfName[i]);
							}
							else{
								get_previous_time[i]=0;
								counter_timer_check[i]=false;
								upgrade_value[i]+=1;
	
								PlayerPrefsX.SetIntArray("resort_upgrade_value_key",upgrade_value);
								PlayerPrefs.SetInt(counter_name[i],upgrade_value[i]);
								PlayerPrefsX.SetBoolArray("counter_timer_on_resort",counter_timer_check);
								stop_notification(i+1+100);
							}
						}	
					}
				}
			}
			
		}
		// Stopping first ensures only one copy of time_sub runs after this restart.
		StopCoroutine("time_sub");
		StartCoroutine("time_sub");
	}
	
	/// <summary>
	/// One tick waits a second, subtracts one from each active counter, then starts a fresh copy of
	/// itself, so it loops once a second while any counter is active.
	/// </summary>
	IEnumerator time_sub(){
		yield return new WaitForSeconds(1f);
		// count_on counts the counters active at the start of this tick, including any that finish
		// during it, so one more tick runs before the loop stops.
		count_on=0;
		
		for(int i=0;i<21;i++){
			if(counter_timer_check[i]){
				count_on+=1;
				get_previous_time[i]-=1;
				if(get_previous_time[i]<=0){
					min_cal[i]=0;
					sec_cal[i]=0;
					get_previous_time[i]=0;
					counter_timer_check[i]=false;
					upgrade_value[i]+=1;

					
					PlayerPrefsX.SetIntArray("resort_upgrade_value_key",upgrade_value);
					PlayerPrefs.SetInt(counter_name[i],upgrade_value[i]);
					PlayerPrefsX.SetBoolArray("counter_timer_on_resort",counter_timer_check);
					
					SaveData.isSaveDataOnServer=true;
					
					if(PlayerPrefs.HasKey((i+1+100).ToString()))
						PlayerPrefs.DeleteKey((i+1+100).ToString());
					
					if(PlayerPrefs.HasKey("Date_3"+(i+1+100)))
						PlayerPrefs.DeleteKey("Date_3"+(i+1+100));
					// UI is touched only while an object named resort_upgrade exists. Counter
					// objects are found as all_counters/counter1 to counter21 for indices 0 to 20.
					if(GameObject.Find("resort_upgrade")!=null){
						GameObject.Find("UI Root").GetComponent<upgrade_resort_ui>().finish_now_stop_prompt();
						GameObject.Find("all_counters/counter"+(i+1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text="0:00";
						GameObject.Find("all_counters/counter"+(i+1)).transform.FindChild("timer_on").gameObject.SetActive(false);
						if(GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>()!=null){
							GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>().min_remaining=0;
							GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>().timer_on=false;
							GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>().current_upgrade=upgrade_value[i];
							GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>().show_effect();
							GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>().set_updated_counter();
						}
						GameObject.Find("UI Root").GetComponent<upgrade_resort_ui>().set_counter_anim_up_true();
						if(!gamelogic_engine.isnotification_block){
							stop_notification(i+1+100);
						}
					}
					
				}
				else{
					// Display is minutes and seconds; for example, 125 seconds gives 2 and 5,
					// shown as 2:05 by the zero-padding branch below.
					min_cal[i]=get_previous_time[i]/60;
					sec_cal[i]=get_previous_time[i]%60;
					
					if(GameObject.Find("resort_upgrade")!=null){
						if(GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>()!=null){
							GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>().timer_on=true;
							GameObject.Find("all_counters/counter"+(i+1)).GetComponent<resort_upgrade_detail>().min_remaining=min_cal[i];
						}
						
						GameObject.Find("all_counters/counter"+(i+1)).transform.FindChild("timer_on").gameObject.SetActive(true);
						
						if(GameObject.Find("all_counters/counter"+(i+1)).transform.FindChild("upgrade_anim")!=null){
							GameObject.Find("all_counters/counter"+(i+1)).transform.FindChild("upgrade_anim").gameObject.SetActive(false);
						}
						if(sec_cal[i]<10){
							GameObject.Find("all_counters/counter"+(i+1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text=min_cal[i].ToString()+":0"+sec_cal[i].ToString();
						}
						else{
							GameObject.Find("all_counters/counter"+(i+1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text=min_cal[i].ToString()+":"+sec_cal[i].ToString();
						}
					}
				}
			}
		}
		// With no active counter, no new copy starts, and the loop stays stopped until
		// CallBackTimer or only_get_time starts it again.
		if(count_on==0){
			StopCoroutine("time_sub");
		}
		else{
			
			StartCoroutine("time_sub");
		}
		
	}
	
	/// <summary>
	/// Arms counter notification_no-101 with local_gems_amount minutes, treating 0 as 3. For
	/// example, (105, name, 0) stores 180 seconds in get_previous_time[4]. It stops time_sub
	/// without restarting it.
	/// </summary>
	public void NotificationCalling(int notification_no,string counter_name,int local_gems_amount){
		StopCoroutine("time_sub");
		if(local_gems_amount==0){
			local_gems_amount=3;
		}
		get_previous_time[notification_no-1-100]=local_gems_amount*60;
		// This path saves the duration under the id and the start time under Date_3 plus the id,
		// the pair that CallBackTimer and only_get_time read back.
		if(gamelogic_engine.isnotification_block){
			PlayerPrefs.SetString(notification_no.ToString(),get_previous_time[notification_no-1-100].ToString());
			PlayerPrefs.SetString("Date_3"+notification_no,DateTime.Now.ToBinary().ToString());
		}
		else{
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
				{
					// Any existing notification for this id is cancelled before a new one is set
					// up, passing the remaining seconds as a long.
					jo.Call("cancleNotification","Supermarket Tycoon","Some items in your store are updated now",(long)get_previous_time[notification_no-1-100],notification_no,false,false,false,false,false,".wav");
				}
			}
			
			using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
				{
					jo.Call("setupNotification","Supermarket Tycoon","Some items in your store are updated now",(long)get_previous_time[notification_no-1-100],notification_no,false,false,false,false,false,".wav");
				}
			}
		}
		
	}
	
	/// <summary>
	/// Zeroes the counter's remaining time and cancels its Android notification by id. It calls the
	/// activity regardless of isnotification_block, and its callers here use it only when
	/// notifications are not blocked.
	/// </summary>
	public void stop_notification(int notification_no){
		get_previous_time[notification_no-1-100]=0;
		using(AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx"))
			{
				jo.Call("cancleNotification","Supermarket Tycoon","Some items in your store are updated now",(long)get_previous_time[notification_no-1-100],notification_no,false,false,false,false,false,".wav");
			}
		}
	}
	
	/// <summary>
	/// Saves the current time in DateTime binary form under last_time_resortplay, the format Start
	/// reads back.
	/// </summary>
	public void save_time(){
		PlayerPrefs.SetString("last_time_resortplay",DateTime.Now.ToBinary().ToString());
	}
	
	/// <summary>
	/// Regaining focus re-reads remaining times from the Android notifications or the saved start times, since the
	/// one-second ticks don't run while the app is in the background.
	/// </summary>
	void OnApplicationFocus(){
		only_get_time();
	}

}
