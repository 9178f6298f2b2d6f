// A plain stand-in for the mobile ads service's types, not the service: only what the banner script uses.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
    }
}
