/*
 * Tests that game progress held in PlayerPrefs is written to a local file and a cloud slot, then
 * read back, through a simulated host. BuildEngine resets the static flags on gamelogic_engine and
 * builds the Engine object with gamelogic_engine and SaveData. It then loads the home scene and
 * clears the recorded activity calls. Each test seeds prefs with SetProgress and drives the engine
 * with "savingBtn" and "LoadingBtn" messages or direct SaveData calls, often across a relaunch
 * with prefs wiped. Results are judged from prefs, the save file, AndroidActivity.calls and
 * savedGames, and Host.errors.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// Job 7: progress saved to a local file and to the cloud slot, and read back.
public class SaveTests : HostTest
{
	/// <summary>
	/// Points at the most recently built Engine; RelaunchWithPrefsCleared replaces it along with
	/// save.
	/// </summary>
	GameObject engine;
	SaveData save;
	/// <summary>
	/// Test two deletes this file so that only the cloud slot can supply the progress.
	/// </summary>
	string SaveFile => Path.Combine(dataPath, "GameData.txt");

	// The persistent Engine object as the engine scene builds it, then the home scene loaded.
	SaveData BuildEngine()
	{
		// These are static fields, so they outlive a destroyed Engine and would carry one build's
		// state into the next unless reset here.
		gamelogic_engine.dataOnServer = false;
		gamelogic_engine.onloadReturned = false;
		gamelogic_engine.loadedstring = null;
		Application.StartScene("engine");
		// Created inactive and only activated after its children and components are attached, so
		// start-up logic finds Privacy_policy, LoadingScreen and SaveData already in place.
		engine = GameObject.Create("Engine", null, false);
		var logic = engine.AddComponent<gamelogic_engine>();
		logic.Privacy_policy = GameObject.Create("Privacy_policy", engine.transform);
		logic.LoadingScreen = GameObject.Create("LoadingScreen", engine.transform);
		save = engine.AddComponent<SaveData>();
		engine.SetActive(true);
		Application.LoadLevel("home");
		Host.Step();
		// Cleared after start-up so later assertions, such as the single saveGameState call in
		// Uploaded, see only calls made by the test itself.
		AndroidActivity.calls.Clear();
		return save;
	}

	// A relaunch on a device whose prefs were cleared: the old Engine goes, a new one starts.
	SaveData RelaunchWithPrefsCleared()
	{
		// The old Engine is destroyed before the new one is built, so only one gamelogic_engine
		// and SaveData react to messages.
		Object.DestroyImmediate(engine);
		PlayerPrefs.DeleteAll();
		return BuildEngine();
	}

	static void SetProgress()
	{
		PlayerPrefs.SetInt("Total_money", 5000);
		PlayerPrefs.SetInt("Total_gem", 42);
		PlayerPrefs.SetInt("mode2_unlock", 1);
		PlayerPrefs.SetInt("microwave_upgrade", 3);
		PlayerPrefs.SetInt("player4_upgrade", 2);
		PlayerPrefsX.SetBool("isCashierHired_byInapp", true);
		PlayerPrefsX.SetBool("room19_ready_tobuy", true);
		PlayerPrefsX.SetBool("isVIPTutorial", false);
		var unlock = new bool[100];
		var stars = new int[100];
		// With i % 3 the first stars run 1, 2, 3, 1, which AssertProgress checks, and exactly
		// indices 0 to 11 are unlocked.
		for (int i = 0; i < 12; i++) { unlock[i] = true; stars[i] = 1 + i % 3; }
		PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", unlock);
		PlayerPrefsX.SetIntArray("mode1_level_star_key", stars);
		var unlock2 = new bool[70];
		unlock2[0] = unlock2[1] = true;
		PlayerPrefsX.SetBoolArray("mode2_level_unlock_key", unlock2);
	}

	static void AssertProgress()
	{
		Assert.Equal(5000, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(42, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal(1, PlayerPrefs.GetInt("mode2_unlock"));
		Assert.Equal(3, PlayerPrefs.GetInt("microwave_upgrade"));
		Assert.Equal(2, PlayerPrefs.GetInt("player4_upgrade"));
		Assert.True(PlayerPrefsX.GetBool("isCashierHired_byInapp"));
		Assert.True(PlayerPrefsX.GetBool("room19_ready_tobuy"));
		Assert.False(PlayerPrefsX.GetBool("isVIPTutorial"));
		var unlock = PlayerPrefsX.GetBoolArray("mode1_level_unlock_key");
		Assert.Equal(12, unlock.Count(b => b));
		// Index 11 set and 12 clear shows the unlocked run ends exactly after twelve levels.
		Assert.True(unlock[11] && !unlock[12]);
		Assert.Equal(new[] { 1, 2, 3, 1 }, PlayerPrefsX.GetIntArray("mode1_level_star_key").Take(4));
		Assert.Equal(2, PlayerPrefsX.GetBoolArray("mode2_level_unlock_key").Count(b => b));
	}

	/// <summary>
	/// Assert.Single fails if saveGameState was sent zero times or more than once; args[1] is the
	/// uploaded text.
	/// </summary>
	string Uploaded() => (string)Assert.Single(AndroidActivity.calls, c => c.method == "saveGameState").args[1];

	[Fact]
	public void Saved_progress_is_read_back_from_the_local_file_after_the_prefs_are_cleared()
	{
		AndroidActivity.signedIn = true;
		BuildEngine();
		SetProgress();

		engine.SendMessage("savingBtn");

		string text = File.ReadAllText(SaveFile);
		Assert.StartsWith("#TotalLevelUnlock#", text);
		Assert.Equal(text, Uploaded());
		Assert.Equal(text, AndroidActivity.savedGames["SupermarketTycoon"]);
		// The three counts stored after saving match the data: 12 mode-1 levels and 2 mode-2
		// levels unlocked.
		Assert.Equal(12, PlayerPrefs.GetInt("totalLevelsUnlockMode_1_counting"));
		Assert.Equal(2, PlayerPrefs.GetInt("totalLevelsUnlockMode_2_counting"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalLevelsUnlockMode_4_counting"));

		RelaunchWithPrefsCleared();
		var home_object = GameObject.Create("home_panel");
		save.ReadGameDataLocally_island1();
		Host.Step();

		AssertProgress();
		Assert.Equal(text, File.ReadAllText(SaveFile));
		Assert.False(home_object); // the home scene is loaded again to show the merged progress
		Assert.True(engine);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void The_cloud_copy_is_applied_when_the_player_takes_it_on_home()
	{
		AndroidActivity.signedIn = true;
		BuildEngine();
		SetProgress();
		engine.SendMessage("savingBtn");
		RelaunchWithPrefsCleared();
		File.Delete(SaveFile);

		// The activity reports sign-in: the engine asks for the cloud copy and only flags it.
		engine.SendMessage("onGoogleConnected", "1");
		// Total_money is still 1300 after this step, the value a relaunch with wiped prefs leaves
		// (see the marker test), so the cloud copy was only flagged, not applied.
		Host.Step();
		Assert.True(gamelogic_engine.dataOnServer);
		Assert.Equal(1300, PlayerPrefs.GetInt("Total_money"));

		// home_script's Check_SavedGame clears the flag and opens the prompt; Yes loads again.
		gamelogic_engine.dataOnServer = false;
		engine.SendMessage("LoadingBtn");
		Host.Step();

		AssertProgress();
		Assert.False(PlayerPrefsX.GetBool("isLoadFromServer"));
		Assert.Equal(AndroidActivity.savedGames["SupermarketTycoon"], File.ReadAllText(SaveFile));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_cloud_text_without_the_save_marker_changes_nothing()
	{
		AndroidActivity.signedIn = true;
		// Cloud text lacking the "#TotalLevelUnlock#" marker that every saved file starts with.
		AndroidActivity.savedGames["SupermarketTycoon"] = "Total_money,999999,";
		BuildEngine();

		engine.SendMessage("LoadingBtn");
		Host.Step();

		Assert.Single(AndroidActivity.calls, c => c.method == "loadGameState");
		Assert.Equal(1300, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		Assert.False(File.Exists(SaveFile));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_cloud_copy_cut_short_is_merged_as_far_as_it_goes_and_the_game_runs_on()
	{
		AndroidActivity.signedIn = true;
		BuildEngine();
		SetProgress();
		engine.SendMessage("savingBtn");
		string text = AndroidActivity.savedGames["SupermarketTycoon"];
		// Cut just before the "#Mode1_food_intro_key#" section, so earlier sections such as money
		// are still complete.
		AndroidActivity.savedGames["SupermarketTycoon"] = text.Substring(0, text.IndexOf("#Mode1_food_intro_key#"));
		RelaunchWithPrefsCleared();

		// The first answer only flags the cloud copy; the player's Yes loads it again.
		engine.SendMessage("LoadingBtn");
		gamelogic_engine.dataOnServer = false;
		engine.SendMessage("LoadingBtn");
		// Run on a task with a five-second limit so a hang in reading fails the test instead of
		// blocking it.
		Assert.True(Task.Run(() => Host.Step()).Wait(5000));

		Assert.Equal(5000, PlayerPrefs.GetInt("Total_money"));
		// The cut text yields exactly one EndOfStreamException; the next Step must raise none,
		// showing the game keeps running.
		Assert.IsType<EndOfStreamException>(Assert.Single(Host.errors));
		Host.errors.Clear();
		Host.Step();
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_cloud_copy_with_the_older_three_counts_is_merged_and_left_in_the_cloud()
	{
		AndroidActivity.signedIn = true;
		BuildEngine();
		SetProgress();
		engine.SendMessage("savingBtn");
		string old = AndroidActivity.savedGames["SupermarketTycoon"].Replace("12,2,1,1,", "12,2,1,");
		AndroidActivity.savedGames["SupermarketTycoon"] = old;
		RelaunchWithPrefsCleared();

		engine.SendMessage("LoadingBtn");
		gamelogic_engine.dataOnServer = false;
		engine.SendMessage("LoadingBtn");
		Host.Step();

		AssertProgress();
		Assert.Equal(old, AndroidActivity.savedGames["SupermarketTycoon"]);
		Assert.Contains("12,2,1,0,", File.ReadAllText(SaveFile));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Signed_out_the_buttons_ask_for_sign_in_and_neither_save_nor_load()
	{
		// signedIn is not set here, so both buttons take the signed-out path.
		BuildEngine();
		SetProgress();

		engine.SendMessage("savingBtn");
		engine.SendMessage("LoadingBtn");
		Host.Step();

		Assert.False(File.Exists(SaveFile));
		Assert.Contains(AndroidActivity.calls, c => c.method == "onSignInButtonClicked");
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "saveGameState" || c.method == "loadGameState");
		Assert.Empty(AndroidActivity.savedGames);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Reading_back_keeps_what_is_further_on_this_device()
	{
		SetProgress();
		// The file is written from SetProgress values before the device values change; afterwards
		// the higher money and longer unlock run stay, while gems are raised from 5 back to 42.
		BuildEngine().savegameLocally_island1();
		PlayerPrefs.SetInt("Total_money", 9000);
		PlayerPrefs.SetInt("Total_gem", 5);
		var more = Enumerable.Repeat(true, 20).Concat(new bool[80]).ToArray();
		PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", more);
		PlayerPrefsX.SetIntArray("mode1_level_star_key", new int[100]);

		save.ReadGameDataLocally_island1();

		Assert.Equal(9000, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(42, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal(more, PlayerPrefsX.GetBoolArray("mode1_level_unlock_key"));
		Assert.Equal(0, PlayerPrefsX.GetIntArray("mode1_level_star_key")[0]);
		Assert.Equal(2, PlayerPrefsX.GetBoolArray("mode2_level_unlock_key").Count(b => b));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_save_asked_for_by_the_game_is_uploaded_only_once_no_cloud_load_is_pending()
	{
		AndroidActivity.signedIn = true;
		BuildEngine();
		// Right after a signed-in start-up this flag is set, which blocks the upload asked for
		// next.
		Assert.True(PlayerPrefsX.GetBool("isLoadFromServer"));

		SaveData.isSaveDataOnServer = true;
		Host.Step();
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "saveGameState");
		Assert.False(SaveData.isSaveDataOnServer);

		// Once the flag is off, one Step uploads, and Uploaded checks it happened exactly once.
		PlayerPrefsX.SetBool("isLoadFromServer", false);
		SaveData.isSaveDataOnServer = true;
		Host.Step();
		Assert.Contains("#TotalLevelUnlock#", Uploaded());
		Assert.Empty(Host.errors);
	}
}
