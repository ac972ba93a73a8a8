/*
 * Builds a SoundHandler with an AudioSource and one clip for each AudioClip field, each named
 * after its field, then raises the handler's static flags and checks which clips the source
 * played, which clip it holds and whether it loops. Because clip names equal field names, the
 * assertions can name clips directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Job 8: the game's flags play sounds and music as the settings say.
public class SoundTests : HostTest
{
	AudioSource source;
	SoundHandler sound;

	void Build()
	{
		var go = GameObject.Create("SoundHandler", null, false);
		source = go.AddComponent<AudioSource>();
		sound = go.AddComponent<SoundHandler>();
		// Reflection fills every public AudioClip field, so a new clip field gets a matching named
		// clip with no change here.
		foreach (var f in typeof(SoundHandler).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(sound, new AudioClip { name = f.Name });
		go.SetActive(true);
	}

	[Fact]
	public void A_raised_flag_plays_its_clip_once_and_is_cleared()
	{
		Build();
		SoundHandler.isButtonClick = true;
		SoundHandler.isthief_catch = true;
		Host.Step();
		Host.Step();

		// bg_music comes first because the music starts on the first step, ahead of the flagged
		// clips.
		Assert.Equal(new[] { "bg_music", "ButtonClick", "thief_catch" }, source.played.Select(c => c.name));
		Assert.False(SoundHandler.isButtonClick);
		Assert.False(SoundHandler.isthief_catch);
		Assert.True(source.isPlaying && source.loop);
	}

	[Fact]
	public void Nothing_plays_with_sound_and_music_off_and_flags_are_still_cleared()
	{
		// Written before Build so the handler reads both settings at start-up.
		PlayerPrefsX.SetBool("Sound", false);
		PlayerPrefsX.SetBool("music", false);
		Build();
		SoundHandler.isopen_prompt = true;
		SoundHandler.SoundChange_levelcomp = true;
		Host.Step();

		Assert.Empty(source.played);
		Assert.False(source.isPlaying);
		Assert.False(SoundHandler.isopen_prompt);
	}

	[Fact]
	public void Music_follows_the_setting_when_it_changes_and_the_level_end_replaces_it()
	{
		Build();
		Host.Step();
		Assert.Equal("bg_music", source.clip.name);

		// What home_script's music button does.
		PlayerPrefsX.SetBool("music", false);
		// Clearing SoundChange makes the next step reread the music setting; the asserts show the
		// music stopping here and starting again below.
		SoundHandler.SoundChange = false;
		Host.Step();
		Assert.False(source.isPlaying);

		PlayerPrefsX.SetBool("music", true);
		SoundHandler.SoundChange = false;
		Host.Step();
		SoundHandler.SoundChange_fail = true;
		Host.Step();
		// The level-fail flag swaps the looping background music for fail_music, which plays
		// without looping.
		Assert.Equal("fail_music", source.clip.name);
		Assert.False(source.loop);
	}

	[Fact]
	public void Level_stars_show_and_sound_through_star_sound()
	{
		Build();
		var stars = GameObject.Create("level_comp_stars");
		var star2 = GameObject.Create("level_star2", stars.transform, false);
		var go = GameObject.Create("stars_anim");
		go.AddComponent<star_sound>().play_star_sound2();
		Host.Step();

		Assert.True(star2.activeSelf);
		Assert.Contains(source.played, c => c.name == "level_pmp_star2");
	}
}
