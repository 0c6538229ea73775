/*
 * Handles taps on four coin-pack buttons and credits coins after a store purchase. Start
 * subscribes to the store-initialised event and initialises Soomla with the CoinPurchase
 * catalogue. OnMouseDown picks a pack by the object's name, asks the store to buy it and records
 * the pack number in the static purchaseitem. OnItemPurchased maps that number to 100, 200, 300 or
 * 400 coins, adds them to the PlayerPrefs "coin_count" and resets the number to 0.
 */
using Soomla.Store;
using UnityEngine;

namespace Soomla.Store.Example
{
	public class CoinBuy : MonoBehaviour
	{
		/// <summary>
		/// Shared by all instances: 0 means no pack is pending, and 1 to 4 is the pack tapped last.
		/// </summary>
		public static int purchaseitem = 0;

		void  Start ()
		{
			// The handler is attached before Initialize, so it is already in place if the event
			// fires during initialisation.
			StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;

			
			SoomlaStore.Initialize (new CoinPurchase());
		}

		public void OnSoomlaStoreInitialized ()
		{
			print("okserverstart");
		}
		void Update ()
		{
			StoreEvents.OnItemPurchased += OnItemPurchased;
		}

		/// <summary>
		/// The amount depends only on purchaseitem, not on the pvi passed in. Example: with
		/// purchaseitem 3, coin_count rises by 300 and is reset to 0, so the later checks do not
		/// match.
		/// </summary>
		public void OnItemPurchased (PurchasableVirtualItem pvi, string payload)
		{
			if(purchaseitem == 1)  {
				print ("PurchasedCoinpack1:" + PlayerPrefs.GetFloat ("car2"));
				int total_coin = PlayerPrefs.GetInt ("coin_count") + 100;
				PlayerPrefs.SetInt ("coin_count", total_coin);
				PlayerPrefs.Save ();
				purchaseitem = 0;
			}
			if (purchaseitem == 2) {
				print ("PurchasedCoinpack1:" + PlayerPrefs.GetFloat ("car2"));
				int total_coin = PlayerPrefs.GetInt ("coin_count") + 200;
				PlayerPrefs.SetInt ("coin_count", total_coin);
				PlayerPrefs.Save ();
				purchaseitem = 0;
			}
			if (purchaseitem == 3) {
				print ("PurchasedCoinpack1:" + PlayerPrefs.GetFloat ("car2"));
				int total_coin = PlayerPrefs.GetInt ("coin_count") + 300;
				PlayerPrefs.SetInt ("coin_count", total_coin);
				PlayerPrefs.Save ();
				purchaseitem = 0;
			}
			if (purchaseitem == 4) {
				print ("PurchasedCoinpack1:" + PlayerPrefs.GetFloat ("car2"));
				int total_coin = PlayerPrefs.GetInt ("coin_count") + 400;
				PlayerPrefs.SetInt ("coin_count", total_coin);
				PlayerPrefs.Save ();
				purchaseitem = 0;
			}
		}



		void OnMouseDown ()
		{
			// Tints the pressed button red; nothing in this class changes it back.
			GetComponent<Renderer> ().material.color = Color.red;
			if (transform.name == "CoinPack1") {
				print ("CoinPack1 Button press");
				// Set developer-defined payload to recognize this purchase later.
				StoreInventory.BuyItem (CoinPurchase.COINA_GOOD.ItemId, "okokokok");
				// Records which pack was tapped so the purchase handler can credit 100 coins for
				// pack 1.
				purchaseitem = 1;
			}

			if (transform.name == "CoinPack2") {
				print ("CoinPack2 Button press");
				// Set developer-defined payload to recognize this purchase later.
				StoreInventory.BuyItem (CoinPurchase.COINB_GOOD.ItemId, "okokokok");
				purchaseitem = 2;
			}

			if (transform.name == "CoinPack3") {
				print ("CoinPack3 Button press");
				// Set developer-defined payload to recognize this purchase later.
				StoreInventory.BuyItem (CoinPurchase.COINC_GOOD.ItemId, "okokokok");
				purchaseitem = 3;
			}

			if (transform.name == "CoinPack4") {
				print ("CoinPack4 Button press");
				// Set developer-defined payload to recognize this purchase later.
				StoreInventory.BuyItem (CoinPurchase.COIND_GOOD.ItemId, "okokokok");
				purchaseitem = 4;
			}
		}
	}
}
