/*
 * Handles in-app purchases. Finishing a purchase posts a success message to
 * GoogleMobileAdsImplementation.OutputMessage, and a SKU passes only on an exact, case-sensitive
 * match with the one listed SKU.
 */
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler
{
    public string AndroidPublicKey
    {
        get { return null; }
    }

    private readonly string[] validSkus =
    {
        "android.test.purchased"
    };
    
    public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
    {
        result.FinishPurchase();
        GoogleMobileAdsImplementation.OutputMessage = "Purchase Succeeded! Credit user here.";
    }

    public bool IsValidPurchase(string sku)
    {
        foreach (string s in validSkus)
        {
            if (sku == s)
                return true;
        }
        return false;
    }
}
