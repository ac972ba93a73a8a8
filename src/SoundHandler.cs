using UnityEngine;

/// <summary>
/// Plays the game's sounds through the AudioSource on its own object, kept across scenes. Scripts
/// raise the static flags; each Update plays the matching clip once and clears the flag. Effects
/// follow the "Sound" setting, the background music and the level end music the "music" setting,
/// both saved by home_script's settings prompt and copied to gamelogic_engine.isSound / isBGSound.
/// Clips are set by the scene; each effect clip is named after its flag without "is".
/// </summary>
public class SoundHandler : MonoBehaviour
{
	public static bool isclose_prompt, isopen_prompt, isButton_popup, isButtonClick, isamount_transfer;
	public static bool isitem_refill_counter, isupgrade_item, isdustbin, ishand_full, isshopping_cart_sound, ismicrowave_sound, isthief_catch;
	public static bool ismale_angry, isfemale_angry, ismale_waiting, isfemale_waiting, ismale_bye, isfemale_bye;
	public static bool iscustomer_voice_angry, iscustomer_voice_good;
	public static bool islevel_pmp_star1, islevel_pmp_star2, islevel_pmp_star3;
	// stop_sound stops the music; SoundChange false asks for the settings to be read again and the
	// music to follow them; the level end flags play the win or fail music in its place.
	public static bool stop_sound, SoundChange, SoundChange_levelcomp, SoundChange_fail;

	public AudioClip close_prompt, open_prompt, Button_popup, ButtonClick, amount_transfer;
	public AudioClip item_refill_counter, upgrade_item, dustbin, hand_full, shopping_cart_sound, microwave_sound, thief_catch;
	public AudioClip male_angry, female_angry, male_waiting, female_waiting, male_bye, female_bye;
	public AudioClip customer_voice_angry, customer_voice_good;
	public AudioClip level_pmp_star1, level_pmp_star2, level_pmp_star3;
	public AudioClip bg_music, levelcomp_music, fail_music;

	void Awake ()
	{
		DontDestroyOnLoad (this);
		// Sound and music are on until the player turns them off.
		if (!PlayerPrefs.HasKey ("Sound")) {
			PlayerPrefsX.SetBool ("Sound", true);
		}
		if (!PlayerPrefs.HasKey ("music")) {
			PlayerPrefsX.SetBool ("music", true);
		}
		SoundChange = false;
	}

	void Update ()
	{
		if (!SoundChange) {
			SoundChange = true;
			gamelogic_engine.isSound = PlayerPrefsX.GetBool ("Sound");
			gamelogic_engine.isBGSound = PlayerPrefsX.GetBool ("music");
			if (!gamelogic_engine.isBGSound) {
				audio.Stop ();
			} else if (audio.clip != bg_music || !audio.isPlaying) {
				play_music (bg_music, true);
			}
		}
		if (stop_sound) {
			stop_sound = false;
			audio.Stop ();
		}
		if (SoundChange_levelcomp) {
			SoundChange_levelcomp = false;
			audio.Stop ();
			if (gamelogic_engine.isBGSound) {
				play_music (levelcomp_music, false);
			}
		}
		if (SoundChange_fail) {
			SoundChange_fail = false;
			audio.Stop ();
			if (gamelogic_engine.isBGSound) {
				play_music (fail_music, false);
			}
		}

		if (isclose_prompt) { isclose_prompt = false; play (close_prompt); }
		if (isopen_prompt) { isopen_prompt = false; play (open_prompt); }
		if (isButton_popup) { isButton_popup = false; play (Button_popup); }
		if (isButtonClick) { isButtonClick = false; play (ButtonClick); }
		if (isamount_transfer) { isamount_transfer = false; play (amount_transfer); }
		if (isitem_refill_counter) { isitem_refill_counter = false; play (item_refill_counter); }
		if (isupgrade_item) { isupgrade_item = false; play (upgrade_item); }
		if (isdustbin) { isdustbin = false; play (dustbin); }
		if (ishand_full) { ishand_full = false; play (hand_full); }
		if (isshopping_cart_sound) { isshopping_cart_sound = false; play (shopping_cart_sound); }
		if (ismicrowave_sound) { ismicrowave_sound = false; play (microwave_sound); }
		if (isthief_catch) { isthief_catch = false; play (thief_catch); }
		if (ismale_angry) { ismale_angry = false; play (male_angry); }
		if (isfemale_angry) { isfemale_angry = false; play (female_angry); }
		if (ismale_waiting) { ismale_waiting = false; play (male_waiting); }
		if (isfemale_waiting) { isfemale_waiting = false; play (female_waiting); }
		if (ismale_bye) { ismale_bye = false; play (male_bye); }
		if (isfemale_bye) { isfemale_bye = false; play (female_bye); }
		if (iscustomer_voice_angry) { iscustomer_voice_angry = false; play (customer_voice_angry); }
		if (iscustomer_voice_good) { iscustomer_voice_good = false; play (customer_voice_good); }
		if (islevel_pmp_star1) { islevel_pmp_star1 = false; play (level_pmp_star1); }
		if (islevel_pmp_star2) { islevel_pmp_star2 = false; play (level_pmp_star2); }
		if (islevel_pmp_star3) { islevel_pmp_star3 = false; play (level_pmp_star3); }
	}

	// An effect is dropped, not kept for later, while sound is off.
	void play (AudioClip clip)
	{
		if (gamelogic_engine.isSound) {
			audio.PlayOneShot (clip);
		}
	}

	void play_music (AudioClip clip, bool loop)
	{
		audio.clip = clip;
		audio.loop = loop;
		audio.Play ();
	}
}
