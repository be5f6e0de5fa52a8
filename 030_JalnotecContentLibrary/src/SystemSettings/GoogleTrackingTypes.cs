/*
 * Lists which kind of Google tracking is selected, including none.
 */
namespace Jalnotec.ContentLibrary.SystemSettings
{
    public enum GoogleTrackingTypes
    {
        None,
        GoogleAnalytics,
        GoogleTagManager,
        GoogleAnalytics4,
    }
}
