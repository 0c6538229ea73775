/*
 * Defines the store catalogue passed to SoomlaStore.Initialize. It has four single-use goods, each
 * bought through the platform market under its product id at a fixed price. Only GetGoods returns
 * items; currencies, currency packs and categories are empty.
 */
using Soomla.Store;
namespace Soomla.Store.Example
{
	public class CoinPurchase : IStoreAssets
	{
		/** Static Final members **/

		// Product Ids


		public const string COINA_PACK_PRODUCT_ID = "coinpack1";
		public const string COINB_PACK_PRODUCT_ID = "coinpack2";
		public const string COINC_PACK_PRODUCT_ID = "coinpack3";
		public const string COIND_PACK_PRODUCT_ID = "coinpack4";

		/** Virtual Goods **/

		public static VirtualGood COINA_GOOD = new SingleUseVG(
			"coin_packA", "coin_packA purchased!", COINA_PACK_PRODUCT_ID, new PurchaseWithMarket(COINA_PACK_PRODUCT_ID, 0.99));

		/// <summary>
		/// Each good takes a name, a description, an item id (here the same as the product id) and
		/// a market purchase with its price. CoinBuy buys goods by this ItemId.
		/// </summary>
		public static VirtualGood COINB_GOOD = new SingleUseVG(
			"coin_packB","coin_packB purchased!", COINB_PACK_PRODUCT_ID, new PurchaseWithMarket(COINB_PACK_PRODUCT_ID, 1.99));

		public static VirtualGood COINC_GOOD = new SingleUseVG(
			"coin_packC", "coin_packC purchased!", COINC_PACK_PRODUCT_ID, new PurchaseWithMarket(COINC_PACK_PRODUCT_ID, 2.99));

		public static VirtualGood COIND_GOOD = new SingleUseVG(
			"coin_packD", "coin_packD purchased!", COIND_PACK_PRODUCT_ID, new PurchaseWithMarket(COIND_PACK_PRODUCT_ID, 3.99));


		void Start ()
		{
		}

		void Update ()
		{
		}

		/** IStoreAssets **/

		public int GetVersion()
		{
			return 1;
		}
		
		public VirtualCurrency[] GetCurrencies()
		{
			return new VirtualCurrency[]{};
		}

		public VirtualGood[] GetGoods()
		{
			// Only these four goods are registered with the store, so only they can be bought
			// through this catalogue.
			return new VirtualGood[] {COINA_GOOD,COINB_GOOD,COINC_GOOD,COIND_GOOD};
		}

		public VirtualCurrencyPack[] GetCurrencyPacks()
		{
			return new VirtualCurrencyPack[]{};
		}
		
		public VirtualCategory[] GetCategories(){
			return new VirtualCategory[]{};
		}
	}
}
