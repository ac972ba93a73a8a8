/*
 * Stores the parent object's name minus its first twelve characters at startup.
 */
using UnityEngine;

public class wet_floor_mode4 : MonoBehaviour {
	public string food_counter_name;

	void Start () {
		food_counter_name = transform.parent.name.Substring(12);
	}
	
	void Update () {

	}
}
