using UnityEngine;

/// <summary>
/// The panel that shows what the player's cart holds. Its children are the slots, each with a
/// UI2DSprite, filled in cart order. A cart item's item_index_no is its picture in
/// resort_customer_manager.total_food_sprite: FoodN is N-1, garbage 6, luggage 6 plus its trolly_no.
/// </summary>
public class resort_cart_slider : MonoBehaviour
{
	private resort_player ps_obj;
	private resort_customer_manager cust_manage_obj;

	private void Start ()
	{
		ps_obj = GameObject.Find ("Player").GetComponent<resort_player> ();
		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<resort_customer_manager> ();
	}

	/// <summary>
	/// Shows one slot per cart item with its picture and hides the slots left over.
	/// </summary>
	public void reset_items_slider ()
	{
		for (int i = 0; i < transform.childCount; i++) {
			GameObject slot = transform.GetChild (i).gameObject;
			if (i < ps_obj.item_index_no.Count) {
				slot.GetComponent<UI2DSprite> ().sprite2D = cust_manage_obj.total_food_sprite [ps_obj.item_index_no [i]];
				slot.SetActive (true);
			} else {
				slot.SetActive (false);
			}
		}
	}

	/// <summary>
	/// The guest of room room_no left before its luggage came, so the luggage "lugg"+room_no goes
	/// away: off the carpet with its order marks and its pick-up order, or out of the cart.
	/// </summary>
	public void reset_lagguage_ingame (int room_no)
	{
		string lugg_name = "lugg" + room_no;
		Transform lugg = GameObject.Find ("trolly_on_carpet").transform.FindChild (lugg_name);
		lugg.FindChild ("order_img").gameObject.SetActive (false);
		lugg.FindChild ("orderNumber").gameObject.SetActive (false);
		lugg.gameObject.SetActive (false);
		ps_obj.trolly_carpet_select.Remove (lugg_name);

		// cart_items and item_index_no run in step, so the same index leaves both.
		int item_index = ps_obj.cart_items.IndexOf (lugg_name);
		if (item_index >= 0) {
			ps_obj.cart_items.RemoveAt (item_index);
			ps_obj.item_index_no.RemoveAt (item_index);
			ps_obj.Player_cart_health--;
		}
		reset_items_slider ();
	}
}
