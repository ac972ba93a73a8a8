/*
 * Turns an AC effect on when clicked and off again after about nine seconds, counting anim_time
 * down once a second; ac_on and anim_time are static, so all instances share them.
 */
using UnityEngine;
using System.Collections;

public class ac_script_mode2 : MonoBehaviour {

	public GameObject on_img;
	public GameObject an_ac_frame;
	public static float anim_time = 8f;
	public static bool ac_on;

	void Awake()
	{
		if (PlayerPrefs.GetInt ("AC2_upgrade") <= 1) {
			this.gameObject.SetActive (false);
		}

	}

	// Use this for initialization
	void Start () {
		ac_on = false;
		anim_time = 8f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if (!ac_on) {
			anim_time = 8f;
			ac_on=true;
			on_img.SetActive (true);
			an_ac_frame.SetActive (true);
			StartCoroutine ("start_anim");
		}
	

	}

	/// <summary>
	/// Starting from 8, eight one-second ticks bring anim_time to 0, and the ninth tick turns the
	/// effect off.
	/// </summary>
	IEnumerator start_anim()
	{
		yield return new WaitForSeconds (1f);
		if (anim_time > 0) {
			anim_time -= 1;

			StartCoroutine ("start_anim");
		} else 
		{
			on_img.SetActive (false);
			an_ac_frame.SetActive (false);
			ac_on = false;
			StopCoroutine ("start_anim");
		}



	}


}
