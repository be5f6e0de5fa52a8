/*
 * Tracking options: none, Google Analytics or Google Tag Manager.
 */
namespace Jalnotec.WebFramework.Mvc
{
    public enum GoogleTrackingTypes
    {
        None,
        GoogleAnalytics,
        GoogleTagManager
    }
}
