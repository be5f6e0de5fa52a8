/*
 * Stores, retrieves and lists entity definitions. It can report which JsonEntityLocation a
 * definition's JSON comes from, read or clear that JSON, and check whether the definitions differ
 * between locations.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Services
{
    public interface IEntityDefinitionRepository : IDependency
    {
        EntityDefinition GetByName(string name);

        void Save(EntityDefinition entityDefinition);

        IList<EntityDefinition> GetList();

        JsonEntityLocation GetLocation(string name);

        string GetJson(string name, JsonEntityLocation jsonEntityLocation);

        void ClearJson(string name);

        bool DefinitionsDifferByLocation(string name);
    }
}
