/*
 * Shows a filling bar on the targeted food counter and hands control back to the waypoint holder
 * once the bar is full. add_bar_to_foodcounter places the bar under that counter. Update then
 * scales the bar's inner child to the fill ratio and starts the filling coroutine. At maxAmount,
 * Update destroys the bar, resets the state, stops the mover and asks for the next item.
 */
using UnityEngine;
using System.Collections;

public class objectBar_filling : MonoBehaviour
{

	public float currentAmount;
	public float maxAmount = 100f;

	private GameObject fillbar;
	private float redx = 1f;
	/// <summary>
	/// Keeps Update from starting the coroutine again on every frame. It is set back to true when
	/// the bar completes.
	/// </summary>
	private bool start_fill = true;
	wayPointHolder wphold;

	void Start ()
	{	

		wphold = GameObject.Find ("WaypointsHolder").GetComponent<wayPointHolder> ();
		maxAmount = 100;
		currentAmount = 0;	
	}

	void Update ()
	{
		if (fillbar != null) {
			
			if (gameObject.GetComponent<objectBar_filling> ().currentAmount < maxAmount) {
				redx = gameObject.GetComponent<objectBar_filling> ().currentAmount / maxAmount;
				fillbar.GetComponentInChildren<Transform> ().GetChild (0).localScale = new Vector3 (1f, redx, 1f);

				if (start_fill) {
					StartCoroutine ("objectFillingBar");
					start_fill = false;
					
				}
			} else {
				DestroyImmediate (fillbar);
				StopCoroutine ("objectFillingBar");
				currentAmount = 0;
				start_fill = true;
				waypointMover.isStartMoving = false;
				wphold.remove_food_item ();
				wphold.click_on_item ();


			}
		}

	

	}

	public void add_bar_to_foodcounter ()
	{
		fillbar = Instantiate (Resources.Load ("HealthBar/fillingBar"), 
		                                    GameObject.Find ("waypoint " + wayPointHolder.target_name).transform.position, Quaternion.Euler (0, 0, -90)) as GameObject;
		fillbar.transform.localScale = Vector3.one;
		fillbar.transform.parent = GameObject.Find ("Food_counter" + wayPointHolder.target_name).transform;
		fillbar.transform.localPosition = Vector3.zero;
	}

	IEnumerator objectFillingBar ()
	{

		yield return new WaitForSeconds (0.1f);
		if (gameObject.GetComponent<objectBar_filling> ().currentAmount < maxAmount) {					
			// Starting from 0, the amount reaches 105 after seven ticks, which is about 0.7
			// seconds.
			gameObject.GetComponent<objectBar_filling> ().currentAmount += 15f;
			StartCoroutine ("objectFillingBar");
		} else {
			StopCoroutine ("objectFillingBar");
		}
	}

}
