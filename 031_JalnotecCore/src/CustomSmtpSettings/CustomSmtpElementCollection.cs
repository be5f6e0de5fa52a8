using System.Configuration;

namespace Jalnotec.Core.CustomSmtpSettings
{
    /// <summary>
    /// The customSmtps collection of the customSmtpSettings section: one SMTP server per domain
    /// name, added with &lt;add domainName="..." .../&gt;.
    /// </summary>
    public class CustomSmtpElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new CustomSmtpElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((CustomSmtpElement) element).DomainName;
        }
    }
}
