/*
 * Serves ConfigurationQueryResult records over OData and manages their three child collections:
 * ConfigurationQueryResultFields, ConfigurationQueryResultValues and CustomProperties. The read
 * actions return a whole collection or one child by key, and CreateRef and DeleteRef link or
 * unlink children. Each action that touches a child collection first checks that collection's
 * property definition, CanView for reads and CanEdit for link changes, and answers 403 before
 * loading any data. Reads return queries built on the inherited Repository. Link changes load the
 * parent with its collection, change it in memory and then persist it through UnitOfWork.Save.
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

    [ODataRoutePrefix("configurationqueryresults")]
    [AdminApiAuthorization(typeof(ConfigurationQueryResult))]
    public class ConfigurationQueryResultsController : ODataBaseController<ConfigurationQueryResult>
    {
        public ConfigurationQueryResultsController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Handles DELETE on the "delete" route with the ids taken from the query string, passing
        /// them unchanged to the inherited Delete. No property-level check is made here.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Returns the fields of the result whose Id equals key. The permission check names the
        /// parent entity and the collection, so access is granted per collection and not per row.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetConfigurationQueryResultFields([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("ConfigurationQueryResult", "ConfigurationQueryResultFields").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query filters to the parent and then flattens its collection with SelectMany. An
            // unknown key therefore gives an empty sequence and not an error. The query is handed
            // back unexecuted, so the query attribute can still apply to it.
            var entities = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationQueryResultFields);
            return this.Ok(entities);
        }

        /// <summary>
        /// Looks up one child through both keys. A field that exists but belongs to a different
        /// parent does not match, because the inner Where runs only inside that parent's
        /// collection.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/configurationqueryresultfields({configurationqueryresultfieldKey})")]
        public IHttpActionResult GetConfigurationQueryResultField(Guid key, Guid configurationqueryresultfieldKey)
        {
            if (!this.GetPropertyDefinition("ConfigurationQueryResult", "ConfigurationQueryResultFields").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult wraps a query that yields zero or one row, so the response stands for a
            // single entity and not a list.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationQueryResultFields.Where(p => p.Id == configurationqueryresultfieldKey))));
        }

        /// <summary>
        /// Works like the field reads above, but for the values collection under its own CanView
        /// flag.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetConfigurationQueryResultValues([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("ConfigurationQueryResult", "ConfigurationQueryResultValues").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entities = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationQueryResultValues);
            return this.Ok(entities);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/configurationqueryresultvalues({configurationqueryresultvalueKey})")]
        public IHttpActionResult GetConfigurationQueryResultValue(Guid key, Guid configurationqueryresultvalueKey)
        {
            if (!this.GetPropertyDefinition("ConfigurationQueryResult", "ConfigurationQueryResultValues").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ConfigurationQueryResultValues.Where(p => p.Id == configurationqueryresultvalueKey))));
        }

        /// <summary>
        /// The same pattern again for CustomProperties. Any change to the access rule has to be
        /// made in every one of these read pairs.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("ConfigurationQueryResult", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entities = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(entities);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("ConfigurationQueryResult", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Links existing children to the result with Id key, accepting POST or PUT. The body is a
        /// list of child ids as strings. navigationProperty picks the collection, compared without
        /// regard to case, so "CustomProperties" and "customproperties" reach the same branch.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so Guid.Parse runs again each time relatedKeys is enumerated. A
            // malformed string throws a FormatException on the first enumeration and not on this
            // line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // The hook runs before the navigation name or CanEdit is checked. It therefore also
            // runs for requests that later end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationqueryresultfields":
                    if (!this.GetPropertyDefinition("ConfigurationQueryResult", "ConfigurationQueryResultFields").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // The variable holds the parent result with its fields collection, not a
                    // field. SingleOrDefault gives null when no result has the key, and it throws
                    // if more than one matches.
                    var configurationqueryresultfield = entities.Expand(x => x.ConfigurationQueryResultFields).SingleOrDefault();
                    if (configurationqueryresultfield == null)
                    {
                        return this.NotFound();
                    }

                    // Only ids that exist in the field table are linked, and unknown ids are
                    // skipped without an error. For example, with keys {A, B, X}, where X exists
                    // nowhere and A is already linked, only B gets added.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<ConfigurationQueryResultField>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Skipping children that are already present keeps a repeated request from
                        // adding the same child twice.
                        if (!configurationqueryresultfield.ConfigurationQueryResultFields.Contains(relatedEntity))
                        {
                            configurationqueryresultfield.ConfigurationQueryResultFields.Add(relatedEntity);
                        }
                    }

                    break;
                case "configurationqueryresultvalues":
                    if (!this.GetPropertyDefinition("ConfigurationQueryResult", "ConfigurationQueryResultValues").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationqueryresultvalue = entities.Expand(x => x.ConfigurationQueryResultValues).SingleOrDefault();
                    if (configurationqueryresultvalue == null)
                    {
                        return this.NotFound();
                    }

                    // The values branch mirrors the fields branch: CanEdit, then the parent load,
                    // then adding only children that are missing.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<ConfigurationQueryResultValue>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!configurationqueryresultvalue.ConfigurationQueryResultValues.Contains(relatedEntity))
                        {
                            configurationqueryresultvalue.ConfigurationQueryResultValues.Add(relatedEntity);
                        }
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("ConfigurationQueryResult", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var customproperty = entities.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (customproperty == null)
                    {
                        return this.NotFound();
                    }

                    // The CustomProperty branch follows the same steps against its own repository.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!customproperty.CustomProperties.Contains(relatedEntity))
                        {
                            customproperty.CustomProperties.Add(relatedEntity);
                        }
                    }

                    break;
                // An unrecognised navigation name returns 501 before Save, so nothing is written.
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save runs once, after exactly one branch has changed its collection. Without it the
            // in-memory additions would be lost.
            this.UnitOfWork.Save();

            // PostCreateRef runs only after a successful save, so it can rely on the new links
            // being stored.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks children from the result with Id key. It uses the same collection switch as
        /// CreateRef, but no Pre or Post hooks run. Ids that are not in the collection are ignored,
        /// and the request still returns 204.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "configurationqueryresultfields":
                    if (!this.GetPropertyDefinition("ConfigurationQueryResult", "ConfigurationQueryResultFields").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loads the parent result with its fields, giving 404 when no result has the
                    // key.
                    var configurationqueryresultfield = entities.Expand(x => x.ConfigurationQueryResultFields).SingleOrDefault();
                    if (configurationqueryresultfield == null)
                    {
                        return this.NotFound();
                    }

                    // Matches are copied with ToList before anything is removed. Removing items
                    // from the collection while the Where is still enumerating it would invalidate
                    // that enumeration. Only children already in the collection can match, so the
                    // field table is not queried.
                    foreach (var relatedEntity in configurationqueryresultfield.ConfigurationQueryResultFields.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationqueryresultfield.ConfigurationQueryResultFields.Remove(relatedEntity);
                    }

                    break;
                case "configurationqueryresultvalues":
                    if (!this.GetPropertyDefinition("ConfigurationQueryResult", "ConfigurationQueryResultValues").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var configurationqueryresultvalue = entities.Expand(x => x.ConfigurationQueryResultValues).SingleOrDefault();
                    if (configurationqueryresultvalue == null)
                    {
                        return this.NotFound();
                    }

                    // The values branch removes its matches the same way, from a copied list.
                    foreach (var relatedEntity in configurationqueryresultvalue.ConfigurationQueryResultValues.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        configurationqueryresultvalue.ConfigurationQueryResultValues.Remove(relatedEntity);
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("ConfigurationQueryResult", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var customproperty = entities.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (customproperty == null)
                    {
                        return this.NotFound();
                    }

                    // The CustomProperties branch also removes its matches from a copied list.
                    foreach (var relatedEntity in customproperty.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        customproperty.CustomProperties.Remove(relatedEntity);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // The removals are persisted in one Save, and the method answers 204 with no body.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
