/*
 * Moves custom property values between request dictionaries, entities and results, checking each
 * key against the entity definition visible to one fixed role. Writing to an entity requires the
 * property to be defined as custom and editable, and throws on any changed value that fails this
 * check. Reading into a result silently drops keys that are not defined as custom and viewable.
 * Both directions skip keys named in the optional skip list, compared case-insensitively.
 */
namespace Jalnotec.Core.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Data.Entities;

    public abstract class HandlerBase
    {
        public static void CopyCustomPropertiesToEntity(IPropertiesDictionary parameter, EntityBase entity, List<string> skipProperties = null)
        {
            var entityDefinition = GetEntityDefinition(entity.GetType().GetEntityType().Name);
            foreach (var property in parameter.Properties)
            {
                if (skipProperties != null && skipProperties.Contains(property.Key, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                // Unchanged values are skipped before the permission check, so echoing back a
                // read-only property's current value does not throw; a null incoming value with no
                // existing property also counts as unchanged.
                if (entity.CustomProperties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(property.Key))?.Value == property.Value)
                {
                    continue;
                }

                // With no definition found, every changed property reaches the throw below.
                var customPropertyDefinition = entityDefinition?.Properties?.FirstOrDefault(o => o.Name.EqualsIgnoreCase(property.Key) && o.IsCustomProperty);
                if (customPropertyDefinition == null || !customPropertyDefinition.CanEdit)
                {
                    throw new System.Web.HttpException(403, "Unauthorized attempt to update the custom property named " + property.Key);
                }

                entity.SetProperty(property.Key, property.Value);
            }
        }

        public static void CopyCustomPropertiesToResult(EntityBase entity, IPropertiesDictionary result, List<string> skipProperties = null)
        {
            // ToDictionary throws if two custom properties have exactly the same Name.
            CopyCustomPropertiesToResult(entity.GetType(), entity.CustomProperties.ToDictionary(o => o.Name, o => o.Value), result, skipProperties);
        }

        public static void CopyCustomPropertiesToResult(Type entityType, IDictionary<string, string> properties, IPropertiesDictionary result, List<string> skipProperties = null)
        {
            var entityDefinition = GetEntityDefinition(entityType.GetEntityType().Name);
            foreach (var property in properties)
            {
                if (skipProperties != null && skipProperties.Contains(property.Key, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                var customPropertyDefinition = entityDefinition?.Properties?.FirstOrDefault(o => o.Name.EqualsIgnoreCase(property.Key) && o.IsCustomProperty);
                if (customPropertyDefinition == null || !customPropertyDefinition.CanView)
                {
                    continue;
                }

                // Existing keys are overwritten, so the entity's value replaces any earlier value
                // in the result.
                if (result.Properties.ContainsKey(property.Key))
                {
                    result.Properties[property.Key] = property.Value;
                }
                else
                {
                    result.Properties.Add(property.Key, property.Value);
                }
            }
        }

        private static EntityDefinitionDto GetEntityDefinition(string entityType)
        {
            // Resolved on each call through the service locator, with a single hard-coded role
            // name.
            return DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>().GetByNameForRoles(entityType, new List<string> { "BRARETIA_StoreFrontApi" });
        }
    }
}
