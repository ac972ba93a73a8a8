/*
 * Each star method shows one of three stars under level_comp_stars and raises the matching static
 * flag on SoundHandler. prompt_open_comp asks the UIManager under UI Root to stop its timer.
 */
using UnityEngine;

public class star_sound : MonoBehaviour
{
    void Start ()
    {
    
    }
    public void play_star_sound1(){
        GameObject.Find("level_comp_stars").transform.FindChild("level_star1").gameObject.SetActive(true);
        SoundHandler.islevel_pmp_star1 = true;
    }
    public void play_star_sound2()
    {
        GameObject.Find("level_comp_stars").transform.FindChild("level_star2").gameObject.SetActive(true);
        SoundHandler.islevel_pmp_star2 = true;
    }
    public void play_star_sound3()
    {
        GameObject.Find("level_comp_stars").transform.FindChild("level_star3").gameObject.SetActive(true);
        SoundHandler.islevel_pmp_star3 = true;
    }
    public void prompt_open_comp() {
        UIManager ui_obj=GameObject.Find("UI Root").GetComponent<UIManager>();
        // The null check covers a UI Root that has no UIManager component.
        if (ui_obj != null) {
            ui_obj.after_shown_stop_timer();
        }
    }
}
