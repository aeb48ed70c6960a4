// Stand-in for the mobile ads SDK (GoogleMobileAds.Api): loading and showing an ad log a line; the
// interstitial's purchase button asks its in-app purchase handler, and billing answers unpaid.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseHandler
	{
		string AndroidPublicKey { get; }
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);
		bool IsValidPurchase(string sku);
	}

	public interface IInAppPurchaseResult
	{
		void FinishPurchase();
	}

	public class BannerView
	{
		readonly string adUnitId;
		public BannerView(string adUnitId) => this.adUnitId = adUnitId;
		public void LoadAd() => Engine.Log("[ads] banner loaded: " + adUnitId);
		public void Show() => Engine.Log("[ads] banner shown: " + adUnitId);
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		IInAppPurchaseHandler handler;

		/// <summary>The last interstitial requested, whose purchase button a host can tap.</summary>
		public static InterstitialAd Current { get; private set; }

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;
		public void SetInAppPurchaseHandler(IInAppPurchaseHandler purchaseHandler) => handler = purchaseHandler;

		public void LoadAd()
		{
			Current = this;
			Engine.Log("[ads] interstitial loaded: " + adUnitId);
		}

		public void Show() => Engine.Log("[ads] interstitial shown: " + adUnitId);

		/// <summary>A tap on the ad's purchase button for a SKU.</summary>
		public void Purchase(string sku)
		{
			if (!handler.IsValidPurchase(sku))
				Engine.Log("[ads] purchase refused: " + sku);
			else if (!Billing.Pays(sku))
				Engine.Log("[billing] not paid: " + sku);
			else
				handler.OnInAppPurchaseFinished(new PurchaseResult(sku));
		}
	}

	/// <summary>The store's billing: it answers unpaid.</summary>
	public static class Billing
	{
		public static Func<string, bool> Pays = sku => false;
	}

	class PurchaseResult : IInAppPurchaseResult
	{
		readonly string sku;
		public PurchaseResult(string sku) => this.sku = sku;
		public void FinishPurchase() => Engine.Log("[billing] purchase finished: " + sku);
	}
}
