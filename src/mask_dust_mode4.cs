/*
 * Fades out a dust patch when the player passes it while the static cleaning flag on
 * wayPointHolder_mode4 is set. A coroutine lowers the material's _Fill step by step and then hides
 * the sprite.
 */
using UnityEngine;
using System.Collections;

public class mask_dust_mode4 : MonoBehaviour
{
    /// <summary>
    /// Keeps a second fade from starting while one is running.
    /// </summary>
    bool trigger_get = false;
    private float fill_value = 1;

    void Start()
    {
        fill_value = GetComponent<SpriteRenderer>().material.GetFloat("_Fill");
        fill_value = 1;
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Player")
        {
            if (wayPointHolder_mode4.cleaning_check_remove_dust && !trigger_get)
            {
                trigger_get = true;
                StartCoroutine("remove_dust");
            }
        }
    }

    IEnumerator remove_dust()
    {
        // A zero wait still yields, so each step runs on a later frame. Starting at 1 and
        // subtracting 0.1 per step, the fill reaches zero after about ten steps.
        yield return new WaitForSeconds(0f);

        if (fill_value > 0f)
        {
            fill_value -= 0.1f;
            GetComponent<SpriteRenderer>().material.SetFloat("_Fill", fill_value);

            StartCoroutine("remove_dust");
        }
        else
        {
            trigger_get = false;
            GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            GetComponent<SpriteRenderer>().material.SetFloat("_Fill", 1);

            StopCoroutine("remove_dust");
        }
    }
}
