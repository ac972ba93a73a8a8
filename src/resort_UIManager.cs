/*
 * Runs the HUD and the end-of-level flow for one resort level. Start resets the static flags,
 * translates the labels, works out three money thresholds from the level manager's max_money,
 * fills the countdown from level_time and starts a timer coroutine that restarts itself every
 * second. The level ends when that timer finds no customers left after time-out, or when another
 * script calls comp_level_category. Either way the player is frozen and a short rating prompt
 * appears. That prompt closes on its own after five seconds or when a button is tapped, and
 * after_shown_stop_timer then shows the results panel, saves stars and unlocks the next level.
 * Pausing switches Time.timeScale, the counter colliders and the touch-blocking sprite together.
 */
using UnityEngine;
using System.Collections;

public class resort_UIManager : MonoBehaviour {
    /// <summary>
    /// Set in counter_amount_anim to the player's running total, not to each payment.
    /// </summary>
    public UILabel cash_amount_label; // Level UI
    public GameObject time_label; // Level UI

    public GameObject level_comp_prompt; // PopUp UI

    public GameObject pause_pmpt; // PopUp UI
    public GameObject brief_panel; // PopUp UI

    public GameObject level_fail_panel; // PopUp UI

    public GameObject rate_us_prompt; // PopUp UI

    /// <summary>
    /// Switched on whenever a popup, pause or result prompt is open and off when gameplay resumes,
    /// so taps behind the popup do nothing.
    /// </summary>
    public GameObject sprite_no_touch; // Helper UI Panel
    public GameObject pause_btn; // Level UI
    public GameObject money_bg; // Level UI
    public GameObject time_bg; // Level UI

    public Sprite yellow_star1;
    public Sprite yellow_star2;
    /// <summary>
    /// The brown sprites replace the second and third star images in the completion panel for stars
    /// that were not earned.
    /// </summary>
    public Sprite brown_star1;
    public Sprite brown_star2;

    /// <summary>
    /// Prefab spawned once for each payment in counter_amount_anim and destroyed five seconds
    /// later.
    /// </summary>
    public GameObject coin_animation;

    /// <summary>
    /// Looked up in Start on the "customer_manager" object. It supplies max_money, level_time and
    /// level_target, so Start must set it before anything reads those values.
    /// </summary>
    Level_manager_resort level_mag_obj;

    /// <summary>
    /// Money thresholds set in Start. Collected money at or above a threshold earns that rating,
    /// and below one_star_amount the level fails. Example: with max_money 1000 on level 5 they are
    /// 500, 700 and 900.
    /// </summary>
    int one_star_amount;
    int two_star_amount;
    int three_star_amount;

    /// <summary>
    /// Each entry must carry a BoxCollider2D. The set_counter_collider_* methods enable or disable
    /// all of them at once to allow or block taps on the counters.
    /// </summary>
    public GameObject[] all_collider_go;

    public GameObject tutorial_panel; // Tutorial Panel
    /// <summary>
    /// Four slots. Start shows each slot only when its purchase flag is set, in the order food1,
    /// food2, food3, food5.
    /// </summary>
    public GameObject[] foodCounter;

    /// <summary>
    /// Seconds left in the level. The timer counts it down and it never goes below zero.
    /// </summary>
    int time_seconds;


    /// <summary>
    /// Start sets this back to 3, so any value set in the inspector is replaced at run time.
    /// </summary>
    public int mode_no = 3; 

    /// <summary>
    /// Static fields keep their value across scene loads, so Start clears this and the two below it
    /// for each new level.
    /// </summary>
    public static bool customer_stopped = false;

    /// <summary>
    /// Set by the timer when time has run out and no customer counted in customer_leftAfterTime
    /// remains. The result prompts then show the time-out label.
    /// </summary>
    public static bool customer_stopped_fail_level;

    /// <summary>
    /// Filled at time-out with the number of tagged customers whose resort_wayHolder has no
    /// customer_parent. A value of zero ends the level from inside the timer.
    /// </summary>
    public static int customer_leftAfterTime;

    /// <summary>
    /// The rating or fail prompt shown most recently. go_false and after_shown_stop_timer hide it
    /// before the full results panel opens.
    /// </summary>
    GameObject pmt_false_go;

    /// <summary>
    /// Statics are reset first because they keep their value from the previous level. The
    /// thresholds and the timer rely on level_mag_obj, so the lookup comes before them.
    /// </summary>
    void Start()
    {
        customer_leftAfterTime = 0;
        time_seconds = 0;
        customer_stopped_fail_level = false;

        // Creates the tutorial flag only if it has never been saved, so a false value saved later
        // is not turned back on.
        if (!PlayerPrefs.HasKey("isResortTutorial"))
            PlayerPrefsX.SetBool("isResortTutorial", true);

        // GameObject.Find only returns active objects. If "customer_manager" is missing or
        // inactive, the GetComponent call throws and Start stops here.
        level_mag_obj = GameObject.Find("customer_manager").GetComponent<Level_manager_resort>();

        // Runs before the panels are hidden. FindChild also finds inactive children, so
        // translating the labels does not depend on which panels are visible.
        lang_change();

        customer_stopped = false;

        mode_no = 3;

        level_comp_prompt.SetActive(false);
        level_fail_panel.SetActive(false);

        // Started by name, like the timer, so StopCoroutine with the same string could stop it.
        StartCoroutine("btn_anin_start");
        // Hides the loading panel left over from the loading scene once this scene is running. The
        // lookup runs twice: once to check that the object exists and once to use it.
        if (GameObject.Find("Loading_root") != null)
            GameObject.Find("Loading_root").transform.FindChild("LoadingPanel").gameObject.SetActive(false);

        // Threshold percentages get stricter by level band: 50/70/90 for levels 1 to 10, 70/80/95
        // for 11 to 20 and 80/90/95 after that. The int cast truncates, so max_money 333 on level
        // 15 gives 233 (233.1), 266 and 316.
        if ((home_script.mode3_level_no <= 10))
        {
            one_star_amount = (int)((0.5f) * level_mag_obj.max_money);
            two_star_amount = (int)((0.7f) * level_mag_obj.max_money);
            three_star_amount = (int)((0.9f) * level_mag_obj.max_money);
        }
        else if ((home_script.mode3_level_no > 10) && (home_script.mode3_level_no <= 20))
        {
            one_star_amount = (int)((0.7f) * level_mag_obj.max_money);
            two_star_amount = (int)((0.8f) * level_mag_obj.max_money);
            three_star_amount = (int)((0.95f) * level_mag_obj.max_money);
        }
        else {
            one_star_amount = (int)((0.8f) * level_mag_obj.max_money);
            two_star_amount = (int)((0.9f) * level_mag_obj.max_money);
            three_star_amount = (int)((0.95f) * level_mag_obj.max_money);
        }

        // The tutorial runs only on level 1 while the saved flag is true. It turns off every
        // counter collider so the tutorial steps can enable the ones they need, and it translates
        // the call-out texts.
        if (home_script.mode3_level_no == 1) {
            if (PlayerPrefsX.GetBool("isResortTutorial"))
            {
                set_counter_collider_false();
                lang_change_tutorial();
            }
        }
        // Index 3 of foodCounter is tied to "food5_buy", not "food4_buy". Each slot is set active
        // or inactive explicitly, so the scene's starting state does not matter.
        if (PlayerPrefsX.GetBool("food1_buy"))
            foodCounter[0].SetActive(true);
        else
            foodCounter[0].SetActive(false);
        if (PlayerPrefsX.GetBool("food2_buy"))
            foodCounter[1].SetActive(true);
        else
            foodCounter[1].SetActive(false);
        if (PlayerPrefsX.GetBool("food3_buy"))
            foodCounter[2].SetActive(true);
        else
            foodCounter[2].SetActive(false);
        if (PlayerPrefsX.GetBool("food5_buy"))
            foodCounter[3].SetActive(true);
        else
            foodCounter[3].SetActive(false);

        // The label stays as authored until the first tick, one second in, because only the timer
        // writes it.
        time_seconds = level_mag_obj.level_time;

        // Must be started by its string name, because the timer itself and the end-of-level
        // methods stop it with StopCoroutine("timer").
        StartCoroutine("timer");
    }
    /// <summary>
    /// Hides the pause button and the money and time backgrounds, then shows them one at a time 0.1
    /// s apart. Each time it raises SoundHandler.isButton_popup. WaitForSeconds uses scaled time,
    /// so this waits while Time.timeScale is 0.
    /// </summary>
    IEnumerator btn_anin_start()
    {
        pause_btn.SetActive(false);
        money_bg.SetActive(false);
        time_bg.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        pause_btn.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        money_bg.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        time_bg.SetActive(true);
        SoundHandler.isButton_popup = true;
    }
    /// <summary>
    /// Time.timeScale is a global setting that outlives the scene, so it is put back to 1 before
    /// the reload. Otherwise a restart from the pause menu would start the level frozen. The level
    /// is reloaded through "blank_scene_switch", with scene_load_name naming the real target.
    /// </summary>
    void restart()
    {
        gamelogic_engine.Hide_Ads();
        Time.timeScale = 1;
        PlayerPrefs.SetInt("current_level_mode3", home_script.mode3_level_no);
        loadingScript.loading_bar_anim = true;
        gamelogic_engine.scene_load_name = "resort_store";
        Application.LoadLevel("blank_scene_switch");
    }
    /// <summary>
    /// Increments the static level number before saving it, so the reloaded store scene opens the
    /// next level. No upper bound is checked here; on level 50 the completion panel hides the
    /// next_level button instead.
    /// </summary>
    void next_level()
    {
        gamelogic_engine.Hide_Ads();
        Time.timeScale = 1;
        home_script.mode3_level_no++;
        PlayerPrefs.SetInt("current_level_mode3", home_script.mode3_level_no);
        loadingScript.loading_bar_anim = true;
        gamelogic_engine.scene_load_name = "resort_store";
        Application.LoadLevel("blank_scene_switch");
    }
    /// <summary>
    /// Goes back to the home scene through the same switch scene. It only resets timeScale and does
    /// not hide ads the way restart and next_level do.
    /// </summary>
    void home()
    {
        Time.timeScale = 1;
        loadingScript.loading_bar_anim = true;
        gamelogic_engine.scene_load_name = "home";
        Application.LoadLevel("blank_scene_switch");
    }
    /// <summary>
    /// Undoes pause: hides ads and the blocker, restarts time, enables the counters and closes the
    /// pause prompt.
    /// </summary>
    void resume()
    {
        gamelogic_engine.Hide_Ads();
        sprite_no_touch.SetActive(false);
        Time.timeScale = 1;
        set_counter_collider_true();
        pause_pmpt.SetActive(false);
    }
    /// <summary>
    /// Fills the briefing with the level target and resort_customer_manager.level_com_check as the
    /// customers-left count, and blocks touches while it is shown. It does not change
    /// Time.timeScale, so the countdown keeps running.
    /// </summary>
    void brief_btn()
    {
        sprite_no_touch.SetActive(true);
        brief_panel.transform.FindChild("Panel/target_value").GetComponent<UILabel>().text = level_mag_obj.level_target.ToString();
        brief_panel.transform.FindChild("Panel/customer_value").GetComponent<UILabel>().text = (resort_customer_manager.level_com_check).ToString();
        brief_panel.SetActive(true);
    }
    void close_brief()
    {
        gamelogic_engine.Hide_Ads();
        sprite_no_touch.SetActive(false);
        brief_panel.SetActive(false);
    }
    /// <summary>
    /// Colliders are disabled and the blocker shown before time is stopped, so no counter tap slips
    /// through. The timer coroutine also stops, because its WaitForSeconds uses scaled time.
    /// </summary>
    void pause()
    {
        set_counter_collider_false();
        sprite_no_touch.SetActive(true);
        Time.timeScale = 0;
        pause_pmpt.SetActive(true);
        gamelogic_engine.UnHide_Ads();
    }
    /// <summary>
    /// Raises the sound flag, refreshes the cash label from the player's total, and spawns a coin
    /// effect at "&lt;room_name&gt;/coin_place" when that object exists. Otherwise the coin stays
    /// where the prefab put it. The amount argument is not read.
    /// </summary>
    public void counter_amount_anim(int amount, string room_name)
    {
        SoundHandler.isamount_transfer = true;
        cash_amount_label.text = GameObject.Find("Player").GetComponent<resort_player>().player_collect_money.ToString();
        GameObject gg = (GameObject)Instantiate(coin_animation);
        if (GameObject.Find(room_name + "/coin_place") != null)
        {
            gg.transform.position = GameObject.Find(room_name + "/coin_place").transform.position;
        }
        Destroy(gg, 5);
    }
    /// <summary>
    /// Stops the countdown first so the timer cannot also end the level. Then it freezes the player
    /// by suspending the waypoint mover and disabling the player, the mover and the sprite
    /// animator.
    /// </summary>
    public void comp_level_category()        // For results and Next level
    {
        StopCoroutine("timer");

        // A counter kept on gamelogic_engine, raised once for each finished level here and in
        // stop_timer.
        gamelogic_engine.show_fulladscounter++;
        set_counter_collider_false();
        GameObject.Find("Player").GetComponent<resort_wayPointMover>().suspended = true;
        GameObject.Find("Player").GetComponent<resort_player>().enabled = false;
        GameObject.Find("Player").GetComponent<resort_wayPointMover>().enabled = false;
        GameObject.Find("Player").transform.FindChild("p_img").GetComponent<Animator>().enabled = false;

        // Ratings are checked from the highest down, so exactly one prompt opens. Example: with
        // thresholds 500/700/900, collecting 750 fails the 900 check, passes the 700 check and
        // shows comp_prompt2 with the particles.
        resort_player player_gg = GameObject.Find("Player").GetComponent<resort_player>();
        if (player_gg.player_collect_money >= one_star_amount)
        {
            SoundHandler.SoundChange_levelcomp = true;
            if (player_gg.player_collect_money >= three_star_amount)
            {
                transform.FindChild("comp_prompt1").gameObject.SetActive(true);
                GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(true);
                pmt_false_go = transform.FindChild("comp_prompt1").gameObject;
            }
            else if (player_gg.player_collect_money >= two_star_amount)
            {
                transform.FindChild("comp_prompt2").gameObject.SetActive(true);
                GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(true);
                pmt_false_go = transform.FindChild("comp_prompt2").gameObject;
            }
            else if (player_gg.player_collect_money >= one_star_amount)
            {
                transform.FindChild("comp_prompt3").gameObject.SetActive(true);
                GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(true);
                pmt_false_go = transform.FindChild("comp_prompt3").gameObject;
            }
            
        }
        else
        {
            // Failure plays the fail sound. The time-out label is explicitly switched on or off,
            // so its state from an earlier level does not carry over.
            SoundHandler.SoundChange_fail = true;
            if (customer_stopped_fail_level)
                transform.FindChild("fail_prompt/Panel/ops_time_out").gameObject.SetActive(true);
            else
                transform.FindChild("fail_prompt/Panel/ops_time_out").gameObject.SetActive(false);
            
            transform.FindChild("fail_prompt").gameObject.SetActive(true);
            pmt_false_go = transform.FindChild("fail_prompt").gameObject;
        }
        // Blocks touches behind the prompt. go_false then closes it after five seconds unless a
        // prompt button has already done so.
        sprite_no_touch.SetActive(true);
        StartCoroutine(go_false(pmt_false_go));
    }
    GameObject[] customer_tl;
    /// <summary>
    /// Each run waits one scaled second, takes one second off and starts a fresh copy of itself, so
    /// pausing with timeScale 0 freezes the countdown. Example: 125 s left becomes 124, which is 2
    /// min 4 s and shows as "02:04".
    /// </summary>
    IEnumerator timer() 
    {
        yield return new WaitForSeconds(1);
        if (time_seconds>0) {
            time_seconds--;
            // Integer division and remainder split the seconds. A single digit gets a leading
            // zero, and more than 99 minutes would show three digits.
            mint_count = time_seconds / 60;
            sec_count = time_seconds % 60;
            if (mint_count < 10)
                mint_string = "0" + mint_count;
            else
                mint_string = "" + mint_count;
            if (sec_count < 10)
                sec_string = "0" + sec_count;
            else
                sec_string = "" + sec_count;

            time_label.GetComponent<UILabel>().text = mint_string + ":" + sec_string ;

            StartCoroutine("timer");
        }
        else
        {
            // At zero the timer does not restart itself. It marks
            // resort_customer_manager.isTimeOut and counts the tagged customers that have no
            // customer_parent.
            time_seconds = 0;
            StopCoroutine("timer");

            resort_customer_manager.isTimeOut = true;
            // FindGameObjectsWithTag only returns active objects. Each one must have a
            // resort_wayHolder, or the loop throws.
            customer_tl = GameObject.FindGameObjectsWithTag("customer");
            foreach (GameObject gg1 in customer_tl)
            {
                if (gg1.GetComponent<resort_wayHolder>().customer_parent == null)
                    customer_leftAfterTime++;
            }

            // The level is ended here only when no such customer is found. The flag makes the fail
            // prompt show the time-out label, and stop_timer shows the rating prompt. With one or
            // more counted, the level is not ended from here.
            if (customer_leftAfterTime == 0)
            {
                customer_stopped_fail_level = true;
                stop_timer();
            }
            
        }
    }

    int sec_count = 0, mint_count = 0;
    string sec_string, mint_string;
    /// <summary>
    /// Waits five scaled seconds. The activeSelf check skips the results if a prompt button has
    /// already hidden the prompt and called after_shown_stop_timer, so the results panel opens only
    /// once.
    /// </summary>
    IEnumerator go_false(GameObject go)
    {
        yield return new WaitForSeconds(5);
        if (go.activeSelf)
        {
            go.SetActive(false);
            after_shown_stop_timer();
        }
    }
    /// <summary>
    /// Second stage of the end-of-level flow, reached from go_false or from one of the *_img_false
    /// button handlers. It hides the particles and the short prompt, then opens the completion or
    /// failure panel based on the same one_star_amount test.
    /// </summary>
    public void after_shown_stop_timer() {
        GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(false);
        pmt_false_go.SetActive(false);
        SoundHandler.isopen_prompt = true;
        GameObject go;
        resort_player player_gg = GameObject.Find("Player").GetComponent<resort_player>();
        if (player_gg.player_collect_money >= one_star_amount)
        {
            go = level_comp_prompt;
            SaveData.isSaveDataOnServer = true;
            // All three stars are deactivated and reactivated at the end, after their sprites and
            // animators are set, so each enabled animator starts fresh when its star turns back
            // on.
            go.transform.FindChild("Panel/star1").gameObject.SetActive(false);
            go.transform.FindChild("Panel/star2").gameObject.SetActive(false);
            go.transform.FindChild("Panel/star3").gameObject.SetActive(false);

            // Adds this level's money to the lifetime total before submitting it. The total is
            // saved even when the leaderboard call does not submit.
            int total_sco = PlayerPrefs.GetInt("Total_money");
            total_sco = total_sco + player_gg.player_collect_money;
            PlayerPrefs.SetInt("Total_money", total_sco);
            submit_score(total_sco);

            // Earnings exclude the bonus so the two lines add up to the money collected. Example:
            // 820 collected with a 120 bonus shows 700 and 120.
            go.transform.FindChild("Panel/earning_value").GetComponent<UILabel>().text = (player_gg.player_collect_money - resort_customer_manager.bonus_amount).ToString();
            go.transform.FindChild("Panel/bonus_value").GetComponent<UILabel>().text = resort_customer_manager.bonus_amount.ToString();
            go.transform.FindChild("Panel/served_value").GetComponent<UILabel>().text = resort_customer_manager.customer_served.ToString();

            // Level 50 hides the next_level button, because next_level would otherwise go past the
            // last level.
            if (home_script.mode3_level_no == 50)
                go.transform.FindChild("Panel/next_level").gameObject.SetActive(false);

            // The panel is shown before the animators are enabled, and the star sprites are
            // changed while the stars are still inactive.
            go.SetActive(true);

            // Three stars plays all three star animations. The saved rating is only ever raised:
            // if level 7 is stored as 1 star and is now won with 2, slot 6 becomes 2 and the array
            // is saved, but a stored 3 is left alone.
            if (player_gg.player_collect_money >= three_star_amount)
            {
                go.transform.FindChild("Panel/star1").GetComponent<Animator>().enabled = true;
                go.transform.FindChild("Panel/star2").GetComponent<Animator>().enabled = true;
                go.transform.FindChild("Panel/star3").GetComponent<Animator>().enabled = true;
                if (home_script.mode3_level_star_value[home_script.mode3_level_no - 1] < 3)
                {
                    home_script.mode3_level_star_value[home_script.mode3_level_no - 1] = 3;
                    PlayerPrefsX.SetIntArray("mode3_level_star_key", home_script.mode3_level_star_value);
                }
            }
            else if (player_gg.player_collect_money >= two_star_amount)
            {
                // Two stars: the third star gets the brown sprite and only the first two animate.
                go.transform.FindChild("Panel/star3").GetComponent<UI2DSprite>().sprite2D = brown_star1;
                go.transform.FindChild("Panel/star1").GetComponent<Animator>().enabled = true;
                go.transform.FindChild("Panel/star2").GetComponent<Animator>().enabled = true;
                if (home_script.mode3_level_star_value[home_script.mode3_level_no - 1] < 2)
                {
                    home_script.mode3_level_star_value[home_script.mode3_level_no - 1] = 2;
                    PlayerPrefsX.SetIntArray("mode3_level_star_key", home_script.mode3_level_star_value);
                }
            }
            else if (player_gg.player_collect_money >= one_star_amount)
            {
                // One star: the second and third stars get brown sprites and only the first
                // animates.
                go.transform.FindChild("Panel/star2").GetComponent<UI2DSprite>().sprite2D = brown_star2;
                go.transform.FindChild("Panel/star3").GetComponent<UI2DSprite>().sprite2D = brown_star1;
                go.transform.FindChild("Panel/star1").GetComponent<Animator>().enabled = true;
                if (home_script.mode3_level_star_value[home_script.mode3_level_no - 1] < 1)
                {
                    home_script.mode3_level_star_value[home_script.mode3_level_no - 1] = 1;
                    PlayerPrefsX.SetIntArray("mode3_level_star_key", home_script.mode3_level_star_value);
                }
            }
            level_comp_prompt.transform.FindChild("Panel/star1").gameObject.SetActive(true);
            level_comp_prompt.transform.FindChild("Panel/star2").gameObject.SetActive(true);
            level_comp_prompt.transform.FindChild("Panel/star3").gameObject.SetActive(true);
            // Because the star array is 0-based, index mode3_level_no is the next level, which
            // gets unlocked here; level 50 is the last, with no next level to unlock.
            if (home_script.mode3_level_no < home_script.mode3_level_unlock.Length)
                home_script.mode3_level_unlock[home_script.mode3_level_no] = true;
            // The unlock array is saved on every win, even when nothing new was unlocked at level
            // 50.
            PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", home_script.mode3_level_unlock);
            // Below level 50 the saved current level moves to the next one, so the mode resumes
            // there. At 50 it stays put.
            if (home_script.mode3_level_no < 50)
                PlayerPrefs.SetInt("current_level_mode3", home_script.mode3_level_no + 1);



            // Rate-prompt counter. The first win creates the keys with count 1 and target 5. Later
            // wins add one while rate_check is false. Wins one to five give counts 1 to 5, so the
            // prompt opens on the fifth win; the count then resets to 0 with target 8, and the
            // prompt opens again eight wins later.
            if (!PlayerPrefs.HasKey("rate_check")) 
            {
                PlayerPrefsX.SetBool("rate_check", false);
                PlayerPrefs.SetInt("rate_count", 1);
                PlayerPrefs.SetInt("ratee_number", 5);
            }
            else {

                if (!PlayerPrefsX.GetBool("rate_check"))
                {
                    int rate_count = PlayerPrefs.GetInt("rate_count");
                    rate_count++;
                    if (rate_count == PlayerPrefs.GetInt("ratee_number"))
                    {
                        rate_us_prompt.SetActive(true);
                        rate_count = 0;
                        PlayerPrefs.SetInt("ratee_number", 8);
                    }

                    PlayerPrefs.SetInt("rate_count", rate_count);
                }
            }
        }
        else
        {
            // Failure path: earnings show the full amount collected, bonus included, and nothing
            // is added to Total_money and no stars are saved.
            go = level_fail_panel;
            SaveData.isSaveDataOnServer = true;

            go.transform.FindChild("Panel/earning_value").GetComponent<UILabel>().text = player_gg.player_collect_money.ToString();
            go.transform.FindChild("Panel/served_value").GetComponent<UILabel>().text = resort_customer_manager.customer_served.ToString();
            go.SetActive(true);
        }
        // Ads are shown while a results panel is open. restart and next_level hide them again.
        gamelogic_engine.UnHide_Ads();
    }

    /// <summary>
    /// Used when pausing, ending a level and starting the tutorial. Each entry needs a
    /// BoxCollider2D, or GetComponent returns null and the loop throws.
    /// </summary>
    public void set_counter_collider_false()
    {
        for (int i = 0; i < all_collider_go.Length; i++)
            all_collider_go[i].GetComponent<BoxCollider2D>().enabled = false;
    }
    public void set_counter_collider_true()
    {
        for (int i = 0; i < all_collider_go.Length; i++)
            all_collider_go[i].GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Button handlers that skip the five-second wait. Each hides its prompt before calling
    /// after_shown_stop_timer, so the pending go_false finds it inactive and does not open the
    /// results a second time.
    /// </summary>
    void fail_img_false()
    {
        transform.FindChild("fail_prompt").gameObject.SetActive(false);
        after_shown_stop_timer();
    }
    void comp1_img_false()
    {
        GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(false);
        transform.FindChild("comp_prompt1").gameObject.SetActive(false);
        after_shown_stop_timer();
    }
    void comp2_img_false()
    {
        GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(false);
        transform.FindChild("comp_prompt2").gameObject.SetActive(false);
        after_shown_stop_timer();
    }
    void comp3_img_false()
    {
        GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(false);
        transform.FindChild("comp_prompt3").gameObject.SetActive(false);
        after_shown_stop_timer();
    }

    /// <summary>
    /// Opens the same pause state as pause() when the app is paused, unless a completion or failure
    /// panel is already up. Unlike pause(), it does not show ads.
    /// </summary>
    void OnApplicationPause()
    {
        if ((!level_comp_prompt.activeSelf) && (!level_fail_panel.activeSelf))
        {
            set_counter_collider_false();
            sprite_no_touch.SetActive(true);
            Time.timeScale = 0;
            pause_pmpt.SetActive(true);
        }
    }
    /// <summary>
    /// Reverses the OnApplicationPause state when focus comes back: hides the blocker and the pause
    /// prompt, sets timeScale to 1 and enables the counters.
    /// </summary>
    void OnApplicationFocus()
    {
        if ((!level_comp_prompt.activeSelf) && (!level_fail_panel))
        {
            sprite_no_touch.SetActive(false);
            Time.timeScale = 1 ;
            set_counter_collider_true();
            pause_pmpt.SetActive(false);
        }
    }

    bool is_login;
    /// <summary>
    /// Leaderboard name passed to the Android side with every score submission.
    /// </summary>
    string leaderboardname = "Best Score";

    /// <summary>
    /// Asks the Android activity class, through its static "ctx" object, whether the player is
    /// signed in. The Java references sit in using blocks so they are released after each call.
    /// Scores are stored and submitted only when isLogin returns true.
    /// </summary>
    void submit_score(int score_amount)
    {
        using (var pluginClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
        {
            using (var ob = pluginClass.GetStatic<AndroidJavaObject>("ctx"))
            {
                is_login = ob.Call<bool>("isLogin");
            }
        }

        if (is_login)
        {
            // The first submission just stores the value. Later ones go through the max below.
            if (!PlayerPrefs.HasKey("submit_score_key"))
            {
                PlayerPrefs.SetInt("submit_score_key", score_amount);
            }
            else
            {
                // score_amount here is already the Total_money sum, so the stored score keeps the
                // higher of the two and never drops, e.g. after coins are spent.
                score_amount = Mathf.Max(score_amount, PlayerPrefs.GetInt("submit_score_key"));
                PlayerPrefs.SetInt("submit_score_key", score_amount);
            }

            // Submits the possibly raised score through the same static context object, passing
            // the leaderboard name.
            using (var pluginClass = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
            {
                using (var ob = pluginClass.GetStatic<AndroidJavaObject>("ctx"))
                {
                    ob.Call("submitScoreOnGBoard", score_amount, leaderboardname);
                }
            }
        }
    }

    /// <summary>
    /// Sets every translatable label of the result, briefing, prompt and pause panels from the
    /// saved "language_select" value. A value that matches none of the eight cases leaves all
    /// labels as authored in the scene. Each case writes the same 21 labels, so a new language
    /// needs all of them.
    /// </summary>
    void lang_change()
    {
        // Read once per call. Changing the language setting in the middle of a level has no effect
        // until the next Start.
        string lang_check = PlayerPrefs.GetString("language_select");
        switch (lang_check)
        {
            // Each FindChild path must exist in the hierarchy. A renamed child makes FindChild
            // return null and the GetComponent call throw, which stops the remaining labels from
            // being set.
            case "english":

                level_comp_prompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Level Completed";
                level_comp_prompt.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Earnings";
                level_comp_prompt.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Bonus";
                level_comp_prompt.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Customers";
                level_comp_prompt.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "served";
                level_comp_prompt.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Lost";

                brief_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
                brief_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
                brief_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Customers  Left :";

                level_fail_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Level   Failed";
                level_fail_panel.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Earnings";
                level_fail_panel.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Bonus";
                level_fail_panel.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Customers";
                level_fail_panel.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "served";
                level_fail_panel.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Lost";

                // These five prompts hang under this object's own transform, not under a public
                // field, so they are found by path. Whether the time-out label is visible is
                // decided later, when the level ends.
                transform.FindChild("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Failed";
                transform.FindChild("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Fantastic";
                transform.FindChild("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "GOOD";
                transform.FindChild("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Average";
                transform.FindChild("fail_prompt/Panel/ops_time_out").GetComponent<UILabel>().text = "Oops Time out!!";
                pause_pmpt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Paused";
                break;
            case "france":
                level_comp_prompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Niveau terminé";
                level_comp_prompt.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Gains";
                level_comp_prompt.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Prime";
                level_comp_prompt.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Les clients";
                level_comp_prompt.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "Servi";
                level_comp_prompt.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Perdu";

                brief_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
                brief_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
                brief_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clients laissés :";

                level_fail_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Niveau échoué";
                level_fail_panel.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Gains";
                level_fail_panel.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Prime";
                level_fail_panel.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Les clients";
                level_fail_panel.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "Servi";
                level_fail_panel.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Perdu";

                transform.FindChild("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Échoué";
                transform.FindChild("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Fantastique";
                transform.FindChild("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "BIEN";
                transform.FindChild("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Moyenne";
                transform.FindChild("fail_prompt/Panel/ops_time_out").GetComponent<UILabel>().text = "Oops Temps en dehors!!";
                pause_pmpt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "En pause";
                break;
            case "russian":
                level_comp_prompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Уровень пройден";
                level_comp_prompt.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Доходы";
                level_comp_prompt.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Бонус";
                level_comp_prompt.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Клиенты";
                level_comp_prompt.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "Служил";
                level_comp_prompt.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Потерял";

                brief_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
                brief_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
                brief_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Клиенты слева :";

                level_fail_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Уровень провален";
                level_fail_panel.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Доходы";
                level_fail_panel.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Бонус";
                level_fail_panel.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Клиенты";
                level_fail_panel.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "Служил";
                level_fail_panel.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Потерял";

                transform.FindChild("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Не смогли";
                transform.FindChild("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Фантастика";
                transform.FindChild("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "ХОРОШО";
                transform.FindChild("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "В среднем";
                transform.FindChild("fail_prompt/Panel/ops_time_out").GetComponent<UILabel>().text = "Упс тайм-аут!";
                pause_pmpt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Приостановлено";
                break;
            case "korean":
                level_comp_prompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "완료 레벨";
                level_comp_prompt.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "수입";
                level_comp_prompt.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "보너스";
                level_comp_prompt.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "고객";
                level_comp_prompt.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "봉사 한";
                level_comp_prompt.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "잃어버린";

                brief_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
                brief_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
                brief_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "고객이 떠났다. :";

                level_fail_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "레벨 실패";
                level_fail_panel.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "수입";
                level_fail_panel.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "보너스";
                level_fail_panel.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "고객";
                level_fail_panel.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "봉사 한";
                level_fail_panel.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "잃어버린";

                transform.FindChild("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "실패한";
                transform.FindChild("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "환상적";
                transform.FindChild("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "좋은";
                transform.FindChild("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "평균";
                transform.FindChild("fail_prompt/Panel/ops_time_out").GetComponent<UILabel>().text = "죄송합니다.";
                pause_pmpt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "일시 중지됨";
                break;
            case "spanish":
                level_comp_prompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Nivel completado";
                level_comp_prompt.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Ganancias";
                level_comp_prompt.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Prima";
                level_comp_prompt.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Clientes";
                level_comp_prompt.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "Servido";
                level_comp_prompt.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Perdido";

                brief_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
                brief_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
                brief_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes a la izquierda :";

                level_fail_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Nivel fracasado";
                level_fail_panel.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Earnings";
                level_fail_panel.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Prima";
                level_fail_panel.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Clientes";
                level_fail_panel.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "Servido";
                level_fail_panel.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Perdido";

                transform.FindChild("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Ha fallado";
                transform.FindChild("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Fantástico";
                transform.FindChild("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "BUENO";
                transform.FindChild("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Promedio";
                transform.FindChild("fail_prompt/Panel/ops_time_out").GetComponent<UILabel>().text = "¡Vaya tiempo!";
                pause_pmpt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "En pausa";
                break;
            case "portuguese":
                level_comp_prompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Nível concluído";
                level_comp_prompt.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Ganhos";
                level_comp_prompt.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Bônus";
                level_comp_prompt.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "clientes";
                level_comp_prompt.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "servido";
                level_comp_prompt.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Perdido";

                brief_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
                brief_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
                brief_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Clientes Esquerda :";

                level_fail_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Nível falhado";
                level_fail_panel.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Ganhos";
                level_fail_panel.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Bônus";
                level_fail_panel.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "clientes";
                level_fail_panel.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "servido";
                level_fail_panel.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Perdido";

                transform.FindChild("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Falhou";
                transform.FindChild("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Fantástico";
                transform.FindChild("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "BOA";
                transform.FindChild("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Média";
                transform.FindChild("fail_prompt/Panel/ops_time_out").GetComponent<UILabel>().text = "Ops tempo fora !!";
                pause_pmpt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Pausado";
                break;
            case "german":
                level_comp_prompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Level abgeschlossen";
                level_comp_prompt.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Verdienste";
                level_comp_prompt.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Bonus";
                level_comp_prompt.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Kunden";
                level_comp_prompt.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "serviert";
                level_comp_prompt.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Hat verloren";

                brief_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
                brief_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
                brief_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "Kunden links :";

                level_fail_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Level gescheitert";
                level_fail_panel.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "Verdienste";
                level_fail_panel.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "Bonus";
                level_fail_panel.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "Kunden";
                level_fail_panel.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "serviert";
                level_fail_panel.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "Hat verloren";

                transform.FindChild("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Gescheitert";
                transform.FindChild("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Fantastisch";
                transform.FindChild("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Gut";
                transform.FindChild("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "Durchschnittlich";
                transform.FindChild("fail_prompt/Panel/ops_time_out").GetComponent<UILabel>().text = "Oops Auszeit !!";
                pause_pmpt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "Pausiert";
                break;
            case "italian":
                level_comp_prompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "livello completato";
                level_comp_prompt.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "guadagni";
                level_comp_prompt.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "premio";
                level_comp_prompt.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "clienti";
                level_comp_prompt.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "servito";
                level_comp_prompt.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "perso";

                brief_panel.transform.FindChild("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
                brief_panel.transform.FindChild("Panel/Target_text").GetComponent<UILabel>().text = "bersaglio :";
                brief_panel.transform.FindChild("Panel/customer_text").GetComponent<UILabel>().text = "clienti Sinistra:";

                level_fail_panel.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "livello non riuscita";
                level_fail_panel.transform.FindChild("Panel/text1").GetComponent<UILabel>().text = "guadagni";
                level_fail_panel.transform.FindChild("Panel/text2").GetComponent<UILabel>().text = "premio";
                level_fail_panel.transform.FindChild("Panel/text3").GetComponent<UILabel>().text = "clienti";
                level_fail_panel.transform.FindChild("Panel/text4").GetComponent<UILabel>().text = "servito";
                level_fail_panel.transform.FindChild("Panel/text5").GetComponent<UILabel>().text = "perso";

                transform.FindChild("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "mancato";
                transform.FindChild("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "fantastico";
                transform.FindChild("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "BUONA";
                transform.FindChild("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel>().text = "media";
                transform.FindChild("fail_prompt/Panel/ops_time_out").GetComponent<UILabel>().text = "Oops tempo su !!";
                pause_pmpt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = "In pausa";
                break;
        }
    }
    /// <summary>
    /// Translates the eleven tutorial call-outs under tutorial_panel by the same "language_select"
    /// key. It is called only from Start, on level 1 while the tutorial flag is true. An unmatched
    /// value leaves the authored texts.
    /// </summary>
    void lang_change_tutorial()
    {
        string lang_check = PlayerPrefs.GetString("language_select");
        switch (lang_check)
        {
            case "english":
                tutorial_panel.transform.FindChild("tut_tapKey/call_out/Label").GetComponent<UILabel>().text = "Allot her a room by tapping on key";
                tutorial_panel.transform.FindChild("tut_selectRoom/call_out/Label").GetComponent<UILabel>().text = "select any available room by tapping on it";
                tutorial_panel.transform.FindChild("tut_tapLug/call_out/Label").GetComponent<UILabel>().text = "Add luggage in your cart";
                tutorial_panel.transform.FindChild("tut_tapRoom1/call_out/Label").GetComponent<UILabel>().text = "Give luggage to your customer waiting outside the room";
                tutorial_panel.transform.FindChild("tut_itemRequest/call_out/Label").GetComponent<UILabel>().text = "Here is your customer's first request .She wants newspaper";
                tutorial_panel.transform.FindChild("tut_waterTap/call_out/Label").GetComponent<UILabel>().text = "Tap on newspaper counter and add newspaper in your cart";
                tutorial_panel.transform.FindChild("tut_tapRoom2/call_out/Label").GetComponent<UILabel>().text = "Give it to your waiting customer";
                tutorial_panel.transform.FindChild("tut_collectMoney/call_out/Label").GetComponent<UILabel>().text = "Collect cash from customer";
                tutorial_panel.transform.FindChild("tut_tapGar/call_out/Label").GetComponent<UILabel>().text = "See room is dirty ,pick garbage from outside the room";
                tutorial_panel.transform.FindChild("tut_tapDustbin/call_out/Label").GetComponent<UILabel>().text = "Here is dustbin throw garbage in it";
                tutorial_panel.transform.FindChild("tut_vipRoom/call_out/Label").GetComponent<UILabel>().text = "Here is VIP customer, Allot it a vip room for extra bonus";
                break;
            case "france":
                tutorial_panel.transform.FindChild("tut_tapKey/call_out/Label").GetComponent<UILabel>().text = "Sitque eam per percussoque in cubiculum clavem";
                tutorial_panel.transform.FindChild("tut_selectRoom/call_out/Label").GetComponent<UILabel>().text = "quis locus available select per percussoque in ea";
                tutorial_panel.transform.FindChild("tut_tapLug/call_out/Label").GetComponent<UILabel>().text = "Adde impedimentis in plaustro";
                tutorial_panel.transform.FindChild("tut_tapRoom1/call_out/Label").GetComponent<UILabel>().text = "Da sarcinas tuum expectans elit extra cubiculum";
                tutorial_panel.transform.FindChild("tut_itemRequest/call_out/Label").GetComponent<UILabel>().text = "Voici la première demande de votre client. Elle veut un journal.";
                tutorial_panel.transform.FindChild("tut_waterTap/call_out/Label").GetComponent<UILabel>().text = "Appuyez sur le compteur de journaux et ajoutez un journal dans votre panier";
                tutorial_panel.transform.FindChild("tut_tapRoom2/call_out/Label").GetComponent<UILabel>().text = "Da ut mos tuum expectans";
                tutorial_panel.transform.FindChild("tut_collectMoney/call_out/Label").GetComponent<UILabel>().text = "Cash Lorem colligunt de";
                tutorial_panel.transform.FindChild("tut_tapGar/call_out/Label").GetComponent<UILabel>().text = "Vide nunc locus est sordidum, colligunt quisquiliarum ad extra locus";
                tutorial_panel.transform.FindChild("tut_tapDustbin/call_out/Label").GetComponent<UILabel>().text = "Hic est dustbin projice te in quisquiliarum";
                tutorial_panel.transform.FindChild("tut_vipRoom/call_out/Label").GetComponent<UILabel>().text = "Hic est Lorem VIP, sitque quod a VIP locus enim extra bonus";
                break;
            case "russian":
                tutorial_panel.transform.FindChild("tut_tapKey/call_out/Label").GetComponent<UILabel>().text = "Отдайте ему номер, нажав на клавишу";
                tutorial_panel.transform.FindChild("tut_selectRoom/call_out/Label").GetComponent<UILabel>().text = "Выберите любую доступную комнату, нажав на нее";
                tutorial_panel.transform.FindChild("tut_tapLug/call_out/Label").GetComponent<UILabel>().text = "Добавить багаж в корзину";
                tutorial_panel.transform.FindChild("tut_tapRoom1/call_out/Label").GetComponent<UILabel>().text = "Дайте багаж вашему клиенту, ожидающему снаружи комнаты";
                tutorial_panel.transform.FindChild("tut_itemRequest/call_out/Label").GetComponent<UILabel>().text = "Вот ваш первый запрос вашего клиента. Она хочет, чтобы газета.";
                tutorial_panel.transform.FindChild("tut_waterTap/call_out/Label").GetComponent<UILabel>().text = "Нажмите на газетный счетчик и добавьте газету в корзину.";
                tutorial_panel.transform.FindChild("tut_tapRoom2/call_out/Label").GetComponent<UILabel>().text = "Отдайте его ожидающему клиенту";
                tutorial_panel.transform.FindChild("tut_collectMoney/call_out/Label").GetComponent<UILabel>().text = "Сбор наличных денег у клиента";
                tutorial_panel.transform.FindChild("tut_tapGar/call_out/Label").GetComponent<UILabel>().text = "Смотрите, где сейчас грязная комната, заберите мусор вне комнаты";
                tutorial_panel.transform.FindChild("tut_tapDustbin/call_out/Label").GetComponent<UILabel>().text = "Вот твой мусор в твоем мусоре";
                tutorial_panel.transform.FindChild("tut_vipRoom/call_out/Label").GetComponent<UILabel>().text = "Вот VIP-клиент, выделите его VIP-номер для дополнительного бонуса";
                break;
            case "korean":
                tutorial_panel.transform.FindChild("tut_tapKey/call_out/Label").GetComponent<UILabel>().text = "열쇠를 두드림으로써 그 / 그녀의 방을 할당하십시오.";
                tutorial_panel.transform.FindChild("tut_selectRoom/call_out/Label").GetComponent<UILabel>().text = "사용 가능한 방을 탭하여 선택하십시오.";
                tutorial_panel.transform.FindChild("tut_tapLug/call_out/Label").GetComponent<UILabel>().text = "장바구니에 수하물 넣기";
                tutorial_panel.transform.FindChild("tut_tapRoom1/call_out/Label").GetComponent<UILabel>().text = "방 밖에서 대기하는 고객에게 짐을주십시오.";
                tutorial_panel.transform.FindChild("tut_itemRequest/call_out/Label").GetComponent<UILabel>().text = "고객의 첫 번째 요청입니다. 신문을 원합니다.";
                tutorial_panel.transform.FindChild("tut_waterTap/call_out/Label").GetComponent<UILabel>().text = "신문 카운터를 탭하고 장바구니에 신문을 추가하십시오.";
                tutorial_panel.transform.FindChild("tut_tapRoom2/call_out/Label").GetComponent<UILabel>().text = "대기중인 고객에게 제공하십시오.";
                tutorial_panel.transform.FindChild("tut_collectMoney/call_out/Label").GetComponent<UILabel>().text = "고객으로부터 현금을 모으십시오.";
                tutorial_panel.transform.FindChild("tut_tapGar/call_out/Label").GetComponent<UILabel>().text = "방이 더러운 것을보고, 방 밖에있는 쓰레기를 줍시다.";
                tutorial_panel.transform.FindChild("tut_tapDustbin/call_out/Label").GetComponent<UILabel>().text = "쓰레기통에 쓰레기를 던지십시오.";
                tutorial_panel.transform.FindChild("tut_vipRoom/call_out/Label").GetComponent<UILabel>().text = "여기 VIP 고객이 있습니다. 추가 보너스를위한 VIP 룸을 할당하십시오.";
                break;
            case "spanish":
                tutorial_panel.transform.FindChild("tut_tapKey/call_out/Label").GetComponent<UILabel>().text = "Déle una habitación tocando la llave";
                tutorial_panel.transform.FindChild("tut_selectRoom/call_out/Label").GetComponent<UILabel>().text = "Seleccione cualquier habitación disponible tocando en ella";
                tutorial_panel.transform.FindChild("tut_tapLug/call_out/Label").GetComponent<UILabel>().text = "Añadir equipaje en su carrito";
                tutorial_panel.transform.FindChild("tut_tapRoom1/call_out/Label").GetComponent<UILabel>().text = "Dé el equipaje a su cliente que espera fuera de la habitación";
                tutorial_panel.transform.FindChild("tut_itemRequest/call_out/Label").GetComponent<UILabel>().text = "Aquí está la primera petición de su cliente. Ella quiere el periódico";
                tutorial_panel.transform.FindChild("tut_waterTap/call_out/Label").GetComponent<UILabel>().text = "Toque en el mostrador de periódicos y agregue el periódico en su carrito";
                tutorial_panel.transform.FindChild("tut_tapRoom2/call_out/Label").GetComponent<UILabel>().text = "Déle a su cliente que espera";
                tutorial_panel.transform.FindChild("tut_collectMoney/call_out/Label").GetComponent<UILabel>().text = "Recoge dinero en efectivo del cliente";
                tutorial_panel.transform.FindChild("tut_tapGar/call_out/Label").GetComponent<UILabel>().text = "Ver habitación está sucia ahora, recoger basura fuera de la habitación";
                tutorial_panel.transform.FindChild("tut_tapDustbin/call_out/Label").GetComponent<UILabel>().text = "Aquí está su basura tirar su basura en ella";
                tutorial_panel.transform.FindChild("tut_vipRoom/call_out/Label").GetComponent<UILabel>().text = "Aquí está el cliente VIP, Allot it un cuarto vip para la prima adicional";
                break;
            case "portuguese":

                tutorial_panel.transform.FindChild("tut_tapKey/call_out/Label").GetComponent<UILabel>().text = "Aloteie um quarto tocando na chave";
                tutorial_panel.transform.FindChild("tut_selectRoom/call_out/Label").GetComponent<UILabel>().text = "Selecione qualquer sala disponível tocando nela";
                tutorial_panel.transform.FindChild("tut_tapLug/call_out/Label").GetComponent<UILabel>().text = "Adicione a bagagem no seu carrinho";
                tutorial_panel.transform.FindChild("tut_tapRoom1/call_out/Label").GetComponent<UILabel>().text = "Forneça bagagem ao seu cliente aguardando fora do quarto";
                tutorial_panel.transform.FindChild("tut_itemRequest/call_out/Label").GetComponent<UILabel>().text = "Aqui está o primeiro pedido do seu cliente. Ela quer jornal.";
                tutorial_panel.transform.FindChild("tut_waterTap/call_out/Label").GetComponent<UILabel>().text = "Toque no contador de jornais e adicione jornal no seu carrinho";
                tutorial_panel.transform.FindChild("tut_tapRoom2/call_out/Label").GetComponent<UILabel>().text = "Entregue-o ao seu cliente aguardado";
                tutorial_panel.transform.FindChild("tut_collectMoney/call_out/Label").GetComponent<UILabel>().text = "Colete dinheiro do cliente";
                tutorial_panel.transform.FindChild("tut_tapGar/call_out/Label").GetComponent<UILabel>().text = "Veja o quarto agora está sujo, coloque lixo fora do quarto";
                tutorial_panel.transform.FindChild("tut_tapDustbin/call_out/Label").GetComponent<UILabel>().text = "Aqui está sua lixeira jogue seu lixo nele";
                tutorial_panel.transform.FindChild("tut_vipRoom/call_out/Label").GetComponent<UILabel>().text = "Aqui está o cliente VIP, alimente uma sala vip para bônus extra";
                break;
            case "german":
                tutorial_panel.transform.FindChild("tut_tapKey/call_out/Label").GetComponent<UILabel>().text = "Erlauben Sie ihm / ihr ein Zimmer, indem Sie auf den Schlüssel klopfen";
                tutorial_panel.transform.FindChild("tut_selectRoom/call_out/Label").GetComponent<UILabel>().text = "Wähle jedes verfügbare Zimmer aus";
                tutorial_panel.transform.FindChild("tut_tapLug/call_out/Label").GetComponent<UILabel>().text = "Gepäck in den Warenkorb legen";
                tutorial_panel.transform.FindChild("tut_tapRoom1/call_out/Label").GetComponent<UILabel>().text = "Geben Sie Gepäck an Ihren Kunden warten außerhalb des Raumes";
                tutorial_panel.transform.FindChild("tut_itemRequest/call_out/Label").GetComponent<UILabel>().text = "Hier ist die erste Anfrage Ihres Kunden. Sie / Sie will Zeitung.";
                tutorial_panel.transform.FindChild("tut_waterTap/call_out/Label").GetComponent<UILabel>().text = "Tippen Sie auf den Zeitungsschalter und fügen Sie Zeitung in Ihren Warenkorb";
                tutorial_panel.transform.FindChild("tut_tapRoom2/call_out/Label").GetComponent<UILabel>().text = "Geben Sie es Ihrem wartenden Kunden";
                tutorial_panel.transform.FindChild("tut_collectMoney/call_out/Label").GetComponent<UILabel>().text = "Sammeln Sie Bargeld vom Kunde";
                tutorial_panel.transform.FindChild("tut_tapGar/call_out/Label").GetComponent<UILabel>().text = "Sehen Sie das Zimmer ist schmutzig jetzt, wählen Sie Müll außerhalb des Raumes";
                tutorial_panel.transform.FindChild("tut_tapDustbin/call_out/Label").GetComponent<UILabel>().text = "Hier ist deine Mülleimer deinen Müll darin werfen";
                tutorial_panel.transform.FindChild("tut_vipRoom/call_out/Label").GetComponent<UILabel>().text = "Hier ist VIP-Kunde, Allot es ein VIP-Raum für extra Bonus";
                break;
            case "italian":
                tutorial_panel.transform.FindChild("tut_tapKey/call_out/Label").GetComponent<UILabel>().text = "Assegnargli una stanza toccando la chiave";
                tutorial_panel.transform.FindChild("tut_selectRoom/call_out/Label").GetComponent<UILabel>().text = "Seleziona qualsiasi stanza disponibile toccandola";
                tutorial_panel.transform.FindChild("tut_tapLug/call_out/Label").GetComponent<UILabel>().text = "Aggiungi bagagli nel tuo carrello";
                tutorial_panel.transform.FindChild("tut_tapRoom1/call_out/Label").GetComponent<UILabel>().text = "Dare i bagagli al vostro cliente in attesa fuori dalla stanza";
                tutorial_panel.transform.FindChild("tut_itemRequest/call_out/Label").GetComponent<UILabel>().text = "Ecco la prima richiesta del tuo cliente. Vuoi il giornale";
                tutorial_panel.transform.FindChild("tut_waterTap/call_out/Label").GetComponent<UILabel>().text = "Tocca il giornale e aggiungi il giornale nel tuo carrello";
                tutorial_panel.transform.FindChild("tut_tapRoom2/call_out/Label").GetComponent<UILabel>().text = "Dategli al tuo cliente in attesa";
                tutorial_panel.transform.FindChild("tut_collectMoney/call_out/Label").GetComponent<UILabel>().text = "Raccogliere denaro dal cliente";
                tutorial_panel.transform.FindChild("tut_tapGar/call_out/Label").GetComponent<UILabel>().text = "Vedi la stanza è sporca ora, scelga spazzatura fuori dalla stanza";
                tutorial_panel.transform.FindChild("tut_tapDustbin/call_out/Label").GetComponent<UILabel>().text = "Ecco la tua pattumiera che ti butti dentro";
                tutorial_panel.transform.FindChild("tut_vipRoom/call_out/Label").GetComponent<UILabel>().text = "Qui è cliente VIP, Allot uno spazio vip per un bonus extra";
                break;
        }
    }

    /// <summary>
    /// Second-stage rating panels. The submit prompt opens for low ratings, and while the feedback
    /// prompt is open the star and yes handlers ignore taps.
    /// </summary>
    public GameObject rate_us_submit_prompt;
    public GameObject rate_us_Feedback_prompt;

    /// <summary>
    /// Closes the rate prompt without setting rate_check, so the win counter keeps running toward
    /// the next prompt.
    /// </summary>
    void rate_later_fn()
    {
        rate_us_prompt.SetActive(false);
    }

    /// <summary>
    /// Moves the tutorial from the item-request call-out to the next one and enables the collider
    /// on floor_Counters/Food6 so that counter can be tapped. GameObject.Find needs "tutorial" to
    /// be active.
    /// </summary>
    void tut_itemRequest_false()
    {
        
        GameObject.Find("tutorial").transform.FindChild("tut_itemRequest").gameObject.SetActive(false);
        GameObject.Find("tutorial").transform.FindChild("tut_waterTap").gameObject.SetActive(true);
        GameObject.Find("floor_Counters/Food6").GetComponent<BoxCollider2D>().enabled = true;
    }
    /// <summary>
    /// Closes the VIP call-out and sets timeScale back to 1, which also lets the scaled-time timer
    /// resume.
    /// </summary>
    void vipTut_false()
    {
        GameObject.Find("tutorial").transform.FindChild("tut_vipRoom").gameObject.SetActive(false);
        Time.timeScale = 1;
    }
    /// <summary>
    /// End-of-level path used by the timer when no counted customer is left at time-out. It freezes
    /// the player and shows the same rating prompts as comp_level_category. It starts no go_false
    /// coroutine, so the prompt stays up until one of the *_img_false handlers runs
    /// after_shown_stop_timer.
    /// </summary>
    public void stop_timer()
    {
        gamelogic_engine.show_fulladscounter++;
        set_counter_collider_false();
        GameObject.Find("Player").GetComponent<resort_player>().enabled = false;
        GameObject.Find("Player").GetComponent<resort_wayPointMover>().enabled = false;
        GameObject.Find("Player").transform.FindChild("p_img").GetComponent<Animator>().enabled = false;

        resort_player player_gg = GameObject.Find("Player").GetComponent<resort_player>();
        if (player_gg.player_collect_money >= one_star_amount)
        {
            SoundHandler.SoundChange_levelcomp = true;
            if (player_gg.player_collect_money >= three_star_amount)
            {
                transform.FindChild("comp_prompt1").gameObject.SetActive(true);
                GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(true);
                pmt_false_go = transform.FindChild("comp_prompt1").gameObject;
            }
            else if (player_gg.player_collect_money >= two_star_amount)
            {
                transform.FindChild("comp_prompt2").gameObject.SetActive(true);
                GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(true);
                pmt_false_go = transform.FindChild("comp_prompt2").gameObject;
            }
            else if (player_gg.player_collect_money >= one_star_amount)
            {
                transform.FindChild("comp_prompt3").gameObject.SetActive(true);
                GameObject.Find("excellent_particle").transform.FindChild("particle_show").gameObject.SetActive(true);
                pmt_false_go = transform.FindChild("comp_prompt3").gameObject;

            }
        }
        else
        {
            SoundHandler.SoundChange_fail = true;
            // The time-out label is only switched on here, never explicitly off. When reached from
            // the timer the flag is already true.
            if (customer_stopped_fail_level)
                transform.FindChild("fail_prompt/Panel/ops_time_out").gameObject.SetActive(true);
            transform.FindChild("fail_prompt").gameObject.SetActive(true);
            pmt_false_go = transform.FindChild("fail_prompt").gameObject;
        }
        sprite_no_touch.SetActive(true);
        // The timer has already stopped itself by this point when called from it. Stopping it by
        // name also covers calls from other scripts.
        StopCoroutine("timer");
    }

    /// <summary>
    /// Generic close handler: hides the parent of the tapped object and logs the parent's name.
    /// Nothing happens if the object has no parent.
    /// </summary>
    void black_screen_fun(GameObject gg)
    {
        if (gg.transform.parent != null)
        {
            Debug.Log("gg.transform.parent....." + gg.transform.parent.name);
            gg.transform.parent.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Star rating chosen in the new rate prompt. It is 0 until a star is tapped, and rate_yes_fn
    /// branches on it.
    /// </summary>
    public int starGiven = 0;
    /// <summary>
    /// Star buttons must be named "1" to "5", because the name is parsed as the rating, and
    /// int.Parse throws on any other name. All fills are cleared and then the first starGiven are
    /// filled: tapping "3" fills stars 1 to 3. Taps are ignored while the feedback prompt is open.
    /// </summary>
    void rateUsStarsTap(GameObject g)
    {
        if (!rate_us_Feedback_prompt.activeSelf)
        {
            starGiven = int.Parse(g.name);
            for (int j = 1; j <= 5; j++)
            {
                // The fill check protects only the clearing loop. GameObject.Find itself returns
                // null when a numbered star is inactive or missing.
                if (GameObject.Find("rate_us_prompt_new/Panel/" + j).transform.FindChild("fill") != null)
                    GameObject.Find("rate_us_prompt_new/Panel/" + j).transform.FindChild("fill").gameObject.SetActive(false);
            }
            for (int i = 1; i <= starGiven; i++)
            {
                GameObject.Find("rate_us_prompt_new/Panel/" + i).transform.FindChild("fill").gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Acts on the chosen rating unless the feedback prompt is open. 0 stars only replays the
    /// Label2 hint by toggling it off and on. 4 or 5 stars opens an external page with
    /// Application.OpenURL, sets rate_check and closes the prompt. 1 to 3 stars sets rate_check and
    /// opens the submit prompt.
    /// </summary>
    void rate_yes_fn(GameObject g)
    {
        if (!rate_us_Feedback_prompt.activeSelf)
        {
            if (starGiven <= 0)
            {
                g.transform.FindChild("Label2").gameObject.SetActive(false);
                g.transform.FindChild("Label2").gameObject.SetActive(true);
            }
            else if (starGiven >= 4)
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.resortgame");
                // Once rate_check is true, after_shown_stop_timer stops counting wins, so the rate
                // prompt never opens again on this device.
                PlayerPrefsX.SetBool("rate_check", true);
                rate_us_prompt.SetActive(false);
            }
            else
            {
                PlayerPrefsX.SetBool("rate_check", true);
                rate_us_submit_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides the feedback text child before closing the panel, so it starts hidden the next time
    /// the feedback prompt opens.
    /// </summary>
    void feedBack_close() {
        rate_us_Feedback_prompt.transform.FindChild("Panel/rate_submit/feedBackText").gameObject.SetActive(false);
        rate_us_Feedback_prompt.SetActive(false);
    }
}
