/*
 * Serves product images as an OData resource with CustomProperties link endpoints, plus two pieces
 * of ordering logic. Before a new image is posted, PrePost fits its SortOrder into the sequence
 * held by the images of the same product. SetSortOrders rewrites the SortOrder of several images
 * at once in two saved passes. Each CustomProperties endpoint first checks the field-level view or
 * edit permission for ProductImage.CustomProperties and answers 403 when it is missing. Link
 * changes are made on the loaded collection and written by a single UnitOfWork.Save, so refused,
 * unknown or unsupported requests write nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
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
    [ODataRoutePrefix("productimages")]
    [AdminApiAuthorization(typeof(ProductImage))]
    public class ProductImagesController : ODataBaseController<ProductImage>
    {
        public ProductImagesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
          : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Deletes a specified list of entities.
        /// Add an array of GUIDs to delete multiple entities. Or just one for a single entity.
        /// </summary>
        /// <param name="ids">Array of GUIDs to be deleted.</param>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            var includeEntityName = "ProductImage";
            var includeFieldName = "CustomProperties";
            if (!this.GetPropertyDefinition(includeEntityName, includeFieldName).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query stays unexecuted here, and an unknown image key gives an empty collection
            // rather than 404.
            var result = Repository.GetTable()
              .Where(o => o.Id == key)
              .SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var includeEntityName = "ProductImage";
            var includeFieldName = "CustomProperties";
            if (!this.GetPropertyDefinition(includeEntityName, includeFieldName).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // A property that exists but is not linked to this image yields no row for
            // SingleResult.
            var result = Repository.GetTable()
              .Where(o => o.Id == key)
              .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(result));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred, so a malformed GUID throws FormatException when relatedKeys is
            // first enumerated, which may be inside PreCreateRef.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Navigation names are compared lower-cased. Any other name returns 501 without
            // saving.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var includeEntityName = "ProductImage";
                        var includeFieldName = "CustomProperties";
                        if (!this.GetPropertyDefinition(includeEntityName, includeFieldName).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }

                        // Keys with no CustomProperty row are skipped silently, and already linked
                        // properties are not added twice.
                        foreach (var item in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                        {
                            if (!entity.CustomProperties.Contains(item))
                            {
                                entity.CustomProperties.Add(item);
                            }
                        }

                        break;
                    }

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    {
                        var includeEntityName = "ProductImage";
                        var includeFieldName = "CustomProperties";
                        if (!this.GetPropertyDefinition(includeEntityName, includeFieldName).CanEdit)
                        {
                            return this.StatusCode(HttpStatusCode.Forbidden);
                        }

                        var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
                        if (entity == null)
                        {
                            return this.NotFound();
                        }

                        // The snapshot is taken so that removing items does not modify the
                        // collection being enumerated.
                        foreach (var item in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        {
                            entity.CustomProperties.Remove(item);
                        }

                        break;
                    }

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Keeps the new image's requested SortOrder only if it is between 1 and one past the
        /// current maximum and not already taken; otherwise it appends the image at the end.
        /// Example: existing orders {1, 2, 3}. A request for 2, 0 or 9 becomes 4, and a request for
        /// 4 stays 4.
        /// </summary>
        protected override void PrePost(ProductImage entity)
        {
            // Only images of the same product are considered, so each product has its own
            // numbering.
            var currentImageSortOrder = UnitOfWork.GetRepository<ProductImage>().GetTable().Where(i => i.ProductId == entity.ProductId).Select(i => i.SortOrder).ToArray();

            // The product's first image always gets 1, whatever was sent.
            if (!currentImageSortOrder.Any())
            {
                entity.SortOrder = 1;
                return;
            }

            var maxSortOrder = currentImageSortOrder.Max();
            // A gap below the maximum is accepted. With {1, 3} existing, a request for 2 keeps 2.
            entity.SortOrder = entity.SortOrder > maxSortOrder + 1 || entity.SortOrder < 1 ||
                               currentImageSortOrder.Contains(entity.SortOrder)
                ? maxSortOrder + 1
                : entity.SortOrder;
        }

        [AcceptVerbs(new[] { "POST" })]
        [ODataRoute("setsortorders")]
        public virtual IHttpActionResult SetSortOrders(ODataActionParameters parameters)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest(this.ModelState);
            }

            // If "images" is not a ProductImage sequence, the as cast yields null and 400 is
            // returned. ToArray materialises the sequence once for the repeated lookups below.
            var images = (parameters["images"] as IEnumerable<ProductImage>)?.ToArray();
            if (images == null)
            {
                return this.BadRequest(this.ModelState);
            }

            // This stays a deferred projection over the array and is used as the Contains list in
            // both queries.
            var imagesIdList = images.Select(i => i.Id);
            // Images whose Id has no row are ignored. Each matched row first gets its requested
            // value plus 1000.
            foreach (var productImage in UnitOfWork.GetRepository<ProductImage>().GetTable().Where(i => imagesIdList.Contains(i.Id)))
            {
                // When the request repeats an Id, the first entry wins.
                var image = images.FirstOrDefault(i => i.Id == productImage.Id);
                if (image != null)
                {
                    // Example: an image requested at 2 is stored as 1002 after the first save. If
                    // existing orders are below 1000, two images trading places never hold the
                    // same value between the saves.
                    productImage.SortOrder = image.SortOrder + 1000;
                }
            }

            this.UnitOfWork.Save();

            // The second pass re-reads the same rows and brings them down into the requested
            // range.
            foreach (var productImage in UnitOfWork.GetRepository<ProductImage>().GetTable().Where(i => imagesIdList.Contains(i.Id)))
            {
                var image = images.FirstOrDefault(i => i.Id == productImage.Id);
                if (image != null)
                {
                    // Subtracting from the stored value returns 1002 to 2, the requested order.
                    productImage.SortOrder = productImage.SortOrder - 1000;
                }
            }

            this.UnitOfWork.Save();
            // Returns 200 with no body once both passes are saved.
            return this.Ok();
        }
    }
}
