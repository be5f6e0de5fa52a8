/*
 * Looks up entity definitions, either all at once or one by name or pluralized name. Each lookup
 * can be narrowed by a user name or by an explicit role list.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.ApplicationDictionary
{
    public interface IEntityDefinitionProvider : IDependency
    {
        IList<EntityDefinitionDto> GetEntities(string username = null);

        EntityDefinitionDto GetByName(string name, string username = null);

        EntityDefinitionDto GetByNameForRoles(string name, List<string> roles);

        EntityDefinitionDto GetByNameForRoles(string name, IList<string> roles, string userName);

        EntityDefinitionDto GetByPluralizedName(string pluralizedName, string userName = null);
    }
}
