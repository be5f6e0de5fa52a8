/*
 * Reads the customSmtpSettings section on first use and caches it in a static field, then returns
 * its customSmtps collection.
 */
using System.Configuration;

namespace Jalnotec.Core.CustomSmtpSettings
{
    public class CustomSmtps
    {
        private static CustomSmtpSettingsSection config;

        public static CustomSmtpElementCollection GetCustomSmtps()
        {
            if (config == null)
            {
                config = ConfigurationManager.GetSection("customSmtpSettings") as CustomSmtpSettingsSection;
            }

            return config.CustomSmtps;
        }
    }
}
