/*
 * Serves the OData admin API for Category entities: archive and delete routes that take their ids
 * from the query string and hand them to the inherited archivable controller, read endpoints for
 * each related collection of one category, ref endpoints that link or unlink related rows, insert
 * and patch hooks, a persona lookup across the ancestor chain, and a tree builder that returns
 * requested categories nested under their roots. Every related-collection endpoint first asks
 * GetPropertyDefinition whether the named Category property may be viewed or edited, and answers
 * 403 when it may not. Read endpoints build an IQueryable from Repository.GetTable() and pass it
 * to Ok without enumerating it here. The ref endpoints load one category with a single collection,
 * change that collection in memory and persist with one UnitOfWork.Save at the end.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Services;
    using Jalnotec.WebFramework.Content;

    /// <summary>
    /// Provides service functions for Api/categories
    /// </summary>
    [ODataRoutePrefix("categories")]
    [AdminApiAuthorization(typeof(Category))]
    public class CategoriesController : ODataArchivableController<Category>
    {
        /// <summary>
        /// Wildcard action for Api/categories(Ids: Array[Guid])/archive
        /// Sets categories specified by id as archived.
        /// </summary>
        /// <response code="204">No Content</response>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            // The ids arrive in the query string instead of an OData action body, so an empty
            // ODataActionParameters fills the second argument of the inherited Archive, whose
            // result is returned unchanged.
            return this.Archive(ids, new ODataActionParameters());
        }

        /// <summary>
        /// Wildcard action for Api/categories(DeleteGuids: Array[Guid])/delete
        /// Deletes categories specified by id.
        /// </summary>
        /// <response code="204">No Content</response>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // Same shape as ArchiveRoute: the query-string ids go straight to the inherited Delete
            // and its result is returned unchanged; no property-level permission check runs in
            // this method itself.
            return this.Delete(ids);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, ArchiveFilter)/attributevalues
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery(MaxNodeCount = 1000)]
        public IHttpActionResult GetAttributeValues([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // The view permission is looked up by the literal names "Category" and
            // "AttributeValues", and it is tested first, so a caller without view rights gets 403
            // even when the query would also fail the node-count test below.
            if (!this.GetPropertyDefinition("Category", "AttributeValues").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // On top of the MaxNodeCount set on the attribute, the query options returned by
            // GetQuery are measured here, and an oversized request is refused with 400 and
            // ExceededMessage before the related-row query is built.
            if (ODataMaxNodeCountLimit.IsMaxNodeCountExceeded(this.GetQuery()))
            {
                return this.BadRequest(ODataMaxNodeCountLimit.ExceededMessage);
            }

            // Filtering the category table to the key and flattening its AttributeValues keeps the
            // result an IQueryable, so the archive filter and the request's query options compose
            // onto it; an unknown key yields an empty collection rather than 404.
            IQueryable<AttributeValue> value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.AttributeValues);
            // A null filter or All leaves every linked row; Archived calls Archived(true) and any
            // other value calls Archived(false), so for example archiveFilter=Archived keeps only
            // the rows the Archived extension treats as archived.
            if (archiveFilter != null && archiveFilter != ArchiveFilter.All)
            {
                value = value.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/attributevalues({attributevalueKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/attributevalues({attributevalueKey})")]
        public IHttpActionResult GetAttributeValue(Guid key, Guid attributevalueKey)
        {
            if (!this.GetPropertyDefinition("Category", "AttributeValues").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match: a related row that exists but is not linked to this category,
            // or a key that names no category, gives an empty SingleResult rather than a row
            // reached through some other category.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.AttributeValues.Where(p => p.Id == attributevalueKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, ArchiveFilter)/categoryattributetypes
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery(MaxNodeCount = 1000)]
        public IHttpActionResult GetCategoryAttributeTypes([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // Same permission gate as the attribute-value endpoints, keyed to the
            // CategoryAttributeTypes property; the single-item route below tests the same name, so
            // both routes share one rule.
            if (!this.GetPropertyDefinition("Category", "CategoryAttributeTypes").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Only the two collection endpoints whose attribute sets MaxNodeCount make this
            // explicit node-count test; the other collection endpoints in this class rely on the
            // attribute alone.
            if (ODataMaxNodeCountLimit.IsMaxNodeCountExceeded(this.GetQuery()))
            {
                return this.BadRequest(ODataMaxNodeCountLimit.ExceededMessage);
            }

            // The archive filter below is applied after flattening, so it tests the archive state
            // of each attribute type row, not the archive state of the category itself.
            IQueryable<CategoryAttributeType> value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CategoryAttributeTypes);
            if (archiveFilter != null && archiveFilter != ArchiveFilter.All)
            {
                value = value.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/categoryattributetypes({categoryattributetypeKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/categoryattributetypes({categoryattributetypeKey})")]
        public IHttpActionResult GetCategoryAttributeType(Guid key, Guid categoryattributetypeKey)
        {
            if (!this.GetPropertyDefinition("Category", "CategoryAttributeTypes").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering inside SelectMany limits the lookup to attribute types linked to this
            // category, so the same child key under a different category is not found through this
            // route.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CategoryAttributeTypes.Where(p => p.Id == categoryattributetypeKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, ArchiveFilter)/products
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetProducts([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // Products use the same view gate as the single-product route; the Products case of
            // CreateRef and DeleteRef tests CanEdit on the same property instead.
            if (!this.GetPropertyDefinition("Category", "Products").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            IQueryable<Product> value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products);
            if (archiveFilter != null && archiveFilter != ArchiveFilter.All)
            {
                value = value.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/products({productKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/products({productKey})")]
        public IHttpActionResult GetProduct(Guid key, Guid productKey)
        {
            // Unlike the collection endpoint, this single-item route takes no archiveFilter, so a
            // linked product is returned whatever its archive state.
            if (!this.GetPropertyDefinition("Category", "Products").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products.Where(p => p.Id == productKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Guid)/categoryrelatedproducts
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetCategoryRelatedProducts([FromODataUri] Guid key)
        {
            // This endpoint and the dealer, document and custom-property collection endpoints are
            // the four collection reads here without an archiveFilter parameter, so they return
            // every linked row regardless of archive state.
            if (!GetPropertyDefinition("Category", "CategoryRelatedProducts").CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            var query = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CategoryRelatedProducts);

            return Ok(query);
        }

        /// <summary>
        /// Navigation action for Api/categories(Guid)/categoryrelatedproducts(Guid)
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/categoryrelatedproducts({categoryrelatedproductKey})")]
        public IHttpActionResult GetCategoryRelatedProduct(Guid key, Guid categoryrelatedproductKey)
        {
            if (!GetPropertyDefinition("Category", "CategoryRelatedProducts").CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            var query = SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CategoryRelatedProducts.Where(p => p.Id == categoryrelatedproductKey)));

            return Ok(query);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid)/dealers
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetDealers([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("Category", "Dealers").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Dealers);

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/dealers({dealerKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/dealers({dealerKey})")]
        public IHttpActionResult GetDealer(Guid key, Guid dealerKey)
        {
            if (!this.GetPropertyDefinition("Category", "Dealers").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Dealers.Where(p => p.Id == dealerKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid)/documents
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetDocuments([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("Category", "Documents").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Documents);

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/documents({documentKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/documents({documentKey})")]
        public IHttpActionResult GetDocument(Guid key, Guid documentKey)
        {
            if (!this.GetPropertyDefinition("Category", "Documents").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Documents.Where(p => p.Id == documentKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, ArchiveFilter)/personas
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetPersonas([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!this.GetPropertyDefinition("Category", "Personas").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Only personas linked directly to this category are returned; GetCategoryPersonas
            // further down also gathers the personas of every ancestor.
            IQueryable<Persona> value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Personas);
            if (archiveFilter != null && archiveFilter != ArchiveFilter.All)
            {
                value = value.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/personas({personaKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/personas({personaKey})")]
        public IHttpActionResult GetPersona(Guid key, Guid personaKey)
        {
            if (!this.GetPropertyDefinition("Category", "Personas").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Personas.Where(p => p.Id == personaKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, ArchiveFilter)/specifications
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetSpecifications([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!this.GetPropertyDefinition("Category", "Specifications").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            IQueryable<Specification> value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Specifications);
            if (archiveFilter != null && archiveFilter != ArchiveFilter.All)
            {
                value = value.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/specifications({specificationKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/specifications({specificationKey})")]
        public IHttpActionResult GetSpecification(Guid key, Guid specificationKey)
        {
            if (!this.GetPropertyDefinition("Category", "Specifications").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Specifications.Where(p => p.Id == specificationKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, ArchiveFilter)/taxexemptions
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetTaxExemptions([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!this.GetPropertyDefinition("Category", "TaxExemptions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            IQueryable<TaxExemption> value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.TaxExemptions);
            if (archiveFilter != null && archiveFilter != ArchiveFilter.All)
            {
                value = value.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/taxexemptions({taxexemptionKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/taxexemptions({taxexemptionKey})")]
        public IHttpActionResult GetTaxExemption(Guid key, Guid taxexemptionKey)
        {
            if (!this.GetPropertyDefinition("Category", "TaxExemptions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.TaxExemptions.Where(p => p.Id == taxexemptionKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, ArchiveFilter)/subcategories
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetSubCategories([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!this.GetPropertyDefinition("Category", "SubCategories").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SubCategories are the direct child Category rows of this category and the archive
            // filter applies to them as to any other related type; grandchildren are not part of
            // this result.
            IQueryable<Category> value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.SubCategories);
            if (archiveFilter != null && archiveFilter != ArchiveFilter.All)
            {
                value = value.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/subcategories({categoryKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/subcategories({categoryKey})")]
        public IHttpActionResult GetSubCategory(Guid key, Guid categoryKey)
        {
            if (!this.GetPropertyDefinition("Category", "SubCategories").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.SubCategories.Where(p => p.Id == categoryKey))));
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid)/customproperties
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("Category", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var value = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(value);
        }

        /// <summary>
        /// Navigation action for Api/categories(Parameters: Guid, Guid)/customproperties({custompropertyKey})
        /// </summary>
        /// <response code="200">Success</response>
        /// <response code="403">Forbidden</response>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("Category", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Navigation property ref action for Api/categories(Guid)/attributevalues
        /// </summary>
        /// <response code="204">No Content</response>
        /// <response code="403">Forbidden</response>
        /// <response code="404">Not Found</response>
        /// <response code="501">Not Implemented</response>
        /// <example>
        /// Values must be Guids Formatted as Strings
        /// [ "2d8bbb41-c4f9-4ef2-a60c-28032ee04483", "2d8bbb41-c4f9-4ef2-a60c-28032ee04483" ]
        /// </example>
        [HttpPost]
        [HttpPut]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
                                                                    {
            // Select is deferred, so each later enumeration of relatedKeys parses the strings
            // again and a malformed string throws FormatException at the first enumeration, not on
            // this line; a null body makes Select throw ArgumentNullException here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // PreCreateRef runs before the navigation name, the edit permission and the category's
            // existence are checked, so it also sees requests that later end in 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);
            // Only the key filter is built here; each case runs it with its own Include, so
            // exactly one navigation collection is loaded per request.
            var query = Repository.GetTable().Where(x => x.Id.Equals(key));

            Category item;
            // Lowercasing with the invariant culture lets the navigation name match in any letter
            // case, e.g. "TaxExemptions" selects the taxexemptions case; any name not listed falls
            // to default.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "attributevalues":
                {
                    // Linking needs CanEdit on the same property whose CanView gates the read
                    // endpoints; the test comes before loading, so a refused caller causes no read
                    // of the category.
                    if (!GetPropertyDefinition("Category", "AttributeValues").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Include loads the existing links so the Contains test below can see them;
                    // SingleOrDefault returns null when no category has the key, which becomes 404
                    // before any related row is read.
                    item = query.Include(x => x.AttributeValues).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    // Ids that match no AttributeValue row are skipped without error, and a key
                    // repeated in the body still yields its row once, because the filter runs over
                    // the table rather than over the posted list.
                    var relatedItems = UnitOfWork.GetRepository<AttributeValue>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        // Rows already in the loaded collection are not added again, so posting
                        // the same ids twice leaves the links unchanged on the second call.
                        if (!item.AttributeValues.Contains(relatedItem))
                        {
                            item.AttributeValues.Add(relatedItem);
                        }
                    }

                    // break leads to the shared Save below; every return inside the case bypasses
                    // that Save, so nothing added here is persisted on those paths.
                    break;
                }
                case "categoryattributetypes":
                {
                    if (!GetPropertyDefinition("Category", "CategoryAttributeTypes").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.CategoryAttributeTypes).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    var relatedItems = UnitOfWork.GetRepository<CategoryAttributeType>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.CategoryAttributeTypes.Contains(relatedItem))
                        {
                            item.CategoryAttributeTypes.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "products":
                {
                    if (!GetPropertyDefinition("Category", "Products").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Products).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    var relatedItems = UnitOfWork.GetRepository<Product>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.Products.Contains(relatedItem))
                        {
                            item.Products.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "categoryrelatedproducts":
                {
                    if (!GetPropertyDefinition("Category", "CategoryRelatedProducts").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.CategoryRelatedProducts).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    // The candidates are looked up in the CategoryRelatedProduct repository, so
                    // the posted ids must be CategoryRelatedProduct ids; Product ids match only
                    // through the products case.
                    var relatedItems = UnitOfWork.GetRepository<CategoryRelatedProduct>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.CategoryRelatedProducts.Contains(relatedItem))
                        {
                            item.CategoryRelatedProducts.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "dealers":
                {
                    if (!GetPropertyDefinition("Category", "Dealers").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Dealers).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    var relatedItems = UnitOfWork.GetRepository<Dealer>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.Dealers.Contains(relatedItem))
                        {
                            item.Dealers.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "documents":
                {
                    if (!GetPropertyDefinition("Category", "Documents").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Documents).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    var relatedItems = UnitOfWork.GetRepository<Document>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.Documents.Contains(relatedItem))
                        {
                            item.Documents.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "personas":
                {
                    if (!GetPropertyDefinition("Category", "Personas").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Personas).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    var relatedItems = UnitOfWork.GetRepository<Persona>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.Personas.Contains(relatedItem))
                        {
                            item.Personas.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "specifications":
                {
                    if (!GetPropertyDefinition("Category", "Specifications").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Specifications).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    var relatedItems = UnitOfWork.GetRepository<Specification>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.Specifications.Contains(relatedItem))
                        {
                            item.Specifications.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "taxexemptions":
                {
                    if (!GetPropertyDefinition("Category", "TaxExemptions").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.TaxExemptions).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    var relatedItems = UnitOfWork.GetRepository<TaxExemption>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.TaxExemptions.Contains(relatedItem))
                        {
                            item.TaxExemptions.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "subcategories":
                {
                    if (!GetPropertyDefinition("Category", "SubCategories").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.SubCategories).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    // Candidate subcategories come from the same Category repository as the
                    // category being edited, and are added to its SubCategories like any other
                    // related type.
                    var relatedItems = UnitOfWork.GetRepository<Category>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.SubCategories.Contains(relatedItem))
                        {
                            item.SubCategories.Add(relatedItem);
                        }
                    }

                    break;
                }
                case "customproperties":
                {
                    if (!GetPropertyDefinition("Category", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (item == null)
                        {
                            return NotFound();
                        }

                    var relatedItems = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedItem in relatedItems)
                    {
                        if (!item.CustomProperties.Contains(relatedItem))
                        {
                            item.CustomProperties.Add(relatedItem);
                        }
                    }

                    break;
                }
                default:
                    // An unlisted navigation name answers 501 before Save, so nothing is written
                    // by this method and PostCreateRef is not called.
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // One Save commits whatever the chosen case added; every early return above skips it,
            // so on 403 or 404 none of this method's additions are saved.
            UnitOfWork.Save();

            // PostCreateRef receives the same lazily parsed keys and runs only after Save has
            // returned; no early-return path reaches it.
            PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Navigation property ref delete action for Api/categories(Guid)/{navigationProperty}
        /// </summary>
        /// <response code="204">No Content</response>
        /// <response code="403">Forbidden</response>
        /// <response code="404">Not Found</response>
        /// <response code="501">Not Implemented</response>
        /// <example>
        /// Values must be Guids Formatted as Strings
        /// [ "2d8bbb41-c4f9-4ef2-a60c-28032ee04483", "2d8bbb41-c4f9-4ef2-a60c-28032ee04483" ]
        /// </example>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred here as in CreateRef; the keys are enumerated during the Where
            // inside the chosen case, so a malformed string surfaces there.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Unlike CreateRef, no pre or post hook is called around the removal; only the
            // permission, existence and navigation-name checks apply.
            var query = Repository.GetTable().Where(x => x.Id.Equals(key));

            Category item;
            switch (navigationProperty.ToLowerInvariant())
            {
                case "attributevalues":
                {
                    if (!GetPropertyDefinition("Category", "AttributeValues").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Include is needed because removal works on the loaded collection of this
                    // category, not on the related table; an unknown category key gives 404.
                    item = query.Include(x => x.AttributeValues).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    // ToList takes the matching items first so the collection is not modified
                    // while the Where over it is still being enumerated; posted ids that are not
                    // currently linked are ignored.
                    foreach (var relatedItem in item.AttributeValues.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.AttributeValues.Remove(relatedItem);
                    }

                    break;
                }
                case "categoryattributetypes":
                {
                    if (!GetPropertyDefinition("Category", "CategoryAttributeTypes").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.CategoryAttributeTypes).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.CategoryAttributeTypes.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.CategoryAttributeTypes.Remove(relatedItem);
                    }

                    break;
                }
                case "products":
                {
                    if (!GetPropertyDefinition("Category", "Products").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Products).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.Products.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.Products.Remove(relatedItem);
                    }

                    break;
                }
                case "categoryrelatedproducts":
                {
                    if (!GetPropertyDefinition("Category", "CategoryRelatedProducts").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.CategoryRelatedProducts).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.CategoryRelatedProducts.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.CategoryRelatedProducts.Remove(relatedItem);
                    }

                    break;
                }
                case "dealers":
                {
                    if (!GetPropertyDefinition("Category", "Dealers").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Dealers).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.Dealers.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.Dealers.Remove(relatedItem);
                    }

                    break;
                }
                case "documents":
                {
                    if (!GetPropertyDefinition("Category", "Documents").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Documents).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.Documents.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.Documents.Remove(relatedItem);
                    }

                    break;
                }
                case "personas":
                {
                    if (!GetPropertyDefinition("Category", "Personas").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Personas).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.Personas.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.Personas.Remove(relatedItem);
                    }

                    break;
                }
                case "specifications":
                {
                    if (!GetPropertyDefinition("Category", "Specifications").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.Specifications).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.Specifications.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.Specifications.Remove(relatedItem);
                    }

                    break;
                }
                case "taxexemptions":
                {
                    if (!GetPropertyDefinition("Category", "TaxExemptions").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.TaxExemptions).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.TaxExemptions.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.TaxExemptions.Remove(relatedItem);
                    }

                    break;
                }
                case "subcategories":
                {
                    if (!GetPropertyDefinition("Category", "SubCategories").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.SubCategories).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.SubCategories.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.SubCategories.Remove(relatedItem);
                    }

                    break;
                }
                case "customproperties":
                {
                    if (!GetPropertyDefinition("Category", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (item == null)
                    {
                        return NotFound();
                    }

                    foreach (var relatedItem in item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.CustomProperties.Remove(relatedItem);
                    }

                    break;
                }
                default:
                    // As in CreateRef, an unknown navigation name answers 501 before Save, so no
                    // removal is persisted.
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // A request whose ids match no linked item still reaches Save and answers 204, so
            // removing an absent link is not an error.
            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// These lazy services are assigned only by the four-argument constructor; the two-argument
        /// constructor leaves both null, and PostPatch reads .Value from them when an OpenGraph
        /// property or ShortDescription changes.
        /// </summary>
        protected readonly Lazy<IContentCacheKeyProvider> ContentCacheKeyProvider;
        protected readonly Lazy<IEntityIndexService> EntityIndexService;

        /// <summary>
        /// Passes only the base dependencies on, leaving ContentCacheKeyProvider and
        /// EntityIndexService unset.
        /// </summary>
        public CategoriesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Stores the two Lazy wrappers without reading Value, so neither service is created until
        /// PostPatch first reads it.
        /// </summary>
        public CategoriesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider, Lazy<IContentCacheKeyProvider> contentCacheKeyProvider, Lazy<IEntityIndexService> entityIndexService) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            ContentCacheKeyProvider = contentCacheKeyProvider;
            EntityIndexService = entityIndexService;
        }

        /// <summary>
        /// Prepares a posted category: gives it a ContentManager when it has none and copies
        /// WebsiteId from its parent when it lacks one.
        /// </summary>
        protected override void PrePost(Category entity)
        {
            // ContentManagerId is nullable, so both null and Guid.Empty count as missing; the new
            // ContentManager named "Category" is attached through the ContentManager navigation
            // property.
            if (entity.ContentManagerId == Guid.Empty || entity.ContentManagerId == null)
            {
                entity.ContentManager = new ContentManager { Name = "Category" };
            }

            // Only an empty WebsiteId is resolved; a WebsiteId that is already set is kept as
            // sent, even when it differs from the parent's.
            if (entity.WebsiteId == Guid.Empty)
            {
                if (entity.ParentId == null || entity.ParentId == Guid.Empty)
                {
                    // With neither a WebsiteId nor a ParentId there is nothing to copy from, so
                    // the insert is refused with ArgumentException.
                    throw new ArgumentException("The category that was being inserted was missing a websiteId and no parentId set to look up the proper websiteId.");
                }

                // ParentId.Value cannot be null here because that case threw above; the parent row
                // is read through the same repository the controller queries.
                var parent = this.Repository.Get(entity.ParentId.Value);
                // Only the direct parent's stored WebsiteId is copied, e.g. a new child of a
                // category whose WebsiteId is W receives W; no further ancestors are consulted.
                entity.WebsiteId = parent.WebsiteId;
            }
        }

        /// <summary>
        /// Reacts to which properties the Delta changed: an OpenGraph change resets the content
        /// cache keys, and a ShortDescription change calls MarkAllCategoryProductsAsNeedsIndexing
        /// for this category.
        /// </summary>
        protected override void PostPatch(Microsoft.AspNet.OData.Delta<Category> delta, Category entity)
        {
            // Names are matched with EqualsIgnoreCase, and a patch touching any one or all of
            // OpenGraphUrl, OpenGraphImage and OpenGraphTitle triggers a single Reset.
            if (delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("OpenGraphUrl") || o.EqualsIgnoreCase("OpenGraphImage") || o.EqualsIgnoreCase("OpenGraphTitle")))
            {
                this.ContentCacheKeyProvider.Value.Reset();
            }
            // This test is independent of the one above, so a patch changing both ShortDescription
            // and OpenGraphTitle triggers both calls; the current unit of work and the category id
            // are passed on.
            if (delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("ShortDescription")))
            {
                this.EntityIndexService.Value.MarkAllCategoryProductsAsNeedsIndexing(this.UnitOfWork, entity.Id);
            }
        }

        /// <summary>
        /// Returns the personas of a category together with those of all its ancestors, found by
        /// walking ParentId upward with one query per level.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/categoryPersonas")]
        public IHttpActionResult GetCategoryPersonas(Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            // Uses the Personas view permission, the same rule that gates GetPersonas and
            // GetPersona.
            if (!this.GetPropertyDefinition("Category", "Personas").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // parentIds collects ancestor ids nearest first; e.g. for C whose parent is B and
            // whose grandparent is the root A, the loop adds B then A and stops when A's ParentId
            // is null.
            var parentIds = new List<Guid>();
            // An unknown key makes FirstOrDefault return null and ?. yields a null ParentId, so
            // the loop is skipped and the final query, which filters on the same key, comes back
            // empty.
            var parentId = this.Repository.GetTable().FirstOrDefault(o => o.Id == key)?.ParentId;

            while (parentId.HasValue)
            {
                parentIds.Add(parentId.Value);

                // The lambda reads the local parentId, which is reassigned each pass;
                // FirstOrDefault runs the query at once, so each lookup uses the current value. A
                // parent id that matches no row also ends the loop here.
                parentId = this.Repository.GetTable().FirstOrDefault(o => o.Id == parentId)?.ParentId;
            }

            // One query then gathers the personas of the category and of every collected ancestor;
            // Distinct keeps a persona that is linked at several levels only once.
            var value = this.Repository.GetTable().Where(o => o.Id == key || parentIds.Contains(o.Id))
                .SelectMany(o => o.Personas)
                .Distinct();
            // HasValue and != null mean the same for the nullable filter; the mapping to
            // Archived(true) or Archived(false) matches the other collection endpoints.
            if (archiveFilter.HasValue && archiveFilter != ArchiveFilter.All)
            {
                value = value.Archived(archiveFilter == ArchiveFilter.Archived);
            }

            return Ok(value);
        }

        /// <summary>
        /// Loads the posted categories and all their ancestors and returns one tree per root, with
        /// each requested category nested at its place under that root and two levels of children
        /// from each loaded row.
        /// </summary>
        [HttpPost]
        [ODataRoute("categoriesWithParents")]
        public virtual IHttpActionResult GetCategoriesWithParents([FromBody] IEnumerable<Guid> categoryIds)
        {
            // Roots of the finished trees; a node is added here only when its own ParentId is
            // null.
            var categoryWithParents = new List<CategoryNode>();
            // Ids still to be fetched, seeded with the requested ids and refilled each pass with
            // parent ids that have not arrived yet.
            var notLoadedCategoryIds = categoryIds.ToList();
            // Nodes loaded before their parent; each waits here until the parent's row arrives and
            // one of its child nodes adopts the waiting node's subtree.
            var orphanCategories = new List<CategoryNode>();
            // Every node created so far, by Id; used to graft a row onto a parent loaded earlier
            // and to drop ids already fetched from the queue.
            var loadedNodes = new Dictionary<Guid, CategoryNode>();

            // Each pass loads only the ids queued by the previous pass. The loop ends when a pass
            // queues nothing, either because every node reached a root or because a queued parent
            // id matched no row. Nodes whose ancestor is never found stay in orphanCategories and
            // are left out of the result. Ids already loaded are never queued again, so a ParentId
            // cycle ends once each of its ids is loaded.
            while (notLoadedCategoryIds.Count > 0)
            {
                // Each batch pulls the queued rows with two levels of subcategories and orders
                // them by SortOrder, then ShortDescription, so roots found in the same pass enter
                // the result in that order.
                var partialCategories = this.Repository
                    .GetTable().Where(o => notLoadedCategoryIds.Contains(o.Id))
                    .Include(o => o.SubCategories)
                    .ThenInclude(sc => sc.SubCategories)
                    .OrderBy(o => o.SortOrder)
                    .ThenBy(o => o.ShortDescription)
                    .ToList();

                // The queue is cleared before the loop below refills it with the parent ids still
                // missing.
                notLoadedCategoryIds.Clear();

                foreach (var partialCategory in partialCategories)
                {
                    // ChildrenLoaded starts true only when none of the row's direct subcategories
                    // was among the requested ids; e.g. the parent P of a requested category X
                    // starts with false.
                    var partialCategoryWithParent = new CategoryNode(partialCategory)
                    {
                        ChildrenLoaded = partialCategory.SubCategories.All(o => !categoryIds.Contains(o.Id)),
                    };
                    // Registered before the parent checks so a later row, in this pass or a later
                    // one, can find this node as its parent.
                    loadedNodes[partialCategoryWithParent.Id] = partialCategoryWithParent;

                    // ToList copies the orphan list because matching orphans are removed from it
                    // inside this loop.
                    foreach (var orphanCategory in orphanCategories.ToList())
                    {
                        // An orphan belongs under this row only if it is one of the row's direct
                        // subcategories, found by Id among the child nodes built from the Include.
                        var nestedNode = partialCategoryWithParent.SubCategories
                            .FirstOrDefault(o => o.Id == orphanCategory.Id);

                        if (nestedNode != null)
                        {
                            // The nested node built from the Include takes over the orphan's
                            // SubCategories, which may already contain nodes grafted in earlier
                            // passes; its ChildrenLoaded becomes false when it was itself one of
                            // the requested ids.
                            nestedNode.SubCategories = orphanCategory.SubCategories;
                            nestedNode.ChildrenLoaded = !categoryIds.Contains(nestedNode.Id);
                            // The adopted orphan leaves the list, so it is not grafted a second
                            // time by a later row.
                            orphanCategories.Remove(orphanCategory);
                        }
                    }

                    // A row without a parent is a root and goes straight into the result list.
                    if (!partialCategoryWithParent.ParentId.HasValue)
                    {
                        categoryWithParents.Add(partialCategoryWithParent);
                    }
                    else if (loadedNodes.ContainsKey(partialCategoryWithParent.ParentId.Value))
                    {
                        // When the parent row came earlier, this row's subtree is copied onto the
                        // parent's matching child node instead of adding the row itself; the node
                        // created for this row stays only in loadedNodes.
                        var nestedNode = loadedNodes[partialCategoryWithParent.ParentId.Value].SubCategories
                            .FirstOrDefault(o => o.Id == partialCategoryWithParent.Id);
                        if (nestedNode != null)
                        {
                            nestedNode.SubCategories = partialCategoryWithParent.SubCategories;
                            nestedNode.ChildrenLoaded = !categoryIds.Contains(nestedNode.Id);
                        }
                    }
                    else
                    {
                        // Otherwise the row waits as an orphan and its parent id is queued; e.g.
                        // for a request of C with C→B→A, pass one queues B, pass two grafts C
                        // under B and queues A, pass three grafts B under A and returns [A].
                        orphanCategories.Add(partialCategoryWithParent);
                        notLoadedCategoryIds.Add(partialCategoryWithParent.ParentId.Value);
                    }
                }

                // Drops queued ids that are already loaded, which happens when a child is met
                // before its parent within one pass: the child queued the parent's id, then the
                // parent's row arrived and adopted it.
                notLoadedCategoryIds.RemoveAll(loadedNodes.ContainsKey);
            }

            // AsQueryable wraps the finished in-memory list; the rows were already read, so
            // serializing the result does not query the database again.
            return Ok(categoryWithParents.AsQueryable());
        }

        /// <summary>
        /// Holds copies of a Category's Id, ShortDescription and ParentId plus child nodes;
        /// GetCategoriesWithParents rewires SubCategories and ChildrenLoaded on these nodes without
        /// changing the loaded entities.
        /// </summary>
        public class CategoryNode
        {
            public CategoryNode(Category category, bool childrenLoaded = false)
            {
                Id = category.Id;
                ShortDescription = category.ShortDescription;
                ParentId = category.ParentId;
                ChildrenLoaded = childrenLoaded;
                // Children are wrapped recursively as far as category.SubCategories is loaded,
                // each with ChildrenLoaded false; ToList fixes the node objects, so FirstOrDefault
                // in GetCategoriesWithParents finds the same instances each time and grafts onto
                // them persist.
                SubCategories = category.SubCategories.Select(o => new CategoryNode(o)).ToList();
            }

            public Guid Id { get; set; }

            public string ShortDescription { get; set; }

            public Guid? ParentId { get; set; }

            /// <summary>
            /// Set by GetCategoriesWithParents: on a top node true when none of its direct children
            /// was requested, on a grafted child false when that child itself was requested.
            /// </summary>
            public bool ChildrenLoaded { get; set; }

            /// <summary>
            /// Settable because grafting replaces a node's children with the subtree of another
            /// node built for the same category.
            /// </summary>
            public IEnumerable<CategoryNode> SubCategories { get; set; }
        }
    }
}
