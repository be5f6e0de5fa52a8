/*
 * Writes OData entity entries while leaving out what the current user may not see. Unauthenticated
 * requests get an empty entry, and Form and EntityDefinitionDto types are written unchanged. For
 * any other type, the entity definition for the type and user is turned into a list of hidden,
 * lower-cased property names, or a marker meaning the whole entity is hidden. That list is cached
 * for 30 minutes per type, user and master edit mode. The base serializer then builds the entry,
 * and the hidden properties are removed from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.OData;
using System.Web.OData.Formatter.Serialization;

using Jalnotec.Admin.FormBuilder;
using Jalnotec.Admin.Providers;
using Jalnotec.Admin.Services;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Security;

using Microsoft.OData.Core;
using Microsoft.OData.Edm;

namespace Jalnotec.Admin.ODataExtensions
{
    public class SecureEntitySerializer : ODataEntityTypeSerializer
    {
        /// <summary>
        /// Stored as the only cached element when the whole entity is hidden; a cached empty list
        /// instead means no property is hidden.
        /// </summary>
        private const string EmptyCacheValue = "{Empty_Cache_Value}";

        protected readonly IEntityDefinitionCacheKeyProvider EntityDefinitionCacheKeyProvider;
        protected readonly ICacheManager CacheManager;
        protected TimeSpan CacheTimeSpan
        {
            get { return TimeSpan.FromMinutes(30); }
        }

        public SecureEntitySerializer(ODataSerializerProvider serializerProvider)
            : base(serializerProvider)
        {
            // Resolved once when the serializer is built; the provider creates a single instance
            // and reuses it for every entry.
            EntityDefinitionCacheKeyProvider = DependencyLocator.Current.GetInstance<IEntityDefinitionCacheKeyProvider>();
            CacheManager = DependencyLocator.Current.GetInstance<ICacheManager>();
        }

        public override ODataProperty CreateStructuralProperty(Microsoft.OData.Edm.IEdmStructuralProperty structuralProperty, EntityInstanceContext entityInstanceContext)
        {
            return base.CreateStructuralProperty(structuralProperty, entityInstanceContext);
        }

        public override ODataEntry CreateEntry(SelectExpandNode selectExpandNode, EntityInstanceContext entityInstanceContext)
        {
            System.Security.Principal.IIdentity identity = HttpContext.Current?.User.Identity;
            if (identity == null || !identity.IsAuthenticated)
            {
                return new ODataEntry();
            }

            string entityTypeName = entityInstanceContext.EntityType.FullTypeName();
            // The CLR full name is tested against the EDM name as a prefix, so this matches when
            // the EDM name equals that CLR name or is a leading part of it.
            if (typeof(Form).FullName.StartsWith(entityTypeName) || typeof(EntityDefinitionDto).FullName.StartsWith(entityTypeName))
            {
                return base.CreateEntry(selectExpandNode, entityInstanceContext);
            }

            string userName = AdminUserNameHelper.RemovePrefix(identity.Name);
            bool masterEditMode = DependencyLocator.Current.GetInstance<IMasterEditModeService>().IsEnabled();
            // Master edit mode is part of the key, so switching it reads a separate entry; type T,
            // user u1 and mode off give "ResolveContract_Type_T_UserName_u1_MasterEditMode_False"
            // before BuildKey.
            string cacheKey = EntityDefinitionCacheKeyProvider.BuildKey($"ResolveContract_Type_{entityTypeName}_UserName_{userName}_MasterEditMode_{masterEditMode}");

            List<string> hiddenPropertyNames = CacheManager
                .Get(
                    cacheKey,
                    () =>
                    {
                        EntityDefinitionDto entityDefinitionDto = GetEntityDefinition(entityInstanceContext.EntityType.Name, userName);

                        if (entityDefinitionDto.IsHidden)
                        {
                            return new List<string> { EmptyCacheValue };
                        }

                        // Names are lower-cased here and the serialized names are lower-cased at
                        // comparison, so matching ignores case.
                        return entityDefinitionDto.Properties.Where(o => o.IsHidden).Select(o => o.Name.ToLowerInvariant()).ToList();
                    },
                    CacheTimeSpan);

            // Prevents unnecessary logic when entity is hidden
            if (hiddenPropertyNames.Count == 1 && hiddenPropertyNames[0] == EmptyCacheValue)
            {
                return new ODataEntry();
            }

            ODataEntry oDataEntry = base.CreateEntry(selectExpandNode, entityInstanceContext);
            // The cast lets properties be removed in place from the entry that is returned.
            List<ODataProperty> properties = (List<ODataProperty>)oDataEntry.Properties;

            // Walks backwards so that RemoveAt never shifts an item that has not been checked yet.
            for (int i = properties.Count() - 1; i >= 0; i--)
            {
                ODataProperty property = properties[i];
                if (hiddenPropertyNames.Contains(property.Name.ToLowerInvariant()))
                {
                    properties.RemoveAt(i);
                }
            }

            return oDataEntry;
        }

        private static EntityDefinitionDto GetEntityDefinition(string typeName, string userName)
        {
            return DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>().GetByName(typeName, userName);
        }
    }
}
