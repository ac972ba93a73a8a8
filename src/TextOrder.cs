/*
 * Sets the attached Renderer's sorting order to SortLayer at startup, if one exists.
 */
using UnityEngine;

public class TextOrder : MonoBehaviour {
	
	public int SortLayer = 6;
	void Start () {
		
		Renderer mg = gameObject.GetComponent<Renderer>();
		if (mg != null) {
			mg.sortingOrder = SortLayer;
		}
	} 
	void Update () {
	
	}
}
