/*
 * Runs the engine scene that EngineScene builds and checks which scene it loads next and which
 * calls it makes to the Android activity. Privacy consent, story_entry and the stored language
 * carry from one launch to the next through PlayerPrefs, which Relaunch keeps, so each test sets
 * them first to choose its path.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 1 and 2: the engine scene chooses the first scene, through the privacy consent and the
// loading screen.
public class StartupTests : HostTest
{
	/// <summary>
	/// Counts the recorded activity calls with this method name.
	/// </summary>
	static int Calls(string method) => AndroidActivity.calls.Count(c => c.method == method);

	[Fact]
	public void First_launch_waits_for_consent_then_loads_language_choice_and_next_launch_the_story()
	{
		var engine = EngineScene.Build();
		// A press typed at the start reaches only a shown button.
		Assert.False(Program.Press("Privacy_policy Privacy_Accepted_Btn"));
		Host.Run(1f);

		Assert.True(engine.Privacy_policy.activeSelf);
		Assert.Equal("engine", Application.loadedLevelName);
		Assert.Equal(1, Calls("hideSplashView"));

		Assert.True(Program.Press("Privacy_policy Privacy_Accepted_Btn"));
		Host.Step();
		Assert.False(engine.Privacy_policy.activeSelf);

		Assert.Equal("language_set", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("story_entry"));
		Assert.Equal("english", PlayerPrefs.GetString("language_select"));
		// The engine object must survive loading language_set, because later scenes rely on it.
		Assert.True(GameObject.Find("Engine"), "the engine object outlives the scene load");

		// Second launch, PlayerPrefs kept: the story, and home once story_entry is set.
		Relaunch();
		EngineScene.Build();
		Host.Run(0.2f);
		Assert.Equal("story", Application.loadedLevelName);

		PlayerPrefs.SetInt("story_entry", 1);
		Relaunch();
		EngineScene.Build();
		Host.Run(0.2f);
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void Signed_out_device_is_asked_to_sign_in_and_a_signed_in_one_is_not()
	{
		EngineScene.Build();
		Host.Step();
		Assert.True(Calls("onSignInButtonClicked") > 0);

		Relaunch();
		AndroidActivity.Reset();
		AndroidActivity.signedIn = true;
		EngineScene.Build();
		Host.Step();
		Assert.Equal(0, Calls("onSignInButtonClicked"));
	}

	[Fact]
	public void Interstitials_follow_the_activity_interval_and_stop_when_ads_are_removed()
	{
		// The activity reports an interval of 2, which the engine copies into full_ads_counter
		// during its first 1.5 seconds.
		AndroidActivity.interval = 2;
		EngineScene.Build();
		Host.Run(1.5f);
		Assert.Equal(2, gamelogic_engine.full_ads_counter);

		// Once show_fulladscounter reaches 2, one step loads a single interstitial and resets the
		// counter to 0.
		gamelogic_engine.show_fulladscounter = 2;
		Host.Step();
		Assert.Equal(1, Calls("loadInterstital"));
		Assert.Equal(0, gamelogic_engine.show_fulladscounter);

		// isRemoveAds is static, so the finally block restores it even if an assert fails.
		StoreManagerScript.isRemoveAds = true;
		try
		{
			gamelogic_engine.show_fulladscounter = 2;
			Host.Step();
			Assert.Equal(1, Calls("loadInterstital"));
		}
		finally { StoreManagerScript.isRemoveAds = false; }
	}

	[Fact]
	public void A_level_change_goes_through_blank_scene_switch_and_the_loading_bar()
	{
		PlayerPrefsX.SetBool("isprivacy_accepted", true);
		PlayerPrefs.SetInt("story_entry", 1);
		EngineScene.Build();
		Host.Run(0.2f);
		Assert.Equal("home", Application.loadedLevelName);

		// What UIManager's buttons do.
		loadingScript.loading_bar_anim = true;
		// A level change names its target in scene_load_name and loads blank_scene_switch; that
		// scene shows the loading panel and, within 1.1 s, loads the target and clears the name
		// and the bar flag.
		gamelogic_engine.scene_load_name = "mode1_upgrade";
		Application.LoadLevel("blank_scene_switch");
		Host.Step();
		Assert.Equal("blank_scene_switch", Application.loadedLevelName);
		Assert.True(GameObject.Find("Loading_root/LoadingPanel"));

		Host.Run(1.1f);
		Assert.Equal("mode1_upgrade", Application.loadedLevelName);
		Assert.Equal(string.Empty, gamelogic_engine.scene_load_name);
		Assert.False(loadingScript.loading_bar_anim);
	}

	[Fact]
	public void Cloud_load_callback_marks_server_data_only_for_a_non_empty_save()
	{
		var engine = EngineScene.Build();
		gamelogic_engine.dataOnServer = false;
		PlayerPrefsX.SetBool("isLoadFromServer", true);

		// An empty save leaves dataOnServer false and clears isLoadFromServer; only non-empty text
		// is stored and marks data on the server.
		engine.SendMessage("onLoadGame", string.Empty);
		Assert.False(gamelogic_engine.dataOnServer);
		Assert.False(PlayerPrefsX.GetBool("isLoadFromServer"));

		engine.SendMessage("onLoadGame", "saved text");
		Assert.True(gamelogic_engine.dataOnServer);
		Assert.Equal("saved text", gamelogic_engine.loadedstring);
	}
}
