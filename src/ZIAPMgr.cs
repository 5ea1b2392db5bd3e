/*
 * Buys products through Store. A successful "removeads" purchase or restore saves the Removeads
 * flag, writes the prefs at once and hides the banner. A successful "coins" purchase adds
 * m_coinsPerPurchase coins, 100 by default.
 */
using UnityEngine;

public class ZIAPMgr : ZSingleton<ZIAPMgr>
{
    const string PRODUCT_REMOVE_ADS = "removeads";
    const string PRODUCT_COINS = "coins";
    public int m_coinsPerPurchase = 100;

    public void PurchaseRemoveAds()
    {
        if (Store.Purchase(PRODUCT_REMOVE_ADS))
        {
            RemoveAds();
        }
    }

    public void PurchaseCoins()
    {
        if (Store.Purchase(PRODUCT_COINS))
        {
            GameScene.instance.AddCoins(m_coinsPerPurchase);
        }
    }

    public void RestorePurchases()
    {
        if (System.Array.IndexOf(Store.Restore(), PRODUCT_REMOVE_ADS) >= 0)
        {
            RemoveAds();
        }
    }

    void RemoveAds()
    {
        PlayerPrefs.SetInt("Removeads", 1);
        PlayerPrefs.Save();
        ZSingleton<ZAdsMgr>.Instance.HideBanner();
    }
}
