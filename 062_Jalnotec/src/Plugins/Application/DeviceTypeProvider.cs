/*
 * Maps a user-agent string to a DeviceType by looking for fixed lowercase markers. Desktop is the
 * result when nothing matches, when the input is blank, or when the checks throw. The single
 * method keeps no state between calls.
 */
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.Application
{
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using System;

    public class DeviceTypeProvider : IDeviceTypeProvider
    {
        /// <summary>
        /// Case-insensitive checks run in order and the first match wins; blank input or any
        /// exception gives Desktop.
        /// </summary>
        public DeviceType UserAgentToDeviceType(string userAgent)
        {
            if (userAgent.IsBlank())
            {
                return DeviceType.Desktop;
            }

#pragma warning disable ERP031
            try
            {
                // The app marker is checked first, so "InsiteMobileApp iPhone" gives MobileApp
                // rather than Phone; each check lowercases the input again before testing.
                if (userAgent.ToLowerInvariant().Contains("insitemobileapp"))
                {
                    return DeviceType.MobileApp;
                }

                if (userAgent.ToLowerInvariant().Contains("blackberry"))
                {
                    return DeviceType.Phone;
                }

                // iPhone is tested before iPad, so an agent naming both gives Phone.
                if (userAgent.ToLowerInvariant().Contains("iphone"))
                {
                    return DeviceType.Phone;
                }

                if (userAgent.ToLowerInvariant().Contains("ipad"))
                {
                    return DeviceType.Tablet;
                }

                // "Android 10; Mobile" gives Phone; Android without "mobile" counts as Tablet.
                if (userAgent.ToLowerInvariant().Contains("android"))
                {
                    if (userAgent.ToLowerInvariant().Contains("mobile"))
                    {
                        return DeviceType.Phone;
                    }

                    return DeviceType.Tablet;
                }

                // Reached when the input is not blank and has none of the markers, for example a
                // plain Windows browser string.
                return DeviceType.Desktop;
            }
            catch (Exception e)
            {
                // Logged, not rethrown; control falls through to Desktop.
                LogHelper.For(this).Error("Device Id failed for user agent " + userAgent + ": " + e.Message, e);
            }

            // Only the catch path reaches this line.
            return DeviceType.Desktop;
        }
#pragma warning restore ERP031
    }
}
