/*
 * Produces the output for a whole configuration by joining each page's own HTML, CSS or JavaScript
 * in the order the ConfigurationPages collection yields them.
 */
using System.Linq;
using Jalnotec.Configurator.Content;
using Jalnotec.Configurator.Models;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Configurator;

namespace Jalnotec.Configurator.Generators
{
    public class ConfigurationOutputGenerator : IConfiguratorOutputGenerator<ConfigurationModel>, IDependency
    {
        public virtual string GenerateHtml(ConfigurationModel configuration)
        {
            // Aggregate starts from an empty string, so a configuration with no pages yields ""
            // rather than null.
            return configuration.ConfigurationPages.Aggregate(string.Empty, (current, page) => current + page.GenerateHtml());
        }

        public virtual string GenerateCss(ConfigurationModel configuration)
        {
            return configuration.ConfigurationPages.Aggregate(string.Empty, (current, page) => current + page.GenerateCss());
        }

        public virtual string GenerateJavaScript(ConfigurationModel configuration)
        {
            return configuration.ConfigurationPages.Aggregate(string.Empty, (current, page) => current + page.GenerateJavaScript());
        }
    }
}
