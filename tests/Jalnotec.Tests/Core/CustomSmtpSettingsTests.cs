/*
 * Checks that the custom SMTP configuration section reads one server entry per domain. Load writes
 * a temporary config file that registers the section by its assembly-qualified type name and opens
 * it through ConfigurationManager. It deletes the file once the section has been read. The test
 * then casts the collection's elements and compares their attributes.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using Jalnotec.Core.CustomSmtpSettings;
    using Xunit;

    public class CustomSmtpSettingsTests
    {
        private static CustomSmtpSettingsSection Load(string entries)
        {
            // A fresh Guid file name keeps parallel or repeated runs from sharing or overwriting a
            // file.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.WriteAllText(path, "<?xml version=\"1.0\"?><configuration><configSections>"
                + "<section name=\"customSmtpSettings\" type=\"" + typeof(CustomSmtpSettingsSection).AssemblyQualifiedName + "\" />"
                + "</configSections><customSmtpSettings><customSmtps>" + entries + "</customSmtps></customSmtpSettings></configuration>");
            try
            {
                var configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
                return (CustomSmtpSettingsSection)configuration.GetSection("customSmtpSettings");
            }
            finally
            {
                // The delete runs in finally, so no temp file is left behind even when opening
                // fails. The test relies on the section having been read before the file is
                // removed.
                File.Delete(path);
            }
        }

        [Fact]
        public void Section_ReadsOneServerPerDomain()
        {
            var section = Load("<add domainName=\"a.example\" host=\"smtp.a.example\" userName=\"u\" password=\"p\" port=\"587\" enableSsl=\"true\" />"
                + "<add domainName=\"b.example\" host=\"smtp.b.example\" userName=\"u\" password=\"p\" port=\"25\" />");

            var servers = section.CustomSmtps.Cast<CustomSmtpElement>().ToList();

            Assert.Equal(new[] { "a.example", "b.example" }, servers.Select(o => o.DomainName));
            Assert.Equal(587, servers[0].Port);
            Assert.Equal("true", servers[0].EnableSsl);
            // The second entry has no enableSsl attribute, so "false" is the section's default.
            // EnableSsl holds text, not a bool.
            Assert.Equal("false", servers[1].EnableSsl);
        }
    }
}
