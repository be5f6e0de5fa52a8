/*
 * Serves OData endpoints for order status mappings that list a mapping's custom properties and add
 * or remove links to them through the base controller's repository and unit of work. Reads are
 * gated by the CustomProperties view permission and link changes by the edit permission. Link
 * changes are made on the loaded mapping's CustomProperties collection and saved once at the end,
 * so a forbidden, missing or unsupported request writes nothing.
 */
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

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("orderstatusmappings")]
    [Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(OrderStatusMapping))]
    public class OrderStatusMappingsController : ODataBaseController<OrderStatusMapping>
    {
        public OrderStatusMappingsController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider
        ) : base(unitOfWorkFactory, entityDefinitionProvider) { }

        /// <summary>
        /// Binds the ids from the query string and delegates the bulk delete to the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            if (!this.GetPropertyDefinition("OrderStatusMapping", "CustomProperties").CanView)
                return this.StatusCode(HttpStatusCode.Forbidden);

            // A key that matches no mapping returns an empty set, not 404.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(System.Guid key, System.Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("OrderStatusMapping", "CustomProperties").CanView)
                return this.StatusCode(HttpStatusCode.Forbidden);

            // Both the mapping key and the custom property id must match. The query is wrapped as
            // a single result whether or not a row exists.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred until relatedKeys is enumerated, so a bad GUID string throws
            // FormatException later, inside the hook or the query, not on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Called before the permission and NotFound checks, so it runs even when the request
            // is later refused.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var query = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Case-insensitive match on the navigation name. Any name other than customproperties
            // gives 501.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("OrderStatusMapping", "CustomProperties").CanEdit)
                        return this.StatusCode(HttpStatusCode.Forbidden);

                    // Null for an unknown key leads to 404. More than one matching row would
                    // throw.
                    var orderStatusMapping = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (orderStatusMapping == null)
                        return this.NotFound();
            
                    // Requested ids without a CustomProperty row are dropped without error, and
                    // properties already linked are not added again.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!orderStatusMapping.CustomProperties.Contains(relatedEntity))
                            orderStatusMapping.CustomProperties.Add(relatedEntity);
                    }
                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Only the customproperties case gets here, since every other branch returns first.
            UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // This method has no pre or post hook, unlike CreateRef.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("OrderStatusMapping", "CustomProperties").CanEdit)
                        return this.StatusCode(HttpStatusCode.Forbidden);

                    var orderStatusMapping = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (orderStatusMapping == null)
                        return this.NotFound();
            
                    // The matches are copied with ToList before removal, since changing the
                    // collection during enumeration throws. Ids not currently linked have no
                    // effect.
                    foreach (var relatedEntity in orderStatusMapping.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        orderStatusMapping.CustomProperties.Remove(relatedEntity);
                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
