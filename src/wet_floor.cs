using UnityEngine;

/// <summary>
/// Mode 1's wet-floor prank under a Food_counter; wayMover reads food_counter_name when a customer
/// slips on it.
/// </summary>
public class wet_floor : MonoBehaviour {
	public string food_counter_name;

	void Start () {
		// The parent is "Food_counter<number>"; the number after its first 12 characters is kept.
		food_counter_name = transform.parent.name.Substring(12);
	}
}
