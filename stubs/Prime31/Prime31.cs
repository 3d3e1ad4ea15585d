// Stand-in for the Prime31 plug-ins (Google in-app billing, Facebook for Android, Etcetera alerts).
// Billing is a plain stand-in that answers unpaid: the inventory query finds no purchases and every
// purchase fails, so nothing is ever owned to consume. Only the tests can switch it to paid. Facebook is a plain sign-in stand-in with one local test user and no network: login
// and reauthorization succeed through the events the game listens to, graph "me" answers the user's
// id, other graph calls are recorded and printed. Alerts are recorded and printed. Answers arrive at
// the start of the next frame, as a native plug-in's do.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId { get; internal set; }
}

public class GoogleSkuInfo { }

public static class GoogleIAB
{
	/// <summary>Whether a purchase is paid: never, but where a test says so.</summary>
	internal static bool paid;
	static readonly List<string> owned = new List<string>();

	internal static void Reset()
	{
		paid = false;
		owned.Clear();
		GoogleIABManager.Reset();
	}

	public static void init(string publicKey) { }

	public static void queryInventory(string[] skus)
	{
		Engine.Answer(GoogleIABManager.InventoryFound);
	}

	public static void purchaseProduct(string sku)
	{
		Engine.Output("[billing] purchase " + sku + (paid ? ": paid" : ": not paid"));
		if (!paid) { Engine.Answer(() => GoogleIABManager.PurchaseFailed("Purchase of " + sku + " was not paid")); return; }
		owned.Add(sku);
		Engine.Answer(() => GoogleIABManager.Purchased(new GooglePurchase { productId = sku }));
	}

	public static void consumeProduct(string sku)
	{
		bool had = owned.Remove(sku);
		Engine.Output("[billing] consume " + sku + (had ? "" : ": not owned"));
		if (had) Engine.Answer(() => GoogleIABManager.Consumed(new GooglePurchase { productId = sku }));
		else Engine.Answer(() => GoogleIABManager.ConsumeFailed(sku + " is not owned"));
	}
}

public static class GoogleIABManager
{
	public static bool androidBillingSupported = true;

	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	/// <summary>A fresh start: no handler of an earlier one is left.</summary>
	internal static void Reset()
	{
		queryInventorySucceededEvent = null; queryInventoryFailedEvent = null;
		purchaseSucceededEvent = null; purchaseFailedEvent = null;
		consumePurchaseSucceededEvent = null; consumePurchaseFailedEvent = null;
	}

	internal static void InventoryFound() { queryInventorySucceededEvent?.Invoke(new List<GooglePurchase>(), new List<GoogleSkuInfo>()); }
	internal static void PurchaseFailed(string error) { purchaseFailedEvent?.Invoke(error); }
	internal static void Purchased(GooglePurchase p) { purchaseSucceededEvent?.Invoke(p); }
	internal static void Consumed(GooglePurchase p) { consumePurchaseSucceededEvent?.Invoke(p); }
	internal static void ConsumeFailed(string error) { consumePurchaseFailedEvent?.Invoke(error); }
}

public enum FacebookSessionDefaultAudience { None, OnlyMe, Friends, Everyone }

public static class FacebookAndroid
{
	/// <summary>Host setting: the id of the local test user who signs in.</summary>
	public static string TestUserId = "100000000000001";

	internal static readonly List<object> granted = new List<object>();

	public static void init(bool printKeyHash) { }

	public static List<object> getSessionPermissions() { return new List<object>(granted); }

	public static void loginWithReadPermissions(string[] permissions)
	{
		Engine.Answer(() =>
		{
			if (Grant(permissions)) FacebookManager.LoggedIn();
			else FacebookManager.LoginFailed(new Prime31.P31Error { message = "no Facebook user on this phone" });
		});
	}

	public static void reauthorizeWithPublishPermissions(string[] permissions, FacebookSessionDefaultAudience defaultAudience)
	{
		Engine.Answer(() =>
		{
			if (Grant(permissions)) FacebookManager.Reauthorized();
			else FacebookManager.ReauthorizationFailed(new Prime31.P31Error { message = "no Facebook user on this phone" });
		});
	}

	static bool Grant(string[] permissions)
	{
		if (string.IsNullOrEmpty(TestUserId)) return false;
		foreach (string p in permissions) if (!granted.Contains(p)) granted.Add(p);
		return true;
	}

	public static void graphRequest(string graphPath, string httpMethod, Dictionary<string, string> parameters)
	{
		Prime31.Facebook.Record(httpMethod + " " + graphPath + " " + string.Join("&", parameters == null ? new string[0] : System.Linq.Enumerable.Select(parameters, kv => kv.Key + "=" + kv.Value)));
	}
}

public static class FacebookManager
{
	public static event Action preLoginSucceededEvent;
	public static event Action<Prime31.P31Error> loginFailedEvent;
	public static event Action reauthorizationSucceededEvent;
	public static event Action<Prime31.P31Error> reauthorizationFailedEvent;
	public static event Action<bool> facebookComposerCompletedEvent;

	/// <summary>A fresh start: no handler of an earlier one is left.</summary>
	internal static void Reset()
	{
		preLoginSucceededEvent = null; loginFailedEvent = null;
		reauthorizationSucceededEvent = null; reauthorizationFailedEvent = null; facebookComposerCompletedEvent = null;
	}

	internal static void LoggedIn() { preLoginSucceededEvent?.Invoke(); }
	internal static void LoginFailed(Prime31.P31Error e) { loginFailedEvent?.Invoke(e); }
	internal static void Reauthorized() { reauthorizationSucceededEvent?.Invoke(); }
	internal static void ReauthorizationFailed(Prime31.P31Error e) { reauthorizationFailedEvent?.Invoke(e); }
}

public static class EtceteraAndroid
{
	/// <summary>Every alert shown: title, message, button.</summary>
	public static readonly List<string> Alerts = new List<string>();

	public static void showAlert(string title, string message, string positiveButton)
	{
		string alert = title + " | " + message + " | " + positiveButton;
		Alerts.Add(alert);
		Engine.Output("[alert] " + alert);
	}
}

namespace Prime31
{
	public enum HTTPVerb { GET, POST, PUT, DELETE }

	public class P31Error
	{
		public string message { get; set; }
	}

	public static class Utils
	{
		public static void logObject(object obj) { Engine.Output(obj is Dictionary<string, object> d ? string.Join(", ", System.Linq.Enumerable.Select(d, kv => kv.Key + ": " + kv.Value)) : "" + obj); }
	}

	public class Facebook
	{
		static Facebook shared;

		/// <summary>Every graph call sent, in order.</summary>
		public static readonly List<string> GraphCalls = new List<string>();

		public static Facebook instance { get { return shared ?? (shared = new Facebook()); } }

		public string appAccessToken { get; set; }

		internal static void Reset()
		{
			shared = null;
			GraphCalls.Clear();
			FacebookAndroid.granted.Clear();
			FacebookManager.Reset();
		}

		internal static void Record(string call)
		{
			GraphCalls.Add(call);
			Engine.Output("[facebook] " + call);
		}

		public void graphRequest(string path, HTTPVerb verb, Action<string, object> completionHandler)
		{
			Record(verb + " " + path);
			if (path == "me") Engine.Answer(() => completionHandler(null, new Dictionary<string, object> { { "id", FacebookAndroid.TestUserId } }));
		}

		public void get(string path, Action<string, object> completionHandler)
		{
			Record("GET " + path);
		}
	}
}
