using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Sits on the object named "banner": creates and loads a bottom banner when it wakes, and shows
/// or hides it for the menu and the overlays.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {
    private IGoogleMobileAdsBannerClient bannerView;

    void Awake () {
        bannerView = new BannerClient();
        bannerView.CreateBannerView("YOUR_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest());
    }

    public void ShowBanner () {
        bannerView.ShowBannerView();
    }

    public void HideBanner () {
        bannerView.HideBannerView();
    }
}
