/*
 * Plays a frame animation on a clicked CCTV object, which stays active only when the CCTV_upgrade
 * preference is above 1, and may start a one-time tutorial in Awake. The static ac_cctv_tut flag
 * on upgrade_mode1_ui is shared with the AC object. Once either object sets it, the other skips
 * its tutorial while the flag stays true.
 */
using UnityEngine;
using System.Collections;

public class cctv_script : MonoBehaviour
{
	public static bool cctv_on = false;

	public GameObject normal;
	public GameObject frame1;
	public GameObject frame2;
	public GameObject frame3;
	public GameObject frame4;

	private void Awake()
	{
		if (PlayerPrefs.GetInt ("CCTV_upgrade") <= 1) {
			this.gameObject.SetActive (false);
		} else {
			if (!PlayerPrefs.HasKey ("start_cctv_tut") && home_script.mode_no == 1 && home_script.mode1_level_no != 1 && home_script.mode1_level_no != 30 && upgrade_mode1_ui.ac_cctv_tut == false) {
				upgrade_mode1_ui.ac_cctv_tut = true;
				GameObject.Find ("UI Root").GetComponent<UIManager> ().CCTV_tut_true ();
					PlayerPrefs.SetInt ("start_cctv_tut", 1);
			} 
		}
	}
	// Use this for initialization
	void Start ()
	{
		cctv_on = false;
		anim_time = 1f;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
		
	void OnMouseDown ()
	{
		// The static cctv_on flag makes clicks do nothing while the animation runs.
		if (!cctv_on) {
			cctv_on = true;
			StartCoroutine ("start_anim");
		}		
	}

	float anim_time;
	/// <summary>
	/// Steps through frames 1-2-3-4-3-2-1-2-3-4-3-2 with anim_time between each, 12 waits in all,
	/// so about 12 seconds at the 1 second set in Start. It then shows the normal image and clears
	/// cctv_on.
	/// </summary>
	IEnumerator start_anim()
	{
		yield return new WaitForSeconds(0f);
		normal.SetActive(false);
		frame1.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame1.SetActive(false);
		frame2.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame2.SetActive(false);
		frame3.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame3.SetActive(false);
		frame4.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame4.SetActive(false);
		frame3.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame3.SetActive(false);
		frame2.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame2.SetActive(false);
		frame1.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame1.SetActive(false);
		frame2.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame2.SetActive(false);
		frame3.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame3.SetActive(false);
		frame4.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame4.SetActive(false);
		frame3.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame3.SetActive(false);
		frame2.SetActive(true);

		yield return new WaitForSeconds(anim_time);
		frame2.SetActive(false);

		normal.SetActive(true);
		cctv_on = false;
	}
}
