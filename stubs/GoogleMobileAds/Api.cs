// Stand-in for the ad library's request and size types: no members, since no code calls any; no ad service is reached.
namespace GoogleMobileAds.Api
{
    /// <summary>An ad request.</summary>
    public class AdRequest
    {
    }

    /// <summary>A banner's size.</summary>
    public class AdSize
    {
    }
}
