using Jalnotec.Core.Interfaces.Dependency;
using Microsoft.AspNetCore.Builder;

namespace Jalnotec.Core.Security
{
    /// <summary>
    /// Each option adds its authentication types to the application builder.
    /// </summary>
    public interface IInjectAuthenticationOptions : IExtension, ISingletonLifetime
    {
        string[] AuthenticationTypes { get; }

        void InjectOption(IApplicationBuilder app);
    }
}
