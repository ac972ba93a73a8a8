/*
 * Shows a one-time panel when home_script.mode3_level_no reaches one of the levels in level_chk,
 * and records in PlayerPrefs which levels have already shown it.
 */
using UnityEngine;

public class store_notifyChk_resort : MonoBehaviour {
	public GameObject notify_panel;
	public Sprite[] all_img;
	
	int[]level_chk=new int[]{6,11,13,17,23,25,28,31,36,40};

	
	void Start () {
		notify_panel.SetActive(false);
		for(int i=0;i<level_chk.Length;i++){
			if(!PlayerPrefs.HasKey("notification_"+level_chk[i].ToString())){
				// Each listed level starts with a false flag, so chkForNotify can show its panel
				// once.
				PlayerPrefsX.SetBool("notification_"+level_chk[i].ToString(),false);
			}
		}
	}
	
	public void chkForNotify(){
		for(int i=0;i<level_chk.Length;i++){
			// Level_checking
			if(home_script.mode3_level_no==level_chk[i] && !PlayerPrefsX.GetBool("notification_"+level_chk[i].ToString())){
				PlayerPrefsX.SetBool("notification_"+level_chk[i].ToString(),true);
				notify_panel.SetActive(true);
				notify_panel.transform.FindChild("Panel/img").GetComponent<UI2DSprite>().sprite2D=all_img[i];
				GetComponent<upgrade_resort_ui>().set_counter_collider_false();
			}
		}
	}
}
