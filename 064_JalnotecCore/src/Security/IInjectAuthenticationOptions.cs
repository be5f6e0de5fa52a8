/*
 * Declares an extension that lists its authentication types and injects its options into an OWIN
 * app builder.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Owin;

namespace Jalnotec.Core.Security
{
    public interface IInjectAuthenticationOptions : IExtension, ISingletonLifetime
    {
        string[] AuthenticationTypes { get; }

        void InjectOption(IAppBuilder app);
    }
}
