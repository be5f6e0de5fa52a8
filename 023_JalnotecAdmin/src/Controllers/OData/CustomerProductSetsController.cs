/*
 * Exposes customer product sets over OData. It offers delete and archive routes that take lists of
 * ids, read access to a set's products and custom properties, and endpoints that add or remove
 * links between a set and those entities. Each navigation endpoint first checks the property
 * definition for view or edit rights and answers 403 when refused. Link changes load the set with
 * the related collection included and change it in memory. They are persisted by a single
 * UnitOfWork.Save after the switch, so any early return leaves the stored links as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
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

namespace Jalnotec.Admin.Controllers.OData
{
    /// <summary>
    /// Derives from ODataArchivableController, which supplies the Archive call used below;
    /// Repository and UnitOfWork also come from the base class.
    /// </summary>
    [ODataRoutePrefix("customerproductsets")]
    [AdminApiAuthorization(typeof(CustomerProductSet))]
    public class CustomerProductSetsController : ODataArchivableController<CustomerProductSet>
    {
        public CustomerProductSetsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            // The inherited Archive gets an empty parameter set, so only the ids from the query
            // string decide what is archived.
            var odataActionParameters = new ODataActionParameters();
            return this.Archive(ids, odataActionParameters);
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetProducts([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // A refused view right returns 403 before any query is built.
            if (!GetPropertyDefinition("CustomerProductSet", "Products").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filters to the one set and flattens its products, so an unknown key gives an empty
            // list rather than 404.
            var results = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products);
            // A null filter or Include returns every product. Only passes true to Archived, and
            // any other value passes false.
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.Include)
            {
                results = results.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.Only);
            }

            return this.Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/products({productKey})")]
        public IHttpActionResult GetProduct(Guid key, Guid productKey)
        {
            if (!GetPropertyDefinition("CustomerProductSet", "Products").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult makes the response one product rather than a collection. The product
            // must belong to set key, so a product id from another set matches nothing.
            return this.Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products.Where(p => p.Id == productKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("CustomerProductSet", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // As with products, an unknown key yields an empty collection.
            var results = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("CustomerProductSet", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so Guid.Parse runs each time relatedKeys is enumerated. A
            // malformed string throws FormatException at that point, not on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // PreCreateRef receives the navigation name as sent, before the case-insensitive match
            // and before any edit-permission check.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var outerQuery = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Matching ignores case, so "Products" and "products" take the same branch. Any other
            // name returns 501 before anything is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "products":
                    if (!GetPropertyDefinition("CustomerProductSet", "Products").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loads the set with its products included, so Contains and Add see the
                    // current links. A null result means no set has this key.
                    var products = outerQuery.Include(x => x.Products).SingleOrDefault();
                    if (products == null)
                    {
                        return NotFound();
                    }

                    // Keys with no matching product are skipped silently. Sending [A, B] where
                    // only A exists links A and still returns 204.
                    foreach (var relatedProduct in UnitOfWork.GetRepository<Product>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Skips products already linked, so repeating the same request leaves the
                        // links unchanged.
                        if (!products.Products.Contains(relatedProduct))
                        {
                            products.Products.Add(relatedProduct);
                        }
                    }
                    break;
                case "customproperties":
                    if (!GetPropertyDefinition("CustomerProductSet", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var customproperties = outerQuery.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customproperties == null)
                    {
                        return NotFound();
                    }

                    // Same rules as the products branch: unknown keys are ignored and existing
                    // links are not added twice.
                    foreach (var relatedProduct in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!customproperties.CustomProperties.Contains(relatedProduct))
                        {
                            customproperties.CustomProperties.Add(relatedProduct);
                        }
                    }
                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // One save commits whichever branch ran. The Forbidden and NotFound returns inside the
            // switch exit before reaching it.
            UnitOfWork.Save();
            // PostCreateRef runs only once the save has completed.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Unlike CreateRef, no pre or post hook is called around the removal.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var outerQuery = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "products":
                    if (!GetPropertyDefinition("CustomerProductSet", "Products").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var products = outerQuery.Include(x => x.Products).SingleOrDefault();
                    if (products == null)
                    {
                        return NotFound();
                    }

                    // ToList takes a snapshot, so the loop removes from the collection without
                    // enumerating it at the same time. Keys that are not linked to this set are
                    // ignored.
                    foreach (var relatedProduct in products.Products.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        products.Products.Remove(relatedProduct);
                    }
                    break;
                case "customproperties":
                    if (!GetPropertyDefinition("CustomerProductSet", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var customproperties = outerQuery.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customproperties == null)
                    {
                        return NotFound();
                    }

                    // Same snapshot-then-remove pattern for custom properties.
                    foreach (var relatedProduct in customproperties.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        customproperties.CustomProperties.Remove(relatedProduct);
                    }
                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();
            // 204 is returned even when no key matched a link and nothing was removed.
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
