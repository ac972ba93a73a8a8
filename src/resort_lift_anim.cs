/*
 * Animates the lift door through the _Fill value of the sprite material. open_door lowers the
 * value from 1 by 0.1 every 0.02 seconds, then after a 0.1 second pause raises it back to 1 the
 * same way. Each step starts the next coroutine by name, and the final step sets the exact end
 * value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class resort_lift_anim : MonoBehaviour {

	private float fill_value;

	// Use this for initialization
	void Start () {
		fill_value=1.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void open_door(){
		fill_value=1.0f;
		StartCoroutine("door_open");
	}

	private System.Collections.IEnumerator close_door(){
		yield return new WaitForSeconds(0.1f);
		fill_value=0.0f;
		StartCoroutine("door_close");
	}

	private System.Collections.IEnumerator door_open(){
		yield return new WaitForSeconds(0.02f);
		if(fill_value>0.0f){
			fill_value-=0.1f;
			GetComponent<SpriteRenderer>().material.SetFloat("_Fill",fill_value);
			StartCoroutine("door_open");
		}else{
			GetComponent<SpriteRenderer>().material.SetFloat("_Fill",0.0f);
			StopCoroutine("door_open");
			StartCoroutine("close_door");
		}
	}

	private System.Collections.IEnumerator door_close(){
		yield return new WaitForSeconds(0.02f);
		if(fill_value<1.0f){
			fill_value+=0.1f;
			GetComponent<SpriteRenderer>().material.SetFloat("_Fill",fill_value);
			StartCoroutine("door_close");
		}else{
			GetComponent<SpriteRenderer>().material.SetFloat("_Fill",1.0f);
			StopCoroutine("door_close");
		}
	}
}
