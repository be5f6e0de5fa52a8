/*
 * Exposes OData endpoints for order line RFQs: deleting many by id, reading their custom
 * properties, and adding or removing custom-property references. Every custom-property action
 * checks the "CustomProperties" property definition first. Reads require CanView and reference
 * changes require CanEdit; either failure returns 403. Reference changes fetch the RFQ with its
 * CustomProperties eagerly loaded, edit that collection, then persist with a single
 * UnitOfWork.Save. Navigation properties other than customproperties return 501.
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
    
    [ODataRoutePrefix("orderlinerfqs")]
    [AdminApiAuthorization(typeof(OrderLineRfq))]
    public class OrderLineRfqsController : ODataBaseController<OrderLineRfq>
    {
        public OrderLineRfqsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            // Passes the query-string ids straight to the base Delete, whose result becomes the
            // response.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            if (!this.GetPropertyDefinition("OrderLineRfq", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Nothing executes here; the query runs during serialization. A key that matches no
            // RFQ returns an empty collection rather than 404.
            var inventory = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(inventory);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("OrderLineRfq", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Filters to a property that is both attached to this RFQ and has the requested id.
            // SingleResult wraps the query as a single-entity result.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            // Because Select is lazy, the strings are re-parsed on every enumeration of
            // relatedKeys. An invalid Guid string throws FormatException when that happens.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var itemQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Comparing the lower-cased name accepts any casing of "customproperties".
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                // Permissions are checked before the lookup, so 403 takes precedence over 404.
                if (!this.GetPropertyDefinition("OrderLineRfq", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var item = itemQuery.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // Only ids that exist as custom properties are linked; the rest are skipped.
                // Already-linked properties are not added again. For example, sending [x, y, z]
                // where only x and y exist and x is linked adds just y.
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
            // Runs only after a successful Save, with the same lazily parsed keys.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var itemQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("OrderLineRfq", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var item = itemQuery.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // The matches are copied with ToList before any Remove, because removing while
                // enumerating the live collection would fail. Ids not currently linked have no
                // effect.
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
