/*
 * A startup hook run against the ASP.NET Core application builder; more than one can be
 * registered.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Microsoft.AspNetCore.Builder;

namespace Jalnotec.Core.BootStrapper
{
    public interface IStartupTask : IMultiInstanceDependency, IExtension
    {
        void Execute(IApplicationBuilder app);
    }
}
