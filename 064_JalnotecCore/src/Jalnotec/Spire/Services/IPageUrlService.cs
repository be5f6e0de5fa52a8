/*
 * Declares a singleton service that updates URLs for one node id and returns a bool.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Spire.Services
{
    public interface IPageUrlService : ISingletonLifetime, IDependency
    {
        bool UpdateUrls(IUnitOfWork unitOfWork, Guid nodeId);
    }
}
