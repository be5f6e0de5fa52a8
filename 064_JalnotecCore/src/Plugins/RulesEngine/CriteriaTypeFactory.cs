using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    /// <summary>
    /// Resolves a criteria type by the name a rule clause stores, which is the criteria type's
    /// DependencyName.
    /// </summary>
    public class CriteriaTypeFactory : ICriteriaTypeFactory, ISingletonLifetime, IDependency
    {
        protected readonly IDependencyLocator DependencyLocator;

        public CriteriaTypeFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public ICriteriaType GetCriteriaType(string criteriaTypeName) => this.DependencyLocator.GetInstance<ICriteriaType>(criteriaTypeName);
    }
}
