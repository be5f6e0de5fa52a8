/*
 * Resolves a rule criteria type by name; the factory is marked ISingletonLifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.RulesEngine
{
    public interface ICriteriaTypeFactory : ISingletonLifetime
    {
        ICriteriaType GetCriteriaType(string criteriaTypeName);
    }
}
