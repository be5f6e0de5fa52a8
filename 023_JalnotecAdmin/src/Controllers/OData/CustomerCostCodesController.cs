/*
 * Exposes OData endpoints for CustomerCostCode records: bulk archive and bulk delete routes that
 * hand ids to the inherited Archive and Delete, reads of an entity's CustomProperties collection,
 * and adding or removing links in that collection. Each CustomProperties endpoint first looks up
 * the CustomerCostCode/CustomProperties property definition and answers 403 when CanView (reads)
 * or CanEdit (link changes) is false. Link changes load the entity with its CustomProperties
 * included, change that collection in memory and persist it through one UnitOfWork.Save call.
 * CreateRef calls PreCreateRef before any check and PostCreateRef only after a successful save.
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
    /// <summary>
    /// The data controller which handles the REST API requests for the CustomerCostCode entity.
    /// </summary>
    [ODataRoutePrefix("customercostcodes")]
    [AdminApiAuthorization(typeof(CustomerCostCode))]
    public class CustomerCostCodesController : ODataArchivableController<CustomerCostCode>
    {
        /// <summary>
        /// Both dependencies go straight to the base controller, which supplies the Repository,
        /// UnitOfWork and property-definition lookups used below.
        /// </summary>
        public CustomerCostCodesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Marks entities as "Deleted" not actually Deleting them.
        /// </summary>
        /// <returns>Returns the status and errors including message as result.</returns>
        /// <param name="ids">Comma separated guids(ids) e.g. "03B7285F-C3FA-4BC3-9E78-91A59F7CD8D9, 4314E152-AD06-46sC-39RT-92B59F8CF8D5" </param>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            // A new, empty ODataActionParameters is passed, so the inherited Archive runs with no
            // extra action parameters and only the ids bound from the URI.
            return this.Archive(ids, new ODataActionParameters());
        }

        /// <summary>
        /// Deletes the entities.
        /// </summary>
        /// <returns>Returns the status as result.</returns>
        /// <param name="ids">Comma separated guids(ids) e.g. "03B7285F-C3FA-4BC3-9E78-91A59F7CD8D9, 4314E152-AD06-46sC-39RT-92B59F8CF8D5" </param>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // The bound id array is passed unchanged to the inherited Delete, so one request can
            // remove several entities.
            return this.Delete(ids);
        }
        
        /// <summary>
        /// GET customercostcodes(guid'{id}')/customproperties
        /// Gets the CustomProperties object for the entity
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            // Permission is looked up by entity and property name, so this string pair must match
            // how CustomerCostCode is registered in the entity definitions.
            var propertyDefinition = this.GetPropertyDefinition("CustomerCostCode", "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is returned unexecuted so the query attribute can apply options to it; an
            // unknown key gives an empty sequence rather than a NotFound result.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        /// <summary>
        /// GET customercostcodes({key})/customproperties({custompropertyKey})
        /// Gets the CustomProperty object for the entity.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var propertyDefinition = this.GetPropertyDefinition("CustomerCostCode", "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The inner filter keeps only the property with the requested id, so the query holds
            // at most one element when both keys match and none otherwise.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            // SingleResult marks the response as one entity rather than a collection.
            return this.Ok(SingleResult.Create(result));
        }

        /// <summary>
        /// Creates a link between this entity and the provided entities.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so Guid.Parse runs each time relatedKeys is enumerated, and a
            // string that is not a GUID throws FormatException then rather than here.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // This hook runs before the navigation, permission and existence checks, so it is
            // reached even when the request ends in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing accepts any casing of the name, e.g. "CustomProperties" or
            // "customProperties"; no other navigation property is handled.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                var propertyDefinition = this.GetPropertyDefinition("CustomerCostCode", "CustomProperties");
                if (!propertyDefinition.CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Including the collection lets the Contains checks below see links that already
                // exist; SingleOrDefault gives null for an unknown key.
                var customerCostCode = query.Include(x => x.CustomProperties).SingleOrDefault();

                if (customerCostCode == null)
                {
                    return this.NotFound();
                }

                // Only ids that match a stored CustomProperty are returned, so unknown ids in the
                // body are skipped without failing the request.
                foreach (var relatedCustomProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // Skipping properties already in the collection keeps a repeated POST or PUT
                    // from adding the same link twice.
                    if (!customerCostCode.CustomProperties.Contains(relatedCustomProperty))
                    {
                        customerCostCode.CustomProperties.Add(relatedCustomProperty);
                    }
                }
            }
            else
            {
                // Returning here skips Save and PostCreateRef, so nothing is written for an
                // unsupported navigation property.
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // One save persists all added links together, and PostCreateRef below runs only once
            // it has returned.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Removes links from the CustomProperties collection using the same checks as CreateRef,
        /// but calls neither the pre nor the post hook.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                var propertyDefinition = this.GetPropertyDefinition("CustomerCostCode", "CustomProperties");
                if (!propertyDefinition.CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var customerCostCode = query.Include(x => x.CustomProperties).SingleOrDefault();

                if (customerCostCode == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, because removing from the collection while
                // enumerating a query over it would throw; ids not linked to this entity are
                // ignored.
                foreach (var relatedCustomProperty in customerCostCode.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    customerCostCode.CustomProperties.Remove(relatedCustomProperty);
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
