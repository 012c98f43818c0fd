/*
 * Handles coin purchases from two billing managers, IABAndroidManager and AmazonIAPManager, and
 * subscribes to their events only while enabled. Each success handler maps the bought identifier
 * to a coin count, records GA.API.Business.NewEvent, grants the coins through DataManager and
 * shows an alert. The two larger packs also set the RemoveAD preference and AD.removeAD. When
 * AD.adVersion is Version.Amazon, Start also requests item data for the product list.
 */
using UnityEngine;

public class StoreKit : MonoBehaviour {
    /// <summary>
    /// Order matters: the handlers compare against indexes 0, 1 and 2 to grant 400, 1500 and 5000
    /// coins.
    /// </summary>
    public static string[] productIDs = new string[]{"com.garrarix.zombiegame.400coins","com.garrarix.zombiegame.1500coins","com.garrarix.zombiegame.5000coins"};
	// Use this for initialization
    void Start()
    {
        if (AD.adVersion == Version.Amazon)
        {
            AmazonIAP.initiateItemDataRequest(productIDs);
        }
    }
	void OnEnable () {
        // Handlers added here are removed in OnDisable, so a disabled store gets no callbacks and
        // re-enabling doesn't subscribe twice.
        IABAndroidManager.purchaseFailedEvent += HandleIABAndroidManagerpurchaseFailedEvent1;
        IABAndroidManager.purchaseCancelledEvent += HandleIABAndroidManagerpurchaseCancelledEvent;
        IABAndroidManager.purchaseSucceededEvent += HandleIABAndroidManagerpurchaseSucceededEvent;
        AmazonIAPManager.purchaseFailedEvent+=HandleAmazonIAPManagerpurchaseFailedEvent;
        AmazonIAPManager.purchaseSuccessfulEvent+=HandleAmazonIAPManagerpurchaseSuccessfulEvent;
	}
	void OnDisable () {
        IABAndroidManager.purchaseFailedEvent -= HandleIABAndroidManagerpurchaseFailedEvent1;
        IABAndroidManager.purchaseCancelledEvent -= HandleIABAndroidManagerpurchaseCancelledEvent;
        IABAndroidManager.purchaseSucceededEvent -= HandleIABAndroidManagerpurchaseSucceededEvent;
        AmazonIAPManager.purchaseFailedEvent-=HandleAmazonIAPManagerpurchaseFailedEvent;
        AmazonIAPManager.purchaseSuccessfulEvent-=HandleAmazonIAPManagerpurchaseSuccessfulEvent;
	}

    /// <summary>
    /// The ifs aren't chained, but the three identifiers are distinct, so at most one matches. For
    /// example, the second identifier gives 1500 coins and also sets the RemoveAD flags.
    /// </summary>
    void HandleIABAndroidManagerpurchaseSucceededEvent(string productIdentifier, string payload)
    {
        print(productIdentifier + "have bought ,__________________");
        print(payload);
        print("*******************");
        int numCoins = 0;
        if (productIdentifier == productIDs[0])
        {
            numCoins = 400;
            GA.API.Business.NewEvent("Buy:400coins", "USD", 70);
        }
        if (productIdentifier == productIDs[1])
        {
            GA.API.Business.NewEvent("Buy:1500coins", "USD", 210);
            numCoins = 1500;
            // The flag saved under RemoveAD persists for later launches, while AD.removeAD and
            // AD.HideADBanner act on the running session.
            PlayerPrefs.SetInt("RemoveAD", 1);
            AD.removeAD = true;
            AD.HideADBanner();
        }
        if (productIdentifier == productIDs[2])
        {
            GA.API.Business.NewEvent("Buy:5000coins", "USD", 700);
            numCoins = 5000;
            PlayerPrefs.SetInt("RemoveAD", 1);
            AD.removeAD = true;
            AD.HideADBanner();
        }

        // An unmatched identifier leaves numCoins at 0: AddCoin receives 0 and no alert shows, but
        // the purchase sound still plays.
        DataManager.AddCoin(numCoins);
        if (numCoins != 0)
        {
            Prime31.EtceteraAndroid.showAlert("Purchasing Successful!", "You have bought " + numCoins + " coins!", "OK");
        }
        AudioController.Play("Buy_Coins");
    }

    /// <summary>
    /// Both arguments are ignored, so the alert text is fixed.
    /// </summary>
    void HandleIABAndroidManagerpurchaseCancelledEvent(string arg1, string arg2)
    {
        Prime31.EtceteraAndroid.showAlert("Purchasing Canceled!", "Purchasing is canceled!", "OK");
    }

    void HandleIABAndroidManagerpurchaseFailedEvent1(string arg1, string arg2)
    {
        Prime31.EtceteraAndroid.showAlert("Purchasing Failed!", "Purchasing is failed!","OK");
    }
        /// <summary>
        /// Stops the Android billing service on quit, whichever store the build uses.
        /// </summary>
        void OnApplicationQuit()
    {
        IABAndroid.stopBillingService();
    }

    /// <summary>
    /// Uses the same mapping as the IABAndroid handler, but reads the identifier from the receipt's
    /// sku.
    /// </summary>
    void HandleAmazonIAPManagerpurchaseSuccessfulEvent(AmazonReceipt obj)
    {
        string productIdentifier = obj.sku;
        print(productIdentifier + "have bought ,__________________");
        print(obj); 
        print("*******************");
        int numCoins = 0;
        if(productIdentifier==productIDs[0])
        {
            numCoins = 400;
            GA.API.Business.NewEvent("Buy:400coins", "USD", 70);
        }
        if(productIdentifier==productIDs[1])
        {
            GA.API.Business.NewEvent("Buy:1500coins", "USD", 210);
            numCoins = 1500;
            PlayerPrefs.SetInt("RemoveAD", 1);
            AD.removeAD = true;
            AD.HideADBanner();
        }
        if(productIdentifier==productIDs[2])
        {
            GA.API.Business.NewEvent("Buy:5000coins", "USD", 700);
            numCoins = 5000;
            PlayerPrefs.SetInt("RemoveAD", 1);
            AD.removeAD = true;
            AD.HideADBanner();
        }

        DataManager.AddCoin(numCoins);
        if (numCoins != 0)
        {
            Prime31.EtceteraAndroid.showAlert("Purchasing Successful!", "You have bought " + numCoins + " coins!", "OK");
        }
        AudioController.Play("Buy_Coins");
    }

    void HandleAmazonIAPManagerpurchaseFailedEvent(string obj)
    {
        // Shows the failure text from the event as the alert body.
        Prime31.EtceteraAndroid.showAlert("Purchasing Failed!", obj, "OK");
    }
}
