/*
 * Serves the JobDefinitionStepFieldMap entity set over OData and manages its links to
 * CustomProperty records. The read actions check the CustomProperties view right from
 * GetPropertyDefinition and then return queries built on the base class Repository. The link
 * actions check the edit right, load the map with its CustomProperties included, change that
 * collection in memory, and persist it through UnitOfWork.Save. Only CreateRef brackets its work
 * with the base PreCreateRef and PostCreateRef calls, and it reaches PostCreateRef only after Save
 * returns. Any navigation property other than customproperties gets a 501 response.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.ModelBinding;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Extensions;
    using Microsoft.AspNet.OData.Query;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("jobdefinitionstepfieldmaps")]
    [AdminApiAuthorization(typeof(JobDefinitionStepFieldMap))]
    public class JobDefinitionStepFieldMapsController : ODataBaseController<JobDefinitionStepFieldMap>
    {
        public JobDefinitionStepFieldMapsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        // added delete route (deletes multiple entities given a collection of ids on the url)
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            // The permission check runs before any query is built, so a caller without view rights
            // gets 403 and no data.
            if (!this.GetPropertyDefinition("JobDefinitionStepFieldMap", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering by key and then flattening with SelectMany yields only this map's custom
            // properties. An unknown key gives an empty set, not 404, and the result is returned
            // as an unexecuted query.
            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("JobDefinitionStepFieldMap", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult.Create wraps a query that matches both the map key and the property
            // key, so the response is one entity or none rather than a collection.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so Guid.Parse runs each time relatedKeys is enumerated. A
            // malformed string therefore throws FormatException at that point rather than on this
            // line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // PreCreateRef runs before the edit permission and the navigation property name are
            // checked.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lowercasing makes the match case-insensitive, so "CustomProperties" and
            // "customproperties" reach the same branch.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("JobDefinitionStepFieldMap", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Including CustomProperties loads the current links so the Contains check
                    // below can see them. SingleOrDefault is where the query actually executes.
                    var jobDefinitionStepFieldMap = entity.Include(x => x.CustomProperties).SingleOrDefault();
                    if (jobDefinitionStepFieldMap == null)
                    {
                        return this.NotFound();
                    }

                    // Keys that match no CustomProperty row are skipped without any error.
                    var relatedCustomProperties = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedEntity in relatedCustomProperties)
                    {
                        // Already-linked properties are skipped, so posting the same id twice, or
                        // an id already linked, adds the link only once.
                        if (!jobDefinitionStepFieldMap.CustomProperties.Contains(relatedEntity))
                        {
                            jobDefinitionStepFieldMap.CustomProperties.Add(relatedEntity);
                        }
                    }

                    break;

                default:
                    // Returning here skips Save and PostCreateRef, so nothing is persisted.
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save writes all added links in one call, and PostCreateRef is reached only if Save
            // does not throw.
            UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // As in CreateRef, parsing is deferred until the filter below enumerates the keys.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Unlike CreateRef, no Pre or Post hook surrounds this removal.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("JobDefinitionStepFieldMap", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var jobDefinitionStepFieldMap = entity.Include(x => x.CustomProperties).SingleOrDefault();
                    if (jobDefinitionStepFieldMap == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first so the loop does not change the collection
                    // it is enumerating. Keys that are not currently linked are ignored.
                    var relatedCustomProperties = jobDefinitionStepFieldMap.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var relatedEntity in relatedCustomProperties)
                    {
                        jobDefinitionStepFieldMap.CustomProperties.Remove(relatedEntity);
                    }

                    break;

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save runs once, after all removals are made on the loaded collection.
            UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
