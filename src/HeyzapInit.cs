using UnityEngine;
using Heyzap;

public class HeyzapInit : MonoBehaviour {

    // Use this for initialization -
    void Awake()
    {
        // Awake runs before Start, so the SDK is started and a video fetch begun before the
        // interstitial below is shown.
        adstest.Instance.InitHeyzap();
        adstest.Instance.InitBannerAds();
        adstest.Instance.Fetch_videoAd();
    }

    void Start()
    {
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag) {
            if (adState.Equals("incentivized_result_complete"))
            {
                // The user has watched the entire video and should be given a reward.


            }
          
        };

        HZIncentivizedAd.SetDisplayListener(listener);

        adstest.Instance.ShowInterstitial();
    }
}
