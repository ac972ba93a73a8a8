/*
 * Shows two images for a timed period when the object is clicked, but only if the AC_upgrade
 * preference is above 1; Awake may also start a one-time tutorial. The static ac_on flag, cleared
 * in Start, blocks repeat clicks until the countdown ends.
 */
using UnityEngine;
using System.Collections;

public class ac_script : MonoBehaviour
{
	public static bool ac_on;

	public GameObject on_img;
	public GameObject an_ac_frame;

	private void Awake()
	{
		if (PlayerPrefs.GetInt ("AC_upgrade") <= 1) {
			this.gameObject.SetActive (false);
		}
		else
		{
		if (!PlayerPrefs.HasKey ("start_AC_tut") && home_script.mode_no == 1 && home_script.mode1_level_no != 1 && home_script.mode1_level_no != 30 && upgrade_mode1_ui.ac_cctv_tut == false) {			
			upgrade_mode1_ui.ac_cctv_tut = true;
			GameObject.Find ("UI Root").GetComponent<UIManager> ().AC_tut_true ();
				PlayerPrefs.SetInt ("start_AC_tut", 1);
			} 
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		ac_on = false;
		anim_time = 8f;
	}
	
	void OnMouseDown ()
	{		
		if (!ac_on) {
			anim_time = 8f;
			ac_on = true;
			on_img.SetActive (true);
			an_ac_frame.SetActive (true);
			StartCoroutine ("start_anim");
		}		
	}

	public static float anim_time = 8f;	

	/// <summary>
	/// Restarts itself each second. Starting from 8, the count reaches 0 after 8 waits, and the
	/// ninth wait hides the images, so they stay visible for about 9 seconds.
	/// </summary>
	IEnumerator start_anim()
	{
		yield return new WaitForSeconds(1f);
			if (anim_time > 0) {
				anim_time--;
				StartCoroutine ("start_anim");
			} else {			
				on_img.SetActive (false);
				an_ac_frame.SetActive (false);        
				ac_on = false;
				StopCoroutine ("start_anim");
			}	
	}
}
