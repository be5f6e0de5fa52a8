/*
 * Exposes the customSmtps child collection of a custom configuration section, read through the
 * base indexer.
 */
using System.Configuration;

namespace Jalnotec.Core.CustomSmtpSettings
{
    public class CustomSmtpSettingsSection : ConfigurationSection
    {
        [ConfigurationProperty("customSmtps")]
        public CustomSmtpElementCollection CustomSmtps
        {
            get { return (CustomSmtpElementCollection) this["customSmtps"]; }
        }
    }
}
