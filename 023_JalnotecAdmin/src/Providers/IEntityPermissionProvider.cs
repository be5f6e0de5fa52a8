/*
 * Resolves permissions for an entity from three inputs, its DTO, its stored definition and its
 * configuration, checked against a list of roles. Neither overload returns a value.
 */
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using System.Collections.Generic;

namespace Jalnotec.Admin.Providers
{
    public interface IEntityPermissionProvider : IDependency
    {
        void ResolvePermissions(
            EntityDefinitionDto entityDefinitionDto,
            EntityDefinition entityDefinition,
            EntityConfiguration entityConfiguration,
            IList<string> roles);

        /// <summary>
        /// This overload adds a flag for whether the user can see PII data; the first overload
        /// omits it.
        /// </summary>
        void ResolvePermissions(
            EntityDefinitionDto entityDefinitionDto,
            EntityDefinition entityDefinition,
            EntityConfiguration entityConfiguration,
            IList<string> roles,
            bool canUserSeePiiData);
    }
}
