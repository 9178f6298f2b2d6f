// A plain stand-in for the mobile ads service's banner view, not the service: it keeps the view's
// state and prints one line for each change. A loaded banner shows, as a banner view does.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class BannerClient : IGoogleMobileAdsBannerClient
    {
        private bool created;
        private bool shown;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            created = true;
            Console.WriteLine("banner created " + adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            if (created)
            {
                Console.WriteLine("banner loaded");
                ShowBannerView();
            }
        }

        public void ShowBannerView()
        {
            Show(true);
        }

        public void HideBannerView()
        {
            Show(false);
        }

        public void DestroyBannerView()
        {
            HideBannerView();
            created = false;
        }

        private void Show(bool value)
        {
            if (created && value != shown)
            {
                Console.WriteLine(value ? "banner shown" : "banner hidden");
            }
            shown = created && value;
        }
    }
}
