/*
 * Drives the shop and cashier-hire scripts through object trees built to the names and paths those
 * scripts look up, then checks what they write to PlayerPrefs, to the money and gem labels and to
 * the billing purchase record. BuildShop resets the static state the scripts share, seeds the
 * totals and prices, assembles the prompts under UI Root and steps the host once so the scripts
 * run their first frame. Each test then presses buttons or sends messages and asserts on the
 * result. BuildCashier builds a shop first, because the in-app hire goes through the same billing
 * and gem label. Dispose empties the static price table and the billing record so the next test
 * starts blank.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Job 6: the shop (coin and gem packs through billing, gems traded for coins) and the cashier hire.
public class ShopTests : HostTest, IDisposable
{
	/// <summary>
	/// Amounts shown on rows Coin1..Coin6; the confirmation prompt copies the pressed row's amount,
	/// so pressing Coin2 shows 4000 and paying Coin3 turns 1300 coins into 13300.
	/// </summary>
	static readonly int[] coinRows = { 1500, 4000, 12000, 28000, 50000, 120000 };
	/// <summary>
	/// Amounts on rows Gems1..Gems6; paying Gems4 turns 10 gems into 410.
	/// </summary>
	static readonly int[] gemRows = { 20, 60, 150, 400, 900, 2000 };
	/// <summary>
	/// handler is the target of every UIButtonMessage that Button builds, so every press reaches
	/// inAppScript; it must exist before any Button call.
	/// </summary>
	GameObject handler, prompt, confirm;
	UILabel money, gems;

	// The shop as the scenes hold it: INAppHandler with inAppScript, its three prompts and the
	// persistent Engine object with StoreManagerScript.
	// With no billing table given, the prices are preset as if billing had answered.
	inAppScript BuildShop(int total_money, int total_gem, params (string id, string price)[] billing)
	{
		// These are statics, so a value left by an earlier test would otherwise carry over into
		// this one.
		Prime31.GoogleIAB.Reset();
		StoreManagerScript.isOnceUpdateValue = false;
		StoreManagerScript.isRemoveAds = false;
		// A billing table supplies prices per product id, as if billing had answered a price
		// query.
		foreach (var (id, price) in billing) Prime31.GoogleIAB.products[id] = price;
		// Runs only when no billing table is given, giving indices 0..12 the prices
		// "$1.99".."$13.99". The asserts show the gem packs read indices 0..5 (Gems4 is "$4.99"),
		// the coin packs read 6..11 (Coin1 is "$7.99") and the cashier reads 12 ("$13.99").
		for (int i = 0; i < 13 && billing.Length == 0; i++) StoreManagerScript.GooglePrice[i] = "$" + (i + 1) + ".99";
		PlayerPrefs.SetString("language_select", "english");
		PlayerPrefs.SetInt("Total_money", total_money);
		PlayerPrefs.SetInt("Total_gem", total_gem);

		// Created inactive and switched on only after its component is added, so the component's
		// start-up runs on a complete object.
		var engine = GameObject.Create("Engine", null, false);
		engine.AddComponent<StoreManagerScript>();
		engine.SetActive(true);

		// Left inactive until every field of inAppScript is assigned, so its start code sees the
		// prompts and labels.
		handler = GameObject.Create("INAppHandler", null, false);
		var ui = GameObject.Create("UI Root");
		money = Label(ui, "money_label");
		gems = Label(ui, "gem_label");

		// The scripts find children by path, such as "Panel/CoinInApp/Coin2/buy_btn", so these
		// names and this nesting must stay as they are.
		prompt = GameObject.Create("In_appPrompt", ui.transform);
		var panel = Panel(prompt);
		Label(panel, "text");
		GameObject.Create("nextBtn", panel.transform);
		GameObject.Create("backBtn", panel.transform);
		Page(panel, "CoinInApp", "Coin", "coin_amount", "open_confirmationPromptCoins", coinRows);
		Page(panel, "GemsInApp", "Gems", "gems_amount", "open_confirmationPromptGems", gemRows);

		confirm = GameObject.Create("In_appConfirmationPrompt", ui.transform);
		var cpanel = Panel(confirm);
		Label(cpanel, "Label");
		Label(cpanel, "shop");
		// Starts hidden; only the trade that is short of gems shows it.
		GameObject.Create("notGemsLbl", cpanel.transform, false);
		// A single row holds both buy buttons. Their functionName starts null and the script fills
		// it with the chosen pack, for example coin_pack2.
		var coin = GameObject.Create("Coin", cpanel.transform);
		Button(coin, "buy_btn", null);
		Button(coin, "buy_btn_coin", null);
		Label(coin, "coin_amount");
		GameObject.Create("icon", coin.transform).AddComponent<UI2DSprite>();

		var owned = GameObject.Create("item_ownedPrompt", ui.transform);
		var opanel = Panel(owned);
		Label(opanel, "Label");
		Label(opanel, "Label2");

		// The fields are set while handler is still inactive; handler.SetActive(true) below then
		// starts the script with them in place.
		var shop = handler.AddComponent<inAppScript>();
		shop.money_label = money;
		shop.gem_label = gems;
		shop.In_appPrompt = prompt;
		shop.In_appConfirmationPrompt = confirm;
		shop.item_ownedPrompt = owned;
		shop.watch_earncoin = new Sprite("watch_earncoin");
		shop.watch_eargems = new Sprite("watch_eargems");
		shop.ad_colony_btn = GameObject.Create("ad_colony_btn", ui.transform);
		shop.ad_colony_btn.AddComponent<UI2DSprite>();
		handler.SetActive(true);
		// One step lets the scripts run their first frame before the test acts.
		Host.Step();
		return shop;
	}

	static UILabel Label(GameObject parent, string name, string text = "")
	{
		var l = GameObject.Create(name, parent.transform).AddComponent<UILabel>();
		l.text = text;
		return l;
	}

	static GameObject Panel(GameObject prompt)
	{
		var p = GameObject.Create("Panel", prompt.transform);
		p.AddComponent<Animator>();
		return p;
	}

	/// <summary>
	/// Every button gets an "amount" child label, which is where the shop writes pack prices and
	/// where a trade row holds its gem cost.
	/// </summary>
	GameObject Button(GameObject parent, string name, string function)
	{
		var b = GameObject.Create(name, parent.transform);
		var m = b.AddComponent<UIButtonMessage>();
		m.target = handler;
		m.functionName = function;
		Label(b, "amount");
		return b;
	}

	// A shop page: rows Coin1..Coin6 (or Gems1..Gems6), each with its amount, icon and buy button.
	void Page(GameObject panel, string page, string row, string amountName, string function, int[] amounts)
	{
		var p = GameObject.Create(page, panel.transform);
		for (int i = 0; i < amounts.Length; i++)
		{
			var r = GameObject.Create(row + (i + 1), p.transform);
			Label(r, amountName, amounts[i].ToString());
			// Sprites are named like "Gems_icon4", so a test can check that the confirmation icon
			// was copied from the right row.
			GameObject.Create("icon", r.transform).AddComponent<UI2DSprite>().sprite2D = new Sprite(row + "_icon" + (i + 1));
			Button(r, "buy_btn", function);
		}
	}

	GameObject Find(string path) => GameObject.Find(path);
	/// <summary>
	/// buy_btn_coin is the coin purchase button and buy_btn is the gem purchase button on the
	/// confirmation row.
	/// </summary>
	GameObject CoinBuy => confirm.transform.Find("Panel/Coin/buy_btn_coin").gameObject;
	GameObject GemBuy => confirm.transform.Find("Panel/Coin/buy_btn").gameObject;

	void IDisposable.Dispose()
	{
		// Prices are cleared before billing is reset, and base disposal runs last.
		for (int i = 0; i < 13; i++) StoreManagerScript.GooglePrice[i] = "";
		Prime31.GoogleIAB.Reset();
		base.Dispose();
	}

	[Fact]
	public void An_unpaid_coin_pack_reaches_billing_and_grants_nothing()
	{
		// With no succeedNextPurchase, billing records the purchase but never reports it paid, so
		// the coins must stay at 1300.
		var shop = BuildShop(1300, 10);

		shop.moneyBuy_fn_call();
		Assert.Equal("Shop", Find("UI Root/In_appPrompt/Panel/text").GetComponent<UILabel>().text);
		Assert.True(Find("UI Root/In_appPrompt/Panel/CoinInApp").activeSelf);
		Assert.False(prompt.transform.Find("Panel/GemsInApp").gameObject.activeSelf);
		// Coin i shows "$(i+6).99", so Coin2 shows "$8.99" here and again on the confirmation
		// prompt.
		for (int i = 1; i <= 6; i++)
			Assert.Equal("$" + (i + 6) + ".99", Find("UI Root/In_appPrompt/Panel/CoinInApp/Coin" + i + "/buy_btn/amount").GetComponent<UILabel>().text);

		Host.Press(Find("UI Root/In_appPrompt/Panel/CoinInApp/Coin2/buy_btn"));
		Assert.True(confirm.activeSelf);
		Assert.Equal("Buy Coins", Find("UI Root/In_appConfirmationPrompt/Panel/shop").GetComponent<UILabel>().text);
		Assert.Equal("4000", Find("UI Root/In_appConfirmationPrompt/Panel/Coin/coin_amount").GetComponent<UILabel>().text);
		Assert.Equal("$8.99", CoinBuy.transform.Find("amount").GetComponent<UILabel>().text);
		Assert.False(GemBuy.activeSelf);
		Assert.Equal("coin_pack2", CoinBuy.GetComponent<UIButtonMessage>().functionName);

		Host.Press(CoinBuy);
		// A full second gives billing time to answer; the confirmation prompt stays open because
		// no payment arrived.
		Host.Run(1f);

		Assert.Equal(new[] { "crazygames.games.smt.4000coins" }, Prime31.GoogleIAB.purchases);
		Assert.Equal(1300, PlayerPrefs.GetInt("Total_money"));
		Assert.True(confirm.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Pack_prices_are_the_ones_billing_answers()
	{
		// Only two products are priced, and GooglePrice is left empty, so Gems1 shows "" while
		// Gems2 and Coin2 show the billed strings.
		var shop = BuildShop(0, 0, ("crazygames.games.smt.pack2", "1,49 €"), ("crazygames.games.smt.4000coins", "2,99 €"));
		shop.gemsBuy_fun_call();
		Assert.Equal("1,49 €", Find("UI Root/In_appPrompt/Panel/GemsInApp/Gems2/buy_btn/amount").GetComponent<UILabel>().text);
		Assert.Equal("", Find("UI Root/In_appPrompt/Panel/GemsInApp/Gems1/buy_btn/amount").GetComponent<UILabel>().text);
		shop.moneyBuy_fn_call();
		Assert.Equal("2,99 €", Find("UI Root/In_appPrompt/Panel/CoinInApp/Coin2/buy_btn/amount").GetComponent<UILabel>().text);
	}

	[Fact]
	public void A_paid_coin_pack_adds_its_coins_and_closes_the_shop()
	{
		var shop = BuildShop(1300, 10);
		shop.moneyBuy_fn_call();
		Host.Press(Find("UI Root/In_appPrompt/Panel/CoinInApp/Coin3/buy_btn"));
		// Arms billing to report the next purchase paid. Clearing the calls log first means the
		// hideAds check counts only calls made by this purchase.
		Prime31.GoogleIAB.succeedNextPurchase();
		AndroidActivity.calls.Clear();

		Host.Press(CoinBuy);
		Host.Step();

		Assert.Equal(new[] { "crazygames.games.smt.12000" }, Prime31.GoogleIAB.purchases);
		// 1300 + 12000 = 13300, written both to PlayerPrefs and to the money label.
		Assert.Equal(13300, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal("13300", money.text);
		Assert.Equal("10", gems.text);
		Assert.False(prompt.activeSelf);
		Assert.False(confirm.activeSelf);
		Assert.Contains(AndroidActivity.calls, c => c.method == "hideAds" && (bool)c.args[0]);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_swipe_turns_to_the_gem_page_where_a_paid_pack_adds_its_gems()
	{
		BuildShop(1300, 10).moneyBuy_fn_call();
		// A touch begins, then moves 20 units along x on the next step; that swipe turns the shop
		// from the coin page to the gem page.
		Input.mousePosition = new Vector3(1000, 200, 0);
		Input.touches.Add(new Touch { phase = TouchPhase.Began });
		Host.Step();
		Input.touches[0] = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(20, 0) };
		Host.Step();
		Input.touches.Clear();

		Assert.True(Find("UI Root/In_appPrompt/Panel/GemsInApp").activeSelf);
		Assert.False(prompt.transform.Find("Panel/CoinInApp").gameObject.activeSelf);
		// On the gem page, the ad button shows the gem-reward sprite.
		Assert.Equal("watch_eargems", Find("UI Root/ad_colony_btn").GetComponent<UI2DSprite>().sprite2D.name);
		Assert.Equal("$4.99", Find("UI Root/In_appPrompt/Panel/GemsInApp/Gems4/buy_btn/amount").GetComponent<UILabel>().text);

		Host.Press(Find("UI Root/In_appPrompt/Panel/GemsInApp/Gems4/buy_btn"));
		Assert.Equal("gems_pack4", GemBuy.GetComponent<UIButtonMessage>().functionName);
		Assert.Equal("400", Find("UI Root/In_appConfirmationPrompt/Panel/Coin/coin_amount").GetComponent<UILabel>().text);
		Assert.Equal("Gems_icon4", Find("UI Root/In_appConfirmationPrompt/Panel/Coin/icon").GetComponent<UI2DSprite>().sprite2D.name);
		Prime31.GoogleIAB.succeedNextPurchase();
		Host.Press(GemBuy);
		Host.Step();

		Assert.Equal(new[] { "crazygames.games.smt.pack4" }, Prime31.GoogleIAB.purchases);
		// 10 + 400 = 410 gems, while coins stay at 1300.
		Assert.Equal(410, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("410", gems.text);
		Assert.Equal(1300, PlayerPrefs.GetInt("Total_money"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Billing_saying_already_owned_opens_the_owned_prompt_once()
	{
		var shop = BuildShop(1300, 10);
		shop.gemsBuy_fun_call();
		// Raising the listener's flag and stepping once is what a billing answer of "already
		// owned" looks like to the script. The script clears the flag again, so the owned prompt
		// opens only once.
		Prime31.GoogleIABEventListener.isTransactionAlreadyDone = true;

		Host.Step();

		Assert.True(shop.item_ownedPrompt.activeSelf);
		Assert.Equal("Item Already Owned!", shop.item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text);
		Assert.False(Prime31.GoogleIABEventListener.isTransactionAlreadyDone);
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		Assert.Empty(Host.errors);
	}

	// A trade row as coin_Pack reads it: the coins it gives beside a button showing its gem cost.
	GameObject TradeButton(int coins, int gemCost)
	{
		// The row sits under CoinInApp with a coin_amount label beside a trade_btn whose amount
		// label holds the gem cost; coin_Pack reads both of these values.
		var row = GameObject.Create("trade_row", prompt.transform.Find("Panel/CoinInApp"));
		Label(row, "coin_amount", coins.ToString());
		var b = Button(row, "trade_btn", "coin_Pack");
		b.transform.Find("amount").GetComponent<UILabel>().text = gemCost.ToString();
		return b;
	}

	[Fact]
	public void Trading_gems_moves_the_amounts_the_row_shows()
	{
		// 30 gems pay the cost of 20 for 1000 coins: coins go from 1300 to 2300 and gems from 30
		// to 10.
		BuildShop(1300, 30).moneyBuy_fn_call();

		Host.Press(TradeButton(1000, 20));

		Assert.Equal(2300, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("2300", money.text);
		Assert.Equal("10", gems.text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_trade_short_of_gems_shows_not_enough_then_the_gem_page()
	{
		// Pressing Coin1 first opens the confirmation prompt. The trade then needs 20 gems but
		// only 19 are held, so the prompt shows notGemsLbl, and after 0.6 s it closes and the gem
		// page opens.
		BuildShop(1300, 19).moneyBuy_fn_call();
		Host.Press(Find("UI Root/In_appPrompt/Panel/CoinInApp/Coin1/buy_btn"));

		Host.Press(TradeButton(1000, 20));

		Assert.True(confirm.transform.Find("Panel/notGemsLbl").gameObject.activeSelf);
		Host.Run(0.6f);
		Assert.False(confirm.activeSelf);
		Assert.False(confirm.transform.Find("Panel/notGemsLbl").gameObject.activeSelf);
		Assert.True(Find("UI Root/In_appPrompt/Panel/GemsInApp").activeSelf);
		Assert.Equal(1300, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(19, PlayerPrefs.GetInt("Total_gem"));
		Assert.Empty(Prime31.GoogleIAB.purchases);
		Assert.Empty(Host.errors);
	}

	// The home scene's cashier panels with hire_cashier; the shop is there for the in-app hire.
	GameObject home_panel, hireme_panel;
	/// <summary>
	/// Kept so the countdown test can read the label after the cashier has been built.
	/// </summary>
	UILabel time_lbl;

	hire_cashier BuildCashier(int total_gem)
	{
		// The shop comes first, so the cashier's in-app hire has billing and the gem label to work
		// with.
		BuildShop(1300, total_gem);
		gamelogic_engine.isnotification_block = false;
		StoreManagerScript.isCashierHire = false;
		// These counter flags are static on three managers; the hire tests expect all three to
		// turn on together.
		customer_manager.cashier_on_counter = customer_manager_mode2.cashier_on_counter = customer_manager_mode4.cashier_on_counter = false;
		var unlock = new bool[100];
		unlock[0] = true;
		// Unlocks the first level of the first mode; the remaining 99 entries stay false.
		PlayerPrefsX.SetBoolArray("mode1_level_unlock_key", unlock);

		var root = GameObject.Create("cashier_root", null, false);
		home_panel = GameObject.Create("cashier_home_panel", root.transform);
		GameObject.Create("working_time", home_panel.transform);
		GameObject.Create("hire_me", home_panel.transform);
		hireme_panel = GameObject.Create("cashier_hireme_panel", root.transform);
		// The in-app price label sits at bg/hire_inApp/hire_btn/Label, and the cashier test reads
		// "$13.99" there.
		var hire_btn = GameObject.Create("hire_btn", GameObject.Create("hire_inApp", GameObject.Create("bg", hireme_panel.transform).transform).transform);
		Label(hire_btn, "Label");
		var cashier = root.AddComponent<hire_cashier>();
		cashier.cashier_home_panel = home_panel;
		cashier.cashier_hireme_panel = hireme_panel;
		cashier.time_lbl = Label(root, "time_lbl");
		cashier.gems_lbl = gems;
		time_lbl = cashier.time_lbl;
		root.SetActive(true);
		Host.Step();
		return cashier;
	}

	[Fact]
	public void Hiring_a_cashier_for_a_day_costs_five_gems_and_starts_the_countdown()
	{
		// A one-day hire costs 5 gems: 12 becomes 7. The notification is scheduled 24 × 3600 =
		// 86400 seconds ahead.
		var cashier = BuildCashier(12);
		Assert.True(home_panel.activeSelf);
		Assert.True(home_panel.transform.Find("hire_me").gameObject.activeSelf);
		cashier.SendMessage("hire_me_btn");
		Assert.True(hireme_panel.activeSelf);

		cashier.SendMessage("hire_1Day");

		Assert.Equal(7, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("7", gems.text);
		Assert.True(PlayerPrefsX.GetBool("isCashierHired"));
		Assert.Equal(1, PlayerPrefs.GetInt("cashier_day_count"));
		var note = Assert.Single(AndroidActivity.calls, c => c.method == "setupNotification");
		Assert.Equal(24L * 3600, Convert.ToInt64(note.args[2]));
		Assert.Equal(71, note.args[3]);
		Assert.True(customer_manager.cashier_on_counter && customer_manager_mode2.cashier_on_counter && customer_manager_mode4.cashier_on_counter);
		Assert.True(home_panel.transform.Find("working_time").gameObject.activeSelf);
		Assert.False(home_panel.transform.Find("hire_me").gameObject.activeSelf);
		Assert.False(hireme_panel.activeSelf);
		// The label is days:hours:minutes:seconds, so "01:00:00:00" becomes "00:23:59:59" after
		// just over one second.
		Assert.Equal("01:00:00:00", time_lbl.text);
		Host.Run(1.05f);
		Assert.Equal("00:23:59:59", time_lbl.text);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void Too_few_gems_hire_nobody()
	{
		// 4 gems are below the 5 a one-day hire costs, and the three-day hire is refused as well,
		// so nothing changes.
		var cashier = BuildCashier(4);

		cashier.SendMessage("hire_1Day");
		cashier.SendMessage("hire_3Day");

		Assert.Equal(4, PlayerPrefs.GetInt("Total_gem"));
		Assert.False(PlayerPrefsX.GetBool("isCashierHired"));
		Assert.False(customer_manager.cashier_on_counter);
		Assert.DoesNotContain(AndroidActivity.calls, c => c.method == "setupNotification");
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void A_hire_run_out_while_away_is_cleared_at_launch()
	{
		// The hire time is stored as a DateTime.ToBinary string 25 hours back with one day bought,
		// so the hire has expired by the time the cashier is built.
		PlayerPrefs.SetString("cashierHiring_time", DateTime.Now.AddHours(-25).ToBinary().ToString());
		PlayerPrefs.SetInt("cashier_day_count", 1);
		PlayerPrefsX.SetBool("isCashierHired", true);
		customer_manager.cashier_on_counter = true;

		BuildCashier(10);

		Assert.Equal("", PlayerPrefs.GetString("cashierHiring_time"));
		Assert.Equal(0, PlayerPrefs.GetInt("cashier_day_count"));
		Assert.False(customer_manager.cashier_on_counter);
		Assert.True(home_panel.transform.Find("hire_me").gameObject.activeSelf);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void The_in_app_cashier_is_hired_only_when_billing_reports_it_paid()
	{
		var cashier = BuildCashier(10);
		cashier.SendMessage("hire_me_btn");
		Assert.Equal("$13.99", hireme_panel.transform.Find("bg/hire_inApp/hire_btn/Label").GetComponent<UILabel>().text);

		// This first attempt is not armed to succeed, so billing records the purchase while
		// nothing is hired and the panel stays open.
		cashier.SendMessage("cashier_hire");
		Host.Step();
		Assert.False(PlayerPrefsX.GetBool("isCashierHired_byInapp"));
		Assert.True(hireme_panel.activeSelf);

		Prime31.GoogleIAB.succeedNextPurchase();
		cashier.SendMessage("cashier_hire");
		Host.Step();

		// Both attempts reach billing, and only the armed second one hires the cashier; gems stay
		// at 10 because this hire is paid through billing.
		Assert.Equal(new[] { "crazygames.games.smt.cashier", "crazygames.games.smt.cashier" }, Prime31.GoogleIAB.purchases);
		Assert.True(PlayerPrefsX.GetBool("isCashierHired_byInapp"));
		Assert.True(customer_manager.cashier_on_counter && customer_manager_mode2.cashier_on_counter && customer_manager_mode4.cashier_on_counter);
		Assert.False(home_panel.activeSelf);
		Assert.False(hireme_panel.activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		Assert.Empty(Host.errors);
	}
}
