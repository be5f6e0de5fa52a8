/*
 * Startup task whose Run receives the OWIN app builder and Web API configuration.
 */
namespace Jalnotec.Core.BootStrapper
{
    using System.Web.Http;
    using Jalnotec.Core.Interfaces.Dependency;
    using Owin;

    public interface IStartupTask : IMultiInstanceDependency
    {
        void Run(IAppBuilder app, HttpConfiguration config);
    }
}
