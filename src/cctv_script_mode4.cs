/*
 * Plays a one-shot CCTV camera animation on click by switching which of five child objects is
 * active. The whole object is hidden unless the CCTV4_upgrade preference is above 1.
 */
using UnityEngine;
using System.Collections;

public class cctv_script_mode4 : MonoBehaviour {

        public GameObject normal,frame1,frame2,frame3,frame4;
        private float anim_time;
    /// <summary>
    /// Static, so one running animation blocks clicks on every instance; Start resets it to false
    /// on load.
    /// </summary>
    public static bool cctv_on= false;
	// Use this for initialization
    void Awake(){


        // GetInt returns 0 for a missing key, so the camera stays hidden until the upgrade value
        // is 2 or more.
        if(PlayerPrefs.GetInt("CCTV4_upgrade")<=1)
            gameObject.SetActive(false);
    }

    void Start () {
	    cctv_on = false;
            // Seconds each frame stays visible.
            anim_time = 1.0f ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown(){
        if(!cctv_on){
            // The flag is set before the coroutine starts, so clicks during playback are ignored.
            cctv_on = true;
            StartCoroutine("start_anim");
        }
    }

    /// <summary>
    /// Shows frames 1, 2, 3, 4, 3, 2, 1, 2, 3, 4, 3, 2, each for anim_time, then restores the
    /// normal view. That is twelve waits, about 12 seconds at 1.0.
    /// </summary>
    IEnumerator start_anim(){
        // A zero wait defers the first switch to a later frame instead of running it inside the
        // click.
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
        // The flag is cleared last, so a new click can replay the animation only after normal is
        // shown again.
        cctv_on = false;


    }

}
