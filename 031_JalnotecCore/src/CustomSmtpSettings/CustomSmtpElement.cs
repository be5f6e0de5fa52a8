/*
 * Maps one element of a .NET configuration section to typed properties: domain name, host, user
 * name, password, SSL flag and port. Each property reads and writes the base ConfigurationElement
 * indexer under its attribute name, so the name in the attribute and the indexer key must match.
 */
using System.Configuration;

namespace Jalnotec.Core.CustomSmtpSettings
{
    public class CustomSmtpElement : ConfigurationElement
    {
        [ConfigurationProperty("domainName", IsRequired = true)]
        public string DomainName
        {
            get
            {
                return (string) this["domainName"];
            }

            set
            {
                this["domainName"] = value;
            }
        }

        [ConfigurationProperty("host", IsRequired = true)]
        public string Host
        {
            get
            {
                return (string) this["host"];
            }

            set
            {
                this["host"] = value;
            }
        }

        /// <summary>
        /// The property is named Username, but the attribute and the indexer key are both userName
        /// and must stay so.
        /// </summary>
        [ConfigurationProperty("userName", IsRequired = true)]
        public string Username
        {
            get
            {
                return (string) this["userName"];
            }

            set
            {
                this["userName"] = value;
            }
        }

        [ConfigurationProperty("password", IsRequired = true)]
        public string Password
        {
            get
            {
                return (string)this["password"];
            }

            set
            {
                this["password"] = value;
            }
        }

        /// <summary>
        /// Optional and held as a string that defaults to the text "false", so callers parse it
        /// themselves.
        /// </summary>
        [ConfigurationProperty("enableSsl", IsRequired = false, DefaultValue = "false")]
        public string EnableSsl
        {
            get
            {
                return (string) this["enableSsl"];
            }

            set
            {
                this["enableSsl"] = value;
            }
        }

        /// <summary>
        /// Required and typed int, so the configuration system converts the attribute text and
        /// raises a configuration error when the text is not a number.
        /// </summary>
        [ConfigurationProperty("port", IsRequired = true)]
        public int Port
        {
            get
            {
                return (int) this["port"];
            }

            set
            {
                this["port"] = value;
            }
        }
    }
}
