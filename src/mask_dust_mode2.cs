/*
 * Dust overlay that the Player wipes away. When the Player's collider enters while the shared
 * cleaning flag is set, a coroutine lowers the material's "_Fill" value by 0.1 per pass and
 * restarts itself until the value reaches zero. Then it hides the sprite by setting alpha to 0 and
 * puts "_Fill" back to 1.
 */
using UnityEngine;
using System.Collections;

public class mask_dust_mode2 : MonoBehaviour {

	bool trigger_get;
	float fill_value;

	void Start () {
		fill_value = GetComponent<SpriteRenderer> ().material.GetFloat ("_Fill");
		fill_value = 1;
	}

	void Update () {
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "Player") {
			// trigger_get blocks a second coroutine from starting while one is still running.
			if (wayPointHolder_mode2.cleaning_check_remove_dust == true && trigger_get == false) {
				trigger_get = true;
				StartCoroutine ("remove_dust");
			}
		}
	}

	IEnumerator remove_dust()
	{
		yield return new WaitForSeconds (0.0f);
		// Starting at 1, roughly ten passes bring the value to zero. Float rounding can add one
		// more pass.
		if (fill_value > 0.0f) {
			fill_value -= 0.1f;
			GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill", fill_value);
			StartCoroutine ("remove_dust");
		} else {
			Debug.Log ("remove_dust" + transform.parent.name);
			trigger_get = false;
			GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
			GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill", 1);
			StopCoroutine ("remove_dust");

		}
	}
}
