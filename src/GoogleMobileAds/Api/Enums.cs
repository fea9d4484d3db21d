namespace GoogleMobileAds.Api
{
    // Android and Unity only. Specifies possible values for AdPosition.
    public enum AdPosition
    {
        Top,
        Bottom,
    }
    // Represents a gender.
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
