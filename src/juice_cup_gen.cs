/*
 * Holds one sprite per drink, and each drink-named method swaps the cup's SpriteRenderer to that
 * sprite. The methods are private, so other code can reach them only by name, as Unity's
 * SendMessage or Invoke do.
 */
using UnityEngine;

public class juice_cup_gen : MonoBehaviour
{

	public Sprite kiwi_img;
	public Sprite berry_img; // 블루베리
	public Sprite orange_img; // 오렌지
	public Sprite coffee_img;
	public Sprite tea_img;
	public Sprite shake_img;

	public int position_number;
	public string call_function = "";

	void Start () {
	
	}

	void Update () {
	
	}

	void kiwi ()
	{
		GetComponent<SpriteRenderer> ().sprite = kiwi_img;
	}

	void berry ()
	{
		GetComponent<SpriteRenderer> ().sprite = berry_img;
	}

	void orange ()
	{
		GetComponent<SpriteRenderer> ().sprite = orange_img;
	}

	void coffee ()
	{
		GetComponent<SpriteRenderer> ().sprite = coffee_img;
	}

	void tea ()
	{
		GetComponent<SpriteRenderer> ().sprite = tea_img;
	}

	void shake ()
	{
		GetComponent<SpriteRenderer> ().sprite = shake_img;
	}
}
