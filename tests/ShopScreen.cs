using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What the upgrade-shop tests of every mode read and do on a counter of the shop screen.</summary>
public static class ShopScreen
{
	/// <summary>A tap on a counter; Unity sends none while its collider is off.</summary>
	public static void Tap(GameObject counter)
	{
		Assert.True(counter.GetComponent<BoxCollider2D>().enabled, counter.name + " is not touchable");
		Host.Click(counter);
	}

	public static bool Shown(GameObject go, string child) => go.transform.Find(child).gameObject.activeSelf;
	public static string Bar(GameObject counter) => counter.transform.Find("upgrade_anim/New Sprite1").GetComponent<SpriteRenderer>().sprite.name;
	public static string Timer(GameObject counter) => counter.transform.Find("timer_on/timer_value").GetComponent<TextMesh>().text;
	public static (string method, object[] args) LastCall(string method) => AndroidActivity.calls.Last(c => c.method == method);

	/// <summary>The game regaining focus: the store rereads the seconds left from the activity.</summary>
	public static void Focus() => GameObject.Find("Engine").SendMessage("OnApplicationFocus", true);
}
