/*
 * Serves OData endpoints for order line requisitions: bulk deletion by id, reading their custom
 * properties, and linking or unlinking custom properties by reference. Each custom-property action
 * first checks the "CustomProperties" property definition. Reads need view rights and link changes
 * need edit rights; a failed check returns 403. Link changes load the requisition with its
 * CustomProperties collection, change that collection in memory, and commit everything with one
 * UnitOfWork.Save call. Any navigation property other than customproperties gets 501.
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
    
    [ODataRoutePrefix("orderlinerequisitions")]
    [AdminApiAuthorization(typeof(OrderLineRequisition))]
    public class OrderLineRequisitionsController : ODataBaseController<OrderLineRequisition>
    {
        public OrderLineRequisitionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            // Binds the ids from the query string and hands them to the base Delete, which decides
            // the response.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            if (!this.GetPropertyDefinition("OrderLineRequisition", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is only composed here and runs when the response is written. An unknown
            // key gives an empty collection, not 404.
            var inventory = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(inventory);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("OrderLineRequisition", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // The matched property must belong to this requisition and carry the given id.
            // SingleResult presents the query as one entity instead of a collection.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so Guid.Parse runs each time relatedKeys is enumerated. A
            // malformed string throws FormatException at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var itemQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lower-casing makes the match case-insensitive, so "CustomProperties" also reaches
            // this branch.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                // The rights check comes before the item is loaded, so a caller without edit
                // rights gets 403 even for a missing key.
                if (!this.GetPropertyDefinition("OrderLineRequisition", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var item = itemQuery.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // Ids with no matching custom property are skipped silently. The Contains test
                // keeps a linked property from being added twice. For example, posting [a, b] when
                // a is already linked adds only b.
                foreach (var customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!item.CustomProperties.Contains(customProperty))
                    {
                        item.CustomProperties.Add(customProperty);
                    }
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            // Called after Save, so the hook runs once the link changes are committed.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var itemQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("OrderLineRequisition", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var item = itemQuery.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // ToList snapshots the matches so that removing from item.CustomProperties does
                // not alter the sequence being iterated. Posted ids that are not linked are
                // ignored.
                foreach (var customProperty in item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    item.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
