// Stand-ins for the phone plug-ins the game calls: AdMob, Chartboost, Flurry, the rate dialog,
// Pushwoosh, Google Play games services, Google billing, Prime31's utilities, the analytics
// tracker and the Facebook bridge. There is no phone or network here: each call is printed and
// answered as the service would answer it (an ad request gets an ad, a shown ad is dismissed,
// sign-in succeeds). Billing answers unpaid: a purchase fails, and the inventory holds only what
// a test's own call has put in GoogleIAB.owned.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Phone
{
	internal static void Say(string what) => Debug.Log("[" + what + "]");
}

public static class AdMobAndroid
{
	public static void init(string publisherId) => Phone.Say("AdMob init " + publisherId);

	public static void requestInterstital(string adUnitId)
	{
		Phone.Say("AdMob requests an interstitial for " + adUnitId);
		Engine.After(1f, AdMobAndroidManager.Received, real: true);
	}

	public static void displayInterstital()
	{
		Phone.Say("AdMob shows the interstitial");
		Engine.After(0, AdMobAndroidManager.Dismissed, real: true);
	}
}

public static class AdMobAndroidManager
{
	/// <summary>
	/// This stub never raises this event, so every interstitial request is answered as received; a
	/// real ad service can fail to deliver an ad.
	/// </summary>
	public static event Action<string> failedToReceiveAdEvent;
	public static event Action interstitialDismissingScreenEvent;
	public static event Action interstitialReceivedAdEvent;
	internal static void Received() => interstitialReceivedAdEvent?.Invoke();
	internal static void Dismissed() => interstitialDismissingScreenEvent?.Invoke();
}

public static class ChartboostAndroid
{
	public static void init(string appId, string appSignature, bool startSession) => Phone.Say("Chartboost init " + appId);

	public static void cacheInterstitial(string location)
	{
		Phone.Say("Chartboost caches " + location);
		Engine.After(0, () => ChartboostAndroidManager.Cached(location), real: true);
	}

	public static void showInterstitial(string location)
	{
		Phone.Say("Chartboost shows " + location);
		Engine.After(0, () => ChartboostAndroidManager.Finished(location), real: true);
	}
}

public static class ChartboostAndroidManager
{
	public static event Action<string> didCacheInterstitialEvent;
	public static event Action<string> didFinishInterstitialEvent;
	internal static void Cached(string location) => didCacheInterstitialEvent?.Invoke(location);
	internal static void Finished(string location) => didFinishInterstitialEvent?.Invoke(location);
}

public static class FlurryAndroid
{
	public static void logEvent(string eventName) => Phone.Say("Flurry event " + eventName);
}

public static class RateMe
{
	public static void setRemindMeDelay(TimeSpan delay) => Phone.Say("RateMe remind-me delay " + delay);
	public static void askToRate(string appId, string title, string message, string rateText, string remindText, string cancelText) =>
		Phone.Say("RateMe asks: " + title + " " + message);
}

/// <summary>The rate dialog's answers; the dialog here only asks, so no answer is ever raised.</summary>
public static class RateMeListener
{
	public static event Action OnRateClickedEvent;
	public static event Action OnRemindMeClickedEvent;
}

public static class PushNotificationsAndroid
{
	public static AndroidJavaObject pushwoosh = new AndroidJavaObject("pushwoosh");
}

public enum GPGLeaderboardTimeScope { AllTime, GPGLeaderboardTimeScopeAllTime = AllTime }

public static class PlayGameServices
{
	internal static bool signedIn;
	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews) =>
		Phone.Say("Play Games init " + clientId);
	public static bool isSignedIn() => signedIn;

	public static void authenticate()
	{
		Phone.Say("Play Games sign-in");
		signedIn = true;
		GPGManager.Authenticated("player");
	}

	public static void showAchievements() => Phone.Say("Play Games shows the achievements");
	public static void showLeaderboard(string leaderboardId, GPGLeaderboardTimeScope scope) => Phone.Say("Play Games shows leaderboard " + leaderboardId + " " + scope);
	public static void unlockAchievement(string achievementId, bool showsCompletionNotification) => Phone.Say("Play Games unlocks " + achievementId);
	public static void submitScore(string leaderboardId, long score) => Phone.Say("Play Games score " + score + " to " + leaderboardId);
}

public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;
	internal static void Authenticated(string player) => authenticationSucceededEvent?.Invoke(player);
}

public class GooglePurchase
{
	public string productId;
	public override string ToString() => productId;
}

public class GoogleSkuInfo
{
	public string productId;
	public override string ToString() => productId;
}

public static class GoogleIAB
{
	/// <summary>Products owned: empty unless a test's own call adds one.</summary>
	internal static readonly HashSet<string> owned = new HashSet<string>();

	public static void init(string publicKey) => Phone.Say("Google billing init");

	public static void queryInventory(string[] skus)
	{
		Phone.Say("Google billing inventory asked");
		GoogleIABManager.Inventory(
			skus.Where(owned.Contains).Select(s => new GooglePurchase { productId = s }).ToList(),
			skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Phone.Say("Google billing purchase " + sku + ": not paid");
		GoogleIABManager.Failed("purchase of " + sku + " not paid");
	}
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	/// <summary>
	/// This stub never raises this event; an inventory query always succeeds here, unlike real
	/// billing, which can report a failed query.
	/// </summary>
	public static event Action<string> queryInventoryFailedEvent;
	internal static void Failed(string error) => purchaseFailedEvent?.Invoke(error);
	internal static void Inventory(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) => queryInventorySucceededEvent?.Invoke(purchases, skus);
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object o) => Debug.Log(o is IEnumerable e && !(o is string) ? "[" + string.Join(", ", e.Cast<object>()) + "]" : o);
	}
}

/// <summary>The analytics tracker on the persistent start object.</summary>
public class Analytics : MonoBehaviour
{
	public static Analytics Instance;
	public static Analytics gua;

	void Awake()
	{
		Instance = gua = this;
	}

	public void sendEventHit(string category, string action, string label, int value) => Phone.Say("analytics " + category + "/" + action);
}

/// <summary>The Facebook bridge on the persistent start object.</summary>
public class Facebook_Temp : MonoBehaviour
{
	public static Facebook_Temp fbTemp;

	void Awake()
	{
		fbTemp = this;
	}

	public void CallFBLogin() => Phone.Say("Facebook login");
}
