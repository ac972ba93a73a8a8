/*
 * Runs the in-game store popup for coins and gems. It opens the store on the coin or gem page,
 * switches pages on a horizontal swipe, and shows a confirmation popup for a chosen pack. From
 * there it either starts a Google Play billing purchase through the Prime31 plugin or trades gems
 * for coins locally. Balances are kept in PlayerPrefs under "Total_gem" and "Total_money". Update
 * polls static flags on StoreManagerScript and GoogleIABEventListener to refresh labels and swap
 * prompts after a purchase result. Popup text is picked from PlayerPrefs "language_select", and
 * any value not listed keeps the English default.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
public class inAppScript : MonoBehaviour {

	public UILabel money_label;
	public UILabel gem_label;
	public GameObject In_appPrompt;
	public GameObject In_appConfirmationPrompt;
	public GameObject item_ownedPrompt;
	/// <summary>
	/// Latch for the swipe gesture. A new touch clears it, and it is set again after one page
	/// change or when the touch ends, so a single drag changes the page at most once.
	/// </summary>
	bool gettouch;
	/// <summary>
	/// Put on ad_colony_btn when the coin page opens; the sprite on the next line is put there when
	/// the gem page opens.
	/// </summary>
	public Sprite watch_earncoin;
	public Sprite watch_eargems;
	public GameObject ad_colony_btn;
	/// <summary>
	/// Hides all three prompts and both page-navigation buttons, so nothing from the store shows
	/// until one of the open methods runs.
	/// </summary>
	void Start () {
		In_appPrompt.SetActive (false);
		In_appConfirmationPrompt.SetActive (false);
		item_ownedPrompt.SetActive (false);
		In_appPrompt.transform.FindChild ("Panel/nextBtn").gameObject.SetActive (false);
		In_appPrompt.transform.FindChild ("Panel/backBtn").gameObject.SetActive (false);
		lang_set_inapp ();
		Prime31.GoogleIAB.areSubscriptionsSupported ();
	
	}
	
	// Update is called once per frame
	void Update () {

		// Cleared before the refresh so the balance reload and prompt closing run once per signal,
		// not every frame.
		if (StoreManagerScript.isOnceUpdateValue) {

			StoreManagerScript.isOnceUpdateValue = false;
			gem_label.text=PlayerPrefs.GetInt("Total_gem").ToString();
			money_label.text=PlayerPrefs.GetInt("Total_money").ToString();
			In_appPrompt.SetActive (false);
			In_appConfirmationPrompt.SetActive (false);
			// Ads stay shown on the "home" scene and are hidden on every other scene once the
			// store closes this way.
			if(Application.loadedLevelName!="home")
			{
				gamelogic_engine.Hide_Ads();
			}
		
		}
		// Consumes the plugin flag, re-localizes the labels, then shows the already-owned popup
		// above the store.
		if (Prime31.GoogleIABEventListener.isTransactionAlreadyDone) {
			Prime31.GoogleIABEventListener.isTransactionAlreadyDone=false;
			lang_set_inapp();
			item_ownedPrompt.SetActive(true);
		}

		// Swipes are read only while the main store is the topmost popup. This keeps a drag over
		// the confirmation or already-owned popup from switching the page underneath it.
		if (In_appPrompt.activeSelf && !In_appConfirmationPrompt.activeSelf && !item_ownedPrompt.activeSelf) {
			
			new_swipe_page();
			
		}
			 


	}

	/// <summary>
	/// Public entry that opens the store on the coin page. In the two upgrade scenes the header
	/// says the player lacks coins. The scene's purchase panels are also hidden and its counter
	/// colliders turned off, so taps cannot reach them under the store; cross_btn turns them back
	/// on. In other scenes the header just reads Shop.
	/// </summary>
	public void moneyBuy_fn_call(){
		lang_set_inapp ();
		SoundHandler.isopen_prompt = true;
		ad_colony_btn.GetComponent<UI2DSprite> ().sprite2D = watch_earncoin;

		if (Application.loadedLevelName == "mode1_upgrade") {
			string val="You don't have enough coins";
			switch (PlayerPrefs.GetString ("language_select")) {
			case "english":
				val="You don't have enough coins";
				break;
			case "france":
				val="Vous n'avez pas assez de pièces";
				break;
			case "russian":
				val="У вас недостаточно монет";
				break;
			case "korean":
				val="동전이 충분하지 않습니다.";
				break;
			case "japenese":
				val="あなたは十分な硬貨を持っていない";
				break;
			case "spanish":
				val="No tienes suficientes monedas";
				break;
			case "portuguese":
				val="Você não tem moedas suficientes";
				break;
			case "german":
				val="Sie haben nicht genug Münzen";
				break;
			case "italian":
				val="Non si dispone di abbastanza monete";
				break;

			  }
			// Set before the prompt is activated, so the first visible frame already shows the
			// localized header.
			In_appPrompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = val;
			GameObject.Find ("UI Root").transform.FindChild ("upgrade_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_ac_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_cctv_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_tv_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("no_enough_coins").gameObject.SetActive (false);
			GameObject.Find ("UI Root").GetComponent<upgrade_mode1_ui>().set_counter_collider_false ();
		} 
		else 
		if (Application.loadedLevelName == "mode2_upgrade") 
		{
			string val="You don't have enough coins";
			switch (PlayerPrefs.GetString ("language_select")) {
			case "english":
				val="You don't have enough coins";
				break;
			case "france":
				val="Vous n'avez pas assez de pièces";
				break;
			case "russian":
				val="У вас недостаточно монет";
				break;
			case "korean":
				val="동전이 충분하지 않습니다.";
				break;
			case "japenese":
				val="あなたは十分な硬貨を持っていない";
				break;
			case "spanish":
				val="No tienes suficientes monedas";
				break;
			case "portuguese":
				val="Você não tem moedas suficientes";
				break;
			case "german":
				val="Sie haben nicht genug Münzen";
				break;
			case "italian":
				val="Non si dispone di abbastanza monete";
				break;
				
			}
			In_appPrompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = val;
			GameObject.Find ("UI Root").transform.FindChild ("upgrade_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_ac_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_cctv_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_tv_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("no_enough_coins").gameObject.SetActive (false);
			GameObject.Find ("UI Root").GetComponent<upgrade_mode2_ui>().set_counter_collider_false ();
			
		}
		else
		{
		string val = "Shop";
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			val="Shop";
			break;
		case "france":
			val="boutique";
			break;
		case "russian":
			val="магазин";
			break;
		case "korean":
			val="가게";
			break;
		case "japenese":
			val="ショップ";
			break;
		case "spanish":
			val="tienda";
			break;
		case "portuguese":
			val="loja";
			break;
		case "german":
			val="Geschäft";
			break;
		case "italian":
			val="negozio";
			break;
			
		}
		In_appPrompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = val;
		}



		// Ads are shown while the store is open; cross_btn hides them again only in the
		// resort_store scene.
		In_appPrompt.SetActive (true);
		gamelogic_engine.UnHide_Ads ();
		In_appPrompt.transform.FindChild ("Panel/CoinInApp").gameObject.SetActive (true);
		In_appPrompt.transform.FindChild ("Panel/GemsInApp").gameObject.SetActive (false);
		In_appPrompt.transform.FindChild ("Panel/nextBtn").gameObject.SetActive (false);

		// Coin rows use the second half of the price table: i=0 writes GooglePrice[6] into Coin1
		// and i=5 writes GooglePrice[11] into Coin6. GooglePrice must hold at least 12 entries by
		// the time this runs.
		for (int i=0; i<6; i++) {
			
			In_appPrompt.transform.FindChild ("Panel/CoinInApp/Coin"+(i+1)+"/buy_btn/amount").GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[i+6];
			
		
		
		}

	
		  
	}

	/// <summary>
	/// Swipe-driven version of the coin page. The setup matches moneyBuy_fn_call, except the header
	/// always reads Shop, even in the upgrade scenes.
	/// </summary>
	void moneyBuy_fun(){
		lang_set_inapp ();

		SoundHandler.isopen_prompt = true;
		ad_colony_btn.GetComponent<UI2DSprite> ().sprite2D = watch_earncoin;
		if (Application.loadedLevelName == "mode1_upgrade") {
			GameObject.Find ("UI Root").transform.FindChild ("upgrade_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_ac_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_cctv_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_tv_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("no_enough_coins").gameObject.SetActive (false);
			GameObject.Find ("UI Root").GetComponent<upgrade_mode1_ui>().set_counter_collider_false ();
		} 
		else 
		if (Application.loadedLevelName == "mode2_upgrade") {
			GameObject.Find ("UI Root").transform.FindChild ("upgrade_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_ac_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_cctv_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("buy_tv_panel").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("no_enough_coins").gameObject.SetActive (false);
			GameObject.Find ("UI Root").GetComponent<upgrade_mode2_ui>().set_counter_collider_false ();
	
		}

		// Only the header text depends on the language. The prompt's other labels were already
		// filled by lang_set_inapp above.
		string val = "Shop";
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			val="Shop";
			break;
		case "france":
			val="boutique";
			break;
		case "russian":
			val="магазин";
			break;
		case "korean":
			val="가게";
			break;
		case "japenese":
			val="ショップ";
			break;
		case "spanish":
			val="tienda";
			break;
		case "portuguese":
			val="loja";
			break;
		case "german":
			val="Geschäft";
			break;
		case "italian":
			val="negozio";
			break;
			
		}
		In_appPrompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = val;

		In_appPrompt.SetActive (true);
		gamelogic_engine.UnHide_Ads ();
		In_appPrompt.transform.FindChild ("Panel/CoinInApp").gameObject.SetActive (true);
		In_appPrompt.transform.FindChild ("Panel/GemsInApp").gameObject.SetActive (false);
		In_appPrompt.transform.FindChild ("Panel/nextBtn").gameObject.SetActive (false);

		// Same index offset as the public coin opener: Coin1..Coin6 take GooglePrice[6..11].
		for (int i=0; i<6; i++) {
			
			In_appPrompt.transform.FindChild ("Panel/CoinInApp/Coin"+(i+1)+"/buy_btn/amount").GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[i+6];
			
			
		}
		
	}


	/// <summary>
	/// Public entry that opens the store on the gem page. In upgrade scenes it hides the Finish_now
	/// and no_enough_gems panels and turns off the counter colliders before the store appears.
	/// </summary>
	public void gemsBuy_fun_call(){
		lang_set_inapp ();
		SoundHandler.isopen_prompt = true;
		ad_colony_btn.GetComponent<UI2DSprite> ().sprite2D = watch_eargems;
		if (Application.loadedLevelName == "mode1_upgrade") {
			GameObject.Find ("UI Root").transform.FindChild ("Finish_now").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("no_enough_gems").gameObject.SetActive (false);
			GameObject.Find ("UI Root").GetComponent<upgrade_mode1_ui>().set_counter_collider_false ();
			
			string val="You don't have enough coins";
			switch (PlayerPrefs.GetString ("language_select")) {
			case "english":
				val="You don't have enough coins";
				break;
			case "france":
				val="Vous n'avez pas assez de pièces";
				break;
			case "russian":
				val="У вас недостаточно монет";
				break;
			case "korean":
				val="동전이 충분하지 않습니다.";
				break;
			case "japenese":
				val="あなたは十分な硬貨を持っていない";
				break;
			case "spanish":
				val="No tienes suficientes monedas";
				break;
			case "portuguese":
				val="Você não tem moedas suficientes";
				break;
			case "german":
				val="Sie haben nicht genug Münzen";
				break;
			case "italian":
				val="Non si dispone di abbastanza monete";
				break;
				
			}
			In_appPrompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = val;

		} 
		else 
		if (Application.loadedLevelName == "mode2_upgrade") {
			GameObject.Find ("UI Root").transform.FindChild ("Finish_now").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("no_enough_gems").gameObject.SetActive (false);
			GameObject.Find ("UI Root").GetComponent<upgrade_mode2_ui>().set_counter_collider_false ();
			string val="You don't have enough coins";
			switch (PlayerPrefs.GetString ("language_select")) {
			case "english":
				val="You don't have enough coins";
				break;
			case "france":
				val="Vous n'avez pas assez de pièces";
				break;
			case "russian":
				val="У вас недостаточно монет";
				break;
			case "korean":
				val="동전이 충분하지 않습니다.";
				break;
			case "japenese":
				val="あなたは十分な硬貨を持っていない";
				break;
			case "spanish":
				val="No tienes suficientes monedas";
				break;
			case "portuguese":
				val="Você não tem moedas suficientes";
				break;
			case "german":
				val="Sie haben nicht genug Münzen";
				break;
			case "italian":
				val="Non si dispone di abbastanza monete";
				break;
				
			}
			In_appPrompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = val;
		
		}
		else
		{
			
		string val = "Shop";
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			val="Shop";
			break;
		case "france":
			val="boutique";
			break;
		case "russian":
			val="магазин";
			break;
		case "korean":
			val="가게";
			break;
		case "japenese":
			val="ショップ";
			break;
		case "spanish":
			val="tienda";
			break;
		case "portuguese":
			val="loja";
			break;
		case "german":
			val="Geschäft";
			break;
		case "italian":
			val="negozio";
			break;
		
		}
		In_appPrompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = val;
		}
		In_appPrompt.SetActive (true);
		gamelogic_engine.UnHide_Ads ();
		In_appPrompt.transform.FindChild ("Panel/CoinInApp").gameObject.SetActive (false);
		In_appPrompt.transform.FindChild ("Panel/GemsInApp").gameObject.SetActive (true);
		In_appPrompt.transform.FindChild ("Panel/backBtn").gameObject.SetActive (false);

		
		// Gem rows use the first half of the price table: Gems1..Gems6 take GooglePrice[0..5].
		for (int i=0; i<6; i++) {
			
			In_appPrompt.transform.FindChild ("Panel/GemsInApp/Gems"+(i+1)+"/buy_btn/amount").GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[i];
			
			
			
		}


	}

	/// <summary>
	/// Swipe-driven version of the gem page, also started by confirmationPromptFalse when a
	/// gem-for-coin trade fails. The header always reads Shop.
	/// </summary>
	void gemsBuy_fun(){
		lang_set_inapp ();
		SoundHandler.isopen_prompt = true;
		ad_colony_btn.GetComponent<UI2DSprite> ().sprite2D = watch_eargems;
		if (Application.loadedLevelName == "mode1_upgrade") {
			GameObject.Find ("UI Root").transform.FindChild ("Finish_now").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("no_enough_gems").gameObject.SetActive (false);
			GameObject.Find ("UI Root").GetComponent<upgrade_mode1_ui>().set_counter_collider_false ();
			
		} 
		else 
		if (Application.loadedLevelName == "mode2_upgrade") {
			GameObject.Find ("UI Root").transform.FindChild ("Finish_now").gameObject.SetActive (false);
			GameObject.Find ("UI Root").transform.FindChild ("no_enough_gems").gameObject.SetActive (false);
			GameObject.Find ("UI Root").GetComponent<upgrade_mode2_ui>().set_counter_collider_false ();
			
		}

		string val = "Shop";
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			val="Shop";
			break;
		case "france":
			val="boutique";
			break;
		case "russian":
			val="магазин";
			break;
		case "korean":
			val="가게";
			break;
		case "japenese":
			val="ショップ";
			break;
		case "spanish":
			val="tienda";
			break;
		case "portuguese":
			val="loja";
			break;
		case "german":
			val="Geschäft";
			break;
		case "italian":
			val="negozio";
			break;
			
		}
		In_appPrompt.transform.FindChild ("Panel/text").GetComponent<UILabel> ().text = val;
		In_appPrompt.SetActive (true);
		gamelogic_engine.UnHide_Ads ();
		In_appPrompt.transform.FindChild ("Panel/CoinInApp").gameObject.SetActive (false);
		In_appPrompt.transform.FindChild ("Panel/GemsInApp").gameObject.SetActive (true);
		In_appPrompt.transform.FindChild ("Panel/backBtn").gameObject.SetActive (false);

		for (int i=0; i<6; i++) {
			
			In_appPrompt.transform.FindChild ("Panel/GemsInApp/Gems"+(i+1)+"/buy_btn/amount").GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[i];
			
			
		}

	}
	/// <summary>
	/// Closes the main store with its exit animation. In the upgrade scenes it re-enables the
	/// counter colliders and their up animation, undoing set_counter_collider_false from the open
	/// methods.
	/// </summary>
	void cross_btn(){
		StartCoroutine (close_prompt_anim (In_appPrompt));

		if (Application.loadedLevelName == "mode1_upgrade") {
			
			GameObject.Find ("UI Root").GetComponent<upgrade_mode1_ui>().set_counter_collider_true ();
			GameObject.Find ("UI Root").GetComponent<upgrade_mode1_ui>().set_counter_anim_up_true ();
		} 
		else 
		if (Application.loadedLevelName == "mode2_upgrade") {
			GameObject.Find ("UI Root").GetComponent<upgrade_mode2_ui>().set_counter_collider_true ();
			GameObject.Find ("UI Root").GetComponent<upgrade_mode2_ui>().set_counter_anim_up_true ();
		}

		if (Application.loadedLevelName == "resort_store") {
			gamelogic_engine.Hide_Ads ();
		}

	}
	/// <summary>
	/// Closes both the confirmation and the already-owned popup, whichever of them is showing.
	/// </summary>
	void cross_btnCon(){
		StartCoroutine (close_prompt_anim (In_appConfirmationPrompt));
		StartCoroutine (close_prompt_anim (item_ownedPrompt));

	}
	/// <summary>
	/// Triggers the "exit" animator bool, then waits 0.5 s before deactivating so the animation can
	/// play. The object stays active during that wait, so Update still treats the store as open,
	/// and swipes are still read while it animates out.
	/// </summary>
	IEnumerator close_prompt_anim(GameObject go){
		go.transform.FindChild ("Panel").GetComponent<Animator> ().SetBool ("exit", true);
		SoundHandler.isclose_prompt = true;
		yield return new WaitForSeconds (0.5f);
		go.SetActive (false);
	}
	/// <summary>
	/// g is the buy button of a gem row. Its "amount" child holds the price text, and its parent
	/// row holds the gems_amount label and the icon that are copied into the popup.
	/// </summary>
	void open_confirmationPromptGems(GameObject g){
		lang_set_inapp ();
		SoundHandler.isopen_prompt = true;
		 // lang_set_inapp has just set the Panel/shop label to Shop, so this header must be
		 // written after that call or it would be overwritten.
		 string val = "Buy Gems";
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			val="Buy Gems";
			break;
		case "france":
			val="Acheter gemmes";
			break;
		case "russian":
			val="купить драгоценные камни";
			break;
		case "korean":
			val="보석을 사다";
			break;
		case "japenese":
			val="宝石を買う";
			break;
		case "spanish":
			val="Comprar gemas";
			break;
		case "portuguese":
			val="Comprar jóias";
			break;
		case "german":
			val="Edelsteine kaufen";
			break;
		case "italian":
			val="acquistare gemme";
			break;

		}
		In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel> ().text=val;

		// Gem packs cost real money, so the store-purchase button is shown and the button that
		// pays with gems is hidden.
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn").gameObject.SetActive (true);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn_coin").gameObject.SetActive (false);

		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn/amount").gameObject.GetComponent<UILabel> ().text=g.transform.FindChild ("amount").gameObject.GetComponent<UILabel> ().text;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/coin_amount").gameObject.GetComponent<UILabel> ().text=g.transform.parent.transform.FindChild ("gems_amount").gameObject.GetComponent<UILabel> ().text;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite> ().sprite2D=g.transform.parent.transform.FindChild ("icon").gameObject.GetComponent<UI2DSprite> ().sprite2D;

		// Copies the icon size along with the sprite so the popup icon keeps the row's dimensions.
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite> ().width= g.transform.parent.transform.FindChild ("icon").gameObject.GetComponent<UI2DSprite> ().width;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite> ().height= g.transform.parent.transform.FindChild ("icon").gameObject.GetComponent<UI2DSprite> ().height;

		// The row name picks the purchase method: a row named "Gems3" gives "3", so the button
		// calls gems_pack3. Rows must be named Gems1..Gems6 to match the six pack methods.
		string amt = g.transform.parent.name;
		amt = amt.Replace ("Gems", string.Empty);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn").gameObject.GetComponent<UIButtonMessage>().functionName="gems_pack"+amt;


		In_appConfirmationPrompt.SetActive (true);
	}

	/// <summary>
	/// Coin counterpart of the gem confirmation. It fills the popup from the clicked row and shows
	/// the buy_btn_coin button instead of buy_btn.
	/// </summary>
	void open_confirmationPromptCoins(GameObject g){
		lang_set_inapp ();
		SoundHandler.isopen_prompt = true;
		string val = "Buy Coins";
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			val="Buy Coins";
			break;
		case "france":
			val="Acheter des pièces";
			break;
		case "russian":
			val="купите монеты";
			break;
		case "korean":
			val="동전을 사다.";
			break;
		case "japenese":
			val="コインを購入する";
			break;
		case "spanish":
			val="comprar monedas";
			break;
		case "portuguese":
			val="comprar moedas";
			break;
		case "german":
			val="kaufe Münzen";
			break;
		case "italian":
			val="comprare monete";
			break;

		}
		In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel> ().text=val;

		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn").gameObject.SetActive (false);
		// The coin button is wired below to a coin_pack method, which starts a store purchase
		// rather than spending gems.
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn_coin").gameObject.SetActive (true);

		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn_coin/amount").gameObject.GetComponent<UILabel> ().text=g.transform.FindChild ("amount").gameObject.GetComponent<UILabel> ().text;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/coin_amount").gameObject.GetComponent<UILabel> ().text=g.transform.parent.transform.FindChild ("coin_amount").gameObject.GetComponent<UILabel> ().text;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite> ().sprite2D=g.transform.parent.transform.FindChild ("icon").gameObject.GetComponent<UI2DSprite> ().sprite2D;

		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite> ().width= g.transform.parent.transform.FindChild ("icon").gameObject.GetComponent<UI2DSprite> ().width;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite> ().height= g.transform.parent.transform.FindChild ("icon").gameObject.GetComponent<UI2DSprite> ().height;
		In_appConfirmationPrompt.SetActive (true);


		// A row named "Coin4" becomes "coin_pack4", which resolves to the parameterless
		// coin_pack4, not coin_Pack, because method names are case-sensitive.
		string amt = g.transform.parent.name;
		amt = amt.Replace ("Coin", string.Empty);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn_coin").gameObject.GetComponent<UIButtonMessage>().functionName="coin_pack"+amt;
	}

	/// <summary>
	/// Buys coins with gems without the store: a is the coin count from the row's coin_amount label
	/// and b is the gem price from the button's amount label. Convert.ToInt32 throws a
	/// FormatException if either label is not a plain integer.
	/// </summary>
	void coin_Pack(GameObject g)
	{
		lang_set_inapp ();
		int a = System.Convert.ToInt32 (g.transform.parent.transform.FindChild ("coin_amount").GetComponent<UILabel> ().text);
		int b = System.Convert.ToInt32 (g.transform.FindChild("amount").GetComponent<UILabel>().text);

		// Equal balance is enough. For example, 50 gems buying a 20-gem, 1000-coin pack leaves 30
		// gems and adds 1000 coins, and both labels are refreshed from the saved values.
		if (PlayerPrefs.GetInt ("Total_gem") >= b) {
			PlayerPrefs.SetInt ("Total_money",PlayerPrefs.GetInt ("Total_money")+a);
			PlayerPrefs.SetInt ("Total_gem",PlayerPrefs.GetInt ("Total_gem")-b);
			gem_label.text=PlayerPrefs.GetInt("Total_gem").ToString();
			money_label.text=PlayerPrefs.GetInt("Total_money").ToString();
		} else {
			// When gems are short, the warning shows briefly and the coroutine then moves the
			// player to the gem page.
			In_appConfirmationPrompt.transform.FindChild("Panel/notGemsLbl").gameObject.SetActive(true);
			StartCoroutine("confirmationPromptFalse");
		}
	}

	 /// <summary>
	 /// Runs 0.5 s after a failed trade. It hides the warning and the confirmation popup, then
	 /// opens the gem page so the player can buy more gems.
	 /// </summary>
	 IEnumerator confirmationPromptFalse(){
		yield return new WaitForSeconds(0.5f);
		In_appConfirmationPrompt.transform.FindChild("Panel/notGemsLbl").gameObject.SetActive(false);
		In_appConfirmationPrompt.SetActive (false);
		gemsBuy_fun ();
		
	}


	/// <summary>
	/// Starts a store purchase of gem pack 1. Nothing is credited here; the result comes back
	/// through the plugin's event listener, which this class only sees through the flags polled in
	/// Update.
	/// </summary>
	void gems_pack1(){
		
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.pack1","payload that gets stored and returned");
		
	}
	void gems_pack2(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.pack2","payload that gets stored and returned");
	}
	void gems_pack3(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.pack3","payload that gets stored and returned");
	}
	void gems_pack4(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.pack4","payload that gets stored and returned");
	}
	void gems_pack5(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.pack5","payload that gets stored and returned");
	}
	void gems_pack6(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.pack6","payload that gets stored and returned");
	}

	/// <summary>
	/// The six coin packs map one-to-one to rows Coin1..Coin6 through the functionName built in
	/// open_confirmationPromptCoins.
	/// </summary>
	void coin_pack1(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.1500coins","payload that gets stored and returned");
	}
	void coin_pack2(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.4000coins","payload that gets stored and returned");
	}
	void coin_pack3(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.12000","payload that gets stored and returned");
	}
	void coin_pack4(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.28000coins","payload that gets stored and returned");
	}
	void coin_pack5(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.50000coins","payload that gets stored and returned");
	}
	void coin_pack6(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.120000coins","payload that gets stored and returned");
	}

	/// <summary>
	/// Public purchase call for a separate product. Like the pack methods, it only starts the
	/// transaction.
	/// </summary>
	public void cashier_hire(){
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.smt.cashier","payload that gets stored and returned");
	}

	
	/// <summary>
	/// Detects a horizontal drag in the right-hand part of the screen and switches pages: a
	/// leftward move opens the coin page, a rightward move opens the gem page.
	/// </summary>
	void new_swipe_page(){

		if(In_appPrompt.activeSelf)
		{

			float k = Input.mousePosition.x;
			// mousePosition is measured from the bottom, so l is flipped to count down from the
			// top. The zone below is x above 44% of the width, with l between 44% and 90% of the
			// height.
			float l = Screen.height - Input.mousePosition.y;
			
			if ((Input.touchCount > 0)) {
				if ((Input.GetTouch (0).phase == TouchPhase.Began)) {
					gettouch = false;
				}
			}
			
			if ((Input.touchCount > 0)) {
				if ((Input.GetTouch (0).phase == TouchPhase.Moved)&&!gettouch) {
										
					Vector2 touchDeltaPosition = Input.GetTouch (0).deltaPosition;
					
					// A frame's movement must pass 5 pixels. On a 1080x1920 screen, a touch at
					// x=700 and l=1000 lies inside the 475.2 and 844.8..1728 bounds, and a delta
					// of -12 opens the coin page.
					if ((k > Screen.width * 0.44f) && (k < Screen.width) && (l > Screen.height * 0.44f) && (l < Screen.height * 0.9) && (touchDeltaPosition.x < -5f) && !gettouch) {
						// Set before the next check so the same frame cannot also trigger the
						// opposite page.
						gettouch = true;
						moneyBuy_fun ();
					}
					if ((k > Screen.width * 0.44f) && (k < Screen.width) && (l > Screen.height * 0.44f) && (l < Screen.height * 0.9) && (touchDeltaPosition.x > 5f) && !gettouch) {
						gettouch = true;
						gemsBuy_fun();
					}
					
				}
			}
			if ((Input.touchCount > 0)) {
				if ((Input.GetTouch (0).phase == TouchPhase.Ended)) {
										
					// Ending the touch blocks any further Moved handling until a new touch begins
					// and clears the latch.
					gettouch = true;
				}
			}

			





		}




	}


	/// <summary>
	/// Writes the confirmation question, the confirmation header and both labels of the
	/// already-owned popup for the saved language. With an unknown language nothing is written and
	/// the existing text stays. Callers that set their own header run this first so their text
	/// wins.
	/// </summary>
	void lang_set_inapp()
	{
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Do you want to buy?";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "Shop";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "Shop";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Item Already Owned!";
			break;
		case "france":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Voulez-vous acheter?";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "boutique";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "boutique";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Item Déjà Owned!";
			break;
		case "russian":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Вы хотите купить?";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "магазин";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "магазин";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Пункт уже принадлежит!";
			break;
		case "korean":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "당신은 구매 하시겠습니까?";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "가게";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "가게";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "항목이 이미 소유!";
			break;
		case "japenese":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "購入したいのですか？";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "ショップ";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "ショップ";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "アイテムすでに所有！";
			break;
		case "spanish":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "¿Quieres comprar?";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "tienda";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "tienda";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Elemento ya poseía!";
			break;
		case "portuguese":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Você quer comprar?";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "loja";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "loja";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "O item já Owned!";
			break;
		case "german":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Wollen Sie kaufen?";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "Geschäft";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "Geschäft";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Artikel ist bereits im Besitz!";
			break;
		case "italian":
			In_appConfirmationPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Vuoi comprare?";
			In_appConfirmationPrompt.transform.FindChild ("Panel/shop").GetComponent<UILabel> ().text = "negozio";
			item_ownedPrompt.transform.FindChild ("Panel/Label2").GetComponent<UILabel> ().text = "negozio";
			item_ownedPrompt.transform.FindChild ("Panel/Label").GetComponent<UILabel> ().text = "Elemento già di proprietà!";
			break;

		}
	}


}
