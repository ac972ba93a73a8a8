/*
 * Cup display with six drink images. Each parameterless method replaces the SpriteRenderer's
 * sprite with its matching image, so the last method called decides which drink is shown.
 */
using UnityEngine;

public class juice_cup_gen_mode2 : MonoBehaviour {

	public Sprite kiwi_img;
	public Sprite berry_img;
	public Sprite orange_img;
	public Sprite coffee_img;
	public Sprite tea_img;
	public Sprite shake_img;
	public int position_number;
	public string call_function = string.Empty;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void kiwi()
	{
		GetComponent<SpriteRenderer> ().sprite = kiwi_img;
	}

	void berry()
	{
		GetComponent<SpriteRenderer> ().sprite = berry_img;
	}

	void orange()
	{
		GetComponent<SpriteRenderer> ().sprite = orange_img;
	}

	void coffee()
	{
		GetComponent<SpriteRenderer> ().sprite = coffee_img;
	}

	void tea()
	{
		GetComponent<SpriteRenderer> ().sprite = tea_img;
	}

	void shake()
	{
		GetComponent<SpriteRenderer> ().sprite = shake_img;
	}
	 
}
