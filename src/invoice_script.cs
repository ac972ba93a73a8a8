/*
 * On a click, closes a tutorial step when the play_how_tutorial flag is unset, then tells the
 * first waypoint holder variant found on its parent to reset the customer queue for a cash exit.
 */
using UnityEngine;

public class invoice_script : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseDown ()
	{
		if (!PlayerPrefsX.GetBool ("play_how_tutorial")) {
			GameObject.Find ("UI Root").GetComponent<UIManager> ().tut24_false ();


		}

		// Only the first matching holder type is called; if the parent has none, nothing is reset
		// but the collider is still disabled.
		if (transform.parent.GetComponent<wayHolder> () != null) {
			transform.parent.GetComponent<wayHolder> ().reset_customer_queue_onreception_exit_with_cash ();
		} else if (transform.parent.GetComponent<wayHolder_mode2> () != null) {
			transform.parent.GetComponent<wayHolder_mode2> ().reset_customer_queue_onreception_exit_with_cash ();
		} else if (transform.parent.GetComponent<wayHolder_mode4> () != null) {
			transform.parent.GetComponent<wayHolder_mode4> ().reset_customer_queue_onreception_exit_with_cash ();
		} 

		// Disabling the collider stops later clicks from repeating the reset until other code
		// turns it back on.
		GetComponent<BoxCollider> ().enabled = false;

	}
}
