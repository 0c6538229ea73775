// Billing stand-in for the Soomla store, with the members that src/ calls. The market always
// answers unpaid: BuyItem says so on standard output and raises no purchase. StoreEvents' events
// are plain static delegates, so only a test can raise OnItemPurchased as a paid purchase.
using System;
using System.Globalization;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class PurchaseType { }

	public class PurchaseWithMarket : PurchaseType
	{
		public string ProductId;
		public double Price;

		public PurchaseWithMarket(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}
	}

	public class PurchasableVirtualItem
	{
		public string Name, Description, ItemId;
		public PurchaseType PurchaseType;

		public PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
		{
			Name = name;
			Description = description;
			ItemId = itemId;
			PurchaseType = purchaseType;
		}
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCurrency { }

	public class VirtualCurrencyPack { }

	public class VirtualCategory { }

	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
	}

	public static class SoomlaStore
	{
		internal static IStoreAssets assets;

		public static void Initialize(IStoreAssets storeAssets)
		{
			assets = storeAssets;
			if (StoreEvents.OnSoomlaStoreInitialized != null)
				StoreEvents.OnSoomlaStoreInitialized();
		}
	}

	public static class StoreInventory
	{
		public static void BuyItem(string itemId, string payload)
		{
			VirtualGood good = Array.Find(SoomlaStore.assets.GetGoods(), g => g.ItemId == itemId);
			if (good == null)
				throw new ArgumentException("No virtual good with item id " + itemId);
			Console.WriteLine("store: " + good.Name + " not bought, the market answered unpaid");
		}
	}
}

namespace Soomla.Store.Example
{
	/// <summary>Soomla's example window: a window object in the current scene listing the store's goods with their prices.</summary>
	public static class ExampleWindow
	{
		public static void OpenWindow()
		{
			string list = "";
			foreach (VirtualGood good in SoomlaStore.assets.GetGoods())
				list += good.Name + " " + ((PurchaseWithMarket)good.PurchaseType).Price.ToString("0.00", CultureInfo.InvariantCulture) + "\n";
			new GameObject("ExampleWindow").AddComponent<TextMesh>().text = list.TrimEnd();
		}
	}
}
