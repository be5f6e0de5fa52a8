/*
 * Serves the admin OData endpoints for customer restriction groups: reading a group's linked
 * products and custom properties, and adding or removing those links. Every navigation action
 * first checks the "CustomerRestrictionGroup" property definition (CanView for reads, CanEdit for
 * link changes) and returns 403 before touching data. Reads stay as queries, filtered by the group
 * key. Link changes load one group with the affected collection expanded, change that collection
 * in memory, and commit once through the unit of work.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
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
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [ODataRoutePrefix("customerrestrictiongroups")]
    [AdminApiAuthorization(typeof(CustomerRestrictionGroup))]
    public class CustomerRestrictionGroupsController : ODataBaseController<CustomerRestrictionGroup>
    {
        public CustomerRestrictionGroupsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) 
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Bulk delete on a fixed route, with ids read from the query string; the result is
        /// whatever the inherited Delete returns.
        /// </summary>
        [HttpDelete]
        [Route("api/v1/admin/customerrestrictiongroups/delete")]
        public virtual async Task<IHttpActionResult> DeleteRoute([FromUri] Guid[] ids)
        {
            return await this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetProducts([FromODataUri]Guid key, [FromUri]ArchiveFilter? archiveFilter = null)
        {
            if (!this.GetPropertyDefinition("CustomerRestrictionGroup", "Products").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is not run here. An unknown group key gives an empty collection, not a
            // 404.
            var products = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products);
            // A null filter or NoFilter leaves products unfiltered. ArchivedOnly passes true to
            // Archived, and any other value passes false; for example, ArchivedOnly gives
            // Archived(true).
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.NoFilter)
            {
                products = products.Archived(archiveFilter == ArchiveFilter.ArchivedOnly);
            }

            return this.Ok(products);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/products({productKey})")]
        public IHttpActionResult GetProduct(Guid key, Guid productKey)
        {
            if (!this.GetPropertyDefinition("CustomerRestrictionGroup", "Products").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // This yields zero or one product, and only if the product is linked to this group. A
            // product that exists but belongs to another group is not returned.
            var product = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.Products.Where(p => p.Id == productKey));

            // SingleResult hands the zero-or-one query to the query attribute instead of running
            // it here.
            return this.Ok(SingleResult.Create(product));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            if (!this.GetPropertyDefinition("CustomerRestrictionGroup", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Unlike GetProducts, custom properties take no archive filter.
            var customProperties = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(customProperties);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("CustomerRestrictionGroup", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var customProperty = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));

            return this.Ok(SingleResult.Create(customProperty));
        }

        [AcceptVerbs("POST", "PUT")]
        public async Task<IHttpActionResult> CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so Guid.Parse runs only when relatedKeys is enumerated inside
            // the lookup query. A malformed id therefore throws after the permission and existence
            // checks, and a null body throws at once.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // This query is shared by both cases, and each case adds its own Expand so only the
            // needed collection is loaded.
            var dbSet = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Matching is case-insensitive, so "Products" and "products" both reach the first
            // case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "products":
                {
                    if (!this.GetPropertyDefinition("CustomerRestrictionGroup", "Products").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Returns null when no group has the key, which becomes a 404 below.
                    var entity = dbSet.Expand(x => x.Products).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Ids that match no product are skipped silently rather than reported.
                    var relatedItems = this.UnitOfWork.GetRepository<Product>().GetTable()
                        .Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        // Products already in the collection are not added again, so repeating the
                        // same ids does not add duplicates to the collection.
                        if (!entity.Products.Contains(relatedItem))
                        {
                            entity.Products.Add(relatedItem);
                        }
                    }

                    break;
                }

                case "customproperties":
                {
                    if (!this.GetPropertyDefinition("CustomerRestrictionGroup", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = dbSet.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    var relatedItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable()
                        .Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!entity.CustomProperties.Contains(relatedItem))
                        {
                            entity.CustomProperties.Add(relatedItem);
                        }
                    }

                    break;
                }

                // An unsupported navigation name returns 501 before anything is saved.
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Only the two break paths reach this single save, so each request commits at most one
            // collection change.
            await this.UnitOfWork.SaveAsync();

            // Returns 204 even when none of the ids matched anything.
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Mirrors CreateRef, but the ids are matched against the group's own loaded collection
        /// rather than the related table.
        /// </summary>
        public async Task<IHttpActionResult> DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var dbSet = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "products":
                {
                    if (!this.GetPropertyDefinition("CustomerRestrictionGroup", "Products").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = dbSet.Expand(x => x.Products).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first, because removing from entity.Products while
                    // still enumerating a Where over it would invalidate the enumerator.
                    var relatedItems = entity.Products.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var relatedItem in relatedItems)
                    {
                        // This removes only the link from the group's collection; ids that are not
                        // linked are ignored.
                        entity.Products.Remove(relatedItem);
                    }

                    break;
                }

                case "customproperties":
                {
                    if (!this.GetPropertyDefinition("CustomerRestrictionGroup", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = dbSet.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Same copy-then-remove order as for products, for the same enumeration
                    // reason.
                    var relatedItems = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var relatedItem in relatedItems)
                    {
                        entity.CustomProperties.Remove(relatedItem);
                    }

                    break;
                }

                default:
                    // An unknown navigation name returns 501 before any save, as in CreateRef.
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Commits all removals in one save after the switch.
            await this.UnitOfWork.SaveAsync();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
