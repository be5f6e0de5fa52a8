/*
 * Publishes BadgeProduct entities over OData under the badgeproducts prefix. Besides the inherited
 * operations, it offers a bulk delete route and lets callers list, link and unlink a product's
 * CustomProperties. Each CustomProperties action checks the BadgeProduct.CustomProperties property
 * definition, with CanView guarding reads and CanEdit guarding link changes. Link updates modify
 * the loaded product's collection and are persisted with UnitOfWork.Save.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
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

    [ODataRoutePrefix("badgeproducts")]
    [AdminApiAuthorization(typeof(BadgeProduct))]
    public class BadgeProductsController : ODataBaseController<BadgeProduct>
    {
        public BadgeProductsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Ids for bulk deletion come from the query string, and the inherited Delete does the
        /// work.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Lists a product's custom properties as a query. A missing product yields an empty list
        /// rather than NotFound, since SelectMany finds no product to expand.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("BadgeProduct", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entities = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(entities);
        }

        /// <summary>
        /// Picks one custom property of one product. Both the product key and the custom property
        /// key must match, and SingleResult holds the zero-or-one outcome.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("BadgeProduct", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Links custom properties to a product. A badly formed key string makes Guid.Parse throw a
        /// FormatException, and keys with no CustomProperty row are dropped silently.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // Because Select is lazy, each enumeration of relatedKeys parses the strings again.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var entityResult = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // The lower-cased comparison means casing does not matter. Navigation properties other
            // than customproperties get 501 and nothing is saved.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                // Linking is governed separately from viewing: CanEdit is required here, while the
                // read actions need only CanView.
                if (!this.GetPropertyDefinition("BadgeProduct", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // The product is loaded with its links so that the Contains check below sees what
                // is already stored.
                var entity = entityResult.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                var relatedEntities = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var relatedEntity in relatedEntities)
                {
                    // Duplicate links are avoided: if A is already linked, a request for A and B
                    // adds only B.
                    if (!entity.CustomProperties.Contains(relatedEntity))
                    {
                        entity.CustomProperties.Add(relatedEntity);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // PostCreateRef follows Save, so it runs only after the links have been written.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Global")]
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // No PreCreateRef or PostCreateRef counterpart is called on this path.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entityResult = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("BadgeProduct", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = entityResult.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Materialising the matches with ToList keeps removal from modifying the
                // collection while it is being enumerated. Keys not currently linked are skipped.
                foreach (var customProperty in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
