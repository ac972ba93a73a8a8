/*
 * Start resets the shared static tv_on and sets anim_time to 5 seconds, then hides the TV and its
 * display unless the saved TV_upgrade level is above 1.
 */
using UnityEngine;
using System.Collections;

public class tv_script : MonoBehaviour {

	public static bool tv_on = false;
	public static float anim_time;

	// Use this for initialization
	void Start () {
	
		tv_on = false;
		anim_time = 5f;

		if(PlayerPrefs.GetInt("TV_upgrade") <=1)
		{
			GameObject.Find("DisplayTV").SetActive(false);
			gameObject.SetActive(false);
		}
		else
		{
			GameObject.Find("DisplayTV").SetActive(true);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
	}

	IEnumerator start_anim()
	{

		yield return new WaitForSeconds(anim_time);
		
		tv_on = false;

	}
}
