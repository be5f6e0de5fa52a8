/*
 * Serves ShippingRestriction entities through the admin OData API on top of the archivable base
 * controller. It adds two plain DELETE routes that take id lists for bulk archive and delete, read
 * endpoints for each restriction's CustomProperties collection, and ref endpoints that link or
 * unlink existing custom properties. Every custom-property action first checks the
 * ShippingRestriction CustomProperties property definition, using CanView for reads and CanEdit
 * for link changes, and answers 403 when access is denied. Link changes load the restriction with
 * CustomProperties expanded, change that collection in memory and then persist it with a single
 * UnitOfWork.SaveAsync call, so an early return writes nothing.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using System.Web.Http;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [ODataRoutePrefix("shippingrestrictions")]
    [AdminApiAuthorization(typeof(ShippingRestriction))]
    public class ShippingRestrictionsController : ODataArchivableController<ShippingRestriction>
    {
        public ShippingRestrictionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// The ids bind from repeated query parameters such as ?ids=a&amp;ids=b, and an empty
        /// ODataActionParameters is passed so the base Archive receives no extra options.
        /// </summary>
        [HttpDelete]
        [Route("api/v1/admin/shippingrestrictions/archive")]
        public virtual async Task<IHttpActionResult> ArchiveRoute([FromUri] Guid[] ids)
        {
            return await this.Archive(ids, new ODataActionParameters());
        }

        [HttpDelete]
        [Route("api/v1/admin/shippingrestrictions/delete")]
        public virtual async Task<IHttpActionResult> DeleteRoute([FromUri] Guid[] ids)
        {
            return await this.Delete(ids);
        }
        
        /// <summary>
        /// The query is returned without being executed, so the query attribute can add the
        /// client's OData options before it runs; an unknown key gives an empty set, not a 404 from
        /// this method.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("ShippingRestriction", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var results = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("ShippingRestriction", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys filter the same query, so a property that exists but belongs to another
            // restriction matches nothing, and SingleResult carries that empty result.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public async Task<IHttpActionResult> CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so a malformed string throws FormatException only when
            // relatedKeys is first enumerated, which happens after the permission and existence
            // checks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            ShippingRestriction entity;

            // Only "customproperties" is handled, matched case-insensitively; any other name
            // returns 501 before SaveAsync is reached.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("ShippingRestriction", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Expanding loads the current links, so the Contains check below compares
                    // against what is already attached.
                    entity = query.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Only custom properties that exist are fetched, so unknown ids are dropped
                    // without error and already linked ones are skipped. For example, a body [A,
                    // B] where A is linked and B does not exist changes nothing and still returns
                    // 204.
                    var relatedPropertiesCustomProperties =
                        this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedProperty in relatedPropertiesCustomProperties)
                    {
                        if (!entity.CustomProperties.Contains(relatedProperty))
                        {
                            entity.CustomProperties.Add(relatedProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            await this.UnitOfWork.SaveAsync();

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public async Task<IHttpActionResult> DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("ShippingRestriction", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // ToList takes a copy of the matches before removal, because removing items
                    // while enumerating a live query over the same collection would break the
                    // enumeration. Ids that are not currently linked are ignored.
                    var relatedPropertiesCustomProperties = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var relatedProperty in relatedPropertiesCustomProperties)
                    {
                        entity.CustomProperties.Remove(relatedProperty);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            await this.UnitOfWork.SaveAsync();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
