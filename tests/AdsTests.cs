/*
 * Checks the main menu's ads and in-app purchases. Two loads of the menu must show the banner only
 * once. A buy command runs through billing. A purchase that billing does not pay, or a SKU other
 * than the expected one, is logged and leaves the implementation's output message null. The
 * success message appears only once Billing.Pays approves the SKU.
 */
using GoogleMobileAds.Api;
using Xunit;

public class AdsTests : World
{
	[Fact]
	public void BannerOncePerRun()
	{
		Load("mainmenu");
		Load("mainmenu");
		Assert.Equal(1, Logged("[ads] banner shown"));
	}

	[Fact]
	public void InAppPurchase()
	{
		Load("mainmenu");
		Host.Run("buy android.test.purchased");
		Assert.Equal(1, Logged("[billing] not paid: android.test.purchased"));
		Host.Run("buy other.sku");
		Assert.Equal(1, Logged("[ads] purchase refused: other.sku"));
		Assert.Null(GoogleMobileAdsImplementation.OutputMessage);
		Billing.Pays = sku => true;
		Host.Run("buy android.test.purchased");
		Assert.Equal(1, Logged("[billing] purchase finished: android.test.purchased"));
		Assert.Equal("Purchase Succeeded! Credit user here.", GoogleMobileAdsImplementation.OutputMessage);
	}

	[Fact]
	public void PurchaseRefusesASkuThatDiffersOnlyInCase()
	{
		Load("mainmenu");
		Billing.Pays = sku => true;
		Host.Run("buy Android.Test.Purchased");
		// The SKU differs only in letter case and is still refused, so the comparison is
		// case-sensitive.
		Assert.Equal(1, Logged("[ads] purchase refused"));
		Assert.Null(GoogleMobileAdsImplementation.OutputMessage);
	}
}
