/*
 * Option sets for rate rounding, rate basis and measurement units, shared by the cross-platform
 * code.
 */
namespace Welvenix.Werk.CrossPlatform
{
    public enum RateRoundingType
    {
        NoRounding, OneMinute, FifteenMinutes, ThirtyMinutes, OneHour
    }

    public enum RateType
    {
        Hourly, Job, Distance
    }

    public enum Units
    {
        Metric,
        Standard
    }
}
