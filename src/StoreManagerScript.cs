using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Store manager behind the shop, kept across scenes. It holds the store prices shown on the buy
/// buttons and the ad flags the engine reads. Only a purchase that billing reports paid grants
/// anything: a gem or coin pack adds the amount its shop row offers (the row's gems_amount or
/// coin_amount label under INAppHandler's In_appPrompt) and raises isOnceUpdateValue; the cashier
/// is hired for good and isCashierHire is raised. At start it asks billing for its products' prices.
/// </summary>
public class StoreManagerScript : MonoBehaviour
{
	// Gem packs 0-5, coin packs 6-11, cashier 12. Blank until the store answers with its prices.
	public static string[] GooglePrice = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "" };
	public static bool isRemoveAds = false, isInterestialAds = false;
	public static bool isOnceUpdateValue = false, isCashierHire = false;

	// Row N of each shop page sells product N-1 of its list.
	static string[] gems_products = {
		"crazygames.games.smt.pack1", "crazygames.games.smt.pack2", "crazygames.games.smt.pack3",
		"crazygames.games.smt.pack4", "crazygames.games.smt.pack5", "crazygames.games.smt.pack6"
	};
	static string[] coin_products = {
		"crazygames.games.smt.1500coins", "crazygames.games.smt.4000coins", "crazygames.games.smt.12000",
		"crazygames.games.smt.28000coins", "crazygames.games.smt.50000coins", "crazygames.games.smt.120000coins"
	};
	const string cashier_product = "crazygames.games.smt.cashier";
	// In GooglePrice order.
	static string[] price_products = gems_products.Concat (coin_products).Concat (new[] { cashier_product }).ToArray ();

	void Awake ()
	{
		DontDestroyOnLoad (this);
	}

	void OnEnable ()
	{
		Prime31.GoogleIAB.purchaseSucceededEvent += purchaseSucceeded;
		Prime31.GoogleIAB.queryInventorySucceededEvent += inventorySucceeded;
	}

	void Start ()
	{
		Prime31.GoogleIAB.queryInventory (price_products);
	}

	void OnDisable ()
	{
		Prime31.GoogleIAB.purchaseSucceededEvent -= purchaseSucceeded;
		Prime31.GoogleIAB.queryInventorySucceededEvent -= inventorySucceeded;
	}

	void inventorySucceeded (List<Prime31.GoogleSkuInfo> skus)
	{
		foreach (Prime31.GoogleSkuInfo sku in skus) {
			int i = Array.IndexOf (price_products, sku.productId);
			if (i >= 0)
				GooglePrice [i] = sku.price;
		}
	}

	void purchaseSucceeded (string product_id)
	{
		if (product_id == cashier_product) {
			// hire_cashier reads the saved key on later launches, the flag in the open scene.
			PlayerPrefsX.SetBool ("isCashierHired_byInapp", true);
			isCashierHire = true;
			return;
		}

		Transform panel = GameObject.Find ("INAppHandler").GetComponent<inAppScript> ().In_appPrompt.transform.FindChild ("Panel");
		int row = Array.IndexOf (gems_products, product_id) + 1;
		if (row > 0) {
			int gems = Convert.ToInt32 (panel.FindChild ("GemsInApp/Gems" + row + "/gems_amount").GetComponent<UILabel> ().text);
			PlayerPrefs.SetInt ("Total_gem", PlayerPrefs.GetInt ("Total_gem") + gems);
		} else {
			row = Array.IndexOf (coin_products, product_id) + 1;
			int coins = Convert.ToInt32 (panel.FindChild ("CoinInApp/Coin" + row + "/coin_amount").GetComponent<UILabel> ().text);
			PlayerPrefs.SetInt ("Total_money", PlayerPrefs.GetInt ("Total_money") + coins);
		}
		PlayerPrefs.Save ();
		// inAppScript shows the new balances and closes the shop.
		isOnceUpdateValue = true;
	}
}
