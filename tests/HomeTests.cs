/*
 * Tests the home screen end to end through the host. Each test first seeds PlayerPrefs or static
 * fields. BuildHome then starts an engine scene, runs it until it loads "home", and only
 * afterwards builds a home hierarchy by hand. Its object names and paths are the ones
 * home_script's fields and look-ups use. The home object stays inactive until everything is wired,
 * then one host step starts it. The tests then press buttons (each wired by HomeBtn to call a
 * method on home), hold the back key or feed touches. They check PlayerPrefs, label texts, sprite
 * names, which objects are active and which scene ends up loaded.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Job 4: the home screen (home_script) and its buttons, reached from the engine scene.
public class HomeTests : HostTest
{
	/// <summary>
	/// Language child names under the language prompt's Panel, spelled as they stand; each one gets
	/// a disabled sprite, an inactive tick_l and a button calling lang_set.
	/// </summary>
	static readonly string[] HomeLanguages = { "english", "france", "russian", "korean", "japenese", "spanish", "portuguese", "german", "italian" };
	/// <summary>
	/// Each mode with its level count; it drives both the level grids BuildHome makes and the
	/// first-run array lengths the first test checks.
	/// </summary>
	static readonly (int mode, int levels)[] HomeModes = { (1, 100), (2, 70), (3, 50), (4, 70) };

	GameObject home, engine, rate_prompt;
	home_script script;

	// The engine scene as the player builds it (with SoundHandler), launched until it loads home.
	void HomeLaunch()
	{
		// Static arrays outlive a test, so they are reset to each mode's size (matching HomeModes)
		// before the engine starts, and the mode goes back to 1.
		home_script.mode1_level_unlock = new bool[100]; home_script.mode1_level_star_value = new int[100];
		home_script.mode2_level_unlock = new bool[70]; home_script.mode2_level_star_value = new int[70];
		home_script.mode3_level_unlock = new bool[50]; home_script.mode3_level_star_value = new int[50];
		home_script.mode4_level_unlock = new bool[70]; home_script.mode4_level_star_value = new int[70];
		home_script.mode_no = 1;
		// Statics of the engine, loading screen and store are cleared for the same reason. The
		// privacy and story_entry prefs are written before StartScene so they are already there on
		// the engine's first frame.
		gamelogic_engine.is_reward_btn = gamelogic_engine.is_RewardRecieved = gamelogic_engine.dataOnServer = false;
		loadingScript.loading_bar_anim = false;
		StoreManagerScript.isRemoveAds = false;
		PlayerPrefsX.SetBool("isprivacy_accepted", true);
		PlayerPrefs.SetInt("story_entry", 1);
		// StartScene loads at once: it destroys every root object not kept on load and sets
		// loadedLevelName to "engine", so the engine objects created next survive it.
		Application.StartScene("engine");
		// Created inactive so that every component and reference is in place before
		// SetActive(true) starts them all together.
		engine = GameObject.Create("Engine", null, false);
		var loading_root = GameObject.Create("Loading_root", engine.transform);
		var panel = GameObject.Create("LoadingPanel", loading_root.transform, false);
		loading_root.AddComponent<loadingScript>().loading_bar = GameObject.Create("loading_bar", panel.transform).AddComponent<UIScrollBar>();
		engine.AddComponent<AudioSource>();
		engine.AddComponent<SoundHandler>();
		var logic = engine.AddComponent<gamelogic_engine>();
		logic.Privacy_policy = GameObject.Create("Privacy_policy", engine.transform, false);
		logic.LoadingScreen = panel;
		engine.SetActive(true);
		// The engine's own load of "home" goes through the deferred LoadLevel and happens at a
		// frame end; after 0.2 s of host time it must have happened.
		Host.Run(0.2f);
		Assert.Equal("home", Application.loadedLevelName);
	}

	// Creates what is missing along a/b/c; the last part active or not.
	static GameObject HomeGo(string path, Transform under, bool active = true)
	{
		GameObject go = null;
		string[] parts = path.Split('/');
		for (int i = 0; i < parts.Length; i++)
		{
			// With under null, Find is skipped and the part becomes a root object. An existing
			// part is reused whatever its active state, since Transform.Find also searches
			// inactive children.
			Transform found = under?.Find(parts[i]);
			// Only the last part takes the active flag; any part created on the way is active. For
			// example, HomeGo("Panel/tick1", daily, false) reuses or makes an active Panel and an
			// inactive tick1. A last part that already exists keeps its state.
			go = found != null ? found.gameObject : GameObject.Create(parts[i], under, i < parts.Length - 1 || active);
			under = go.transform;
		}
		return go;
	}

	/// <summary>
	/// Adds T to the last object of the path and returns the component, so the caller can set
	/// fields on it or reach its gameObject.
	/// </summary>
	static T HomeAdd<T>(string path, Transform under, bool active = true) where T : Component, new() =>
		HomeGo(path, under, active).AddComponent<T>();

	/// <summary>
	/// A press on go then sends fn to the home object. This is how every button in the scene
	/// reaches home_script.
	/// </summary>
	GameObject HomeBtn(GameObject go, string fn)
	{
		var m = go.AddComponent<UIButtonMessage>();
		m.target = home;
		m.functionName = fn;
		return go;
	}

	/// <summary>
	/// The prompt itself is inactive under home, while its Panel (with an Animator) and the label
	/// children are active. Each label path is relative to the prompt, e.g. "Panel/exit_text".
	/// </summary>
	GameObject HomePrompt(string name, params string[] labels)
	{
		var p = GameObject.Create(name, home.transform, false);
		HomeAdd<Animator>("Panel", p.transform);
		foreach (var l in labels) HomeAdd<UILabel>(l, p.transform);
		return p;
	}

	// The home scene: the objects home_script's fields and look-ups name.
	void BuildHome(Action beforeStart = null)
	{
		// HomeLaunch must come first: its load of "home" destroys root objects that are not kept,
		// so anything built before it would be lost.
		HomeLaunch();
		// Inactive until the end of BuildHome, so home_script starts only once every field below
		// is set.
		home = GameObject.Create("home", null, false);
		script = home.AddComponent<home_script>();
		home.AddComponent<AdCoVideoAdCalling>();
		HomeAdd<UIPanel>("BG_prompt/level_screen/Scroll View", home.transform);
		HomeGo("VideoAddCongoPrompt", home.transform, false);
		// Every Sprite field gets a sprite named after the field, so the tests can tell which art
		// was assigned by sprite2D.name, e.g. "yellow_star" or "grey_star".
		foreach (var f in typeof(home_script).GetFields().Where(f => f.FieldType == typeof(Sprite)))
			f.SetValue(script, new Sprite(f.Name));
		// The reward-video test counts on this amount: 1100 coins plus 200 when the video is
		// watched.
		script.video_reward_coins = 200;
		script.coin_label = HomeAdd<UILabel>("coin_label", home.transform);
		script.gem_label = HomeAdd<UILabel>("gem_label", home.transform);

		// For each mode this builds the mode button, an inactive level prompt holding the mode
		// panel, and one button per level on pages "screenK". K is (i - 1) / 10 + 1, so levels
		// 1–10 sit on screen1, 11 on screen2 and 100 on screen10. Pages start inactive.
		foreach (var (mode, levels) in HomeModes)
		{
			var go = HomeBtn(GameObject.Create("mode" + mode + "_go", home.transform), "select_mode" + mode);
			go.AddComponent<UI2DSprite>(); go.AddComponent<BoxCollider>();
			var prompt = GameObject.Create("Level_prompt_mode" + mode, home.transform, false);
			var panel = GameObject.Create("mode" + mode + "_panel", prompt.transform);
			panel.AddComponent<Animator>();
			HomeAdd<UILabel>("select_level", panel.transform);
			HomeAdd<UI2DSprite>("back_mode" + mode, panel.transform);
			for (int i = 1; i <= levels; i++)
			{
				var lvl = HomeBtn(GameObject.Create(i.ToString(), HomeGo("screen" + ((i - 1) / 10 + 1), panel.transform, false).transform), "level_press_mode" + mode);
				lvl.AddComponent<UI2DSprite>(); lvl.AddComponent<BoxCollider>();
				// The level_text Animator starts disabled; the mode 1 test expects it enabled on
				// the current level once the prompt opens.
				HomeAdd<UILabel>("level_text", lvl.transform).gameObject.AddComponent<Animator>().enabled = false;
				// The lock starts hidden; on a first run the test expects it shown on level 2 and
				// that level's collider disabled.
				HomeGo("lock", lvl.transform, false);
				for (int k = 1; k <= 3; k++) HomeAdd<UI2DSprite>("star" + k, lvl.transform);
			}
			// The fields are set by name through reflection because their names are built from the
			// mode number.
			typeof(home_script).GetField("mode" + mode + "_go").SetValue(script, go);
			typeof(home_script).GetField("Level_prompt_mode" + mode).SetValue(script, prompt);
			typeof(home_script).GetField("mode" + mode + "_panel").SetValue(script, panel);
		}

		// Six day slots, not seven: the tests expect them to list the days other than the current
		// one, each with a tick, an image and a text.
		var daily = script.daily_bonus_panel = HomePrompt("daily_bonus_panel", "Panel/day_no", "Panel/day_amount",
			"Panel/daily_rew_text", "Panel/claim_btn/claim_text", "Panel/come_back_text");
		HomeAdd<UI2DSprite>("Panel/reward_img", daily.transform);
		for (int i = 1; i <= 6; i++)
		{
			HomeGo("Panel/tick" + i, daily.transform, false);
			HomeAdd<UI2DSprite>("Panel/day_img" + i, daily.transform);
			HomeAdd<UILabel>("Panel/day_text" + i, daily.transform);
		}
		HomeBtn(HomeGo("Panel/claim_btn", daily.transform), "claim_daily_bonus");
		script.upgrade_bonus_panel = HomePrompt("upgrade_bonus_panel");
		script.birds = GameObject.Create("birds", home.transform);
		script.birds.AddComponent<AudioSource>(); script.birds.AddComponent<bird_sound>();
		script.watch_video_prompt = HomePrompt("watch_video_prompt", "Panel/videoBg/lbl_2", "Panel/videoBg/okBtn/Label", "Panel/videoBg/lbl");
		HomeBtn(HomeGo("Panel/videoBg/okBtn", script.watch_video_prompt.transform), "watch_now_btn");
		script.exit_prompt = HomePrompt("exit_prompt", "Panel/exit_text", "Panel/exit_data/more_cust_text",
			"Panel/exit_data/want_exit_text", "Panel/exit_data/rate_btn/rate_us_text");
		HomeBtn(HomeGo("Panel/exit_data/rate_btn", script.exit_prompt.transform), "rate_us");
		HomeBtn(HomeGo("Panel/exit_data/yes", script.exit_prompt.transform), "exit_yes");
		HomeBtn(HomeGo("Panel/exit_data/no", script.exit_prompt.transform), "exit_no");
		script.settings_prompt = HomePrompt("settings_prompt", "Panel/set_text");
		HomeBtn(HomeAdd<UI2DSprite>("Panel/sound_btn", script.settings_prompt.transform).gameObject, "sound_btn");
		HomeBtn(HomeAdd<UI2DSprite>("Panel/music_btn", script.settings_prompt.transform).gameObject, "music_btn");
		HomeBtn(HomeGo("Panel/cross", script.settings_prompt.transform), "setting_crossBtn");
		// Only an inactive object; no test opens the in-app prompt.
		script.In_appPrompt = GameObject.Create("In_appPrompt", home.transform, false);

		script.money_bg = HomeGo("money_bg", home.transform);
		HomeAdd<BoxCollider>("buy_coin", script.money_bg.transform);
		script.diamond_bg = HomeGo("diamond_bg", home.transform);
		HomeAdd<BoxCollider>("buy_gems", script.diamond_bg.transform);
		// The help button leads to story_start, and the leaderboard button to score_btn; the last
		// test presses both.
		script.help_btn = HomeBtn(HomeAdd<BoxCollider>("help_btn", home.transform).gameObject, "story_start");
		script.setting_btn_go = HomeBtn(HomeAdd<BoxCollider>("setting_btn", home.transform).gameObject, "setting_btn");
		script.leader_btn = HomeBtn(HomeAdd<BoxCollider>("leader_btn", home.transform).gameObject, "score_btn");
		script.privacy_btn = HomeBtn(HomeAdd<BoxCollider>("privacy_btn", home.transform).gameObject, "Privacy_btn");
		script.language_btn = HomeBtn(HomeGo("language_btn", home.transform), "select_lang");
		// Given a collider but no HomeBtn, so a press on it sends nothing to home.
		script.ad_colony_btn = HomeAdd<BoxCollider>("ad_colony_btn", home.transform).gameObject;

		script.Tutorial = HomeGo("Tutorial", home.transform);
		// Each of tut1–tut3 gets the label at call_out/Label, and the loop after it hides all
		// three. tut4 is added afterwards, inactive, so it is not part of that loop.
		for (int t = 1; t <= 3; t++) HomeAdd<UILabel>("tut" + t + "/call_out/Label", script.Tutorial.transform);
		foreach (Transform t in script.Tutorial.transform) t.gameObject.SetActive(false);
		HomeGo("tut4", script.Tutorial.transform, false);
		// The hint's own level button calls the same method as a mode 1 level button; tut3's tap
		// opens the bakery tutorial.
		HomeBtn(HomeGo("tut2/level_btn_press", script.Tutorial.transform), "level_press_mode1");
		HomeBtn(HomeGo("tut3/tap", script.Tutorial.transform), "mode_tut2_press");

		script.language_prompt = HomePrompt("language_prompt", "Panel/language_text");
		foreach (var lang in HomeLanguages)
		{
			// Every language sprite starts disabled; the language test checks that english stays
			// disabled after korean is chosen.
			HomeAdd<UI2DSprite>("Panel/" + lang, script.language_prompt.transform).enabled = false;
			HomeGo("Panel/" + lang + "/tick_l", script.language_prompt.transform, false);
			HomeBtn(HomeGo("Panel/" + lang + "/btn", script.language_prompt.transform), "lang_set");
		}
		HomeBtn(HomeGo("Panel/close", script.language_prompt.transform), "close_lang");
		script.privacy_prompt = HomeGo("privacy_prompt", home.transform);
		script.SaveData_Prompt = HomeGo("SaveData_Prompt", home.transform);
		HomeAdd<UILabel>("DataValue", script.SaveData_Prompt.transform);
		HomeAdd<UILabel>("bundle_name", script.SaveData_Prompt.transform);
		script.ScrollBar = HomeAdd<UIScrollBar>("ScrollBar", home.transform);
		script.unlockMode_Prompt = HomeGo("unlockMode_Prompt", home.transform);
		HomeAdd<UILabel>("description", script.unlockMode_Prompt.transform);
		HomeAdd<UILabel>("mode_name", script.unlockMode_Prompt.transform);
		HomeBtn(HomeGo("close", script.unlockMode_Prompt.transform), "disable_unlockmode");
		script.rate_us_Feedback_prompt = GameObject.Create("rate_us_Feedback_prompt", home.transform, false);
		HomeGo("Panel/rate_submit/feedBackText", script.rate_us_Feedback_prompt.transform, false);

		// rateUsStarsTap finds the stars by the path rate_us_prompt_new/Panel/N from the root.
		rate_prompt = script.rate_us_prompt = GameObject.Create("rate_us_prompt_new", null, false);
		for (int i = 1; i <= 5; i++)
		{
			HomeBtn(HomeGo("Panel/" + i, rate_prompt.transform), "rateUsStarsTap");
			HomeGo("Panel/" + i + "/fill", rate_prompt.transform, false);
		}
		HomeBtn(HomeGo("Panel/yes", rate_prompt.transform), "rate_yes_fn");
		HomeGo("Panel/yes/Label2", rate_prompt.transform, false);

		// Runs once everything is built but before home starts, e.g. to answer a cloud load on the
		// engine while home is still inactive.
		beforeStart?.Invoke();
		home.SetActive(true);
		// One frame, so home_script's start-up has run before the test asserts anything.
		Host.Step();
	}

	// A launch after the tutorials, so no hint covers the screen.
	void BuildHomeAfterTutorials(Action beforeStart = null)
	{
		PlayerPrefsX.SetBool("home_tutorial", true);
		PlayerPrefsX.SetBool("home_language_select", true);
		BuildHome(beforeStart);
	}

	GameObject HomeFind(string path) => home.transform.Find(path).gameObject;
	/// <summary>
	/// Path to one level's button: level 11 of mode 1 is Level_prompt_mode1/mode1_panel/screen2/11.
	/// </summary>
	Transform Level(int mode, int level) =>
		HomeFind("Level_prompt_mode" + mode + "/mode" + mode + "_panel/screen" + ((level - 1) / 10 + 1) + "/" + level).transform;
	string[] Stars(int mode, int level) =>
		Enumerable.Range(1, 3).Select(k => Level(mode, level).Find("star" + k).GetComponent<UI2DSprite>().sprite2D.name).ToArray();
	static int Money => PlayerPrefs.GetInt("Total_money");
	/// <summary>
	/// Escape is held for exactly one step; because the set is cleared right after, it acts as a
	/// single-frame press.
	/// </summary>
	static void BackKey()
	{
		Input.keysDown.Add(KeyCode.Escape);
		Host.Step();
		Input.keysDown.Clear();
	}
	void YesterdayWas(int day)
	{
		// The date is stored as DateTime.ToBinary in text form, together with the streak day
		// reached on that date.
		PlayerPrefs.SetString("dailybonus_date", DateTime.Now.AddDays(-1).ToBinary().ToString());
		PlayerPrefs.SetInt("daily_bonus_day", day);
	}

	[Fact]
	public void First_run_writes_the_defaults_and_the_next_day_pays_the_daily_bonus()
	{
		// Nothing is seeded beyond HomeLaunch, so home writes its first-run defaults: 1300 coins,
		// 10 gems, level 1 unlocked in every mode and no stars.
		BuildHome();

		Assert.Equal(1300, Money);
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("1300", script.coin_label.text);
		Assert.Equal("10", script.gem_label.text);
		foreach (var (mode, levels) in HomeModes)
		{
			Assert.Equal(1, PlayerPrefs.GetInt("current_level_mode" + mode));
			var unlocked = PlayerPrefsX.GetBoolArray("mode" + mode + "_level_unlock_key");
			Assert.Equal(levels, unlocked.Length);
			Assert.Equal(new[] { 0 }, Enumerable.Range(0, levels).Where(i => unlocked[i]));
			Assert.Equal(new int[levels], PlayerPrefsX.GetIntArray("mode" + mode + "_level_star_key"));
		}
		Assert.Equal(0, PlayerPrefs.GetInt("mode2_unlock"));
		Assert.Equal(1, PlayerPrefs.GetInt("daily_bonus_day"));
		Assert.False(script.daily_bonus_panel.activeSelf);
		Assert.Equal(new[] { "brown_star", "brown_star", "brown_star" }, Stars(1, 1));
		Assert.Equal("Enable_pocket", Level(1, 1).GetComponent<UI2DSprite>().sprite2D.name);
		Assert.Equal(new[] { "grey_star", "grey_star", "grey_star" }, Stars(1, 2));
		Assert.True(Level(1, 2).Find("lock").gameObject.activeSelf);
		Assert.False(Level(1, 2).GetComponent<BoxCollider>().enabled);

		// The next day.
		YesterdayWas(1);
		// Save marks the prefs dirty and writes playerprefs.json at once, so the seeded date is on
		// disk for the relaunch.
		PlayerPrefs.Save();
		Relaunch();
		BuildHome();
		// Yesterday was day 1, so this visit is day 2, paying 100 coins: 1300 becomes 1400 after
		// the claim.
		Assert.True(script.daily_bonus_panel.activeSelf);
		Assert.Equal("Day 2", HomeFind("daily_bonus_panel/Panel/day_no").GetComponent<UILabel>().text);
		Assert.Equal("100", HomeFind("daily_bonus_panel/Panel/day_amount").GetComponent<UILabel>().text);

		Host.Press(HomeFind("daily_bonus_panel/Panel/claim_btn"));
		Assert.Equal(1400, Money);
		Assert.Equal("1400", script.coin_label.text);
		Host.Run(0.6f);
		Assert.False(script.daily_bonus_panel.activeSelf);
		Assert.False(script.watch_video_prompt.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(1, 3, 4, 0, 5)]     // the streak goes on; day 4 pays gems
	[InlineData(1, 7, 1, 50, 0)]    // after day 7 the week starts again
	[InlineData(2, 5, 1, 50, 0)]    // a missed day breaks the streak
	[InlineData(0, 3, 3, 0, 0)]     // a second visit the same day pays nothing
	public void Daily_bonus_follows_the_calendar_days_since_the_last_one(int daysAgo, int storedDay, int day, int coins, int gems)
	{
		PlayerPrefs.SetString("dailybonus_date", DateTime.Now.AddDays(-daysAgo).ToBinary().ToString());
		PlayerPrefs.SetInt("daily_bonus_day", storedDay);
		PlayerPrefs.SetInt("Total_money", 1000);
		PlayerPrefs.SetInt("Total_gem", 20);
		PlayerPrefs.SetString("language_select", "english");
		BuildHomeAfterTutorials();

		Assert.Equal(day, PlayerPrefs.GetInt("daily_bonus_day"));
		// On a same-day visit (daysAgo 0) the panel stays hidden and the stored day is unchanged.
		Assert.Equal(daysAgo > 0, script.daily_bonus_panel.activeSelf);
		if (daysAgo > 0)
		{
			var panel = script.daily_bonus_panel.transform;
			// The six slots list the other days in order. For day 4 that is Day 1, 2, 3, 5, 6, 7,
			// with the gem image on days 4 and 7 only.
			Assert.Equal(Enumerable.Range(1, 7).Where(d => d != day).Select(d => "Day " + d),
				Enumerable.Range(1, 6).Select(i => panel.Find("Panel/day_text" + i).GetComponent<UILabel>().text));
			Assert.Equal(Enumerable.Range(1, 7).Where(d => d != day).Select(d => d == 4 || d == 7 ? "gem_img" : "coin_img"),
				Enumerable.Range(1, 6).Select(i => panel.Find("Panel/day_img" + i).GetComponent<UI2DSprite>().sprite2D.name));
			// Days before the current one are ticked: day 4 shows three ticks, day 1 none.
			Assert.Equal(day - 1, Enumerable.Range(1, 6).Count(i => panel.Find("Panel/tick" + i).gameObject.activeSelf));
			Host.Press(panel.Find("Panel/claim_btn").gameObject);
		}
		// Nothing is pressed when daysAgo is 0, so money and gems must still be as seeded.
		Assert.Equal(1000 + coins, Money);
		Assert.Equal(20 + gems, PlayerPrefs.GetInt("Total_gem"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_level_chosen_in_mode_1_shows_its_page_and_stars_and_leads_to_mode1_upgrade()
	{
		var unlocked = new bool[100];
		// Levels 1–12 unlocked, with 3, 2 and 1 stars on levels 1, 2 and 11; level 12 is the
		// current one.
		for (int i = 0; i < 12; i++) unlocked[i] = true;
		var stars = new int[100];
		stars[0] = 3; stars[1] = 2; stars[10] = 1;
		PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", unlocked);
		PlayerPrefsX.SetIntArray("mode1_level_star_key", stars);
		PlayerPrefs.SetInt("current_level_mode1", 12);
		BuildHomeAfterTutorials();
		Assert.Equal(new[] { "yellow_star", "yellow_star", "yellow_star" }, Stars(1, 1));
		Assert.Equal(new[] { "yellow_star", "yellow_star", "brown_star" }, Stars(1, 2));
		Assert.Equal(new[] { "yellow_star", "brown_star", "brown_star" }, Stars(1, 11));
		Assert.True(Level(1, 12).GetComponent<BoxCollider>().enabled);
		Assert.False(Level(1, 13).GetComponent<BoxCollider>().enabled);

		Host.Press(script.mode1_go);
		Assert.True(script.Level_prompt_mode1.activeSelf);
		// Level 12's page (screen2) is the one shown, and its left arrow is enabled because it is
		// not the first page.
		Assert.True(Level(1, 12).parent.gameObject.activeSelf);
		Assert.Equal("left_enable_btn", script.mode1_panel.transform.Find("back_mode1").GetComponent<UI2DSprite>().sprite2D.name);
		Assert.True(Level(1, 12).Find("level_text").GetComponent<Animator>().enabled);

		// Choosing level 11 makes it the current level and queues the mode1_upgrade scene, which
		// has loaded after 1.2 s.
		Host.Press(Level(1, 11).gameObject);
		Assert.Equal(11, PlayerPrefs.GetInt("current_level_mode1"));
		Assert.Equal(11, home_script.mode1_level_no);
		Assert.Equal("mode1_upgrade", gamelogic_engine.scene_load_name);
		Assert.False(script.mode1_go.activeSelf);
		Host.Run(1.2f);
		Assert.Equal("mode1_upgrade", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(2, "mode2_upgrade")]
	[InlineData(3, "resort_store")]
	[InlineData(4, "mode4_upgrade")]
	public void A_level_of_an_unlocked_mode_leads_to_its_own_shop(int mode, string scene)
	{
		// The mode is marked unlocked so its button opens the level prompt instead of the unlock
		// notice.
		PlayerPrefs.SetInt("mode" + mode + "_unlock", 1);
		PlayerPrefs.SetInt("current_level_mode" + mode, 1);
		BuildHomeAfterTutorials();
		var go = HomeFind("mode" + mode + "_go");
		Host.Press(go);
		Assert.True(HomeFind("Level_prompt_mode" + mode).activeSelf);
		Assert.Equal(mode, PlayerPrefs.GetInt("selected_mode"));

		Host.Press(Level(mode, 1).gameObject);
		Assert.Equal(mode, home_script.mode_no);
		Host.Run(1.2f);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_locked_mode_only_tells_how_to_unlock_it_in_the_chosen_language()
	{
		// German is chosen so the description can be told apart, while the mode name stays "Bakery
		// Zone".
		PlayerPrefs.SetString("language_select", "german");
		BuildHomeAfterTutorials();
		Host.Press(script.mode2_go);

		Assert.True(script.unlockMode_Prompt.activeSelf);
		Assert.Equal("Bakery Zone", script.unlockMode_Prompt.transform.Find("mode_name").GetComponent<UILabel>().text);
		Assert.StartsWith("Um die Bäckerei-Zone", script.unlockMode_Prompt.transform.Find("description").GetComponent<UILabel>().text);
		Assert.False(script.Level_prompt_mode2.activeSelf);
		// Neither the stored mode nor mode_no moves off mode 1 for a locked mode.
		Assert.Equal(1, PlayerPrefs.GetInt("selected_mode"));
		Assert.Equal(1, home_script.mode_no);

		Host.Press(script.unlockMode_Prompt.transform.Find("close").gameObject);
		Assert.False(script.unlockMode_Prompt.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Progress_in_one_mode_unlocks_the_next_and_the_bakery_tutorial_opens_it()
	{
		// The last unlocked index per mode here is 68 in mode 1 and 34 in modes 2 and 3. With
		// these the test expects modes 2, 3 and 4 all unlocked and given their mode images.
		var m1 = new bool[100]; m1[68] = true;
		var m2 = new bool[70]; m2[34] = true;
		var m3 = new bool[50]; m3[34] = true;
		PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", m1);
		PlayerPrefsX.SetBoolArray("mode2_level_unlock_key", m2);
		PlayerPrefsX.SetBoolArray("mode3_level_unlock_key", m3);
		BuildHomeAfterTutorials();

		Assert.Equal(new[] { 1, 1, 1 }, new[] { 2, 3, 4 }.Select(m => PlayerPrefs.GetInt("mode" + m + "_unlock")));
		Assert.Equal(new[] { "mode2_img", "mode3_img", "mode4_img" },
			new[] { script.mode2_go, script.mode3_go, script.mode4_go }.Select(g => g.GetComponent<UI2DSprite>().sprite2D.name));
		// mode2_tutorial is not set yet, so the bakery hint shows and the level list is scrolled
		// to a clip offset of (0, 270).
		Assert.True(HomeFind("Tutorial/tut3").activeSelf);
		Assert.Equal(new Vector2(0, 270), HomeFind("BG_prompt/level_screen/Scroll View").GetComponent<UIPanel>().clipOffset);

		Host.Press(HomeFind("Tutorial/tut3/tap"));
		Assert.True(PlayerPrefsX.GetBool("mode2_tutorial"));
		Assert.False(script.Tutorial.activeSelf);
		Assert.True(script.Level_prompt_mode2.activeSelf);
		Assert.Equal(2, home_script.mode_no);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Home_tutorial_leads_from_mode_1_to_its_first_level_and_back_cannot_skip_it()
	{
		// On a fresh run the home tutorial is not done, so tut1 shows and the back key must not
		// open the exit prompt.
		BuildHome();
		Assert.True(HomeFind("Tutorial/tut1").activeSelf);
		BackKey();
		Assert.False(script.exit_prompt.activeSelf);

		Host.Press(script.mode1_go);
		Assert.False(HomeFind("Tutorial/tut1").activeSelf);
		Assert.True(HomeFind("Tutorial/tut2").activeSelf);
		BackKey();
		Assert.True(script.Level_prompt_mode1.activeSelf);

		Host.Press(HomeFind("Tutorial/tut2/level_btn_press"));
		Assert.True(PlayerPrefsX.GetBool("home_tutorial"));
		Assert.False(script.Tutorial.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("current_level_mode1"));
		Host.Run(1.2f);
		Assert.Equal("mode1_upgrade", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Level_pages_turn_by_buttons_and_swipe_within_their_bounds()
	{
		BuildHomeAfterTutorials();
		Host.Press(script.mode1_go);
		var panel = script.mode1_panel.transform;
		// Lists the active pages of mode 1, e.g. "2", or an empty string when none is shown.
		Func<string> page = () => string.Join(",", Enumerable.Range(1, 10).Where(s => panel.Find("screen" + s).gameObject.activeSelf));
		home.SendMessage("mode1_back");
		Assert.Equal("1", page());

		// A drag to the left in the pages' area turns one page, however long it goes on.
		Input.mousePosition = new Vector3(1000, 200, 0);
		Input.touches.Add(new Touch { phase = TouchPhase.Began });
		Host.Step();
		Input.touches[0] = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(-10, 0) };
		Host.Run(0.15f);
		Assert.Equal("2", page());
		Input.touches.Clear();

		// Mode 1 has ten pages, so extra presses stop at 10. Going back stops at 1, which shows
		// the disabled left arrow.
		for (int i = 0; i < 10; i++) home.SendMessage("mode1_next");
		Assert.Equal("10", page());
		home.SendMessage("mode1_back");
		Assert.Equal("9", page());
		for (int i = 0; i < 10; i++) home.SendMessage("mode1_back");
		Assert.Equal("1", page());
		Assert.Equal("left_disable_btn", panel.Find("back_mode1").GetComponent<UI2DSprite>().sprite2D.name);

		// Closing hides the page, then the whole level prompt; the back key closes it at once.
		home.SendMessage("mode1_close");
		Assert.Equal("", page());
		Host.Run(0.6f);
		Assert.False(script.Level_prompt_mode1.activeSelf);
		// Reopened so the back key can be checked: it closes the level prompt at once without
		// opening the exit prompt.
		Host.Press(script.mode1_go);
		BackKey();
		Assert.False(script.Level_prompt_mode1.activeSelf);
		Assert.False(script.exit_prompt.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Settings_switch_sound_and_music_and_the_birds_follow_the_music()
	{
		BuildHomeAfterTutorials();
		var birds = script.birds.GetComponent<AudioSource>();
		Host.Press(script.setting_btn_go);
		var panel = script.settings_prompt.transform.Find("Panel");
		Assert.True(script.settings_prompt.activeSelf);
		Assert.Equal("sound_on", panel.Find("sound_btn").GetComponent<UI2DSprite>().sprite2D.name);

		// Each switch is checked one frame after the press.
		Host.Press(panel.Find("sound_btn").gameObject);
		Host.Step();
		Assert.False(PlayerPrefsX.GetBool("Sound"));
		Assert.Equal("sound_off", panel.Find("sound_btn").GetComponent<UI2DSprite>().sprite2D.name);
		Assert.False(gamelogic_engine.isSound);

		Host.Press(panel.Find("music_btn").gameObject);
		Host.Step();
		Assert.False(PlayerPrefsX.GetBool("music"));
		Assert.Equal("music_off", panel.Find("music_btn").GetComponent<UI2DSprite>().sprite2D.name);
		Assert.False(gamelogic_engine.isBGSound);
		Assert.False(engine.GetComponent<AudioSource>().isPlaying);
		Assert.False(birds.isPlaying);

		// Music back on restarts the birds' source, which then loops.
		Host.Press(panel.Find("music_btn").gameObject);
		Assert.True(birds.isPlaying && birds.loop);
		Host.Press(panel.Find("cross").gameObject);
		Host.Run(0.6f);
		Assert.False(script.settings_prompt.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Back_key_opens_the_exit_prompt_whose_buttons_close_rate_or_exit()
	{
		BuildHomeAfterTutorials();
		var exit_data = script.exit_prompt.transform.Find("Panel/exit_data");
		BackKey();
		Assert.True(script.exit_prompt.activeSelf);
		Host.Press(exit_data.Find("no").gameObject);
		Host.Run(0.6f);
		Assert.False(script.exit_prompt.activeSelf);

		BackKey();
		// Rate opens the rate prompt and the exit prompt closes after its animation time; a back
		// key then closes the rate prompt.
		Host.Press(exit_data.Find("rate_btn").gameObject);
		Assert.True(rate_prompt.activeSelf);
		Host.Run(0.6f);
		Assert.False(script.exit_prompt.activeSelf);
		BackKey();
		Assert.False(rate_prompt.activeSelf);

		BackKey();
		Host.Press(exit_data.Find("yes").gameObject);
		// Yes records an exit_Activity call to the Android side and hides the prompt.
		Assert.Contains(AndroidActivity.calls, c => c.method == "exit_Activity");
		Assert.False(script.exit_prompt.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Rate_us_sends_four_or_five_stars_to_the_store_and_fewer_to_feedback()
	{
		BuildHomeAfterTutorials();
		rate_prompt.SetActive(true);
		var stars = rate_prompt.transform.Find("Panel");
		Func<string> filled = () => string.Join(",", Enumerable.Range(1, 5).Where(i => stars.Find(i + "/fill").gameObject.activeSelf));
		var yes = stars.Find("yes").gameObject;

		// With no star chosen, yes only shows Label2 and opens nothing.
		Host.Press(yes);
		Assert.True(yes.transform.Find("Label2").gameObject.activeSelf);
		Assert.Empty(Application.openedUrls);

		Host.Press(stars.Find("4").gameObject);
		// The last star pressed sets the rating: 4 then 2 leaves stars 1 and 2 filled.
		Host.Press(stars.Find("2").gameObject);
		Assert.Equal("1,2", filled());
		Host.Press(yes);
		Assert.True(script.rate_us_Feedback_prompt.activeSelf);
		Assert.True(PlayerPrefsX.GetBool("rate_check"));
		Assert.Empty(Application.openedUrls);
		// While the feedback prompt is open, a star press does not change the rating.
		Host.Press(stars.Find("5").gameObject);
		Assert.Equal("1,2", filled());

		home.SendMessage("feedBack_close");
		// After the feedback closes, five stars and yes open the store page exactly once and close
		// the prompt.
		Host.Press(stars.Find("5").gameObject);
		Host.Press(yes);
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.storegame" }, Application.openedUrls);
		Assert.False(rate_prompt.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Language_hint_holds_the_buttons_until_a_language_is_chosen()
	{
		PlayerPrefsX.SetBool("home_tutorial", true);
		PlayerPrefs.SetString("language_select", "english");
		BuildHome();
		// With the tutorial done but the language hint not, tut4 appears within 0.8 s and blocks
		// the settings and mode 1 buttons.
		Host.Run(0.8f);
		Assert.True(HomeFind("Tutorial/tut4").activeSelf);
		Assert.False(script.setting_btn_go.GetComponent<BoxCollider>().enabled);
		Assert.False(script.mode1_go.GetComponent<BoxCollider>().enabled);

		Host.Press(script.language_btn);
		Assert.False(HomeFind("Tutorial/tut4").activeSelf);
		Assert.True(PlayerPrefsX.GetBool("home_language_select"));
		Assert.True(script.language_prompt.activeSelf);

		var panel = script.language_prompt.transform.Find("Panel");
		// Choosing korean moves the tick and sprite off english and relabels texts across the
		// scene, including ones in inactive prompts.
		Host.Press(panel.Find("korean/btn").gameObject);
		Assert.Equal("korean", PlayerPrefs.GetString("language_select"));
		Assert.False(panel.Find("english/tick_l").gameObject.activeSelf);
		Assert.False(panel.Find("english").GetComponent<UI2DSprite>().enabled);
		Assert.Equal("레벨 선택", script.mode1_panel.transform.Find("select_level").GetComponent<UILabel>().text);
		Assert.Equal("출구", script.exit_prompt.transform.Find("Panel/exit_text").GetComponent<UILabel>().text);

		Host.Press(panel.Find("close").gameObject);
		Host.Run(0.6f);
		Assert.False(script.language_prompt.activeSelf);
		Assert.True(script.setting_btn_go.GetComponent<BoxCollider>().enabled);
		Assert.True(script.mode1_go.GetComponent<BoxCollider>().enabled);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void A_reward_video_offered_after_the_bonus_pays_only_when_watched(bool watched)
	{
		YesterdayWas(1);
		PlayerPrefs.SetInt("Total_money", 1000);
		BuildHomeAfterTutorials();
		// The engine is told a video ad is ready before the claim, so the watch-video prompt
		// follows the bonus.
		engine.SendMessage("onAdcolonyAdFilled", "1");
		Host.Press(HomeFind("daily_bonus_panel/Panel/claim_btn"));
		Assert.True(script.watch_video_prompt.activeSelf);

		AndroidActivity.videoWatched = watched;
		AndroidActivity.calls.Clear();
		Host.Press(HomeFind("watch_video_prompt/Panel/videoBg/okBtn"));
		Assert.Equal("showRewardAd", Assert.Single(AndroidActivity.calls).method);
		Assert.False(gamelogic_engine.is_reward_btn);
		Assert.False(script.watch_video_prompt.activeSelf);
		// The day 2 bonus gives 1000 + 100; watching adds video_reward_coins (200) and shows the
		// congratulation prompt.
		Assert.Equal(1100 + (watched ? 200 : 0), Money);
		Assert.Equal(Money.ToString(), script.coin_label.text);
		Assert.Equal(watched, HomeFind("VideoAddCongoPrompt").activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Leaderboard_privacy_saved_game_and_story_buttons()
	{
		// A cloud save answered while the engine ran: home asks once whether to load it.
		BuildHomeAfterTutorials(() => engine.SendMessage("onLoadGame", "saved"));
		Assert.True(script.SaveData_Prompt.activeSelf);
		Assert.False(gamelogic_engine.dataOnServer);
		home.SendMessage("closeSavedataPrompt");
		Assert.False(script.SaveData_Prompt.activeSelf);
		Assert.False(PlayerPrefsX.GetBool("isLoadFromServer"));
		AndroidActivity.calls.Clear();

		Host.Press(script.leader_btn);
		// Signed out, a leaderboard press asks for sign-in; once signed in, it asks for the
		// leaderboards.
		Assert.Equal(new[] { "isLogin", "onSignInButtonClicked" }, AndroidActivity.calls.Select(c => c.method));
		AndroidActivity.calls.Clear();
		AndroidActivity.signedIn = true;
		Host.Press(script.leader_btn);
		Assert.Equal("onShowLeaderboardsRequested", AndroidActivity.calls.Last().method);

		script.ScrollBar.value = 0.7f;
		Host.Press(script.privacy_btn);
		Assert.True(script.privacy_prompt.activeSelf);
		// Opening the privacy prompt puts its scroll bar back at 0.
		Assert.Equal(0f, script.ScrollBar.value);
		home.SendMessage("Privacy_close");
		Assert.False(script.privacy_prompt.activeSelf);

		Host.Press(script.help_btn);
		Host.Run(1.2f);
		Assert.Equal("story", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}
}
