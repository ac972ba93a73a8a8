/*
 * Builds the engine, language_set and story scenes by hand and walks a player through them: a
 * chosen language is written to PlayerPrefs and sets the labels, each tap moves the story on by
 * one line, and the last tap or a skip sets story_entry and loads home through the loading panel.
 * StoryLaunch rebuilds the engine with privacy already accepted; whether story_entry is set
 * decides whether it loads language_set, story or home.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Job 3: the language choice (language_set), then the story (story), then home.
public class StoryTests : HostTest
{
	/// <summary>
	/// Entry names under Panel; start_language addresses each entry by these exact strings.
	/// </summary>
	static readonly string[] StoryLanguages = { "english", "france", "russian", "korean", "japenese", "spanish", "portuguese", "german", "italian" };

	GameObject language_prompt, story_root, tap_target;
	UILabel ok_label;
	GameObject[] story_text;
	Animator uncle, girl;

	// The engine scene as the player builds it, with the choices of earlier launches already kept.
	static void StoryLaunch(int? story_entry)
	{
		// Static flags are reset so that a loading bar or ad state left by an earlier test cannot
		// change which scene is loaded.
		loadingScript.loading_bar_anim = false;
		StoreManagerScript.isRemoveAds = false;
		PlayerPrefsX.SetBool("isprivacy_accepted", true);
		// Null leaves any earlier story_entry in place, which is how the relaunch inside the first
		// test reaches home.
		if (story_entry.HasValue) PlayerPrefs.SetInt("story_entry", story_entry.Value);
		Application.StartScene("engine");
		var engine = GameObject.Create("Engine", null, false);
		var loading_root = GameObject.Create("Loading_root", engine.transform);
		var panel = GameObject.Create("LoadingPanel", loading_root.transform, false);
		loading_root.AddComponent<loadingScript>().loading_bar = GameObject.Create("loading_bar", panel.transform).AddComponent<UIScrollBar>();
		var logic = engine.AddComponent<gamelogic_engine>();
		logic.Privacy_policy = GameObject.Create("Privacy_policy", engine.transform, false);
		logic.LoadingScreen = panel;
		engine.SetActive(true);
		// 0.2 s is long enough for the engine to choose and load its next scene.
		Host.Run(0.2f);
	}

	static GameObject Button(string name, Transform parent, GameObject target, string fn)
	{
		var b = GameObject.Create(name, parent);
		var m = b.AddComponent<UIButtonMessage>();
		m.target = target;
		m.functionName = fn;
		return b;
	}

	// language_set: an entry per language under Panel, each with its tick and a tapped child.
	void BuildLanguageScene()
	{
		var root = GameObject.Create("language_root", null, false);
		language_prompt = GameObject.Create("language_prompt", root.transform);
		var panel = GameObject.Create("Panel", language_prompt.transform);
		GameObject.Create("language_text", panel.transform).AddComponent<UILabel>();
		foreach (var lang in StoryLanguages)
		{
			var entry = GameObject.Create(lang, panel.transform);
			// The disabled sprite is the entry's highlight, and tick_l starts hidden; choosing an
			// entry turns on both of them for that entry alone.
			entry.AddComponent<UI2DSprite>().enabled = false;
			GameObject.Create("tick_l", entry.transform, false);
			Button("btn", entry.transform, root, "lang_set");
		}
		ok_label = GameObject.Create("ok_label", root.transform).AddComponent<UILabel>();
		Button("ok_btn", root.transform, root, "close_lang");
		var script = root.AddComponent<start_language>();
		script.language_prompt = language_prompt;
		script.ok_button_label = ok_label;
		root.SetActive(true);
		Host.Step();
	}

	void BuildStoryScene()
	{
		story_root = GameObject.Create("story_root", null, false);
		// Nine story lines, all hidden at first; story_script shows exactly one at a time.
		story_text = Enumerable.Range(0, 9).Select(i =>
		{
			var t = GameObject.Create("story" + i, story_root.transform, false);
			GameObject.Create("Label", t.transform).AddComponent<UILabel>();
			return t;
		}).ToArray();
		uncle = GameObject.Create("uncle", story_root.transform).AddComponent<Animator>();
		girl = GameObject.Create("girl", story_root.transform).AddComponent<Animator>();
		// Taps go to tap_continue on story_root, and the skip button calls skip.
		tap_target = Button("tap_bg", story_root.transform, story_root, "tap_continue");
		Button("skip_btn", story_root.transform, story_root, "skip");
		var script = story_root.AddComponent<story_script>();
		script.story_text = story_text;
		script.uncle_anim = uncle.gameObject;
		script.girl_anim = girl.gameObject;
		script.tap_to_cont = GameObject.Create("tap_label", story_root.transform).AddComponent<UILabel>();
		script.skip_btn_label = GameObject.Create("skip_label", story_root.transform).AddComponent<UILabel>();
		story_root.SetActive(true);
		Host.Step();
	}

	GameObject Entry(string lang) => language_prompt.transform.Find("Panel/" + lang).gameObject;
	string Line(int i) => story_text[i].transform.Find("Label").GetComponent<UILabel>().text;

	[Fact]
	public void A_chosen_language_is_stored_and_the_story_plays_in_it_through_to_home()
	{
		StoryLaunch(null);
		Assert.Equal("language_set", Application.loadedLevelName);
		BuildLanguageScene();
		// Before any language is chosen the OK label is English.
		Assert.Equal("OK", ok_label.text);

		Host.Press(Entry("france").transform.Find("btn").gameObject);
		Assert.Equal("france", PlayerPrefs.GetString("language_select"));
		Assert.Equal("Bien", ok_label.text);
		Assert.Equal("Langues", language_prompt.transform.Find("Panel/language_text").GetComponent<UILabel>().text);

		Host.Press(GameObject.Find("language_root/ok_btn"));
		Host.Step();
		Assert.Equal("story", Application.loadedLevelName);

		BuildStoryScene();
		Assert.False(GameObject.Find("LoadingPanel"));
		// The first story line appears in the language stored on the language scene.
		Assert.Equal("Salut, Kristy. Comment allez-vous ?", Line(0));
		Assert.Equal("SAUTER", story_root.transform.Find("skip_label").GetComponent<UILabel>().text);
		// At each tap exactly one line is active; the ninth tap ends the story, sets story_entry
		// to 1, names home as the next scene and hides the tap target.
		for (int i = 0; i < 9; i++)
		{
			Assert.Equal(new[] { story_text[i] }, story_text.Where(t => t.activeSelf));
			Host.Press(tap_target);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("story_entry"));
		Assert.Equal("home", gamelogic_engine.scene_load_name);
		Assert.False(tap_target.activeSelf);

		// 1.2 s covers the loading-bar run before home is loaded.
		Host.Run(1.2f);
		Assert.Equal("home", Application.loadedLevelName);
		Assert.Empty(Host.errors);

		// The next launch skips language and story.
		Relaunch();
		StoryLaunch(null);
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void A_second_choice_moves_the_tick_and_highlight_off_the_first()
	{
		StoryLaunch(null);
		BuildLanguageScene();
		Host.Press(Entry("german").transform.Find("btn").gameObject);
		Host.Press(Entry("italian").transform.Find("btn").gameObject);

		Assert.Equal("italian", PlayerPrefs.GetString("language_select"));
		// After two choices, only the last entry keeps its tick and highlight, and the OK label
		// follows that language.
		Assert.Equal(new[] { "italian" }, StoryLanguages.Where(l => Entry(l).transform.Find("tick_l").gameObject.activeSelf));
		Assert.Equal(new[] { "italian" }, StoryLanguages.Where(l => Entry(l).GetComponent<UI2DSprite>().enabled));
		Assert.Equal("bene", ok_label.text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void The_characters_change_mood_on_their_lines_and_the_loading_bar_runs_before_home()
	{
		PlayerPrefs.SetString("language_select", "english");
		StoryLaunch(0);
		Assert.Equal("story", Application.loadedLevelName);
		BuildStoryScene();
		Assert.Equal("Tap to continue...", story_root.transform.Find("tap_label").GetComponent<UILabel>().text);

		// Eight taps reach the last line. Each character plays its sad animation and then its
		// normal one along the way.
		for (int tap = 1; tap <= 8; tap++) Host.Press(tap_target);
		Assert.Equal(new[] { "Uncle_anim_sad", "Uncle_anim" }, uncle.played);
		Assert.Equal(new[] { "Girl_tutorial_anim_sad", "Girl_tutorial_anim" }, girl.played);
		Assert.Equal("Come,  Let me show you our Supermarket Business.", Line(8));
		Assert.True(story_text[8].activeSelf);

		Host.Press(tap_target);
		// Half a second after the last tap the scene is still story, with the loading panel shown;
		// home follows within another 0.6 s.
		Host.Run(0.5f);
		Assert.Equal("story", Application.loadedLevelName);
		Assert.True(GameObject.Find("LoadingPanel"));
		Host.Run(0.6f);
		Assert.Equal("home", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Skip_midway_marks_the_story_seen_and_loads_home()
	{
		PlayerPrefs.SetString("language_select", "english");
		StoryLaunch(0);
		BuildStoryScene();
		Host.Press(tap_target);
		// A skip after one tap still marks the story as seen, so the next launch goes straight to
		// home.
		Host.Press(GameObject.Find("story_root/skip_btn"));

		Assert.Equal(1, PlayerPrefs.GetInt("story_entry"));
		Host.Run(1.2f);
		Assert.Equal("home", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}
}
