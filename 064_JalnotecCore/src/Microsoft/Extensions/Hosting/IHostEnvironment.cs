/*
 * Host environment contract with one development-mode check, declared in the
 * Microsoft.Extensions.Hosting namespace.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Microsoft.Extensions.Hosting
{
    public interface IHostEnvironment : IDependency, ISingletonLifetime
    {
        bool IsDevelopment();
    }
}
