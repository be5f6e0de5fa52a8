/*
 * Serves the custom properties collection of configuration query result fields over OData,
 * including a nested route for one property under one field. Reads need view permission and link
 * changes need edit permission on the CustomProperties property; otherwise the answer is 403.
 * CreateRef and DeleteRef load the field with its custom properties, add the missing members or
 * remove the listed ones, and commit with one UnitOfWork.Save. Only CreateRef calls the base
 * PreCreateRef and PostCreateRef hooks, and the post hook runs after the save.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("configurationqueryresultfields")]
    [Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(ConfigurationQueryResultField))]
    public class ConfigurationQueryResultFieldsController : ODataBaseController<ConfigurationQueryResultField>
    {
        public ConfigurationQueryResultFieldsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
        
        /// <summary>
        /// Bulk delete by ids taken from the query string, passed straight to the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] System.Guid[] ids) => this.Delete(ids);

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            if (!this.GetPropertyDefinition(nameof(ConfigurationQueryResultField), nameof(ConfigurationQueryResultField.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering by key before SelectMany means an unknown field gives an empty collection,
            // not 404.
            var results = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);
            return this.Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(
            System.Guid key,
            System.Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(ConfigurationQueryResultField), nameof(ConfigurationQueryResultField.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The property must match both keys, so one linked only to another field is not
            // returned.
            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable()
                        .Where(o => o.Id == key)
                        .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// customproperties is the only navigation property this controller can link. The body
        /// carries the related keys as GUID strings.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred by Select, so each enumeration parses again, and a malformed
            // string throws FormatException at the first enumeration rather than here.
            var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);

            // This runs before the permission and existence checks below, so it is called even for
            // requests that then fail.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var configurationQueryResultFields = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lowercasing makes the name case-insensitive, so CustomProperties matches
            // customproperties.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties" :
                {
                    if (!this.GetPropertyDefinition(nameof(ConfigurationQueryResultField), nameof(ConfigurationQueryResultField.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loads the field with its current custom properties so that Contains below
                    // sees the existing links. Null means no field has this key, which gives 404.
                    var configurationQueryResultField = configurationQueryResultFields.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationQueryResultField == null)
                    {
                        return this.NotFound();
                    }

                    // Keys that match no CustomProperty row are skipped silently, and properties
                    // that are already linked are not added twice.
                    foreach (var customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationQueryResultField.CustomProperties.Contains(customProperty))
                        {
                            configurationQueryResultField.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                }

                // Any other name answers 501 and leaves the data unchanged.
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // The adds are persisted together here, and PostCreateRef runs only after this save
            // returns.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks keys from the field's custom properties without calling any pre or post hook.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);

            var configurationQueryResultFields = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties" :
                {
                    if (!this.GetPropertyDefinition(nameof(ConfigurationQueryResultField), nameof(ConfigurationQueryResultField.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationQueryResultField = configurationQueryResultFields.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationQueryResultField == null)
                    {
                        return this.NotFound();
                    }

                    // The matches are copied with ToList before removal, since removing from the
                    // collection while enumerating it would break the enumeration. Keys that are
                    // not linked are ignored.
                    foreach (var customProperty in configurationQueryResultField.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationQueryResultField.CustomProperties.Remove(customProperty);
                    }

                    break;
                }

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only from the customproperties branch; 204 follows even when nothing was
            // removed.
            this.UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
