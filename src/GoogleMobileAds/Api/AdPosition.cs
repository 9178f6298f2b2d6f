/*
 * Top or bottom placement, passed when creating a banner view.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    }
}
