/*
 * Exposes ConfigurationConditionFilter entities over OData, adding to the base controller a bulk
 * delete route and reads, links and unlinks for a filter's CustomProperties. Each custom-property
 * action first asks GetPropertyDefinition for view or edit rights on that property and answers 403
 * when they are missing. CreateRef and DeleteRef parse the posted key strings, load the filter,
 * change its CustomProperties in memory and persist with UnitOfWork.Save. Only CreateRef wraps
 * this between the base PreCreateRef and PostCreateRef calls.
 */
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

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("configurationconditionfilters")]
    [AdminApiAuthorization(typeof(ConfigurationConditionFilter))]
    public class ConfigurationConditionFiltersController : ODataBaseController<ConfigurationConditionFilter>
    {
        public ConfigurationConditionFiltersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        // DELETE odata/ConfigurationConditionFilters/delete?ids={ids}
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // The ids from the query string go straight to the base Delete, so this route adds
            // only a URL for acting on several filters in one request.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // The rights check runs before any query, so a caller without view rights gets 403
            // even for a key that does not exist.
            if (!GetPropertyDefinition("ConfigurationConditionFilter", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key yields an empty collection with 200 rather than 404, because the
            // Where matches no filter before SelectMany flattens the properties.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("ConfigurationConditionFilter", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult marks the query as one entity rather than a collection; the inner Where
            // keeps only the property with custompropertyKey that belongs to filter key.
            var result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
            return this.Ok(result);
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so a malformed string throws FormatException only when relatedKeys
            // is first enumerated, and each later enumeration parses again; a null body throws
            // ArgumentNullException here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // PreCreateRef runs before the rights check and the lookup, so it sees requests that
            // later end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var links = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // The match is case-insensitive; any other navigation name returns 501 before anything
            // is saved.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!GetPropertyDefinition("ConfigurationConditionFilter", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var configurationConditionFilter = links.Expand(x => x.CustomProperties).SingleOrDefault();
                if (configurationConditionFilter == null)
                {
                    return this.NotFound();
                }

                // Keys with no matching CustomProperty are skipped, and Contains stops a second
                // link, so linking A and B to a filter that already holds A adds only B.
                foreach (var item in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!configurationConditionFilter.CustomProperties.Contains(item))
                    {
                        configurationConditionFilter.CustomProperties.Add(item);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Nothing is persisted before this Save, so every early return above leaves the stored
            // filter unchanged.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Here the lazy parse first runs inside the loop below, after the rights and existence
            // checks, and no Pre or Post hooks are called.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var links = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!GetPropertyDefinition("ConfigurationConditionFilter", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var configurationConditionFilter = links.Expand(x => x.CustomProperties).SingleOrDefault();
                if (configurationConditionFilter == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first so the loop never removes from the collection it
                // is iterating; keys that are not currently linked are ignored.
                foreach (var item in configurationConditionFilter.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    configurationConditionFilter.CustomProperties.Remove(item);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
