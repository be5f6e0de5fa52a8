/*
 * Exposes ProductTopSeller entities over the admin OData API, with a bulk delete route plus
 * endpoints that read, link and unlink entries of their CustomProperties collection. View checks
 * guard the two read actions, and edit checks guard the two link actions, each returning 403 on
 * refusal. The link actions fetch a single top seller with its custom properties included, edit
 * that collection, and persist it with UnitOfWork.Save. Linking is bracketed by PreCreateRef
 * before the work and PostCreateRef after the save, while unlinking uses no hooks.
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
    [ODataRoutePrefix("producttopsellers")]
    [AdminApiAuthorization(typeof(ProductTopSeller))]
    public class ProductTopSellersController : ODataBaseController<ProductTopSeller>
    {
        public ProductTopSellersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
      
        /// <summary>
        /// DELETE on the "delete" route takes an id array from the URI and delegates it to the base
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
            // The CustomProperties property definition decides visibility; without CanView, no
            // data is read.
            if (!GetPropertyDefinition(nameof(ProductTopSeller), nameof(ProductTopSeller.CustomProperties)).CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // SelectMany turns the one matching top seller into its custom properties, so a
            // missing key produces an empty result, not a 404.
            var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(queryable);
        }

        [SecureEnableQuery, ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition(nameof(ProductTopSeller), nameof(ProductTopSeller.CustomProperties)).CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Filters on both keys and hands the zero-or-one-element query to SingleResult.Create.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }


        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The Select is lazy, so a malformed key string throws FormatException only when
            // relatedKeys is first enumerated, not on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Called before the navigation name or edit permission is checked.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var productTopSellers = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Lower-casing first means any casing of "customproperties" matches, while every other
            // name gets 501 and nothing is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                
                case "customproperties":
                    if (!GetPropertyDefinition(nameof(ProductTopSeller), nameof(ProductTopSeller.CustomProperties)).CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Eager loading of CustomProperties lets the duplicate check below compare
                    // against the links already stored; a null result means no top seller has this
                    // key.
                    var singleProductTopSeller = productTopSellers.Include(x => x.CustomProperties).SingleOrDefault();
                    if (singleProductTopSeller == null)
                    {
                        return NotFound();
                    }

                    // Ids with no matching custom property simply produce no row, and the Contains
                    // check keeps a repeated key from being linked twice.
                    foreach (var customProperty in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!singleProductTopSeller.CustomProperties.Contains(customProperty))
                        {
                            singleProductTopSeller.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            // A single save persists all new links; on the 403, 404 and 501 paths, this line and
            // PostCreateRef are never reached.
            UnitOfWork.Save();

            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Same lazy parsing as in CreateRef; no PreCreateRef-style hook exists for removal.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var productTopSellers = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                
                case "customproperties":
                    if (!GetPropertyDefinition(nameof(ProductTopSeller), nameof(ProductTopSeller.CustomProperties)).CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var singleProductTopSeller = productTopSellers.Include(x => x.CustomProperties).SingleOrDefault();
                    if (singleProductTopSeller == null)
                    {
                        return NotFound();
                    }

                    // Copies the matches to a list before removing, since removing from the
                    // collection while iterating over it would disturb the enumeration; keys that
                    // are not linked are skipped.
                    foreach (var customProperty in singleProductTopSeller.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        singleProductTopSeller.CustomProperties.Remove(customProperty);
                    }

                    break;
                
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            // Persists the unlinking and answers 204 even when no key matched.
            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
