/*
 * Shows the display TV and this object only when the TV4_upgrade level is above 1, resetting the
 * shared tv_on flag and the 5-second anim_time on every start.
 */
using UnityEngine;
using System.Collections;

public class tv_script_mode4 : MonoBehaviour
{

		public static bool tv_on = false;
		public static float anim_time;

		// Use this for initialization
		void Start ()
		{
				tv_on = false;
				anim_time = 5.0f;
				// A missing key reads as 0, which also hides the TV.
				if (PlayerPrefs.GetInt ("TV4_upgrade") <= 1) {
						GameObject.Find ("DisplayTV").SetActive (false);
						gameObject.SetActive (false);
				} else {
						GameObject.Find ("DisplayTV").SetActive (true);
				}
		}

		void OnMouseDown ()
		{
		}

		IEnumerator start_anim ()
		{
				yield return new WaitForSeconds(anim_time);
				tv_on = false;
		}
}
