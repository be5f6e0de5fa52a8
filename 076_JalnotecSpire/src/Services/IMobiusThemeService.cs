/*
 * Declares asynchronous reading and saving of a site's theme as a string, each scoped by a unit of
 * work and a site context and cancellable by token.
 */
namespace Jalnotec.Spire.Services
{
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IMobiusThemeService : ISingletonLifetime, IDependency
    {
        Task<string> GetThemeAsync(IUnitOfWork unitOfWork, ISiteContext siteContext, CancellationToken cancellationToken);

        Task SaveThemeAsync(IUnitOfWork unitOfWork, ISiteContext siteContext, string theme, CancellationToken cancellationToken);
    }
}
