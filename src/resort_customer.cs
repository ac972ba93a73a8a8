/*
 * Drives how a customer looks. Start switches on its resort_waymover and hides the eye child. The
 * public methods are called from outside to switch the Animator clip under img_go and to mirror
 * the customer through the sign of the x scale. Each method first sets whether the eye child is
 * shown, and request_item gets the same sign as the body so both face the same way.
 */
using System.Collections.Generic;
using UnityEngine;

public class resort_customer : MonoBehaviour {

	public Sprite char_image1,char_image2;
	public string cust_name=string.Empty;
	/// <summary>
	/// Item names such as Food6 are added together with their counter numbers in food_counter_list
	/// by resort_customer_manager, so the two lists stay paired by index.
	/// </summary>
	public List<string> food_req_list=new List<string>();
	public List<int> food_counter_list=new List<int>();
	public GameObject request_item;
	public GameObject img_go;
	public int customer_max_time;
	public string alloted_room_name=string.Empty;
	public Sprite request_sprite;
	public bool requesting_item;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<resort_waymover>().enabled=true;
		img_go.transform.FindChild("eye").gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void change_img_to_1(){
		img_go.transform.FindChild("eye").gameObject.SetActive(false);
		img_go.GetComponent<Animator>().Play("front_walk");
		transform.localScale=new Vector3(-0.7f,0.7f,0.7f);
		request_item.transform.localScale=new Vector3(-1.2f,1.2f,1.2f);
	}

	public void change_img_to_1_rotate(){
		img_go.transform.FindChild("eye").gameObject.SetActive(false);
		img_go.GetComponent<Animator>().Play("front_walk");
		transform.localScale=new Vector3(0.7f,0.7f,0.7f);
		request_item.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
	}

	public void change_img_to_2(){
		img_go.transform.FindChild("eye").gameObject.SetActive(false);
		img_go.GetComponent<Animator>().Play("back_walk");
		// The body is mirrored only while the Animator is enabled; otherwise the clip is requested
		// but the scale is left as it was.
		if(img_go.GetComponent<Animator>().enabled){
			transform.localScale=new Vector3(-0.7f,0.7f,0.7f);
			request_item.transform.localScale=new Vector3(-1.2f,1.2f,1.2f);
		}
	}

	public void change_img_to_2_rotate(){
		img_go.transform.FindChild("eye").gameObject.SetActive(false);
		img_go.GetComponent<Animator>().Play("back_walk");
		transform.localScale=new Vector3(0.7f,0.7f,0.7f);
		request_item.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
	}

	public void counter_wait_anim(){
		img_go.transform.FindChild("eye").gameObject.SetActive(false);
		transform.localScale=new Vector3(0.7f,0.7f,0.7f);
		request_item.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
		img_go.GetComponent<Animator>().Play("counter_wait");
	}

	public void idle_wait_front_anim(){
		// The eye is shown only in this room-waiting state; Start and every other state hide it.
		img_go.transform.FindChild("eye").gameObject.SetActive(true);
		// Customers allotted room16, room18 or room19 face the opposite way (negative x) while
		// they wait.
		if(alloted_room_name=="room16" || alloted_room_name=="room18" || alloted_room_name=="room19"){
			transform.localScale=new Vector3(-0.7f,0.7f,0.7f);
			request_item.transform.localScale=new Vector3(-1.2f,1.2f,1.2f);
		}else{
			transform.localScale=new Vector3(0.7f,0.7f,0.7f);
			request_item.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
		}
		img_go.GetComponent<Animator>().Play("room_waiting");
	}

	public void waiting_counter_anim(){
		img_go.transform.FindChild("eye").gameObject.SetActive(false);
		// Unlike the other states, this one leaves the scale of request_item untouched.
		transform.localScale=new Vector3(-0.7f,0.7f,0.7f);
		img_go.GetComponent<Animator>().Play("waiting_counter");
	}
}
