/*
 * Serves the admin OData endpoints for dealers: bulk delete, reading four dealer collections
 * (categories, products, websites, custom properties) whole or one item at a time, and adding or
 * removing links to existing items. Each read or link action first checks the matching Dealer
 * property definition, CanView for reads and CanEdit for link changes, and returns 403 when it is
 * not allowed. Reads build a query from the repository table filtered to the dealer key and hand
 * it back without materializing it here. Link changes load the dealer with the one collection
 * included, change that collection in memory, then save once through the unit of work. PrePost
 * gives a new dealer its own content manager when none is referenced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;

    /// <summary>
    /// Every route below sits under the dealers prefix; the per-collection permission checks inside
    /// the actions apply on top of this class-level authorization attribute.
    /// </summary>
    [ODataRoutePrefix("dealers")]
    [Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(Dealer))]
    public class DealersController : ODataBaseController<Dealer>
    {
        /// <summary>
        /// The definition provider arrives wrapped in Lazy, so it is not built until the base class
        /// first reads its Value.
        /// </summary>
        public DealersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [ODataExtensions.SecureEnableQuery]
        public IHttpActionResult GetCategories([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // The check is on the Categories property of Dealer, not on the Dealer type, so a user
            // may see dealers but still get 403 here.
            if (!this.GetPropertyDefinition("Dealer", "Categories").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown dealer key gives an empty set with status 200, not 404, because the
            // filter simply matches no rows.
            var result = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.Categories);

            // A null filter or IncludeArchived leaves the set unfiltered; ArchivedOnly calls
            // Archived(true) and any other value calls Archived(false), e.g.
            // ?archiveFilter=ArchivedOnly keeps only archived categories.
            if (archiveFilter.HasValue && archiveFilter != ArchiveFilter.IncludeArchived)
            {
                result = result.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.ArchivedOnly);
            }

            return Content(HttpStatusCode.OK, result);
        }

        [ODataExtensions.SecureEnableQuery]
        [ODataRoute("({key})/categories({categoryKey})")]
        public IHttpActionResult GetCategory(Guid key, Guid categoryKey)
        {
            if (!this.GetPropertyDefinition("Dealer", "Categories").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // The category key is looked up inside this dealer's own Categories, so a category
            // that exists but is not linked to the dealer yields an empty SingleResult.
            return Content(HttpStatusCode.OK, SingleResult.Create(this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.Categories.Where(p => p.Id == categoryKey)))
            );
        }

        [ODataExtensions.SecureEnableQuery]
        public IHttpActionResult GetProducts([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // Same shape as GetCategories, gated on the Products property instead.
            if (!this.GetPropertyDefinition("Dealer", "Products").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var result = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.Products);

            if (archiveFilter.HasValue && archiveFilter != ArchiveFilter.IncludeArchived)
            {
                result = result.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.ArchivedOnly);
            }

            return Content(HttpStatusCode.OK, result);
        }

        [ODataExtensions.SecureEnableQuery]
        [ODataRoute("({key})/products({productKey})")]
        public IHttpActionResult GetProduct(Guid key, Guid productKey)
        {
            if (!this.GetPropertyDefinition("Dealer", "Products").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Scoped the same way as GetCategory: the product must be linked to this dealer to be
            // returned.
            return Content(HttpStatusCode.OK, SingleResult.Create(this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.Products.Where(p => p.Id == productKey)))
            );
        }

        [ODataExtensions.SecureEnableQuery]
        public IHttpActionResult GetWebsites([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // Same shape as GetCategories, gated on the Websites property.
            if (!this.GetPropertyDefinition("Dealer", "Websites").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var result = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.Websites);

            if (archiveFilter.HasValue && archiveFilter != ArchiveFilter.IncludeArchived)
            {
                result = result.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.ArchivedOnly);
            }

            return Content(HttpStatusCode.OK, result);
        }

        [ODataExtensions.SecureEnableQuery]
        [ODataRoute("({key})/websites({websiteKey})")]
        public IHttpActionResult GetWebsite(Guid key, Guid websiteKey)
        {
            if (!this.GetPropertyDefinition("Dealer", "Websites").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            return Content(HttpStatusCode.OK, SingleResult.Create(this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.Websites.Where(p => p.Id == websiteKey)))
            );
        }

        [ODataExtensions.SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Unlike the other three collections, custom properties take no archive filter, so
            // every linked custom property is returned.
            if (!this.GetPropertyDefinition("Dealer", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var result = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);

            return Content(HttpStatusCode.OK, result);
        }

        [ODataExtensions.SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("Dealer", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // The custom property must be linked to this dealer to appear in the result.
            return Content(HttpStatusCode.OK, SingleResult.Create(this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)))
            );
        }

        /// <summary>
        /// Adds links from the dealer to existing items; the body is a list of key strings and the
        /// collection name comes from the route.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The parse is deferred: each enumeration of relatedKeys parses again, so a malformed
            // string throws FormatException at whichever step first enumerates it, and a null body
            // makes Select throw ArgumentNullException at once.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // PreCreateRef runs before the permission and existence checks, so it is called even
            // for requests that then end in 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The collection name is matched without regard to case; any other name returns 501
            // and nothing is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "categories":
                    if (!this.GetPropertyDefinition("Dealer", "Categories").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Including Categories loads the links already stored, so the Contains check
                    // below compares against the real current set.
                    var entity = query.Include(x => x.Categories).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Keys with no matching category are skipped silently, and a key sent twice
                    // still matches one row, so it is linked once.
                    var relatedObject1 = this.UnitOfWork.GetRepository<Category>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var item in relatedObject1)
                    {
                        // Already-linked items are skipped, so repeating the same request adds
                        // nothing new.
                        if (!entity.Categories.Contains(item))
                        {
                            entity.Categories.Add(item);
                        }
                    }
                    break;
                case "products":
                    if (!this.GetPropertyDefinition("Dealer", "Products").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Same load, lookup and skip steps as the categories branch, for products.
                    var entity2 = query.Include(x => x.Products).SingleOrDefault();
                    if (entity2 == null)
                    {
                        return this.NotFound();
                    }

                    var relatedObject2 = this.UnitOfWork.GetRepository<Product>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var item in relatedObject2)
                    {
                        if (!entity2.Products.Contains(item))
                        {
                            entity2.Products.Add(item);
                        }
                    }
                    break;
                case "websites":
                    if (!this.GetPropertyDefinition("Dealer", "Websites").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Same steps again for websites; keys that match no website are ignored.
                    var entity3 = query.Include(x => x.Websites).SingleOrDefault();
                    if (entity3 == null)
                    {
                        return this.NotFound();
                    }

                    var relatedObject3 = this.UnitOfWork.GetRepository<Website>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var item in relatedObject3)
                    {
                        if (!entity3.Websites.Contains(item))
                        {
                            entity3.Websites.Add(item);
                        }
                    }
                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("Dealer", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Same steps for custom properties, checked against CanEdit rather than
                    // CanView.
                    var entity4 = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity4 == null)
                    {
                        return this.NotFound();
                    }

                    var relatedObject4 = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var item in relatedObject4)
                    {
                        if (!entity4.CustomProperties.Contains(item))
                        {
                            entity4.CustomProperties.Add(item);
                        }
                    }
                    break;
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // The one save commits whichever branch ran; PostCreateRef runs only after the save
            // returns, and success is reported as 204 with no body.
            this.UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Removes links without deleting the linked items themselves; unlike CreateRef it calls no
        /// pre or post hooks.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody]  IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred here too, so a bad key string fails inside the Contains filter
            // below, after the permission and existence checks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "categories":
                    if (!this.GetPropertyDefinition("Dealer", "Categories").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Include(x => x.Categories).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // ToList takes a snapshot first, because removing items from the collection
                    // while it is still being enumerated would change it during iteration; keys
                    // that are not linked are ignored.
                    foreach (var item in entity.Categories.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.Categories.Remove(item);
                    }
                    break;
                case "products":
                    if (!this.GetPropertyDefinition("Dealer", "Products").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity2 = query.Include(x => x.Products).SingleOrDefault();
                    if (entity2 == null)
                    {
                        return this.NotFound();
                    }

                    // Same snapshot-then-remove step for products.
                    foreach (var item in entity2.Products.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity2.Products.Remove(item);
                    }
                    break;
                case "websites":
                    if (!this.GetPropertyDefinition("Dealer", "Websites").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity3 = query.Include(x => x.Websites).SingleOrDefault();
                    if (entity3 == null)
                    {
                        return this.NotFound();
                    }

                    // Same snapshot-then-remove step for websites.
                    foreach (var item in entity3.Websites.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity3.Websites.Remove(item);
                    }
                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("Dealer", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity4 = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity4 == null)
                    {
                        return this.NotFound();
                    }

                    // Same snapshot-then-remove step for custom properties.
                    foreach (var item in entity4.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity4.CustomProperties.Remove(item);
                    }
                    break;
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save runs even when no key matched, and the reply is 204 either way.
            this.UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Runs before a new dealer is stored. A dealer posted with no ContentManagerId, or with
        /// Guid.Empty, gets a new ContentManager named Dealer.
        /// </summary>
        protected override void PrePost(Dealer entity)
        {
            // Any ContentManager object already on the entity is replaced whenever the id is
            // missing or empty.
            if (!entity.ContentManagerId.HasValue || entity.ContentManagerId == Guid.Empty)
            {
                entity.ContentManager = new ContentManager { Name = "Dealer" };
            }
        }
    }
}
