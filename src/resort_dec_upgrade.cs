/*
 * Shows the saved upgrade level of a decoration: children upgrade1 through upgrade max_upgrade are
 * hidden, then the child matching the stored level (default 1) is shown.
 */
using UnityEngine;

public class resort_dec_upgrade : MonoBehaviour {

		public string name;
		public int max_upgrade;

		// Use this for initialization
		void Start () {
				if(!PlayerPrefs.HasKey(name+"_upgrade")){
						PlayerPrefs.SetInt(name+"_upgrade",1);
				}

				for(int i=1; i<=max_upgrade; i++){
						transform.FindChild("upgrade"+i).gameObject.SetActive(false);
				}
				transform.FindChild("upgrade"+PlayerPrefs.GetInt(name+"_upgrade")).gameObject.SetActive(true);
		}
}
