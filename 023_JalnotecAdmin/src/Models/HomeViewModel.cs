namespace Jalnotec.Admin.Models
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.ApplicationDictionary;

    /// <summary>
    /// The console's dashboard and top bar: the signed-in administrator's view of each entity, by its
    /// name. An entity the administrator has no definition of can't be viewed, created or edited.
    /// </summary>
    public class HomeViewModel
    {
        public HomeViewModel(IEnumerable<EntityDefinitionDto> entityDefinitions)
        {
            this.EntityDefinitions = entityDefinitions.ToDictionary(o => o.Name, System.StringComparer.OrdinalIgnoreCase);
        }

        public IDictionary<string, EntityDefinitionDto> EntityDefinitions { get; }

        public bool CanViewEntity(string entityName)
        {
            return this.EntityDefinitions.TryGetValue(entityName, out var definition) && definition.CanView && !definition.IsHidden;
        }

        public bool CanCreateEntity(string entityName)
        {
            return this.CanViewEntity(entityName) && this.EntityDefinitions[entityName].CanCreate;
        }

        public bool CanEditEntity(string entityName)
        {
            return this.CanViewEntity(entityName) && this.EntityDefinitions[entityName].CanEdit;
        }

        /// <summary>
        /// The entity's plural name as the console's links name its list (camelCase, e.g. "orderHistories").
        /// </summary>
        public string GetPluralizedName(string entityName)
        {
            var name = this.EntityDefinitions.TryGetValue(entityName, out var definition) ? definition.PluralizedName : entityName;
            return string.IsNullOrEmpty(name) ? name : char.ToLowerInvariant(name[0]) + name.Substring(1);
        }
    }
}
