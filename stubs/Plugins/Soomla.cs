// Stand-in for the Soomla store plug-in (in-app billing): the types StoreManager and StoreCthulhuAssets use; it answers unpaid.
using System;
using System.Collections.Generic;

namespace Soomla
{
	public abstract class Reward
	{
		public readonly string ID;
		public readonly string Name;

		protected Reward(string id, string name) { ID = id; Name = name; }
	}

	public static class SoomlaUtils
	{
		public static void LogError(string tag, string message) { UnityEngine.Debug.LogError("SOOMLA " + tag + ": " + message); }
	}
}

namespace Soomla.Store
{
	// ---- catalogue ----

	public abstract class VirtualItem
	{
		public readonly string Name, Description, ItemId;

		protected VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ItemId = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchaseType { }

	public class MarketItem
	{
		public readonly string ProductId;
		public readonly double Price;

		public MarketItem(string productId, double price) { ProductId = productId; Price = price; }
	}

	/// <summary>Bought with real money through the store's billing (see <see cref="SoomlaStore.Billing"/>).</summary>
	public class PurchaseWithMarket : PurchaseType
	{
		public readonly MarketItem MarketItem;

		public PurchaseWithMarket(string productId, double price) { MarketItem = new MarketItem(productId, price); }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public readonly PurchaseType PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId) { PurchaseType = purchaseType; }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public readonly int CurrencyAmount;
		public readonly string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { CurrencyAmount = currencyAmount; CurrencyItemId = currencyItemId; }
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	/// <summary>Owned once and for ever: its balance is 0 or 1.</summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCategory
	{
		public readonly string Name;
		public readonly List<string> GoodItemIds;

		public VirtualCategory(string name, List<string> goodItemIds) { Name = name; GoodItemIds = goodItemIds; }
	}

	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	/// <summary>A reward of an amount of an item (the game only creates it).</summary>
	public class VirtualItemReward : Reward
	{
		public readonly string AssociatedItemId;
		public readonly int Amount;

		public VirtualItemReward(string id, string name, string associatedItemId, int amount) : base(id, name) { AssociatedItemId = associatedItemId; Amount = amount; }
	}

	// ---- billing ----

	/// <summary>The phone's billing, as the store asks it. Only a test sets a paying one.</summary>
	public interface IBilling
	{
		/// <summary>Asked on the frame after a market purchase starts: true = paid, false = cancelled.</summary>
		bool Pay(string productId);

		/// <summary>Asked by RestoreTransactions for each lifetime good sold on the market: already owned?</summary>
		bool Owns(string productId) => false;
	}

	/// <summary>The default billing: nothing is ever paid and nothing is owned.</summary>
	public sealed class UnpaidBilling : IBilling
	{
		/// <summary>
		/// This default refuses every payment, so each BuyItem in this stub ends in
		/// OnMarketPurchaseCancelled and gives nothing, unlike the real store, which charges
		/// through the phone's billing.
		/// </summary>
		public bool Pay(string productId) => false;
	}

	public static class StoreEvents
	{
		public static event Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static event Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static event Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
		public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static event Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static event Action OnSoomlaStoreInitialized;
		public static event Action<int> OnUnexpectedStoreError;
		public static event Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;

		internal static void ItemPurchaseStarted(PurchasableVirtualItem i) => OnItemPurchaseStarted?.Invoke(i);
		internal static void MarketPurchaseStarted(PurchasableVirtualItem i) => OnMarketPurchaseStarted?.Invoke(i);
		internal static void MarketPurchaseCancelled(PurchasableVirtualItem i) => OnMarketPurchaseCancelled?.Invoke(i);
		internal static void MarketPurchase(PurchasableVirtualItem i, string payload, Dictionary<string, string> extra) => OnMarketPurchase?.Invoke(i, payload, extra);
		internal static void ItemPurchased(PurchasableVirtualItem i, string payload) => OnItemPurchased?.Invoke(i, payload);
		internal static void UnexpectedStoreError(int code) => OnUnexpectedStoreError?.Invoke(code);
		internal static void SoomlaStoreInitialized() => OnSoomlaStoreInitialized?.Invoke();
		internal static void CurrencyBalanceChanged(VirtualCurrency c, int balance, int added) => OnCurrencyBalanceChanged?.Invoke(c, balance, added);

		static StoreEvents() { UnityEngine.EngineLoop.Resetting += Clear; }

		internal static void Clear()
		{
			OnItemPurchaseStarted = null; OnMarketPurchaseStarted = null; OnMarketPurchaseCancelled = null; OnMarketPurchase = null;
			OnItemPurchased = null; OnSoomlaStoreInitialized = null; OnUnexpectedStoreError = null; OnCurrencyBalanceChanged = null;
		}
	}

	public static class SoomlaStore
	{
		/// <summary>The billing asked about market purchases; refuses unless a test sets another.</summary>
		public static IBilling Billing { get; set; } = new UnpaidBilling();

		public static IStoreAssets Assets { get; private set; }
		public static bool Initialized => Assets != null;

		internal static readonly Dictionary<string, VirtualItem> Items = new Dictionary<string, VirtualItem>();

		public static bool Initialize(IStoreAssets assets)
		{
			Assets = assets;
			Items.Clear();
			foreach (var c in assets.GetCurrencies()) Items[c.ItemId] = c;
			foreach (var g in assets.GetGoods()) Items[g.ItemId] = g;
			foreach (var p in assets.GetCurrencyPacks()) Items[p.ItemId] = p;
			StoreEvents.SoomlaStoreInitialized();
			return true;
		}

		/// <summary>Gives back the lifetime goods the billing says are owned; the default billing owns none.</summary>
		public static void RestoreTransactions()
		{
			if (!Initialized) throw new InvalidOperationException("SoomlaStore is not initialized");
			foreach (var item in Items.Values)
				if (item is LifetimeVG good && good.PurchaseType is PurchaseWithMarket m && Billing.Owns(m.MarketItem.ProductId))
					StoreInventory.GiveItem(good.ItemId, 1);
		}

		static SoomlaStore() { UnityEngine.EngineLoop.Resetting += Forget; }

		static void Forget() { Assets = null; Items.Clear(); }
	}

	public static class StoreInventory
	{
		/// <summary>
		/// Balances live only in this dictionary and are emptied by EngineLoop.Resetting, unlike
		/// the real store, which saves them on the device.
		/// </summary>
		static readonly Dictionary<string, int> balances = new Dictionary<string, int>();
		static readonly List<Action> pending = new List<Action>();

		static PurchasableVirtualItem Purchasable(string itemId)
		{
			if (SoomlaStore.Items.TryGetValue(itemId ?? "", out var item) && item is PurchasableVirtualItem p) return p;
			// In this stub an unknown or non-purchasable id throws ArgumentException, where the
			// real store throws its own VirtualItemNotFoundException.
			throw new ArgumentException("SOOMLA: no purchasable item with id '" + itemId + "'");
		}

		/// <summary>Started now, paid or cancelled on the next engine frame.</summary>
		public static void BuyItem(string itemId, string payload = "")
		{
			var item = Purchasable(itemId);
			string productId = ((PurchaseWithMarket)item.PurchaseType).MarketItem.ProductId;
			StoreEvents.ItemPurchaseStarted(item);
			StoreEvents.MarketPurchaseStarted(item);
			Action answer = null;
			answer = () =>
			{
				UnityEngine.EngineLoop.Updated -= answer;
				pending.Remove(answer);
				bool paid;
				try { paid = SoomlaStore.Billing.Pay(productId); }
				catch (Exception) { StoreEvents.UnexpectedStoreError(0); return; }  // a billing that fails: error code 0, nothing bought
				if (!paid) { StoreEvents.MarketPurchaseCancelled(item); return; }
				StoreEvents.MarketPurchase(item, payload, new Dictionary<string, string>());
				GiveItem(itemId, 1);
				StoreEvents.ItemPurchased(item, payload);
			};
			pending.Add(answer);
			UnityEngine.EngineLoop.Updated += answer;
		}

		/// <summary>A currency pack gives its currency; a lifetime good is kept at most once.</summary>
		public static void GiveItem(string itemId, int amount)
		{
			if (SoomlaStore.Items.TryGetValue(itemId, out var item) && item is VirtualCurrencyPack pack)
			{
				GiveItem(pack.CurrencyItemId, pack.CurrencyAmount * amount);
				return;
			}
			// In this stub an id missing from the catalogue still gets a balance with no
			// exception, unlike the real store, which rejects unknown ids.
			Change(itemId, amount, item);
		}

		public static void TakeItem(string itemId, int amount)
		{
			SoomlaStore.Items.TryGetValue(itemId, out var item);
			Change(itemId, -amount, item);
		}

		public static int GetItemBalance(string itemId) => balances.TryGetValue(itemId, out int b) ? b : 0;

		static void Change(string itemId, int amount, VirtualItem item)
		{
			int old = GetItemBalance(itemId);
			int now = Math.Max(0, old + amount);
			if (item is LifetimeVG) now = Math.Min(now, 1);
			balances[itemId] = now;
			// In this stub only a currency change raises an event, unlike the real store, which
			// also reports changes to a good's balance.
			if (item is VirtualCurrency currency) StoreEvents.CurrencyBalanceChanged(currency, now, now - old);
		}

		static StoreInventory() { UnityEngine.EngineLoop.Resetting += Clear; }

		internal static void Clear()
		{
			foreach (var answer in pending) UnityEngine.EngineLoop.Updated -= answer;
			pending.Clear();
			balances.Clear();
		}
	}
}
