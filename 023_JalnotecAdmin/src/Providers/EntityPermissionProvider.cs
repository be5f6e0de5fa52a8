/*
 * Sets view, edit, create and delete rights on an entity definition DTO and on its properties, in
 * place. The rights come from the definition, its configuration row and the permission rows of the
 * given roles. Entity rights are resolved first because each property right is limited by them.
 */
namespace Jalnotec.Admin.Providers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// A right comes from the permission rows of the user's roles when any of them sets it (any
    /// row that grants it grants it), else from the entity's or property's configuration row, else
    /// from the definition. A property is editable only where the entity is, and a personal-data
    /// property is hidden from a user who may not see personal data.
    /// </summary>
    public class EntityPermissionProvider : IEntityPermissionProvider
    {
        public void ResolvePermissions(EntityDefinitionDto entityDefinitionDto, EntityDefinition entityDefinition, EntityConfiguration entityConfiguration, IList<string> roles)
        {
            // This overload treats the user as able to see personal data.
            this.ResolvePermissions(entityDefinitionDto, entityDefinition, entityConfiguration, roles, true);
        }

        public void ResolvePermissions(EntityDefinitionDto entityDefinitionDto, EntityDefinition entityDefinition, EntityConfiguration entityConfiguration, IList<string> roles, bool canUserSeePiiData)
        {
            // Only permission rows whose role is in the list count, with roles compared without
            // regard to case; without a configuration row there are no such rows.
            var entityPermissions = entityConfiguration?.EntityPermissions.Where(o => roles.Contains(o.RoleName, StringComparer.OrdinalIgnoreCase)).ToList() ?? new List<EntityPermission>();
            entityDefinitionDto.CanView = Resolve(entityDefinition.CanView, entityConfiguration?.CanView, entityPermissions.Select(o => o.CanView));
            // An immutable definition is never editable, whatever the roles grant.
            entityDefinitionDto.CanEdit = !entityDefinition.IsImmutable && Resolve(entityDefinition.CanEdit, entityConfiguration?.CanEdit, entityPermissions.Select(o => o.CanEdit));
            entityDefinitionDto.CanCreate = Resolve(entityDefinition.CanCreate, entityConfiguration?.CanCreate, entityPermissions.Select(o => o.CanCreate));
            entityDefinitionDto.CanDelete = Resolve(entityDefinition.CanDelete, entityConfiguration?.CanDelete, entityPermissions.Select(o => o.CanDelete));
            entityDefinitionDto.IsHidden = !entityDefinitionDto.CanView;

            foreach (var propertyDto in entityDefinitionDto.Properties)
            {
                // A DTO property that is not in the definition uses IsCustomProperty as its
                // definition value below.
                var propertyDefinition = entityDefinition.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyDto.Name));
                var propertyConfiguration = entityConfiguration?.PropertyConfigurations.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyDto.Name));
                var propertyPermissions = propertyConfiguration?.PropertyPermissions.Where(o => roles.Contains(o.RoleName, StringComparer.OrdinalIgnoreCase)).ToList() ?? new List<PropertyPermission>();
                // A property counts as personal data if either the DTO or its configuration marks
                // it so, and the DTO keeps that merged flag.
                var isPii = propertyDto.IsPii || propertyConfiguration?.IsPii == true;
                var hiddenPii = isPii && !canUserSeePiiData;
                // Viewing needs the entity to be viewable and the property not to be hidden
                // personal data; editing further needs view rights on the property and edit rights
                // on the entity.
                propertyDto.CanView = !hiddenPii && entityDefinitionDto.CanView
                    && Resolve(propertyDefinition?.CanView ?? propertyDto.IsCustomProperty, propertyConfiguration?.CanView, propertyPermissions.Select(o => o.CanView));
                propertyDto.CanEdit = propertyDto.CanView && entityDefinitionDto.CanEdit
                    && Resolve(propertyDefinition?.CanEdit ?? propertyDto.IsCustomProperty, propertyConfiguration?.CanEdit, propertyPermissions.Select(o => o.CanEdit));
                propertyDto.IsHidden = !propertyDto.CanView;
                propertyDto.IsPii = isPii;
            }
        }

        private static bool Resolve(bool definitionValue, bool? configurationValue, IEnumerable<bool?> roleValues)
        {
            // Example: role values null, false and true give true; null and false give false; only
            // nulls, or no rows at all, fall back to the configuration value, and to the
            // definition when that is null.
            var set = roleValues.Where(o => o.HasValue).ToList();
            return set.Any() ? set.Any(o => o.Value) : configurationValue ?? definitionValue;
        }
    }
}
