/*
 * Gates ads on the saved "Removeads" value, read afresh on each call. Any value above zero, as
 * ZIAPMgr saves after the purchase, stops banners and interstitials, while hiding always goes
 * through.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ZAdsMgr : ZSingleton<ZAdsMgr>
{
    public int removeAds
    {
        get { return PlayerPrefs.GetInt("Removeads"); }
    }

    public void ShowBanner(BANNER_TYPE p_type)
    {
        if (removeAds > 0)
        {
            return;
        }
        // The enum member's name is the placement id, e.g. "BOTTOM_BANNER".
        Advertisement.Show(p_type.ToString());
    }

    public void HideBanner()
    {
        Advertisement.Hide(BANNER_TYPE.BOTTOM_BANNER.ToString());
    }

    public bool IsInterstitialAvailable()
    {
        return removeAds <= 0 && Advertisement.isInitialized;
    }

    public void ShowInsterstitial()
    {
        if (IsInterstitialAvailable())
        {
            Advertisement.Show("interstitial");
        }
    }
}
