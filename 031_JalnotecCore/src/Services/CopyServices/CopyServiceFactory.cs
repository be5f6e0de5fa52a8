using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Services.CopyServices
{
    /// <summary>
    /// Hands out copy services through the container, where EntityBaseCopyService stands for
    /// every type that has no copy service of its own.
    /// </summary>
    public class CopyServiceFactory : ICopyServiceFactory
    {
        protected readonly IDependencyLocator DependencyLocator;

        public CopyServiceFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public ICopyService<T> GetCopyService<T>()
            where T : IBusinessObject
        {
            return this.DependencyLocator.GetInstance<ICopyService<T>>();
        }
    }
}
