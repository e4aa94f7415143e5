using System;
using UnityEngine;
using Heyzap;
using UnityEngine.SceneManagement;

public class adstest
{
    private static adstest _instance = null;

    private Heyzap.HZBannerShowOptions showOptions;               // Represents the options for additional customization of how banners are shown

    public static adstest Instance                                // Get Instance of the banner ads.
    {
        get
        {
            // Created on first access and kept afterwards, so the banner options set by
            // InitBannerAds stay available to ShowBanner.
            if (_instance == null)
            {
                _instance = new adstest();
                return _instance;
            }

            return _instance;
        }

    }

    void video_callBack()
    {
        // Only the two incentivized result states are checked; any other adState falls through
        // with no effect.
        HZVideoAd.AdDisplayListener listener = delegate (string adState, string adTag) {
            if (adState.Equals("incentivized_result_complete"))
            {
                // The user has watched the entire video and should be given a reward.

            }
            if (adState.Equals("incentivized_result_incomplete"))
            {
                // The user did not watch the entire video and should not be given a reward.


            }

        };

        HZVideoAd.SetDisplayListener(listener);
    }

    public static void Set_notifYRepeating()
    {
      
    }

    public void InitHeyzap()
    {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);        // We must add Heyzap name space first.
    }

    public void InitBannerAds()
    {
        showOptions = new HZBannerShowOptions();                    // Assign ShowOption Inside it.
        showOptions.Position = HZBannerShowOptions.POSITION_TOP;    // Place show Option to the top.

    }

    /// <summary>
    /// Uses the options from InitBannerAds; if that has not run yet, showOptions is still null.
    /// </summary>
    public void ShowBanner()
    {
        HZBannerAd.ShowWithOptions(showOptions);                    // Banner Ad Will show,
    }

    public void HideBannerAd()
    {
        HZBannerAd.Hide();                                          // Hide the Banner.
    }

    public void ShowInterstitial()
    {
        HZInterstitialAd.Show();
    }

    public void Fetch_videoAd()
    {
        HZVideoAd.Fetch();
    }

    /// <summary>
    /// Does nothing unless a video has already been fetched and is ready.
    /// </summary>
    public void Show_videoAD()
    {
        if (HZVideoAd.IsAvailable())
        {
            HZVideoAd.Show();
        }
      
    }      

    public bool videoAvailable()
    {
        return HZVideoAd.IsAvailable();
    }

    public bool rewardVideoAdAvailable()
    {
        return HZIncentivizedAd.IsAvailable();
    }

    public void Fetch_rewardVideoAd()
    {
        HZIncentivizedAd.Fetch();
    }

    /// <summary>
    /// Does nothing unless a rewarded video has already been fetched and is ready.
    /// </summary>
    public void ShowRewardedAd()
    {
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }            
    }  
   
}
