/*
 * Provides admin OData access to ProductUnitOfMeasure entities: a bulk delete route, queries over
 * each unit's CustomProperties, and endpoints that add or remove those links. Each
 * CustomProperties action checks a permission from GetPropertyDefinition first, CanView for reads
 * and CanEdit for link changes, and returns 403 when it is not granted. Link changes load one unit
 * of measure with its collection, edit it in memory and commit with UnitOfWork.Save. Adding links
 * is wrapped by PreCreateRef and PostCreateRef, the second only after saving; removing links has
 * no hooks.
 */
using System;
using System.Collections.Generic;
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

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("productunitofmeasures")]
    [AdminApiAuthorization(typeof(ProductUnitOfMeasure))]
    public class ProductUnitOfMeasuresController : ODataBaseController<ProductUnitOfMeasure>
    {
        public ProductUnitOfMeasuresController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
      
        /// <summary>
        /// Delete by a list of ids taken from the URI, delegated to the base Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Read access to CustomProperties is checked before anything is queried, and a refusal
            // returns 403.
            if (!GetPropertyDefinition(nameof(ProductUnitOfMeasure), nameof(ProductUnitOfMeasure.CustomProperties)).CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Yields the custom properties of the unit with this key; with no such unit, the
            // collection is empty instead of 404.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(queryable);
        }

        [SecureEnableQuery, ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition(nameof(ProductUnitOfMeasure), nameof(ProductUnitOfMeasure.CustomProperties)).CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // The query yields at most one custom property, the one with custompropertyKey under
            // this unit, wrapped as a SingleResult.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }


        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Nothing is parsed yet: Guid.Parse runs on each enumeration of relatedKeys, so an
            // invalid string fails later, wherever the sequence is first read.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Invoked before the switch, so it also runs for names that end in 403 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var productUnitOfMeasures = Repository.GetTable().Where(x => x.Id.Equals(key));
            // The name is compared in lower case, so "CustomProperties" and "customproperties"
            // both match; other names get 501 and no save.
            switch (navigationProperty.ToLowerInvariant())
            {
                
                case "customproperties":
                    if (!GetPropertyDefinition(nameof(ProductUnitOfMeasure), nameof(ProductUnitOfMeasure.CustomProperties)).CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loads the unit together with its existing custom properties; SingleOrDefault
                    // returns null when the key matches nothing.
                    var singleProductUnitOfMeasure = productUnitOfMeasures.Include(x => x.CustomProperties).SingleOrDefault();
                    if (singleProductUnitOfMeasure == null)
                    {
                        return NotFound();
                    }

                    // Only existing custom properties whose Id is in relatedKeys are visited; e.g.
                    // with A already linked and a body of A and B, only B is added.
                    foreach (var customProperty in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!singleProductUnitOfMeasure.CustomProperties.Contains(customProperty))
                        {
                            singleProductUnitOfMeasure.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            // All additions are saved together, and PostCreateRef follows only this successful
            // path.
            UnitOfWork.Save();

            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsed as in CreateRef, though here no pre or post hook surrounds the change.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var productUnitOfMeasures = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                
                case "customproperties":
                    if (!GetPropertyDefinition(nameof(ProductUnitOfMeasure), nameof(ProductUnitOfMeasure.CustomProperties)).CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var singleProductUnitOfMeasure = productUnitOfMeasures.Include(x => x.CustomProperties).SingleOrDefault();
                    if (singleProductUnitOfMeasure == null)
                    {
                        return NotFound();
                    }

                    // The matches are materialized with ToList before removal so that the loop
                    // does not enumerate a collection it is changing; keys not linked are ignored.
                    foreach (var customProperty in singleProductUnitOfMeasure.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        singleProductUnitOfMeasure.CustomProperties.Remove(customProperty);
                    }

                    break;
                
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            // Saves the removals; 204 is returned even if nothing was unlinked.
            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
