/*
 * Creates an admin action DTO from its definition, an entity definition, a form name and the
 * caller's roles, so the result can vary with those roles.
 */
using Jalnotec.Admin.AdminActions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Dependency;
using System.Collections.Generic;

namespace Jalnotec.Admin.Services
{
    public interface IAdminActionDtoFactory : IDependency
    {
        AdminActionDto Create(AdminActionDefinition adminActionDefinition, EntityDefinitionDto entityDefinition, string formName, IList<string> roles);
    }
}
