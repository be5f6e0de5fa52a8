/*
 * Kinds of Google tracking a setting can select; zero means none.
 */
namespace Jalnotec.ContentLibrary.SystemSettings
{
    public enum GoogleTrackingTypes
    {
        None = 0,
        GoogleAnalytics,
        GoogleTagManager,
        GoogleAnalytics4
    }
}
