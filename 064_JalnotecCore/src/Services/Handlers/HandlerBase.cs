/*
 * Base for service handlers that run as a chain, each with an Order and a NextHandler that
 * defaults to a NullHandler. The non-generic part holds static helpers that copy custom properties
 * between entities and DTO property dictionaries. These helpers allow only properties whose
 * definition, fetched for the BRARETIA_StoreFrontApi role, is a custom property that may be edited
 * or viewed. The generic part adds helpers that set result codes and messages, page queries and
 * serialize objects into result properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Security;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Common.Dependencies;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Jalnotec.Core.Services.Handlers
{
    public abstract class HandlerBase
    {
        /// <summary>
        /// Writes each incoming custom property onto the entity, skipping names in skipProperties
        /// (case-insensitive) and values that already match. Any remaining name without an editable
        /// custom-property definition throws a 403 HttpException. Properties set before the throw
        /// stay on the entity, and when no entity definition is found every changed property
        /// throws.
        /// </summary>
        public static void CopyCustomPropertiesToEntity(IPropertiesDictionary parameter, EntityBase entity, List<string> skipProperties = null)
        {
            var entityDefinition = GetEntityDefinition(entity.GetType().GetEntityType().Name);

            foreach (var property in parameter.Properties)
            {
                if (skipProperties != null && skipProperties.Contains(property.Key, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                var existingProperty = entity.CustomProperties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(property.Key));
                // Also true when the entity lacks the property and the incoming value is null, so
                // such a pair is skipped rather than checked.
                if (existingProperty?.Value == property.Value)
                {
                    continue;
                }

                var propertyDefinition = entityDefinition?.Properties?.FirstOrDefault(o => o.Name.EqualsIgnoreCase(property.Key) && o.IsCustomProperty);
                if (propertyDefinition == null || !propertyDefinition.CanEdit)
                {
                    throw new HttpException(403, "Unauthorized attempt to update the custom property named " + property.Key);
                }

                entity.SetProperty(property.Key, property.Value);
            }
        }

        public static void CopyCustomPropertiesToResult(EntityBase entity, Jalnotec.Data.Entities.Dtos.Interfaces.IPropertiesDictionary result, List<string> skipProperties = null)
        {
            // Flattens the entity's custom properties into a name-to-value dictionary;
            // ToDictionary throws if two share a name.
            CopyCustomPropertiesToResult(entity.GetType(), entity.CustomProperties.ToDictionary(o => o.Name, o => o.Value), result, skipProperties);
        }

        public static void CopyCustomPropertiesToResult(Type entityType, IDictionary<string, string> properties, Jalnotec.Data.Entities.Dtos.Interfaces.IPropertiesDictionary result, List<string> skipProperties = null)
        {
            var entityDefinition = GetEntityDefinition(entityType.GetEntityType().Name);
            // Builds a case-insensitive map of definitions that are custom and viewable. When no
            // entity definition exists, null is passed and the next overload returns at once.
            CopyCustomPropertiesToResult(entityDefinition, entityDefinition?.Properties.Where(o => o.IsCustomProperty && o.CanView).ToDictionary(o => o.Name, o => o, StringComparer.OrdinalIgnoreCase), properties, result, skipProperties);
        }

        /// <summary>
        /// Copies into result only properties whose definition is custom and viewable, overwriting
        /// any entry with the same key. Names absent from propertyDefinitions are dropped.
        /// </summary>
        public static void CopyCustomPropertiesToResult(EntityDefinitionDto entityDefinition, IDictionary<string, PropertyDefinitionDto> propertyDefinitions, IDictionary<string, string> properties, Jalnotec.Data.Entities.Dtos.Interfaces.IPropertiesDictionary result, IList<string> skipProperties = null)
        {
            if (entityDefinition == null)
            {
                return;
            }

            foreach (var property in properties)
            {
                if (skipProperties != null && skipProperties.Contains(property.Key, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                propertyDefinitions.TryGetValue(property.Key, out var propertyDefinition);
                if (propertyDefinition != null && propertyDefinition.IsCustomProperty && propertyDefinition.CanView)
                {
                    result.Properties[property.Key] = property.Value;
                }
            }
        }

        public static EntityDefinitionDto GetEntityDefinition(string entityType)
        {
            // Definitions are resolved for the storefront API role, so that role's edit and view
            // rights decide what the copy helpers allow.
            return DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>().GetByNameForRoles(entityType, new List<string> { BuiltInRoles.BRARETIA_StoreFrontApi });
        }

        public static IDictionary<string, PropertyDefinitionDto> GetVisibleCustomPropertyDefinitionDictionary(IEnumerable<PropertyDefinitionDto> properties)
        {
            return properties.Where(o => o.IsCustomProperty && o.CanView).ToDictionary(o => o.Name, o => o, StringComparer.OrdinalIgnoreCase);
        }
    }

    public abstract class HandlerBase<TIn, TOut> : HandlerBase, IHandler<TIn, TOut>
    {
        public abstract int Order { get; }

        /// <summary>
        /// Defaults to a NullHandler, so a handler with nothing registered still ends the chain and
        /// returns the result unchanged.
        /// </summary>
        public IHandler<TIn, TOut> NextHandler { get; set; } = new NullHandler<TIn, TOut>();

        public abstract TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result);

        public void RegisterNext(IHandler handler)
        {
            // The "as" cast yields null when the handler has other type arguments, and that null
            // replaces the default NullHandler.
            NextHandler = handler as IHandler<TIn, TOut>;
        }

        /// <summary>
        /// Sets both codes on the given result and returns it. The message is appended only if no
        /// existing message equals it ignoring case, so repeated calls do not duplicate it.
        /// </summary>
        protected virtual T CreateServiceResult<T>(T result, ResultCode resultCode, SubCode subCode, string message = null)
            where T : ResultBase
        {
            result.ResultCode = resultCode;
            result.SubCode = subCode;
            if (message != null && result.Messages.All(m => !m.Message.EqualsIgnoreCase(message)))
            {
                result.Messages.Add(new ResultMessage { Message = message });
            }

            return result;
        }

        protected virtual T CreateErrorServiceResult<T>(T result, SubCode subCode, string message = null)
            where T : ResultBase
        {
            return this.CreateServiceResult(result, ResultCode.Error, subCode, message);
        }

        protected virtual T ErrorFromResult<T>(T result, ResultBase errorResult)
            where T : ResultBase
        {
            // Carries over the other result's SubCode and Message but always marks this result as
            // an error.
            return this.CreateServiceResult(result, ResultCode.Error, errorResult.SubCode, errorResult.Message);
        }

        protected virtual T Forbidden<T>(T result, string message = null)
            where T : ResultBase
        {
            // Falls back to the shared forbidden message when none is given.
            return this.CreateErrorServiceResult(result, SubCode.Forbidden, message ?? MessageProvider.Current.Forbidden);
        }

        /// <summary>
        /// Fills the result's paging fields and returns the requested page of the query. The page
        /// size is the parameter's when above zero, else the parameter's default, else the
        /// storefront API setting. A missing or non-positive page becomes 1.
        /// </summary>
        protected virtual IQueryable<T> ApplyPaging<T>(IUnitOfWork unitOfWork, PagingParameterBase parameter, PagingResultBase result, IQueryable<T> query)
        {
            var defaultPageSize = parameter.DefaultPageSize
                                  ?? SettingsGroupProvider.Current.Get<StorefrontApiSettings>().DefaultPageSize;
            var pageSize = parameter.PageSize > 0 ? parameter.PageSize.Value : defaultPageSize;
            var page = parameter.Page.GetValueOrDefault() > 0 ? parameter.Page.GetValueOrDefault() : 1;
            // Counts the whole query before paging, so it runs once for the count and again when
            // the page is read.
            var recordCount = query.Count();

            result.PageSize = pageSize;
            result.DefaultPageSize = defaultPageSize;
            result.Page = page;
            // Rounds up with integer division: 25 records at size 10 give (24 / 10) + 1 = 3 pages.
            // 0 records give (-1 / 10) + 1 = 1 page, because the division truncates toward zero.
            result.TotalPages = ((recordCount - 1) / pageSize) + 1;
            result.TotalCount = recordCount;

            // Page 3 at size 10 skips 20 rows and takes at most 10.
            return query.Skip((page - 1) * pageSize).Take(pageSize);
        }

        protected void AddObjectToResultProperties(ResultBase result, string key, object data)
        {
            // Serializes with camelCase property names and stores the JSON text under key.
            var jsonSerializerSettings = new JsonSerializerSettings()
                                             {
                                                 ContractResolver = new CamelCasePropertyNamesContractResolver()
                                             };
            result.Properties.Add(key, JsonConvert.SerializeObject(data, jsonSerializerSettings));
        }

        protected void CopyMessages(ResultBase fromResult, ResultBase toResult)
        {
            // Compares messages case-sensitively, unlike CreateServiceResult. The filter runs
            // lazily against toResult as it grows, so a message repeated in fromResult is copied
            // only once.
            foreach (var message in fromResult.Messages.Where(message => toResult.Messages.All(m => m.Message != message.Message)))
            {
                toResult.Messages.Add(new ResultMessage { Message = message.Message });
            }
        }

        /// <summary>
        /// True while content is being previewed or edited.
        /// </summary>
        protected virtual bool IsReviewer()
        {
            var contentMode = DependencyLocator.Current.GetInstance<IContentModeProvider>().CurrentContentMode;
            return contentMode == ContentMode.Previewing || contentMode == ContentMode.Editing;
        }
    }
}
