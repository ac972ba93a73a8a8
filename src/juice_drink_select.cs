/*
 * On tap, a drink option passes its object name to the Food_counter two levels up, hides its
 * parent menu and calls juice_selected. The first kiwi or orange pick also sets a one-time
 * tutorial flag.
 */
using UnityEngine;

public class juice_drink_select : MonoBehaviour {
	
	Food_counter foo_obj;

	void Start () {

		foo_obj = transform.parent.parent.GetComponent<Food_counter>();
	}
	
	void Update () {
	
	}

	void OnMouseDown()
	{
		if (name == "kiwi" || name == "orange") {
			if (PlayerPrefs.GetInt("juice_selection_tutorial") == 0) {
				PlayerPrefs.SetInt("juice_selection_tutorial", 1);
				
				GameObject.Find("UI Root").GetComponent<UIManager>().tut_arr16_false();
			}
		}
		foo_obj.juice_select_string = name;
		transform.parent.gameObject.SetActive(false);
		foo_obj.juice_selected();
	}
}
