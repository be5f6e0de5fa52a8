/*
 * Singleton service that turns one word into its plural form.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Services
{
    public interface IPluralizerService : ISingletonLifetime
    {
        string Pluralize(string word);
    }
}
