/*
 * Looks up the copy service registered for an entity type through the global dependency locator on
 * each call, keeping no state of its own.
 */
namespace Jalnotec.Core.Services
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.CopyServices;
    using Jalnotec.Data.Entities;

    public class CopyServiceFactory : ICopyServiceFactory, ISingletonLifetime
    {
        public ICopyService<T> GetCopyService<T>() where T : EntityBase
        {
            return DependencyLocator.Current.GetInstance<ICopyService<T>>();
        }
    }
}
