/*
 * Plays a one-off camera animation when clicked, available only once the "CCTV2_upgrade" value is
 * above 1. The static cctv_on flag is shared by every instance and stays true while the coroutine
 * runs, so clicks during the animation are ignored.
 */
using UnityEngine;
using System.Collections;

public class cctv_script_mode2 : MonoBehaviour
{
	public static bool cctv_on = false;
	public GameObject normal, frame1, frame2, frame3, frame4;
	float anim_time;
	
	void Awake()
	{
		// GetInt returns 0 for a missing key, so the camera is also hidden when no upgrade value
		// was ever stored.
		if(PlayerPrefs.GetInt("CCTV2_upgrade")<=1)
		{
			gameObject.SetActive(false);
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		cctv_on = false;
		anim_time = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnMouseDown()
	{
		if(cctv_on == false)
		{	
			cctv_on = true;
			StartCoroutine ("start_anim");
		}
	}
	
	/// <summary>
	/// Steps through the frames 1,2,3,4,3,2,1,2,3,4,3,2, showing each for anim_time. With anim_time
	/// of 1 that is twelve seconds before normal returns and cctv_on is cleared for the next click.
	/// </summary>
	IEnumerator start_anim()
	{
		yield return new WaitForSeconds(0.0f);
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
