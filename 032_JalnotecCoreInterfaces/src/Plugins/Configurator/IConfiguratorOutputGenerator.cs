/*
 * Contract for turning one input object into separate HTML, CSS and JavaScript strings.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Plugins.Configurator
{
    /// <summary>
    /// Because T is contravariant, a generator for a base type also serves derived inputs.
    /// </summary>
    public interface IConfiguratorOutputGenerator<in T> : IDependency
        where T : class
    {
        string GenerateHtml(T input);

        string GenerateCss(T input);

        string GenerateJavaScript(T input);
    }
}
