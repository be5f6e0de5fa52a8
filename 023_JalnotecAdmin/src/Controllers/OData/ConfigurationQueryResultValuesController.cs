/*
 * Exposes a ConfigurationQueryResultValue's CustomProperties collection over OData: reading the
 * whole collection or one member, and adding or removing links by key. Each action first checks
 * the CustomProperties property definition from the base controller: CanView for reads and CanEdit
 * for link changes, answering 403 Forbidden when it is not granted. The read actions return
 * queries rooted at the base controller's Repository table, so the SecureEnableQuery attribute can
 * apply OData query options to them. CreateRef and DeleteRef load the parent with its collection
 * expanded, change that collection in memory, then persist through UnitOfWork.Save and answer 204
 * No Content.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// Represents the ConfigurationQueryResultValue OData controller.
    /// </summary>
    [ODataRoutePrefix("configurationqueryresultvalues")]
    [AdminApiAuthorization(typeof(ConfigurationQueryResultValue))]
    public class ConfigurationQueryResultValuesController : ODataBaseController<ConfigurationQueryResultValue>
    {
        public ConfigurationQueryResultValuesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Takes the ids from the query string rather than the body and passes them unchanged to
        /// the inherited Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids) =>
            this.Delete(ids);

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Permission is decided per property: an entity that can be viewed still answers 403
            // here when its CustomProperties property definition has CanView false.
            var customPropertyPropertyDefinition = this.GetPropertyDefinition(nameof(ConfigurationQueryResultValue), nameof(ConfigurationQueryResultValue.CustomProperties));
            if (!customPropertyPropertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SelectMany flattens the parent's collection into a single query of CustomProperty
            // rows, so an unknown key gives an empty result rather than an error.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var customPropertyPropertyDefinition = this.GetPropertyDefinition(nameof(ConfigurationQueryResultValue), nameof(ConfigurationQueryResultValue.CustomProperties));
            if (!customPropertyPropertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The inner Where limits the flattened collection to the one requested property, so
            // the query yields at most that item and only when it belongs to this parent;
            // SingleResult.Create marks the response as a single entity instead of a set.
            var result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
            return this.Ok(result);
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so each key is parsed only when relatedKeys is enumerated, and
            // again on every enumeration; a malformed string throws FormatException at that point,
            // not here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var p = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing makes the match case-insensitive, so "CustomProperties" and
            // "customproperties" both reach the first case; any other name gets 501 Not
            // Implemented.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition(nameof(ConfigurationQueryResultValue), nameof(ConfigurationQueryResultValue.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationQueryResultValue = p.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationQueryResultValue == null)
                    {
                        return this.NotFound();
                    }

                    // Only keys that match an existing CustomProperty produce entities, so unknown
                    // keys are silently skipped; the Contains check keeps a property that is
                    // already linked from being added a second time.
                    foreach (var customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationQueryResultValue.CustomProperties.Contains(customProperty))
                        {
                            configurationQueryResultValue.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save is reached only through the break, so the Forbidden, NotFound and
            // NotImplemented returns leave before anything is saved and before PostCreateRef runs.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var p = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition(nameof(ConfigurationQueryResultValue), nameof(ConfigurationQueryResultValue.CustomProperties)).CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationQueryResultValue = p.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (configurationQueryResultValue == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first, because removing from the collection while
                    // the Where is still enumerating it would throw InvalidOperationException;
                    // keys that are not linked are ignored.
                    foreach (var customProperty in configurationQueryResultValue.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationQueryResultValue.CustomProperties.Remove(customProperty);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
