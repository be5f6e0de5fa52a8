/*
 * Serves admin OData endpoints for AttributeValue entities. It lists the values that apply to a
 * product through that product's categories. It reads the categories, products, badges and custom
 * properties linked to one value, either as a whole collection or as one item. It also adds or
 * removes those links. Every navigation read and every link change first asks the base class for a
 * property definition, and answers 403 when viewing or editing that property is not allowed. Read
 * actions return unexecuted IQueryable results. Link changes load the value with only the affected
 * collection included, change it in memory, and call UnitOfWork.Save once at the end.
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
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    
    /// <summary>
    /// Every route below is relative to the attributevalues prefix, and access to the whole
    /// controller is governed by the authorization attribute for AttributeValue.
    /// </summary>
    [ODataRoutePrefix("attributevalues")]
    [AdminApiAuthorization(typeof(AttributeValue))]
    public class AttributeValuesController : ODataArchivableController<AttributeValue>
    {
        /// <summary>
        /// This action sets explicit limits of expansion depth 4 and 1000 nodes, while the other
        /// query actions use the attribute without arguments.
        /// </summary>
        [SecureEnableQuery(MaxExpansionDepth=4, MaxNodeCount=1000)]
        [ODataRoute("forproduct(productId={productId})")]
        public virtual IHttpActionResult GetAttributeValuesAvailable([FromODataUri] Guid productId, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // Loads the product with its categories included and then projects their ids in
            // memory. An unknown productId makes First throw instead of producing a not-found
            // result. A product with no categories yields an empty list.
            List<Guid> categoryIds = (from p in UnitOfWork.GetRepository<Product>().GetTable().Include((Product p) => p.Categories)
                                      where p.Id == productId
                                      select p).First().Categories.Select((Category c) => c.Id).ToList();
            // Keeps a value when its attribute type is linked to at least one of the product's
            // categories. For example, a product in categories A and B gets values whose type is
            // attached to A, to B, or to both, and each value appears once. An empty id list
            // matches nothing.
            IQueryable<AttributeValue> queryable = from av in UnitOfWork.GetRepository<AttributeValue>().GetTable()
                                                   where av.AttributeType.CategoryAttributeTypes.Any((CategoryAttributeType c) => categoryIds.Contains(c.CategoryId))
                                                   select av;
            // A null filter or Both leaves archived and unarchived rows together. Archived passes
            // true to the Archived extension, and any other value passes false. The same pattern
            // repeats in GetCategories and GetProducts.
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.Both)
            {
                queryable = queryable.Archived(archiveFilter == ArchiveFilter.Archived);
            }
            return Ok(queryable);
        }
        
        /// <summary>
        /// Hands both dependencies to the base class, which supplies UnitOfWork, Repository and
        /// GetPropertyDefinition used throughout.
        /// </summary>
        public AttributeValuesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
        
        /// <summary>
        /// This exposes archiving as an HTTP DELETE. The ids are bound from the query string.
        /// </summary>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            // Delegates to the base Archive with an empty parameter set, so only the ids drive the
            // operation.
            return Archive(ids, new ODataActionParameters());
        }
        
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // Delegates to the base Delete with the query-string ids.
            return Delete(ids);
        }
        
        [SecureEnableQuery]
        public IHttpActionResult GetCategories([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // The permission check runs before any query is built, so a denied caller never
            // reaches the database through this action.
            if (!GetPropertyDefinition("AttributeValue", "Categories").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // Narrows to the single value and flattens its categories. An unknown key yields an
            // empty collection, not 404.
            IQueryable<Category> categories = Repository.GetTable().Where((AttributeValue o) => o.Id == key).SelectMany((AttributeValue o) => o.Categories);
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.Both)
            {
                categories = categories.Archived(archiveFilter == ArchiveFilter.Archived);
            }
            return Ok(categories);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/categories({categoryKey})")]
        public IHttpActionResult GetCategory(Guid key, Guid categoryKey)
        {
            if (!GetPropertyDefinition("AttributeValue", "Categories").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // Matches both keys, so a category that exists but is not linked to this value
            // produces an empty single result.
            return Ok(SingleResult.Create(Repository.GetTable().Where((AttributeValue o) => o.Id == key).SelectMany((AttributeValue o) => o.Categories.Where((Category p) => p.Id == categoryKey))));
        }
        
        [SecureEnableQuery]
        public IHttpActionResult GetProducts([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!GetPropertyDefinition("AttributeValue", "Products").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // This follows the same shape as GetCategories: an unknown key gives an empty product
            // set.
            IQueryable<Product> products = Repository.GetTable().Where((AttributeValue o) => o.Id == key).SelectMany((AttributeValue o) => o.Products);
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.Both)
            {
                products = products.Archived(archiveFilter == ArchiveFilter.Archived);
            }
            return Ok(products);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/products({productKey})")]
        public IHttpActionResult GetProduct(Guid key, Guid productKey)
        {
            if (!GetPropertyDefinition("AttributeValue", "Products").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // Only a product linked to this value can match productKey.
            return Ok(SingleResult.Create(Repository.GetTable().Where((AttributeValue o) => o.Id == key).SelectMany((AttributeValue o) => o.Products.Where((Product p) => p.Id == productKey))));
        }
        
        [SecureEnableQuery]
        public IHttpActionResult GetBadges([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("AttributeValue", "Badges").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // Badges take no archive filter, unlike categories and products, so every linked badge
            // is returned.
            return Ok(Repository.GetTable().Where((AttributeValue o) => o.Id == key).SelectMany((AttributeValue o) => o.Badges));
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/badges({badgeKey})")]
        public IHttpActionResult GetBadge(Guid key, Guid badgeKey)
        {
            if (!GetPropertyDefinition("AttributeValue", "Badges").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // Only a badge linked to this value can match badgeKey.
            return Ok(SingleResult.Create(Repository.GetTable().Where((AttributeValue o) => o.Id == key).SelectMany((AttributeValue o) => o.Badges.Where((Badge p) => p.Id == badgeKey))));
        }
        
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("AttributeValue", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // Custom properties are returned without archive filtering.
            return Ok(Repository.GetTable().Where((AttributeValue o) => o.Id == key).SelectMany((AttributeValue o) => o.CustomProperties));
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("AttributeValue", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            // Only a custom property linked to this value can match custompropertyKey.
            return Ok(SingleResult.Create(Repository.GetTable().Where((AttributeValue o) => o.Id == key).SelectMany((AttributeValue o) => o.CustomProperties.Where((CustomProperty p) => p.Id == custompropertyKey))));
        }
        
        /// <summary>
        /// Adds links from this value to existing related entities. POST and PUT behave the same
        /// way.
        /// </summary>
        [AcceptVerbs(new string[] { "POST", "PUT" })]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred: each enumeration of relatedKeys re-parses the strings. A
            // malformed key throws a FormatException wherever the sequence is first enumerated. A
            // null body makes Select throw at once.
            IEnumerable<Guid> relatedKeys = Enumerable.Select(relatedKeyStrings, Guid.Parse);
            // The pre-hook runs before the permission check and before the value is looked up, so
            // it sees requests that may still end in 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);
            // This query is not executed yet. Each case below adds its own Include so only the
            // collection being changed is loaded.
            IQueryable<AttributeValue> dataItemAsQueryable = Repository.GetTable().Where((AttributeValue x) => x.Id.Equals(key));
            // Matching is case-insensitive, so Categories and categories select the same branch.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "categories":
                {
                    if (!GetPropertyDefinition("AttributeValue", "Categories").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    // Including the current links is what lets the Contains check below see
                    // existing links. A missing value ends the request with 404 before anything is
                    // changed.
                    AttributeValue dataItem = dataItemAsQueryable.Include((AttributeValue x) => x.Categories).SingleOrDefault();
                    if (dataItem == null)
                    {
                        return NotFound();
                    }
                    // Only related ids that exist in the database are loaded, so unknown ids are
                    // skipped silently. Duplicate ids resolve to one entity.
                    foreach (Category category in UnitOfWork.GetRepository<Category>().GetTable().Where((Category x) => relatedKeys.Contains(x.Id)))
                    {
                        // Skips entities already linked, so repeating the same request leaves the
                        // collection unchanged.
                        if (!dataItem.Categories.Contains(category))
                        {
                            dataItem.Categories.Add(category);
                        }
                    }
                    break;
                }
                case "products":
                {
                    if (!GetPropertyDefinition("AttributeValue", "Products").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    AttributeValue dataItem = dataItemAsQueryable.Include((AttributeValue x) => x.Products).SingleOrDefault();
                    if (dataItem == null)
                    {
                        return NotFound();
                    }
                    foreach (Product product in UnitOfWork.GetRepository<Product>().GetTable().Where((Product x) => relatedKeys.Contains(x.Id)))
                    {
                        if (!dataItem.Products.Contains(product))
                        {
                            dataItem.Products.Add(product);
                        }
                    }
                    break;
                }
                case "badges":
                {
                    if (!GetPropertyDefinition("AttributeValue", "Badges").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    AttributeValue dataItem = dataItemAsQueryable.Include((AttributeValue x) => x.Badges).SingleOrDefault();
                    if (dataItem == null)
                    {
                        return NotFound();
                    }
                    foreach (Badge badge in UnitOfWork.GetRepository<Badge>().GetTable().Where((Badge x) => relatedKeys.Contains(x.Id)))
                    {
                        if (!dataItem.Badges.Contains(badge))
                        {
                            dataItem.Badges.Add(badge);
                        }
                    }
                    break;
                }
                case "customproperties":
                {
                    if (!GetPropertyDefinition("AttributeValue", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    AttributeValue dataItem = dataItemAsQueryable.Include((AttributeValue x) => x.CustomProperties).SingleOrDefault();
                    if (dataItem == null)
                    {
                        return NotFound();
                    }
                    foreach (CustomProperty customProperty in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where((CustomProperty x) => relatedKeys.Contains(x.Id)))
                    {
                        if (!dataItem.CustomProperties.Contains(customProperty))
                        {
                            dataItem.CustomProperties.Add(customProperty);
                        }
                    }
                    break;
                }
                default:
                    // An unsupported navigation name returns 501 before Save, so nothing is
                    // persisted and the post-hook is not called.
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            // One save commits whichever collection was changed.
            UnitOfWork.Save();
            // The post-hook runs only after Save has returned without throwing.
            PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }
        
        /// <summary>
        /// Removes links from this value. Unlike CreateRef, it has no pre- or post-hook and no
        /// AcceptVerbs attribute.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // As in CreateRef, parsing happens lazily on enumeration.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            IQueryable<AttributeValue> dataItemAsQueryable = Repository.GetTable().Where((AttributeValue x) => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "categories":
                {
                    if (!GetPropertyDefinition("AttributeValue", "Categories").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    // Removal works on the loaded collection, so including it is required. Without
                    // the include, no links would be found to remove.
                    AttributeValue dataItem = dataItemAsQueryable.Include((AttributeValue x) => x.Categories).SingleOrDefault();
                    if (dataItem == null)
                    {
                        return NotFound();
                    }
                    // ToList takes a snapshot, so the loop does not enumerate the collection it
                    // removes from. Ids that are not currently linked are ignored.
                    foreach (Category category in dataItem.Categories.Where((Category x) => relatedKeys.Contains(x.Id)).ToList())
                    {
                        dataItem.Categories.Remove(category);
                    }
                    break;
                }
                case "products":
                {
                    if (!GetPropertyDefinition("AttributeValue", "Products").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    AttributeValue dataItem = dataItemAsQueryable.Include((AttributeValue x) => x.Products).SingleOrDefault();
                    if (dataItem == null)
                    {
                        return NotFound();
                    }
                    // Removes only the products that are currently linked and whose ids were
                    // given.
                    foreach (Product product in dataItem.Products.Where((Product x) => relatedKeys.Contains(x.Id)).ToList())
                    {
                        dataItem.Products.Remove(product);
                    }
                    break;
                }
                case "badges":
                {
                    if (!GetPropertyDefinition("AttributeValue", "Badges").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    AttributeValue dataItem = dataItemAsQueryable.Include((AttributeValue x) => x.Badges).SingleOrDefault();
                    if (dataItem == null)
                    {
                        return NotFound();
                    }
                    // Removes only the badges that are currently linked and whose ids were given.
                    foreach (Badge badge in dataItem.Badges.Where((Badge x) => relatedKeys.Contains(x.Id)).ToList())
                    {
                        dataItem.Badges.Remove(badge);
                    }
                    break;
                }
                case "customproperties":
                {
                    if (!GetPropertyDefinition("AttributeValue", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    AttributeValue dataItem = dataItemAsQueryable.Include((AttributeValue x) => x.CustomProperties).SingleOrDefault();
                    if (dataItem == null)
                    {
                        return NotFound();
                    }
                    // Removes only the custom properties that are currently linked and whose ids
                    // were given.
                    foreach (CustomProperty customProperty in dataItem.CustomProperties.Where((CustomProperty x) => relatedKeys.Contains(x.Id)).ToList())
                    {
                        dataItem.CustomProperties.Remove(customProperty);
                    }
                    break;
                }
                default:
                    // An unknown navigation name returns 501 without saving.
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            // One save persists the removals. The response is 204 even when no link matched.
            UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
