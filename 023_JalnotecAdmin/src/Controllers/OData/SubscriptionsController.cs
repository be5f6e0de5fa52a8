/*
 * Exposes subscriptions over OData with bulk archive and delete by id, plus reads of a
 * subscription's customer orders, subscription lines and custom properties. It also handles $ref
 * requests that add or remove links in those three collections. Every navigation read or link
 * change checks the matching Subscription property definition first: CanView for reads, CanEdit
 * for link changes. A failed check answers 403 before the subscription is loaded. CreateRef and
 * DeleteRef share one shape: lowercase the navigation name, pick a branch, load the subscription
 * with that collection, edit it and save once, while unknown names return 501 without saving.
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
    [ODataRoutePrefix("subscriptions")]
    [AdminApiAuthorization(typeof(Data.Entities.Subscription))]
    public class SubscriptionsController : ODataArchivableController<Data.Entities.Subscription>
    {
        public SubscriptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
          : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Archiving is routed through an HTTP DELETE on "archive". Ids come from the query string,
        /// and an empty ODataActionParameters is passed, so the base Archive receives no extra
        /// action parameters.
        /// </summary>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri]Guid[] ids)
        {
            return Archive(ids, new ODataActionParameters());
        }

        /// <summary>
        /// Deletion has its own "delete" route beside archive, with ids bound from the query string
        /// in the same way.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            return Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomerOrders([FromODataUri]Guid key)
        {
            // Permission is checked on the property definition, not on the subscription row, so a
            // refused caller gets 403 whether or not the key exists.
            if (!GetPropertyDefinition("Subscription", "CustomerOrders").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Returned as an unexecuted query. A missing subscription yields an empty list, not
            // 404.
            var customerOrders = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomerOrders);
            return Ok(customerOrders);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customerorders({customerorderKey})")]
        public IHttpActionResult GetCustomerOrder(Guid key, Guid customerorderKey)
        {
            if (!GetPropertyDefinition("Subscription", "CustomerOrders").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so the order must belong to this subscription. SingleResult
            // marks the answer as one entity, and it is empty when either key misses.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomerOrders.Where(p => p.Id == customerorderKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetSubscriptionLines([FromODataUri]Guid key)
        {
            if (!GetPropertyDefinition("Subscription", "SubscriptionLines").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var subscriptionLines = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.SubscriptionLines);
            return Ok(subscriptionLines);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/subscriptionlines({subscriptionlineKey})")]
        public IHttpActionResult GetSubscriptionLine(Guid key, Guid subscriptionlineKey)
        {
            if (!GetPropertyDefinition("Subscription", "SubscriptionLines").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Returns the line only when it belongs to the given subscription. A line id from
            // another subscription gives an empty single result.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.SubscriptionLines.Where(p => p.Id == subscriptionlineKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            if (!GetPropertyDefinition("Subscription", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // CustomProperties has its own definition check, so a caller may be allowed to see
            // orders or lines yet be refused custom properties.
            var customProperties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(customProperties);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("Subscription", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Each enumeration of relatedKeys reparses the strings, so a bad Guid throws
            // FormatException at the first enumeration, not on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Runs before the branch's CanEdit check and the existence check, so it is invoked
            // even when the request later returns 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            // Built once and reused by whichever branch runs. Each branch adds its own Include for
            // the collection it changes.
            var query = Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lowercasing makes the match case-insensitive, so "SubscriptionLines" reaches the
            // "subscriptionlines" branch.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customerorders": 
                {
                    if (!GetPropertyDefinition("Subscription", "CustomerOrders").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // SingleOrDefault gives null for an unknown key, which is answered with 404
                    // below. The Contains test further down runs against the collection as loaded
                    // here.
                    var entity = query.Include(x => x.CustomerOrders).SingleOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }

                    // Only ids that match a CustomerOrder row are linked, and orders already
                    // present are skipped, so repeating the same request adds nothing new.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<CustomerOrder>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!entity.CustomerOrders.Contains(relatedEntity))
                        {
                            entity.CustomerOrders.Add(relatedEntity);
                        }
                    }
                    break;
                }

                case "subscriptionlines": 
                {
                    if (!GetPropertyDefinition("Subscription", "SubscriptionLines").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Include(x => x.SubscriptionLines).SingleOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }

                    // Example: L1 is already linked and the body is ["L1","L2","X"], where X has
                    // no row. L1 is skipped, X is ignored, L2 is added, and the response is 204.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<SubscriptionLine>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!entity.SubscriptionLines.Contains(relatedEntity))
                        {
                            entity.SubscriptionLines.Add(relatedEntity);
                        }
                    }
                    break;
                }

                case "customproperties": 
                {
                    if (!GetPropertyDefinition("Subscription", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedEntity in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!entity.CustomProperties.Contains(relatedEntity))
                        {
                            entity.CustomProperties.Add(relatedEntity);
                        }
                    }
                    break;
                }

                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only after a branch passes its checks. The single Save persists the
            // additions for that one collection.
            UnitOfWork.Save();

            // Receives the same keys, parsed again, and runs only if Save returns without
            // throwing.
            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks items from one of the three collections. Unlike CreateRef it calls no pre or
        /// post hook, and keys are parsed only when the chosen branch filters the loaded
        /// collection.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var query = Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customerorders": 
                {
                    if (!GetPropertyDefinition("Subscription", "CustomerOrders").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Include(x => x.CustomerOrders).SingleOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }

                    // ToList copies the matches before removal so the loop does not modify
                    // CustomerOrders while iterating it. Orders not linked to this subscription
                    // are ignored.
                    foreach (var relatedEntity in entity.CustomerOrders.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.CustomerOrders.Remove(relatedEntity);
                    }
                    break;
                }

                case "subscriptionlines": 
                {
                    if (!GetPropertyDefinition("Subscription", "SubscriptionLines").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Include(x => x.SubscriptionLines).SingleOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedEntity in entity.SubscriptionLines.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.SubscriptionLines.Remove(relatedEntity);
                    }
                    break;
                }

                case "customproperties": 
                {
                    if (!GetPropertyDefinition("Subscription", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.CustomProperties.Remove(relatedEntity);
                    }
                    break;
                }

                default:
                    // Unknown names return 501 before Save, so the data is left untouched.
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // One Save per request, after all removals in the chosen branch.
            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
