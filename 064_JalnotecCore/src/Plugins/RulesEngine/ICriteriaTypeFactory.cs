/*
 * Declares a singleton-lifetime factory returning the ICriteriaType for a name.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface ICriteriaTypeFactory : ISingletonLifetime
    {
        ICriteriaType GetCriteriaType(string criteriaTypeName);
    }
}
