/*
 * Looks up an assignment definition by name, keyed either by an entity definition object or by an
 * entity name.
 */
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Providers
{
    public interface IAssignmentDefinitionProvider : IDependency
    {
        /// <summary>
        /// Both overloads may return null, so callers must check the result.
        /// </summary>
        AssignmentDefinitionDto? Get(EntityDefinitionDto entityDefinition, string assignmentName);

        AssignmentDefinitionDto? Get(string entityName, string assignmentName);
    }
}
