/*
 * Declares a factory that returns an ICriteriaType by criteria type name.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface ICriteriaTypeFactory : ISingletonLifetime, IDependency
    {
        ICriteriaType GetCriteriaType(string criteriaTypeName);
    }
}
