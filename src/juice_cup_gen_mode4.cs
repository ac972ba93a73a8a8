/*
 * Holds six drink sprites and swaps this object's SpriteRenderer image to one of them.
 */
using UnityEngine;

public class juice_cup_gen_mode4 : MonoBehaviour
{
    public Sprite kiwi_img, berry_img, orange_img, coffee_img, tea_img, shake_img;
    public int position_number;
    public string call_function = string.Empty;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each of these methods sets one fixed sprite. They take no arguments, so Unity can invoke
    /// them by name, for instance through SendMessage.
    /// </summary>
    void kiwi()
    {
        GetComponent<SpriteRenderer>().sprite = kiwi_img;
    }

    void berry()
    {
        GetComponent<SpriteRenderer>().sprite = berry_img;
    }

    void orange()
    {
        GetComponent<SpriteRenderer>().sprite = orange_img;
    }

    void coffee()
    {
        GetComponent<SpriteRenderer>().sprite = coffee_img;
    }

    void tea()
    {
        GetComponent<SpriteRenderer>().sprite = tea_img;
    }

    void shake()
    {
        GetComponent<SpriteRenderer>().sprite = shake_img;
    }
}
