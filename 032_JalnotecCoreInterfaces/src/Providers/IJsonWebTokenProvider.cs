/*
 * Returns the current JSON Web Token as a string.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Providers
{
    public interface IJsonWebTokenProvider : ISingletonLifetime
    {
        string GetCurrentJsonWebToken();
    }
}
