/*
 * Exposes ProductWarehouse entities over OData and adds routes to read one warehouse's custom
 * properties and to link or unlink custom properties by key. Each navigation action first checks
 * view or edit rights on the CustomProperties property definition and answers 403 when they are
 * refused. Link changes load the warehouse with its collection, change it in memory and commit
 * through UnitOfWork.Save. Only CreateRef surrounds this with PreCreateRef and PostCreateRef
 * calls. Any navigation property name other than customproperties gets 501.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    using ODataExtensions;

    [ODataRoutePrefix("productwarehouses")]
    [AdminApiAuthorization(typeof(ProductWarehouse))]
    public class ProductWarehousesController : ODataBaseController<ProductWarehouse>
    {
        public ProductWarehousesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        #region Actions

        /// <summary>
        /// Binds the key array from the URI rather than the body and passes it unchanged to the
        /// base Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            return this.Delete(ids);
        }

        #region collection-valued navigation properties

        #region QueryOptions

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // The rights check comes before any query, so a refused caller never reaches the data.
            if (!this.GetPropertyDefinition(nameof(ProductWarehouse), nameof(ProductWarehouse.CustomProperties)).CanView)
                return this.StatusCode(HttpStatusCode.Forbidden);

            // The query is returned without being run. An unknown warehouse key yields an empty
            // collection, not 404.
            var productWarehouses = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(productWarehouses);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(ProductWarehouse), nameof(ProductWarehouse.CustomProperties)).CanView)
                return this.StatusCode(HttpStatusCode.Forbidden);

            // SingleResult marks the response as one entity. The filter keeps only a property
            // linked to this warehouse, so a property key linked only to some other warehouse
            // finds nothing here.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        #endregion

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so the strings are parsed again each time relatedKeys is enumerated.
            // A malformed key throws only at that point, which may be inside PreCreateRef or the
            // query below.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Runs before the rights and existence checks, so it is called even when the request
            // then ends in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var productWarehouses = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Matching is case-insensitive, so "CustomProperties" and "customproperties" both
            // reach the first case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition(nameof(ProductWarehouse), nameof(ProductWarehouse.CustomProperties)).CanEdit)
                        return this.StatusCode(HttpStatusCode.Forbidden);

                    // SingleOrDefault gives null when no warehouse has the key, and that null
                    // becomes 404.
                    var productWarehouse = productWarehouses.Include(x => x.CustomProperties).SingleOrDefault();
                    if (productWarehouse == null)
                    {
                        return this.NotFound();
                    }

                    // Keys with no matching CustomProperty row are skipped silently. For example,
                    // if three keys are sent and one is unknown, only two properties are linked.
                    foreach (var customProperty in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Properties already in the collection are skipped, so repeating the
                        // request adds no duplicates.
                        if (!productWarehouse.CustomProperties.Contains(customProperty))
                        {
                            productWarehouse.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // An empty key list still reaches Save and returns 204 with nothing changed.
            this.UnitOfWork.Save();

            // Runs only after Save has returned, so it always follows a committed change.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Unlike CreateRef, this method calls no pre or post hooks around the removal.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var productWarehouses = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition(nameof(ProductWarehouse), nameof(ProductWarehouse.CustomProperties)).CanEdit)
                        return this.StatusCode(HttpStatusCode.Forbidden);

                    var productWarehouse = productWarehouses.Include(x => x.CustomProperties).SingleOrDefault();
                    if (productWarehouse == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first, because removing items from the collection
                    // while enumerating it would break the enumeration. Keys that are not
                    // currently linked are ignored.
                    foreach (var customProperties in productWarehouse.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        productWarehouse.CustomProperties.Remove(customProperties);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
        #endregion

        #endregion
    }
}
