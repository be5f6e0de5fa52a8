/*
 * Exposes order-history records to an admin OData API. Clients can read their four child
 * collections (lines, promotions, taxes, custom properties), read single children, and link or
 * unlink children by key. Every child action first asks GetPropertyDefinition whether the matching
 * "OrderHistory" property may be viewed or edited, and returns 403 before touching data if not.
 * Read actions return deferred queries built from the inherited Repository. CreateRef and
 * DeleteRef load the parent with one collection included, change that collection, then commit
 * through UnitOfWork.Save. CreateRef also brackets its work with the PreCreateRef and
 * PostCreateRef hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.WebApi;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Extensions;
using Microsoft.AspNet.OData.Routing;
using System.Web.Http;

namespace Jalnotec.Admin.Controllers.OData
{
    [AdminApiAuthorization(typeof(OrderHistory))]
    [ODataRoutePrefix("orderhistories")]
    public class OrderHistoriesController : ODataBaseController<OrderHistory>
    {
        /// <summary>
        /// Only forwards its dependencies to the base controller; the Repository, UnitOfWork and
        /// GetPropertyDefinition members used below come from there.
        /// </summary>
        public OrderHistoriesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }


        /// <summary>
        /// Maps DELETE on "orderhistories/delete" with the ids taken from the query string, and
        /// hands them to the inherited Delete. Any checks and the response come from that method.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Has no ODataRoute attribute, so it is reached through OData's naming convention for the
        /// navigation property rather than an explicit template.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetOrderHistoryLines([FromODataUri] System.Guid key)
        {
            // The permission check comes before the query is built, so a denied caller gets 403
            // and no database work happens.
            if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryLines").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // The query filters to the parent key and flattens its lines. An unknown key gives an
            // empty collection, not 404. Nothing runs until the response is serialized, after
            // SecureEnableQuery has applied any query options.
            var queryResults = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.OrderHistoryLines);
            return Ok(queryResults);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/orderhistorylines({orderhistorylineKey})")]
        public IHttpActionResult GetOrderHistoryLine(Guid key, Guid orderhistorylineKey)
        {
            if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryLines").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // Both keys must match, so a line id that belongs to a different order history yields
            // nothing. SingleResult marks the query as a single entity, so it is written as one
            // object rather than as an array.
            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.OrderHistoryLines.Where(p => p.Id == orderhistorylineKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetOrderHistoryPromotions([FromODataUri] System.Guid key)
        {
            // Same pattern as the lines endpoints, but gated on the OrderHistoryPromotions
            // property's own view permission.
            if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryPromotions").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            var queryResults = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.OrderHistoryPromotions);
            return Ok(queryResults);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/orderhistorypromotions({orderhistorypromotionKey})")]
        public IHttpActionResult GetOrderHistoryPromotion(Guid key, Guid orderhistorypromotionKey)
        {
            if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryPromotions").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.OrderHistoryPromotions.Where(p => p.Id == orderhistorypromotionKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetOrderHistoryTaxes([FromODataUri] System.Guid key)
        {
            // Taxes have a separate permission entry, so a caller may be allowed to see lines yet
            // be refused taxes.
            if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryTaxes").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            var queryResults = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.OrderHistoryTaxes);
            return Ok(queryResults);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/orderhistorytaxes({orderhistorytaxKey})")]
        public IHttpActionResult GetOrderHistoryTax(Guid key, Guid orderhistorytaxKey)
        {
            if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryTaxes").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.OrderHistoryTaxes.Where(p => p.Id == orderhistorytaxKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            // Custom properties follow the same collection and single-item pair, guarded by the
            // CustomProperties permission.
            if (!this.GetPropertyDefinition("OrderHistory", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            var queryResults = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(queryResults);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("OrderHistory", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Links existing children to an order history. It answers both POST and PUT, and the body
        /// is a list of child keys as strings.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        { 
            // Select is lazy, so each Guid.Parse runs only when relatedKeys is enumerated, and
            // again on every later enumeration. A malformed string such as "abc" throws
            // FormatException at that point, which may be inside PreCreateRef or the related-item
            // query.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs before the permission, existence and navigation-name checks. It therefore also
            // sees requests that later end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            // This only builds the query. Each case adds its own Include and executes it, so only
            // the requested collection is loaded.
            var all = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Lower-casing makes the navigation name case-insensitive, so "OrderHistoryLines" and
            // "orderhistorylines" reach the same case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "orderhistorylines":
                {
                        if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryLines").CanEdit)
                        {
                            return StatusCode(HttpStatusCode.Forbidden);
                        }
                        // SingleOrDefault returns null when no row has the key, which becomes 404.
                        // It throws if more than one row matches.
                        var result = all.Include(x => x.OrderHistoryLines).SingleOrDefault();
                        if (result == null)
                        {
                            return this.NotFound();
                        }
                        // Children are looked up in their own repository, so keys with no matching
                        // row are skipped silently. The Contains test stops repeated keys, or
                        // already linked children, from being added twice. For example, keys {A,
                        // B} where A is already linked and B does not exist add nothing and still
                        // return 204.
                        foreach (var relatedItem in UnitOfWork.GetRepository<OrderHistoryLine>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            if (!result.OrderHistoryLines.Contains(relatedItem))
                            {
                                result.OrderHistoryLines.Add(relatedItem);
                            }
                        }
                        break;
                    }
                case "orderhistorypromotions":
                {
                        if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryPromotions").CanEdit)
                        {
                            return StatusCode(HttpStatusCode.Forbidden);
                        }
                        // Same load, 404 and add-if-missing steps as the lines case, applied to
                        // promotions.
                        var result = all.Include(x => x.OrderHistoryPromotions).SingleOrDefault();
                        if (result == null)
                        {
                            return this.NotFound();
                        }
                        foreach (var relatedItem in UnitOfWork.GetRepository<OrderHistoryPromotion>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            if (!result.OrderHistoryPromotions.Contains(relatedItem))
                            {
                                result.OrderHistoryPromotions.Add(relatedItem);
                            }
                        }
                        break;
                    }
                case "orderhistorytaxes":
                {
                        if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryTaxes").CanEdit)
                        {
                            return StatusCode(HttpStatusCode.Forbidden);
                        }
                        // Same steps again, applied to taxes.
                        var result = all.Include(x => x.OrderHistoryTaxes).SingleOrDefault();
                        if (result == null)
                        {
                            return this.NotFound();
                        }
                        foreach (var relatedItem in UnitOfWork.GetRepository<OrderHistoryTax>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            if (!result.OrderHistoryTaxes.Contains(relatedItem))
                            {
                                result.OrderHistoryTaxes.Add(relatedItem);
                            }
                        }
                        break;
                    }
                case "customproperties":
                    {
                        if (!this.GetPropertyDefinition("OrderHistory", "CustomProperties").CanEdit)
                        {
                            return StatusCode(HttpStatusCode.Forbidden);
                        }
                        // Same steps again, applied to custom properties.
                        var result = all.Include(x => x.CustomProperties).SingleOrDefault();
                        if (result == null)
                        {
                            return this.NotFound();
                        }
                        foreach (var relatedItem in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            if (!result.CustomProperties.Contains(relatedItem))
                            {
                                result.CustomProperties.Add(relatedItem);
                            }
                        }
                        break;
                    }
                // An unrecognised navigation name returns 501 before Save. Nothing is persisted
                // and PostCreateRef is not called.
                default:
                {
                        return StatusCode(HttpStatusCode.NotImplemented);
                    }
            }

            // Save is reached only when a case ran to its break; every early return skips it.
            // PostCreateRef follows Save, so it runs only after the changes were committed.
            UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// The reverse of CreateRef. It has no verb attribute and calls no pre or post hooks around
        /// the change.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is lazy here too, so a malformed key throws only when the filter below first
            // enumerates relatedKeys.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var all = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "orderhistorylines":
                {
                        if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryLines").CanEdit)
                        {
                            return StatusCode(HttpStatusCode.Forbidden);
                        }
                        var result = all.Include(x => x.OrderHistoryLines).SingleOrDefault();
                        if (result == null)
                        {
                            return this.NotFound();
                        }
                        // The filter runs over the loaded collection, not the repository, so keys
                        // that are not linked to this parent are ignored. ToList takes a snapshot
                        // first, because removing items while enumerating the same collection
                        // would throw.
                        foreach (var relatedItem in result.OrderHistoryLines.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        {
                            result.OrderHistoryLines.Remove(relatedItem);
                        }
                        break;
                    }
                case "orderhistorypromotions":
                {
                        if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryPromotions").CanEdit)
                        {
                            return StatusCode(HttpStatusCode.Forbidden);
                        }
                        var result = all.Include(x => x.OrderHistoryPromotions).SingleOrDefault();
                        if (result == null)
                        {
                            return this.NotFound();
                        }
                        // Promotions are unlinked the same way, from a snapshot of the matching
                        // items.
                        foreach (var relatedItem in result.OrderHistoryPromotions.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        {
                            result.OrderHistoryPromotions.Remove(relatedItem);
                        }
                        break;
                    }
                case "orderhistorytaxes":
                {
                        if (!this.GetPropertyDefinition("OrderHistory", "OrderHistoryTaxes").CanEdit)
                        {
                            return StatusCode(HttpStatusCode.Forbidden);
                        }
                        var result = all.Include(x => x.OrderHistoryTaxes).SingleOrDefault();
                        if (result == null)
                        {
                            return this.NotFound();
                        }
                        // Taxes are unlinked the same way, from a snapshot of the matching items.
                        foreach (var relatedItem in result.OrderHistoryTaxes.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        {
                            result.OrderHistoryTaxes.Remove(relatedItem);
                        }
                        break;
                    }
                case "customproperties":
                    {
                        if (!this.GetPropertyDefinition("OrderHistory", "CustomProperties").CanEdit)
                        {
                            return StatusCode(HttpStatusCode.Forbidden);
                        }
                        var result = all.Include(x => x.CustomProperties).SingleOrDefault();
                        if (result == null)
                        {
                            return this.NotFound();
                        }
                        // Custom properties are unlinked the same way, from a snapshot of the
                        // matching items.
                        foreach (var relatedItem in result.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        {
                            result.CustomProperties.Remove(relatedItem);
                        }
                        break;
                    }
                // Unknown navigation names return 501 and leave the unit of work unsaved.
                default:
                {
                        return StatusCode(HttpStatusCode.NotImplemented);
                    }
            }

            // Commits and returns 204 even when no key matched a linked child and nothing was
            // removed.
            UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
