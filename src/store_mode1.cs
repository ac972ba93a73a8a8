/*
 * Keeps 21 timed upgrades running across scene loads and app sessions and counts them down. Slot i
 * pairs counter_name[i], upgrade_value[i], counter_timer_check[i] and get_previous_time[i], and
 * its PlayerPrefs keys and notification id use i + 1. NotificationCalling starts a timer.
 * CallBackTimer and only_get_time reload remaining seconds from saved stamps or from the Android
 * plugin, depending on gamelogic_engine.isnotification_block. time_sub then ticks once a second.
 * When a slot reaches zero, its level rises by one, is saved and, if the upgrade screen is
 * present, is shown.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class store_mode1 : MonoBehaviour
{

    /// <summary>
    /// Start reads this from the last_time_play key, or writes the key on first run. save_time
    /// overwrites that key with the current time.
    /// </summary>
    DateTime LastTime;

    /// <summary>
    /// The order of this list fixes each upgrade's index and the PlayerPrefs key of its level.
    /// Through i + 1, it also fixes the timer keys, the notification id and the Food_counter
    /// object. The 21 entries match the array lengths below.
    /// </summary>
    string[] counter_name = new string[] {
        "microwave_upgrade",
        "bakery_upgrade",
        "chips_upgrade",
        "cheese_upgrade",
        "fish_upgrade",
        "dew_upgrade",
        "meat_upgrade",
        "salami_upgrade",
        "icecream_upgrade",
        "cabbage_upgrade",
        "pumpkin_upgrade",
        "carrot_upgrade",
        "milk_upgrade",
        "drink_upgrade",
        "juice_upgrade",
        "cleaner_upgrade",
        "basket_upgrade",
        "CCTV_upgrade",
        "AC_upgrade",
        "TV_upgrade",
        "player_upgrade"
    };

    /// <summary>
    /// Remaining seconds per slot. time_sub treats zero or less as finished.
    /// </summary>
    public int[] get_previous_time = new int[21];
    /// <summary>
    /// Upgrade level per slot. It starts at 1 and rises by one each time the slot's timer ends.
    /// </summary>
    public int[] upgrade_value = new int[21];
    /// <summary>
    /// True while a slot's timer runs. It is saved as the counter_timer_on bool array, so running
    /// timers survive a restart.
    /// </summary>
    public bool[] counter_timer_check = new bool[21];

    /// <summary>
    /// Number of running timers seen on the last tick. At zero, time_sub stops rescheduling itself.
    /// </summary>
    int count_on;
    /// <summary>
    /// Minutes and seconds of the remaining time, used to build the m:ss label.
    /// </summary>
    int[] min_cal = new int[21];
    int[] sec_cal = new int[21];

    void Start ()
    {
        // Keeps this object and its ticking coroutine alive across scene loads.
        DontDestroyOnLoad(this);
		
        // DateTime.ToBinary gives a long, which is stored as text and turned back with
        // Convert.ToInt64 and FromBinary.
        if (!PlayerPrefs.HasKey("last_time_play")) {
            LastTime = System.DateTime.Now;
            PlayerPrefs.SetString("last_time_play",LastTime.ToBinary().ToString());
        }
        else {
            long TempTime = Convert.ToInt64(PlayerPrefs.GetString("last_time_play"));
            LastTime = DateTime.FromBinary(TempTime);
        }

        // A fresh install starts every slot at level 1 and saves the whole array.
        if (!PlayerPrefs.HasKey("upgrade_value_key")) {
            for (int i = 0; i < 21; i++) {
                upgrade_value[i] = 1;
            }
            PlayerPrefsX.SetIntArray("upgrade_value_key", upgrade_value);
        }
        else {
            for (int i = 0; i < 21; i++) {
                if (!PlayerPrefs.HasKey(counter_name[i])) {
                    upgrade_value[i] = 1;
                    PlayerPrefs.SetInt(counter_name[i], 1);
                }
                else {
                    upgrade_value[i] = PlayerPrefs.GetInt(counter_name[i]);
                }
            }
            // The loop above still creates any missing per-slot key with 1. The values kept in
            // memory come from the saved array read here.
            upgrade_value = PlayerPrefsX.GetIntArray("upgrade_value_key");
        }

        // On first run, the all-false flags are saved. Otherwise they are restored so that
        // check_time can resume the running timers.
        if (!PlayerPrefs.HasKey("counter_timer_on")) {
            PlayerPrefsX.SetBoolArray("counter_timer_on",counter_timer_check);
        }
        else {
            counter_timer_check = PlayerPrefsX.GetBoolArray("counter_timer_on");
        }

        // Runs after all saved state is loaded, because CallBackTimer reads both
        // counter_timer_check and upgrade_value.
        check_time();
    }

    /// <summary>
    /// Sets cabbage, pumpkin and carrot to level 4 and every other slot to 2, whatever their
    /// current level. The CompensationUpgrade key limits this to once per install.
    /// </summary>
    void Compensation() {
        if (!PlayerPrefs.HasKey("CompensationUpgrade")) {
            for (int i = 0; i < 21; i++) {
                if (counter_name[i] == "cabbage_upgrade" || counter_name[i] == "pumpkin_upgrade" || counter_name[i] == "carrot_upgrade") {
                    upgrade_value[i] = 4;
                    PlayerPrefs.SetInt(counter_name[i], 4);
                }
                else {
                    upgrade_value[i] = 2;
                    PlayerPrefs.SetInt(counter_name[i], 2);
                }
            }
            PlayerPrefsX.SetIntArray("upgrade_value_key", upgrade_value);
            PlayerPrefs.SetInt("CompensationUpgrade", 1);
        }

    }

    /// <summary>
    /// Reloads the timers first, then stamps last_time_play with the current time.
    /// </summary>
    void check_time() {
        CallBackTimer();
        save_time();
    }

    /// <summary>
    /// Called on focus. Reloads remaining seconds for all 21 slots from the Android side, or from
    /// the stored start stamps when notifications are blocked, then
    /// restarts the ticker. The plugin must return integer text, because int.Parse throws on
    /// anything else.
    /// </summary>
    void only_get_time() {
        StopCoroutine("time_sub");
        if (gamelogic_engine.isnotification_block)
        {
            // Zero or less is left for time_sub, which finishes that timer on its next tick.
            for (int i = 0; i < 21; i++)
            {
                if (counter_timer_check[i])
                {
                    // Remaining time is the stored duration minus the seconds elapsed since its
                    // stamp. For example, 300 stored and 120 elapsed gives 180.
                    DateTime oldDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("Date_" + (i + 1))));
                    get_previous_time[i] = int.Parse(PlayerPrefs.GetString((i + 1).ToString())) - (int)DateTime.Now.Subtract(oldDate).TotalSeconds;
                }
            }
        }
        // Unlike CallBackTimer, this path asks the plugin for all 21 slots, including slots with
        // no running timer, and finishes none of them here.
        if (!gamelogic_engine.isnotification_block)
        {
            using (AndroidJavaClass AndroidUnityPlugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {

                using (AndroidJavaObject activityContext = AndroidUnityPlugin.GetStatic<AndroidJavaObject>("ctx"))
                {
                    string[] local_days = new string[21];

                    for (int i = 0; i < 21; i++)
                    {
                        local_days[i] =
                        activityContext.Call<string>("getCallBackOfNotification", i + 1);
                        // time_sub counts down only slots whose flag is set, so values read for
                        // idle slots are left unused in the array.
                        get_previous_time[i] = int.Parse(local_days[i]);
                    }
                }
            }
        }
        StartCoroutine("time_sub");
    }

    /// <summary>
    /// Brings running timers up to date after time away. Slots with time left get their remaining
    /// seconds. Slots that ran out are finished at once: the level rises, the keys are saved and
    /// the stored stamps or notification are cleared. The ticker then restarts.
    /// </summary>
    public void CallBackTimer() {
        StopCoroutine("time_sub");
        if (gamelogic_engine.isnotification_block)
        {
            string[] local_days = new string[21];
            long[] SavedEndTime = new long[21];
            for (int i = 0; i < 21; i++)
            {
                if (counter_timer_check[i])
                {
                    local_days[i] = PlayerPrefs.GetString((i + 1).ToString());
                    SavedEndTime[i] = Convert.ToInt64(PlayerPrefs.GetString("Date_" + (i + 1)));
                    DateTime oldDate = DateTime.FromBinary(SavedEndTime[i]);
                    DateTime newDate = DateTime.Now;
                    TimeSpan difference = newDate.Subtract(oldDate);
                    // The cast truncates to whole seconds, so 90.7 seconds elapsed counts as 90.
                    int diff_spnds = (int)difference.TotalSeconds;
                    // With 300 stored and 120 elapsed, 180 remains. With 300 stored and 300 or
                    // more elapsed, the slot is finished here, because equality falls to the else
                    // branch.
                    if (int.Parse(local_days[i]) > diff_spnds)
                    {
                        int remain_time = int.Parse(local_days[i]) - diff_spnds;
                        get_previous_time[i] = remain_time;
                    }
                    else
                    {
                        get_previous_time[i] = 0;
                        counter_timer_check[i]=false;
                        // The new level is saved both inside the array and under the slot's own
                        // key. save_linked_upgrade then copies it to the paired item.
                        upgrade_value[i]++;
                        PlayerPrefsX.SetIntArray("upgrade_value_key", upgrade_value);
                        PlayerPrefs.SetInt(counter_name[i],upgrade_value[i]);
                        save_linked_upgrade(i);
                        PlayerPrefsX.SetBoolArray("counter_timer_on",counter_timer_check);
                        // Removing the duration and stamp keys leaves no stale start time to
                        // subtract on the next reload.
                        if (PlayerPrefs.HasKey((i + 1).ToString())) {
                            PlayerPrefs.DeleteKey((i + 1).ToString());
                        }
                        if (PlayerPrefs.HasKey("Date_" + (i + 1))) {
                            PlayerPrefs.DeleteKey("Date_" + (i + 1));
                        }
                    }
                }
            }
        }
        else
        {
            using (AndroidJavaClass AndroidUnityPlugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {

                using (AndroidJavaObject activityContext = AndroidUnityPlugin.GetStatic<AndroidJavaObject>("ctx"))
                {
                    string[] local_days = new string[21];

                    for (int i = 0; i < 21; i++)
                    {
                        if (counter_timer_check[i])
                        {
                            // The plugin returns the remaining seconds as text for notification id
                            // i + 1. Zero or less means the timer has run out.
                            local_days[i] = activityContext.Call<string>("getCallBackOfNotification", i + 1);

                            if (int.Parse(local_days[i]) > 0)
                            {
                                get_previous_time[i] = int.Parse(local_days[i]);
                            }
                            else
                            {
                                get_previous_time[i] = 0;
                                counter_timer_check[i] = false;
                                upgrade_value[i]++;
                                PlayerPrefsX.SetIntArray("upgrade_value_key", upgrade_value);
                                PlayerPrefs.SetInt(counter_name[i], upgrade_value[i]);
                                save_linked_upgrade(i);
                                PlayerPrefsX.SetBoolArray("counter_timer_on", counter_timer_check);
                                // Cancels this slot's Android notification and also sets its
                                // remaining time to zero.
                                stop_notification(i+1);
                            }
                        }
                    }
                }
            }
        }
        // Stopping before starting means repeated calls leave a single ticker running.
        StopCoroutine("time_sub");
        StartCoroutine("time_sub");
    }

    /// <summary>
    /// Ticks once a second by rescheduling itself. Each run lowers every running slot by one and
    /// finishes any slot that reaches zero. If the upgrade screen is open, it also shows the m:ss
    /// left on each running Food_counter.
    /// </summary>
    IEnumerator time_sub() {
        yield return new WaitForSeconds(1f);
        count_on = 0;
        for (int i = 0; i < 21; i++) {
            if (counter_timer_check[i]) {
                count_on++;
                // The decrement comes before the check, so a slot loaded with 1 second finishes on
                // the next tick.
                get_previous_time[i]--;
                if (get_previous_time[i] <= 0) {
                    min_cal[i] = 0;
                    sec_cal[i] = 0;
                    get_previous_time[i] = 0;
                    counter_timer_check[i] = false;
                    upgrade_value[i]++;
                    PlayerPrefsX.SetIntArray("upgrade_value_key",upgrade_value);
                    PlayerPrefs.SetInt(counter_name[i], upgrade_value[i]);
                    save_linked_upgrade(i);
                    PlayerPrefsX.SetBoolArray("counter_timer_on",counter_timer_check);
                    SaveData.isSaveDataOnServer=true;
                    if (PlayerPrefs.HasKey((i + 1).ToString())) {
                        PlayerPrefs.DeleteKey((i + 1).ToString());
                    }
                    if (PlayerPrefs.HasKey("Date_" + (i + 1))) {
                        PlayerPrefs.DeleteKey("Date_" + (i + 1));
                    }
                    // Scene objects are changed only while mode1_upgrade exists. A timer that
                    // finishes off-screen changes saved data only.
                    if (GameObject.Find("mode1_upgrade")!=null) {
                        GameObject.Find("UI Root").GetComponent<upgrade_mode1_ui>().finish_now_stop_prompt();
                        GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = "0:00";
                        GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on").gameObject.SetActive(false);
                        // A counter without upgrade_detail_1 is expected to carry
                        // upgrade_buy_items instead. Both get the new level, the effect and the
                        // refresh.
                        if (GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>()!=null) {
                            // This check runs before current_upgrade is overwritten, so it matches
                            // a basket whose shown level was still 1.
                            if (GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().counter_name=="basket"
                                && GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().current_upgrade==1) {
                                GameObject.Find("UI Root").GetComponent<upgrade_mode1_ui>().upgrade_tut_false();
                            }
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().min_remaining = 0;
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().timer_on = false;
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().current_upgrade = upgrade_value[i];
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().show_effect();
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().set_updated_counter();
                        }
                        else {
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items>().min_remaining = 0;
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items>().timer_on = false;
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items>().current_upgrade = upgrade_value[i];
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items>().show_effect();
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items>().set_updated_counter();
                        }
                        GameObject.Find("UI Root").GetComponent<upgrade_mode1_ui>().set_counter_anim_up_true();
                        if (!(gamelogic_engine.isnotification_block)) {
                            stop_notification(i + 1);
                        }
                    }
                }
                else {
                    // For example, 125 seconds gives 2 minutes and 5 seconds, shown as 2:05,
                    // because seconds under 10 get a leading zero.
                    min_cal[i] = get_previous_time[i] / 60;
                    sec_cal[i] = get_previous_time[i] % 60;
                    if (GameObject.Find("mode1_upgrade") != null) {
                        if (GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>() != null) {
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().timer_on = true;
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_detail_1>().min_remaining = min_cal[i];
                        }
                        else {
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items>().timer_on = true;
                            GameObject.Find("Food_counter" + (i + 1)).GetComponent<upgrade_buy_items>().min_remaining = min_cal[i];
                        }
                        GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on").gameObject.SetActive(true);
                        // A counter may lack upgrade_anim, so it is hidden only when found.
                        if (GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("upgrade_anim") != null) {
                            GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("upgrade_anim").gameObject.SetActive(false);
                        }
                        if (sec_cal[i]<10) {
                            GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = min_cal[i].ToString() + ":0" + sec_cal[i].ToString();
                        }
                        else
                            GameObject.Find("Food_counter" + (i + 1)).transform.FindChild("timer_on/timer_value").GetComponent<TextMesh>().text = min_cal[i].ToString() + ":" + sec_cal[i].ToString();
                    }
                }
            }
        }
        // With no running timer, the ticker is not rescheduled. CallBackTimer or only_get_time
        // start it again.
        if (count_on == 0) {
            StopCoroutine("time_sub");
        }
        else
            StartCoroutine("time_sub");
    }

    /// <summary>
    /// Starts a timer of local_gems_amount minutes for the 1-based slot notification_no; for
    /// example, 5 gives 300 seconds. Values outside 1 to 21 throw on the array index. When
    /// notifications are blocked, the duration and a start stamp are saved. Otherwise the Android
    /// notification for this id is cancelled and rescheduled for that many seconds. The ticker is
    /// stopped and no running flag is set here.
    /// </summary>
    public void NotificationCalling(int notification_no,string counter_name,int local_gems_amount) {
        StopCoroutine("time_sub");
        get_previous_time[notification_no - 1] = local_gems_amount * 60;
        if (gamelogic_engine.isnotification_block)
        {
            // The duration is keyed by the bare slot number and the start stamp by Date_ plus the
            // number. CallBackTimer and only_get_time read this pair back.
            PlayerPrefs.SetString(notification_no.ToString(), get_previous_time[notification_no - 1].ToString());
            PlayerPrefs.SetString("Date_" + notification_no, System.DateTime.Now.ToBinary().ToString());
        }
        else
        {
            using (AndroidJavaClass AndroidUnityPlugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {

                using (AndroidJavaObject activityContext = AndroidUnityPlugin.GetStatic<AndroidJavaObject>("ctx"))
                {
                    // Cancelling first leaves a single pending notification for this id when a
                    // timer is restarted.
                    activityContext.Call("cancleNotification", "Supermarket Tycoon", "Some items in your store are updated now", (long)get_previous_time[notification_no - 1], notification_no, false, true, false, false, true, "");
                }
            }

            using (AndroidJavaClass AndroidUnityPlugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {

                using (AndroidJavaObject activityContext = AndroidUnityPlugin.GetStatic<AndroidJavaObject>("ctx"))
                {
                    activityContext.Call("setupNotification", "Supermarket Tycoon", "Some items in your store are updated now", (long)get_previous_time[notification_no - 1], notification_no, false, true, false, false, true, "");
                }
            }
        }
    }
    /// <summary>
    /// Zeroes the slot's remaining time and cancels its Android notification. It calls the plugin
    /// whatever the value of isnotification_block.
    /// </summary>
    public void stop_notification(int notification_no) {
        get_previous_time[notification_no -1]=0;
        using (AndroidJavaClass AndroidUnityPlugin = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {

            using (AndroidJavaObject activityContext = AndroidUnityPlugin.GetStatic<AndroidJavaObject>("ctx"))
            {
                activityContext.Call("cancleNotification", "Supermarket Tycoon", "Some items in your store are updated now", (long)get_previous_time[notification_no - 1], notification_no, false, true, false, false, true, "");
            }
        }
    }

    /// <summary>
    /// The cabbage, pumpkin and carrot counters also hold banana, watermelon and corn, whose level
    /// follows theirs, as upgrade_detail_1.set_updated_counter keeps it in the shop.
    /// </summary>
    void save_linked_upgrade(int i) {
        if (counter_name[i] == "cabbage_upgrade") {
            PlayerPrefs.SetInt("banana_upgrade", upgrade_value[i]);
        }
        else if (counter_name[i] == "pumpkin_upgrade") {
            PlayerPrefs.SetInt("watermelon_upgrade", upgrade_value[i]);
        }
        else if (counter_name[i] == "carrot_upgrade") {
            PlayerPrefs.SetInt("corn_upgrade", upgrade_value[i]);
        }
    }

    void OnApplicationFocus()
    {
        only_get_time();
    }

    public void save_time() {
        DateTime CurrentTime = System.DateTime.Now;
        PlayerPrefs.SetString("last_time_play", CurrentTime.ToBinary().ToString());
    }
}
