/*
 * Fades a dust sprite out when the Player collider touches it during cleaning. The trigger starts
 * a coroutine only while one of the three waypoint holders has its static cleaning flag set. The
 * coroutine lowers the material's _Fill step by step, then hides the sprite and resets _Fill.
 */
using UnityEngine;
using System.Collections;

public class mask_dust : MonoBehaviour
{

	/// <summary>
	/// Stops a second fade coroutine from starting while one is already running on this dust.
	/// </summary>
	bool trigger_get;
	float fill_value;

	void Start ()
	{
		// Refresh shader on clone
		
		string shader_name = GetComponent<SpriteRenderer> ().material.shader.name;
		Shader new_shader = Shader.Find (shader_name);
		if (new_shader != null) {
			GetComponent<SpriteRenderer> ().material.shader = new_shader;
		} else {
			Debug.LogWarning ("unable to refresh shader: " + shader_name + " in material " + GetComponent<SpriteRenderer> ().material.name);
		}

		fill_value = GetComponent<SpriteRenderer> ().material.GetFloat ("_Fill");
		fill_value = 1;
	}

	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.name == "Player" && wayPointHolder.cleaning_check_remove_dust && !trigger_get) {
			trigger_get = true;
			StartCoroutine ("remove_dust");
		}
		else if (other.name == "Player" && wayPointHolder_mode2.cleaning_check_remove_dust && !trigger_get) {
			trigger_get = true;
			StartCoroutine ("remove_dust");
		}
		else if (other.name == "Player" && wayPointHolder_mode4.cleaning_check_remove_dust && !trigger_get) {
			trigger_get = true;
			StartCoroutine ("remove_dust");
		}

		
	}

	IEnumerator remove_dust ()
	{
		// Each step resumes on a later frame, so from 1 in steps of 0.1 the fade lasts roughly ten
		// frames before the else branch runs.
		yield return new WaitForSeconds(0f);

		if (fill_value > 0) {
			fill_value -= 0.1f;
			GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill", fill_value);
			StartCoroutine ("remove_dust");
		} else {	
			trigger_get = false;
			GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill", 1);
			StopCoroutine ("remove_dust");
		}
	}



}
