/*
 * Shows an AC unit only when its upgrade level is above 1. A click switches it on for a timed run,
 * and static fields let other scripts read its state.
 */
using UnityEngine;
using System.Collections;
public class ac_script_mode4 : MonoBehaviour
{
    public static bool ac_on;
    public static float anim_time = 8f;
    public GameObject on_img;
    public GameObject an_ac_frame;
    private void Awake()
    {
        if (PlayerPrefs.GetInt("AC4_upgrade") <= 1)
        {
            gameObject.SetActive(false);
        }
    }
    void Start()
    {
        // Static values outlive scene loads, so they are reset here.
        ac_on = false;
        anim_time = 8f;
    }
    void Update()
    {

    }

    void OnMouseDown()
    {
        if (!ac_on)
        {
            anim_time = 8f;
            ac_on = true;
            on_img.SetActive(true);
            an_ac_frame.SetActive(true);
            StartCoroutine("start_anim");
        }
    }

    /// <summary>
    /// Ticks once a second: starting at 8, it reaches 0 after eight ticks and switches off on the
    /// ninth, about nine seconds in all.
    /// </summary>
    IEnumerator start_anim()
    {
        yield return new WaitForSeconds(1f);
        if (anim_time > 0)
        {
            anim_time--;
            StartCoroutine("start_anim");
        }
        else
        {

            on_img.SetActive(false);
            an_ac_frame.SetActive(false);
            ac_on = false;
            StopCoroutine("start_anim");
        }
    }
}
