/*
 * Serves the admin OData endpoints for product kit section options: bulk delete, reading an
 * option's custom properties, and linking or unlinking custom properties by key. Before these
 * reads and link changes, the code checks the ProductKitSectionOption.CustomProperties property
 * definition and answers 403 when viewing or editing is not allowed. Creates, patches and puts
 * pass through the base controller's Pre hooks. There, ValidateConfiguredProduct throws an HTTP
 * 400 when the option's ProductId points to a product that is missing or that ProductUtilities
 * reports as discontinued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Newtonsoft.Json.Linq;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("productkitsectionoptions")]
    [AdminApiAuthorization(typeof(ProductKitSectionOption))]
    public class ProductKitSectionOptionsController : ODataBaseController<ProductKitSectionOption>
    {
        /// <summary>
        /// Read only by the discontinued check; it is assigned only by the constructor that also
        /// takes an IProductUtilities.
        /// </summary>
        protected readonly IProductUtilities ProductUtilities;

        public ProductKitSectionOptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Deletes every option whose id appears in the query string by handing the array to the
        /// base Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }

        /// <summary>
        /// Returns the option's custom properties as a query, so query options can still be applied
        /// to it. A key that matches no option gives an empty set, because SelectMany over no rows
        /// yields nothing.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("ProductKitSectionOption", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            var entities = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(entities);
        }

        /// <summary>
        /// Finds a custom property only under the given option, so a property id that belongs to
        /// another option is not found. SingleResult wraps a query of zero or one item.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("ProductKitSectionOption", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Links existing custom properties to an option. The body carries the related ids as
        /// strings, and any id with no matching CustomProperty is skipped without error; posting
        /// one known id and one unknown id links just the known one.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so Guid.Parse runs each time relatedKeys is enumerated rather than
            // here, and a malformed id throws a FormatException at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            PreCreateRef(key, navigationProperty, relatedKeys);
            var entitySet = Repository.GetTable().Where(x => x.Id.Equals(key));

            // Matching is case-insensitive, so CustomProperties and customproperties reach the
            // same branch; any other name returns 501 before anything is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!GetPropertyDefinition("ProductKitSectionOption", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    // Loads the option together with its current custom properties so the Contains
                    // check below compares against the existing links; a key with no option gives
                    // 404.
                    var customProperties = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customProperties == null)
                    {
                        return NotFound();
                    }

                    foreach (var x in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Skipping properties that are already linked makes the request
                        // repeatable: posting the same ids twice still leaves one link for each.
                        if (!(customProperties.CustomProperties.Contains(x)))
                        {
                            customProperties.CustomProperties.Add(x);
                        }
                    }
                    break;

                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save runs before PostCreateRef, so the post hook sees the links already persisted;
            // each early return above skips both.
            UnitOfWork.Save();

            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks custom properties from an option by removing the matching items from its
        /// collection. Ids that are not currently linked are ignored.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entitySet = Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!GetPropertyDefinition("ProductKitSectionOption", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    var customProperties = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customProperties == null)
                    {
                        return NotFound();
                    }

                    // ToList copies the matches first, so the loop never removes items from the
                    // collection it is enumerating.
                    foreach (var item in customProperties.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        customProperties.CustomProperties.Remove(item);
                    }
                    break;

                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Takes the IProductUtilities that the discontinued check relies on, in addition to the
        /// base dependencies.
        /// </summary>
        public ProductKitSectionOptionsController(IProductUtilities productUtilities, IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            this.ProductUtilities = productUtilities;
        }

        /// <summary>
        /// Checks the product reference of a new option after the base hook has run.
        /// </summary>
        protected override void PrePost(ProductKitSectionOption entity)
        {
            base.PrePost(entity);

            ValidateConfiguredProduct(entity);
        }

        protected override void PrePatch(Delta<ProductKitSectionOption> delta, ProductKitSectionOption entity)
        {
            base.PrePatch(delta, entity);

            // Validation runs on the values in the request rather than on the stored entity, so a
            // new ProductId is checked before it is applied.
            var entityWithNewValues = delta.GetInstance();
            ValidateConfiguredProduct(entityWithNewValues);
        }

        protected override void PrePut(Delta<ProductKitSectionOption> delta, ProductKitSectionOption entity)
        {
            base.PrePut(delta, entity);

            var entityWithNewValues = delta.GetInstance();
            // As in PrePatch, the requested ProductId is checked, not the one currently stored.
            ValidateConfiguredProduct(entityWithNewValues);
        }

        /// <summary>
        /// A null ProductId means no product is configured, and the option passes unchecked. The
        /// existence check runs first so that IsDiscontinued never receives a null product. Either
        /// failure throws an HttpException with status 400 out of the Pre hook.
        /// </summary>
        private void ValidateConfiguredProduct(ProductKitSectionOption entity)
        {
            if (entity.ProductId.HasValue)
            {
                var configuredProduct = this.GetConfiguredProduct(entity);

                this.PreventConfiguringNonExistentProduct(configuredProduct);
                this.PreventConfiguringDiscontinuedProduct(configuredProduct);
            }
        }

        private void PreventConfiguringNonExistentProduct(Product configuredProduct)
        {
            if (configuredProduct == null)
            {
                throw new HttpException(400, "The configured product does not exist. Please select another product.");
            }
        }

        private void PreventConfiguringDiscontinuedProduct(Product configuredProduct)
        {
            SiteContext.AllowForAdmin();
            if (this.ProductUtilities.IsDiscontinued(configuredProduct))
            {
                throw new HttpException(400, "The configured product is discontinued. Please select another product.");
            }
        }

        /// <summary>
        /// Looks up the product by ProductId through the no-tracking table; this returns null when
        /// no product has that id, which the existence check turns into a 400.
        /// </summary>
        private Product GetConfiguredProduct(ProductKitSectionOption entity)
        {
            return UnitOfWork.GetRepository<Product>().GetTableAsNoTracking().SingleOrDefault(product => product.Id == entity.ProductId.Value);
        }
    }
}
