/*
 * Declares the store catalogue that StoreManager passes to SoomlaStore.Initialize: one local coin
 * currency, a market-priced pack that grants 1000 of those coins, and a lifetime no-ads good.
 * StoreManager uses these same ID strings as literals with StoreInventory, so changing an ID here
 * means changing it there too.
 */
namespace Soomla.Store {

	public class StoreCthulhuAssets : IStoreAssets {

		public const string COINS_PACK_1000 = "coins_pack_1000";
		public const string NO_ADS_LIFETIME_PRODUCT_ID = "access_all_features";


		public static VirtualCurrency COIN_CURRENCY = new VirtualCurrency(
			"Coin",												// name
			"Coin currency",								    // description
			"coin_currency_local"							  	// item ID
		);


		/// <summary>
		/// The pack's currency ID must match COIN_CURRENCY's item ID, or the 1000 coins would go to
		/// a different balance.
		/// </summary>
		public static VirtualCurrencyPack COIN_PACK = new VirtualCurrencyPack(
			"1000 Coins",										// name 
			"1000 coin currency units",							// description
			"coins_pack_1000",									// product ID
			1000,												// currency amount
			"coin_currency_local",							  	// currency ID
			new PurchaseWithMarket(COINS_PACK_1000, 0.99)						// purchase type with price
		);

		/// <summary>
		/// Being a lifetime good, its balance stays at 1 or more once bought. StoreManager reads
		/// that balance as the no-ads flag.
		/// </summary>
		public static VirtualGood NO_ADS_LIFETIME_PRODUCT_ITEM = new LifetimeVG(
			"No Ads",                        						// name
			"No More Ads!",												// description              
			NO_ADS_LIFETIME_PRODUCT_ID,									// item ID
			new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, 0.99)    // purchase type with price
		);

		public int GetVersion () {
			return 0;
		}

		public VirtualCurrency[] GetCurrencies() {
			return new VirtualCurrency[]{COIN_CURRENCY};
		}

		public VirtualGood[] GetGoods() {
			return new VirtualGood[]{NO_ADS_LIFETIME_PRODUCT_ITEM};
		}

		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[]{COIN_PACK};
		}

		/// <summary>
		/// No categories are defined, so this returns an empty array.
		/// </summary>
		public VirtualCategory[] GetCategories() {
			return new VirtualCategory[]{};
		} 

	}
}
