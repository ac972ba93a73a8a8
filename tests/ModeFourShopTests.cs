using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Job 14: the mode 4 upgrade shop (mode4_upgrade), in the scene ModeTwoShopTests.cs builds.
public class ModeFourShopTests : HostTest
{
	ModeTwoFourShopScene s;

	public ModeFourShopTests()
	{
		home_script.mode_no = 4;
		home_script.mode4_level_no = 1;
		gamelogic_engine.isnotification_block = false;
		StoreManagerScript.isOnceUpdateValue = false;
	}

	ModeTwoFourShopScene Open(int money, int gems = 0)
	{
		PlayerPrefs.SetInt("Total_money", money);
		PlayerPrefs.SetInt("Total_gem", gems);
		return s = new ModeTwoFourShopScene(4, "deo", 1).CloseBriefing();
	}

	void BuyDeo()
	{
		ShopScreen.Tap(s.food);
		s.root.SendMessage("buy_yes");
	}

	[Fact]
	public void The_shop_opens_with_saved_levels_and_the_next_price()
	{
		PlayerPrefs.SetInt("deo_upgrade", 2);
		PlayerPrefsX.SetIntArray("upgrade_value_key4", Enumerable.Range(0, 20).Select(i => i == 0 ? 2 : 1).ToArray());
		Open(1000, 5);

		Assert.Equal("1000", s.money.text);
		Assert.Equal("5", s.gems.text);
		Assert.Equal("2815", s.root.transform.Find("briefing_panel1/Panel/target_value").GetComponent<UILabel>().text);   // one star at 90% of 3128
		Assert.True(ShopScreen.Shown(s.food, "upgrade_2"));
		Assert.False(ShopScreen.Shown(s.food, "upgrade_1"));
		Assert.Equal("yellow", ShopScreen.Bar(s.food));   // 1500 for level 3, 1000 held
		Assert.Equal("green", ShopScreen.Bar(s.player));  // 800
		Assert.Equal("yellow", ShopScreen.Bar(s.cctv));
		Assert.NotNull(GameObject.Find("UI Root/base_ui/start_btn"));

		ShopScreen.Tap(s.food);
		Assert.True(s.upgradePanel.activeSelf);
		Assert.Equal("1500", s.amount.text);
		var stars = Enumerable.Range(1, 3).Select(i => s.upgradePanel.transform.Find("Panel/type3/star" + i).GetComponent<UI2DSprite>().sprite2D.name);
		Assert.Equal(new[] { "star_on", "star_on", "star_off" }, stars);
		Assert.False(s.food.GetComponent<BoxCollider2D>().enabled);

		s.root.SendMessage("close_upgrade");
		ShopScreen.Tap(s.cctv);
		Assert.Equal("105410", s.root.transform.Find("buy_cctv_panel/Panel/buy_btn/Label").GetComponent<UILabel>().text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_upgrade_bought_with_enough_coins_takes_the_price_and_starts_its_timer()
	{
		Open(1000);
		BuyDeo();

		Assert.Equal(500, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal("500", s.money.text);
		Assert.False(s.upgradePanel.activeSelf);
		var set = ShopScreen.LastCall("setupNotification");
		Assert.Equal(201, set.args[3]);
		Assert.Equal(180L, set.args[2]);
		Assert.True(PlayerPrefsX.GetBoolArray("counter_timer_on4")[0]);

		Host.Run(1.05f);
		Assert.Equal("2:59", ShopScreen.Timer(s.food));
		Assert.True(ShopScreen.Shown(s.food, "timer_on"));
		Assert.Equal(1, PlayerPrefs.GetInt("deo_upgrade"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void An_upgrade_refused_for_want_of_coins_opens_the_coin_shop()
	{
		Open(100);
		BuyDeo();

		Assert.Equal(100, PlayerPrefs.GetInt("Total_money"));
		Assert.True(s.inAppPrompt.activeSelf);
		Assert.True(ShopScreen.Shown(s.inAppPrompt, "Panel/CoinInApp"));
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "setupNotification");
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on4")[0]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Timed_work_completes_once_its_time_has_passed()
	{
		Open(1000);
		BuyDeo();
		Host.Run(1.05f);

		AndroidActivity.clockOffset = TimeSpan.FromSeconds(170);
		ShopScreen.Focus();
		Host.Run(1.05f);
		Assert.Equal("0:09", ShopScreen.Timer(s.food));
		Assert.Equal(1, PlayerPrefs.GetInt("deo_upgrade"));

		AndroidActivity.clockOffset = TimeSpan.FromSeconds(181);
		ShopScreen.Focus();
		Host.Run(1.05f);
		Assert.Equal(2, PlayerPrefs.GetInt("deo_upgrade"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("upgrade_value_key4")[0]);
		Assert.False(PlayerPrefsX.GetBoolArray("counter_timer_on4")[0]);
		Assert.True(ShopScreen.Shown(s.food, "upgrade_2"));
		Assert.False(ShopScreen.Shown(s.food, "timer_on"));
		Assert.Equal(201, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Timed_work_that_ran_out_while_the_game_was_closed_completes_at_the_next_start()
	{
		Open(1000);
		BuyDeo();
		PlayerPrefs.Save();

		AndroidActivity.clockOffset = TimeSpan.FromSeconds(181);
		Relaunch();
		Open(500);

		Assert.Equal(2, PlayerPrefs.GetInt("deo_upgrade"));
		Assert.True(ShopScreen.Shown(s.food, "upgrade_2"));
		Assert.Equal(201, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_player_upgrade_finished_early_with_gems_reaches_the_level()
	{
		Open(1000, 10);
		ShopScreen.Tap(s.player);
		Assert.Equal("800", s.amount.text);
		s.root.SendMessage("buy_yes");
		Host.Run(1.05f);

		ShopScreen.Tap(s.player);
		Host.Step();
		Assert.True(s.finishPanel.activeSelf);
		Assert.Equal("2", s.finishGems.text);   // a minute and some left: 1 + 1 gems
		s.root.SendMessage("finish_gem_fn");

		Assert.Equal(8, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("8", s.gems.text);
		Assert.Equal(2, PlayerPrefs.GetInt("player4_upgrade"));   // what Player_script_mode4 reads
		Assert.Equal(2, PlayerPrefsX.GetIntArray("upgrade_value_key4")[19]);
		Assert.True(ShopScreen.Shown(s.player, "tick"));
		Assert.False(s.finishPanel.activeSelf);
		Assert.Equal(220, ShopScreen.LastCall("cancleNotification").args[3]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_bought_item_finished_early_with_gems_is_owned_and_shows_the_gems_left()
	{
		Open(200000, 200);
		ShopScreen.Tap(s.cctv);
		s.root.SendMessage("buy_yes");
		Assert.Equal(200000 - 105410, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(217, ShopScreen.LastCall("setupNotification").args[3]);
		Host.Run(1.05f);
		ShopScreen.Tap(s.cctv);
		s.root.SendMessage("finish_gem_fn");

		Assert.Equal(95, PlayerPrefs.GetInt("Total_gem"));   // 104 minutes and some left of 105: 105 gems
		Assert.Equal("95", s.gems.text);
		Assert.Equal(2, PlayerPrefs.GetInt("CCTV4_upgrade"));   // what cctv_script_mode4 reads
		Assert.True(ShopScreen.Shown(s.cctv, "tick"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Finishing_early_with_too_few_gems_opens_the_gem_shop()
	{
		Open(1000, 1);
		ShopScreen.Tap(s.player);
		s.root.SendMessage("buy_yes");
		Host.Run(1.05f);
		ShopScreen.Tap(s.player);
		s.root.SendMessage("finish_gem_fn");

		Assert.Equal(1, PlayerPrefs.GetInt("Total_gem"));
		Assert.True(ShopScreen.Shown(s.inAppPrompt, "Panel/GemsInApp"));
		Assert.True(PlayerPrefsX.GetBoolArray("counter_timer_on4")[19]);
		Assert.Empty(Host.errors);
	}

	[Theory]
	[InlineData("start_game", "supermarket4")]
	[InlineData("home_back", "home")]
	public void Play_and_home_load_their_scenes(string button, string scene)
	{
		Open(0);
		s.root.SendMessage(button);
		Host.Run(1f);

		Assert.Equal(scene, Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Engine").GetComponent<store_mode4>());
		Assert.Empty(Host.errors);
	}
}
