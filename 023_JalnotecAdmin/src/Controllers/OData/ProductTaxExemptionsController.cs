/*
 * Serves the OData admin endpoints for ProductTaxExemption entities, adding a bulk delete route
 * and read and link operations on each exemption's CustomProperties collection to the base
 * controller. Each CustomProperties action first asks GetPropertyDefinition for view or edit
 * permission and answers 403 when it is denied. CreateRef and DeleteRef load one exemption with
 * its collection, change the links in memory, then commit through UnitOfWork.Save. Only CreateRef
 * calls the PreCreateRef and PostCreateRef hooks, and PostCreateRef runs only after a successful
 * save.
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
    [ODataRoutePrefix("producttaxexemptions")]
    [AdminApiAuthorization(typeof(ProductTaxExemption))]
    public class ProductTaxExemptionsController : ODataBaseController<ProductTaxExemption>
    {
        public ProductTaxExemptionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
      
        /// <summary>
        /// Bulk delete: the ids come from the query string, and the work is handed to the base
        /// Delete.
        /// </summary>
        [HttpDelete, ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // A denied view permission ends the request with 403 before any query is built.
            if (!GetPropertyDefinition(nameof(ProductTaxExemption), nameof(ProductTaxExemption.CustomProperties)).CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Flattens the custom properties of the exemption with this key, so an unknown key
            // yields an empty collection rather than 404.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(queryable);
        }

        [SecureEnableQuery, ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition(nameof(ProductTaxExemption), nameof(ProductTaxExemption.CustomProperties)).CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult wraps a query of zero or one row: the exemption with this key, narrowed
            // to its custom property whose Id is custompropertyKey.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }


        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Deferred: Guid.Parse runs each time relatedKeys is enumerated, so a malformed string
            // throws there and not on this line; a null body throws here from Select.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Runs before the switch, so it is called even for navigation properties that later
            // get 403 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var productTaxExemptions = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Matching ignores case, so "CustomProperties" lands in the first case; any other name
            // returns 501 without saving.
            switch (navigationProperty.ToLowerInvariant())
            {
                
                case "customproperties":
                    if (!GetPropertyDefinition(nameof(ProductTaxExemption), nameof(ProductTaxExemption.CustomProperties)).CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Include loads the current links so that Contains and Add below see the full
                    // set; SingleOrDefault gives null for an unknown key.
                    var singleProductTaxExemption = productTaxExemptions.Include(x => x.CustomProperties).SingleOrDefault();
                    if (singleProductTaxExemption == null)
                    {
                        return NotFound();
                    }

                    // Only custom properties that exist are fetched, so unknown ids are dropped
                    // silently; if A is already linked and the body lists A and B, only B is
                    // added.
                    foreach (var customProperty in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!singleProductTaxExemption.CustomProperties.Contains(customProperty))
                        {
                            singleProductTaxExemption.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            // Commits every link added above in one save, and PostCreateRef runs only after the
            // save returns.
            UnitOfWork.Save();

            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsed the same way as in CreateRef, but DeleteRef calls no pre or post hook.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var productTaxExemptions = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                
                case "customproperties":
                    if (!GetPropertyDefinition(nameof(ProductTaxExemption), nameof(ProductTaxExemption.CustomProperties)).CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var singleProductTaxExemption = productTaxExemptions.Include(x => x.CustomProperties).SingleOrDefault();
                    if (singleProductTaxExemption == null)
                    {
                        return NotFound();
                    }

                    // ToList snapshots the matches so that Remove does not alter the collection
                    // while it is enumerated; keys not linked to this exemption are ignored.
                    foreach (var customProperty in singleProductTaxExemption.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        singleProductTaxExemption.CustomProperties.Remove(customProperty);
                    }

                    break;
                
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            // Commits the removals; the response is 204 whether or not any link was removed.
            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
