/*
 * Serves the OData endpoints for brand category image records. It lets clients read, link and
 * unlink their custom properties, and it offers a product lookup for one brand under a category
 * subtree. Custom property reads and link changes are gated by the view or edit right on the
 * CustomProperties property definition, and link changes are saved through the unit of work. The
 * product lookup walks the category tree one level at a time to collect the ids of every
 * descendant category. It then filters products by brand and by membership in any of those
 * categories.
 */
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("brandcategoryimages")]
    [AdminApiAuthorization(typeof(BrandCategoryImage))]
    public class BrandCategoryImagesController : ODataBaseController<BrandCategoryImage>
    {
        public BrandCategoryImagesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition(nameof(BrandCategoryImage), nameof(Jalnotec.Data.Entities.BrandCategoryImage.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // A key that matches no image gives an empty collection, not a not-found result.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(result);
        }

        /// <summary>
        /// Returns a single custom property that belongs to one brand category image.
        /// </summary>
        /// <param name="key">The unique key of the entity.</param>
        /// <param name="custompropertyKey">The primary key of the custom property.</param>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(BrandCategoryImage), nameof(Jalnotec.Data.Entities.BrandCategoryImage.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The custom property must both exist and be linked to this image; otherwise the
            // single result is empty.
            var result = SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
            return this.Ok(result);
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred, so a malformed string throws FormatException wherever
            // relatedKeys is first enumerated, and the strings are parsed again on each later
            // enumeration.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (string.Equals(navigationProperty, "customproperties", System.StringComparison.InvariantCultureIgnoreCase))
            {
                if (!this.GetPropertyDefinition(nameof(BrandCategoryImage), nameof(Jalnotec.Data.Entities.BrandCategoryImage.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Loading CustomProperties with the image lets the Contains check below compare
                // against its current links.
                var brandCategoryImage = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (brandCategoryImage == null)
                {
                    return this.NotFound();
                }

                // Unknown keys are skipped without error, and already linked ones are not added
                // again, so posting the same key twice leaves a single link.
                foreach (var customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!brandCategoryImage.CustomProperties.Contains(customProperty))
                    {
                        brandCategoryImage.CustomProperties.Add(customProperty);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Only the customproperties branch gets here. Other navigation names return 501 before
            // anything is saved, though PreCreateRef has already run for them.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (string.Equals(navigationProperty, "customproperties", System.StringComparison.InvariantCultureIgnoreCase))
            {
                if (!this.GetPropertyDefinition(nameof(BrandCategoryImage), nameof(Jalnotec.Data.Entities.BrandCategoryImage.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var brandCategoryImage = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (brandCategoryImage == null)
                {
                    return this.NotFound();
                }

                // The matches are copied with ToList before removal, since changing the collection
                // while enumerating it would throw; keys that are not linked are ignored.
                foreach (var customProperty in brandCategoryImage.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    brandCategoryImage.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        [EnableQuery]
        [ODataRoute("manualproductimages(brandId={brandId},parentCategoryId={parentCategoryId})")]
        public virtual IHttpActionResult GetManualProductImages([FromODataUri] Guid brandId, [FromODataUri] Guid parentCategoryId)
        {
            // Holds the current tree level: it starts as the requested category and is replaced by
            // that level's children on each pass.
            Guid?[] parentIds = new Guid?[] { parentCategoryId };

            // Seeded with the starting category, so products assigned directly to it are included
            // too.
            var ids = new List<Guid?> { parentCategoryId };
            var categoryRepository = this.UnitOfWork.GetTypedRepository<ICategoryRepository>();
            // The walk stops at the first level with no children. Example: if P has children A and
            // B, and A has child C, the passes yield [A, B], then [C], then [], which leaves ids
            // as [P, A, B, C].
            while (parentIds.Length != 0)
            {
                parentIds = categoryRepository.GetTableAsNoTracking()
                    .WhereContains(o => o.ParentId, parentIds)
                    .Select(o => (Guid?)o.Id).ToArray();
                ids.AddRange(parentIds);
            }

            // A product matches if its brand equals brandId and at least one of its categories is
            // in the collected subtree. The query is returned unexecuted, so query options can
            // still be applied to it.
            var result = this.UnitOfWork.GetRepository<Product>().GetTableAsNoTracking()
                .Where(o => o.BrandId == brandId && o.Categories.Any(c => ids.Contains(c.Id)));

            return this.Ok(result);
        }
    }
}
