using System.Linq;
using UnityEngine;
using Xunit;

// Issues 3 and 4: the mode 1 route points and the counters' details, in the level scene of ModeOneScene.
public class WaypointTests : ModeOneHostTest
{
	[Fact]
	public void An_outsider_walks_its_three_waypoints_and_the_last_ones_function_runs_there()
	{
		s = new ModeOneScene().Build();
		var cm = s.manager.GetComponent<customer_manager>();
		cm.outsider_request_name.AddRange(new[] { "cheese", "fish", "meat" });
		cm.outsider_request_counter_no.AddRange(new[] { 4, 5, 7 });

		s.manager.SendMessage("set_customer_details_outside");
		var outsider = GameObject.Find("Customer_out1");
		Host.Run(3f);

		Assert.Empty(Host.errors);
		Assert.Equal(GameObject.Find("way in_03").transform.position, outsider.transform.position);
		Assert.Equal(-1, outsider.GetComponent<wayMover>().currentWaypoint);
		// outsider_layer, named by way in_03's callFunction_2, put the outsider behind the shop.
		Assert.Equal(-6000, outsider.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal(-5999, outsider.GetComponent<wayMover>().bask_go.GetComponent<SpriteRenderer>().sortingOrder);
		// Then the end of its route: it waits at the window with its three wishes shown.
		Assert.True(s.counters[18].activeSelf);
		Assert.True(outsider.transform.Find("request_bg_2").gameObject.activeSelf);
		Assert.Equal(new[] { "food4", "food5", "food7" },
			new[] { "1", "2", "3" }.Select(i => outsider.transform.Find("request_bg_2/" + i).GetComponent<SpriteRenderer>().sprite.name));
		Assert.Equal(new[] { "Customer_out1" }, s.counters[18].GetComponent<outsider_touch>().customer_name);
	}

	[Fact]
	public void A_counter_takes_capacity_and_upgrade_from_counter_details_and_is_restocked_from_the_cart_up_to_it()
	{
		PlayerPrefs.SetInt("cheese_upgrade", 2);
		PlayerPrefs.SetInt("milk_upgrade", 3);
		s = new ModeOneScene().Build();
		Host.Run(0.5f);
		var cheese = s.Food(4);
		var milk = s.Food(16);
		Assert.Equal(new[] { 8, 2 }, new[] { cheese.counter_max_health, cheese.upgrade_value });
		Assert.Equal(new[] { 8, 3 }, new[] { milk.counter_max_health, milk.upgrade_value });
		Assert.Equal(6, s.Food(5).counter_max_health);
		Assert.Equal(0, milk.counter_health[0]);
		Assert.True(s.counters[4].transform.Find("mid").gameObject.activeSelf);
		Assert.False(s.counters[16].transform.Find("inner_partition1").gameObject.activeSelf);
		Assert.True(s.counters[16].transform.Find("inner_partition3").gameObject.activeSelf);

		Host.Click(s.store);
		foreach (int n in new[] { 4, 5, 7, 16 }) Host.Click(s.counters[n]);
		Host.Run(25f);

		Assert.Empty(s.Player.Food_counter_name_list);
		// The cart of 25 fills cheese to 8, fish and meat to 6, and milk gets the last 5 of its 8.
		Assert.Equal(new[] { 8, 6, 6, 5 }, new[] { 4, 5, 7, 16 }.Select(n => s.Food(n).counter_health[0]));
		Assert.Equal(0, s.Player.Player_cart_health);
		Assert.Equal(5, s.counters[16].GetComponentsInChildren<SpriteRenderer>().Count(r => r.name == "New Sprite"));
		Assert.Empty(Host.errors);
	}
}
