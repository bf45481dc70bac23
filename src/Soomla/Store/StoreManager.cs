/*
 * A singleton that lasts across scenes. It registers store event handlers and initializes the
 * Soomla store with StoreCthulhuAssets. Coins are kept in the store inventory under the local coin
 * ID. GiveCoins and TakeCoins change that balance. PurchaseCoins and PurchaseProduct start market
 * purchases and show the waiting or failure panel on the UIManager object found by name. The
 * no-ads flag in GameData is worked out again from the inventory when the store initializes and
 * after each purchase.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Soomla.Store{

	public class StoreManager : MonoBehaviour {


		public static StoreManager instance = null;

		Soomla.Reward firstLaunchReward;

	
		void Awake() {
			
			// A second instance destroys only this component, not its GameObject.
			if (instance == null) {	
				instance = this;
				DontDestroyOnLoad (gameObject);
			} else
				Destroy (this);
		}


		void Start() {
			StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;	
			StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
			StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
			StoreEvents.OnMarketPurchase += onMarketPurchase;
			StoreEvents.OnItemPurchased += onItemPurchased;
			StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
			StoreEvents.OnUnexpectedStoreError += onUnexpectedStoreError;
			StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;

				int baseReward = 100;
				// Integer division runs before rounding, so a population of 450 gives 2 and a
				// reward of 102.
				int incReward = Mathf.RoundToInt (PlayerPrefs.GetInt ("population") / 200);
				firstLaunchReward = new VirtualItemReward("first-launch", "Give Money at first launch", "coin_currency_local", baseReward+incReward);

				SoomlaStore.Initialize(new StoreCthulhuAssets());
		}



		/////////////
		///  MY METHODS
		/////////////

	
		/// <summary>
		/// Gives the coins.
		/// </summary>
		/// <param name="value">Value.</param>
		public void GiveCoins(int value)
		{ 
			// The sign is dropped, so GiveCoins(-5) still gives 5 coins. TakeCoins does the same.
			value = Mathf.Abs (value);
			StoreInventory.GiveItem("coin_currency_local", value);
		}




		/// <summary>
		/// Takes the coins.
		/// </summary>
		/// <param name="value">Value.</param>
		public void TakeCoins(int value)
		{ 
			value = Mathf.Abs (value);
			StoreInventory.TakeItem("coin_currency_local", value);
		}		
	

		public void PurchaseProduct() {
			try {				
				StoreInventory.BuyItem ("access_all_features");
				// The waiting panel appears only if BuyItem returns without throwing. An exception
				// shows the failure panel instead.
				GameObject.Find ("UIManager").GetComponent<UIManager> ().ShowWaitingForConnectionPanel ();
			} catch ( System.Exception e ) {
				GameObject.Find ("UIManager").GetComponent<UIManager> ().ShowPurchaseFailedPanel ();
			}
		}


		public void PurchaseCoins()
		{
			try {				
				StoreInventory.BuyItem ("coins_pack_1000");
				GameObject.Find ("UIManager").GetComponent<UIManager> ().ShowWaitingForConnectionPanel ();
			} catch ( System.Exception e ) {
				GameObject.Find ("UIManager").GetComponent<UIManager> ().ShowPurchaseFailedPanel ();
			}
		}

		/// <summary>
		/// Checks if product was purchased.
		/// </summary>
		/// <returns><c>true</c>, if if product was purchased was checked, <c>false</c> otherwise.</returns>
		/// <param name="producId">Produc identifier.</param>
		public bool CheckIfProductWasPurchased(string producId)
		{
			// A balance of 1 or more means the item is owned.
			if (StoreInventory.GetItemBalance (producId) >= 1) {
				return true;
			}
			return false;
		}

		public void RestorePurchasedProducts()
		{
			try {
				Debug.Log ("transaction successful");
				SoomlaStore.RestoreTransactions ();
				// The thanks panel is shown as soon as the restore call returns, without waiting
				// for its result.
				GameObject.Find ("UIManager").GetComponent<UIManager>().ShowThanksForPurchasePanel ();
			} catch (System.Exception e) {
				Debug.Log ("SOOMLA/UNITY " + e.Message);			
			}
		}



		////////////////
		/// EVENT CALLBACKS
		////////////////
		public void onItemPurchaseStarted(PurchasableVirtualItem pvi) {

		}


		public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) {

		}


		/// <summary>
		/// A cancelled market purchase reuses the failure panel.
		/// </summary>
		public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {
			GameObject.Find ("UIManager").GetComponent<UIManager> ().ShowPurchaseFailedPanel ();
		}


		public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {

		}


		public void onItemPurchased(PurchasableVirtualItem pvi, string payload) {
			// This runs after any purchase, coin packs included, and reads the no-ads balance
			// again. The thanks panel is not shown on a first run.
			GameData.instance.removeAdsWasPurchased = CheckIfProductWasPurchased("access_all_features");



			if (!GameData.instance.isFirstTime) {
				GameObject.Find("UIManager").GetComponent<UIManager>( ).ShowThanksForPurchasePanel();
			}
		}

		public void onSoomlaStoreInitialized() {
			GameData.instance.removeAdsWasPurchased = CheckIfProductWasPurchased ("access_all_features");
		}


		public void onUnexpectedStoreError(int errorCode) {
			SoomlaUtils.LogError("ExampleEventHandler", "error with code: " + errorCode);
		}


		public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {

		}

	}
}
