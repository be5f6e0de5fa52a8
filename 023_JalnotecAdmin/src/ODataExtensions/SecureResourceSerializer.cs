/*
 * Writes OData entity resources with hidden data removed for the current user. An unauthenticated
 * request, or an entity type hidden for the user, gets an empty ODataResource. Otherwise the base
 * serializer builds the resource, and properties whose lowercased names are in the user's hidden
 * list are stripped. The hidden list is kept in CacheManager for CacheTimeSpan under a key built
 * from type, user name and master edit mode state. A marker list stands for a hidden entity.
 * CustomProperty entries are also dropped when their name is hidden on the table their parentTable
 * value names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Web;
using Jalnotec.Admin.Providers;
using Jalnotec.Admin.Services;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Security;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Formatter.Serialization;
using Microsoft.OData;
using Microsoft.OData.Edm;

namespace Jalnotec.Admin.ODataExtensions
{
    public class SecureResourceSerializer : ODataResourceSerializer
    {
        protected readonly IEntityDefinitionCacheKeyProvider EntityDefinitionCacheKeyProvider;
        protected readonly ICacheManager CacheManager;

        protected TimeSpan CacheTimeSpan
        {
            get { return TimeSpan.FromMinutes(30); }
        }

        public SecureResourceSerializer(ODataSerializerProvider serializerProvider)
            : base(serializerProvider)
        {
            EntityDefinitionCacheKeyProvider = DependencyLocator.Current.GetInstance<IEntityDefinitionCacheKeyProvider>();
            CacheManager = DependencyLocator.Current.GetInstance<ICacheManager>();
        }

        private HttpContext GetCurrentContext()
        {
            return HttpContext.Current;
        }

        public override ODataResource CreateResource(SelectExpandNode selectExpandNode, ResourceContext resourceContext)
        {
            // A missing context, or an identity that is not authenticated, yields an empty
            // resource instead of any data.
            var identity = this.GetCurrentContext()?.User.Identity;
            if (identity == null || !identity.IsAuthenticated)
            {
                return new ODataResource();
            }

            var typeName = resourceContext.StructuredType.FullTypeName();

            // The test passes when the full name of Form or EntityDefinitionDto starts with the
            // resource's full type name; an exact match is the plain case, and such resources skip
            // all filtering.
            if ((typeof(FormBuilder.Form).FullName.StartsWith(typeName)) ||
                (typeof(EntityDefinitionDto).FullName.StartsWith(typeName)))
            {
                return base.CreateResource(selectExpandNode, resourceContext);
            }

            var userName = AdminUserNameHelper.RemovePrefix(identity.Name);
            var isMasterEditModeEnabled = DependencyLocator.Current.GetInstance<IMasterEditModeService>().IsEnabled();
            var entityName = ((EdmEntityType)resourceContext.StructuredType).Name;
            // The key includes the master edit mode flag, so each mode gets its own entry;
            // GetProperties builds keys in the same format.
            var cacheKey = EntityDefinitionCacheKeyProvider.BuildKey($"ResolveContract_Type_{typeName}_UserName_{userName}_MasterEditMode_{isMasterEditModeEnabled}");
            var hiddenProperties = this.CacheManager.Get(cacheKey, () =>
            {
                var entityDefinition = GetEntityDefinition(entityName, userName);
                if (entityDefinition.IsHidden)
                {
                    // This marker value lets a hidden entity be told apart from a list with no
                    // names, which means nothing is hidden.
                    return new List<string>
                    {
                        "{Empty_Cache_Value}"
                    };
                }

                return entityDefinition.Properties.Where(o => o.IsHidden).Select(o => o.Name.ToLowerInvariant()).ToList();
            }, CacheTimeSpan);
            // The marker list means the whole entity is hidden, so no properties are written.
            if (hiddenProperties.Count == 1 && hiddenProperties[0] == "{Empty_Cache_Value}")
            {
                return new ODataResource();
            }

            var entry = base.CreateResource(selectExpandNode, resourceContext);

            // hide if parent table field is hidden
            if (entityName.EqualsIgnoreCase("CustomProperty"))
            {
                // For a CustomProperty, the parentTable value is used as a type name, and the
                // entry is dropped if its Name is hidden on that type.
                var parentTableProperty = entry.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase("parentTable"));
                if (parentTableProperty != null)
                {
                    var hiddenProps = GetProperties(parentTableProperty.Value.ToString(), userName, isMasterEditModeEnabled);
                    // First throws InvalidOperationException when the entry has no Name property.
                    // E.g. parentTable 'Product' and Name 'Price' with Price hidden on Product
                    // gives an empty resource.
                    if (hiddenProps.Any(o => o.EqualsIgnoreCase(entry.Properties.First(a => a.Name.EqualsIgnoreCase("Name")).Value.ToString())))
                        return new ODataResource();
                }
            }

            // The cast requires the base serializer to have produced a List<ODataProperty>.
            var list = (List<ODataProperty>)entry.Properties;
            // Iterates backwards so that RemoveAt never shifts an index not yet visited; e.g. with
            // 3 properties, removing index 2 leaves 0 and 1 unchanged.
            for (var i = list.Count() - 1; i >= 0; i--)
            {
                var property = list[i];
                if (hiddenProperties.Contains(property.Name.ToLowerInvariant()))
                {
                    list.RemoveAt(i);
                }
            }

            return entry;
        }


        /// <summary>
        /// Returns the hidden property names for another type, built the same way as in
        /// CreateResource, including the marker list for a hidden entity.
        /// </summary>
        private IList<string> GetProperties(string typeName, string userName, bool isMasterEditModeEnabled)
        {
            var cacheKey = EntityDefinitionCacheKeyProvider.BuildKey($"ResolveContract_Type_{typeName}_UserName_{userName}_MasterEditMode_{isMasterEditModeEnabled}");

            return this.CacheManager.Get(cacheKey, () =>
            {
                var entityDefinition = GetEntityDefinition(typeName, userName);
                if (entityDefinition.IsHidden)
                {
                    return new List<string>
                    {
                        "{Empty_Cache_Value}"
                    };
                }

                var hiddenProperties = entityDefinition.Properties.Where(o => o.IsHidden).Select(o => o.Name.ToLowerInvariant()).ToList();
                return hiddenProperties;
            }, CacheTimeSpan);
        }

        private static EntityDefinitionDto GetEntityDefinition(string typeName, string userName)
        {
            var entityDefinitionProvider = DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>();
            return entityDefinitionProvider.GetByName(typeName, userName);
        }
    }
}
