/*
 * Hides the display TV and this object unless the saved TV2_upgrade level is above 1, and resets
 * the shared tv_on flag and the five-second anim_time on each start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class tv_script_mode2 : MonoBehaviour {
	public static bool tv_on = false;			
	public static float anim_time;
	// Use this for initialization
	void Start () {
		tv_on = false;
		anim_time = 5f;
		if(PlayerPrefs.GetInt("TV2_upgrade") <= 1) {
			GameObject.Find ("DisplayTV").SetActive (false);
			gameObject.SetActive (false);
		} else {
			GameObject.Find ("DisplayTV").SetActive (true);
		}
	}

	void OnMouseDown(){

	}

	IEnumerator start_anim(){
		yield return new WaitForSeconds(anim_time);
		tv_on = false;
	}
}
