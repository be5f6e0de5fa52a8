/*
 * Handles WebsiteDealer entities through OData routes under websitedealers, extending the base
 * controller with a bulk delete endpoint and operations on each dealer's CustomProperties
 * collection. CustomProperties reads need CanView, and link or unlink requests need CanEdit, both
 * taken from the WebsiteDealer.CustomProperties property definition; a refusal answers 403.
 * Linking and unlinking load the dealer together with its collection, modify that collection in
 * memory, and commit through one UnitOfWork.Save call, after which CreateRef alone calls its post
 * hook.
 */
using System;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Microsoft.AspNet.OData.Routing;
using System.Net;
using System.Linq;
using System.Collections.Generic;
using Microsoft.AspNet.OData;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("websitedealers")]
    [AdminApiAuthorization(typeof(WebsiteDealer))]
    public class WebsiteDealersController : ODataBaseController<WebsiteDealer>
    {
        public WebsiteDealersController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
    
        /// <summary>
        /// Configures a DELETE /delete endpoint.
        /// </summary>
        /// <returns>A response with the HTTP status code.</returns>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // Delegates to the inherited Delete with every id bound from the query string.
            return Delete(ids);
        }
    
        #region Methods for expand support of collection properties

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // The permission check precedes any lookup, so 403 is returned regardless of whether
            // the key exists.
            if (!GetPropertyDefinition("WebsiteDealer", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // The query only describes the flattened collection of the matching dealer; an unknown
            // key gives an empty result instead of 404.
            var customPropertyResult = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return Ok(customPropertyResult);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("WebsiteDealer", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Requiring both keys means a property linked only to another dealer is not returned.
            var customPropertyResult = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));

            return Ok(SingleResult.Create(customPropertyResult));
        }

        #endregion

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The keys are parsed lazily, once per enumeration of relatedKeys, so an invalid
            // string throws when the keys are first used.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs before the switch, so the hook sees requests that later fail with 403, 404 or
            // 501.
            PreCreateRef(key, navigationProperty, relatedKeys);
            var result = Repository.GetTable().Where(x => x.Id.Equals(key));

            // The lowercase comparison lets clients send the property name in any casing.
            switch (navigationProperty.ToLowerInvariant())
            {
                #region Methods for ref support of collection properties

                case "customproperties":
                {
                    if (!GetPropertyDefinition("WebsiteDealer", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loading the collection here lets the Contains check below detect links that
                    // already exist; null means the dealer key is unknown.
                    var existingData = result.Include(x => x.CustomProperties).SingleOrDefault();
                    if (existingData == null)
                    {
                        return NotFound();
                    }

                    // Keys that match no CustomProperty row are dropped without an error.
                    var newData = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var data in newData)
                    {
                        // Existing links are left alone, so repeating a request adds nothing new
                        // and still answers 204.
                        if (!existingData.CustomProperties.Contains(data))
                        {
                            existingData.CustomProperties.Add(data);
                        }
                    }
                    break;
                }
                #endregion
                
                default:
                    // Exits before Save, so an unsupported navigation property changes nothing.
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();
            // Runs only after Save succeeds, so the new links are already persisted when the hook
            // is called.
            PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // No pre or post hook is called on this path.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var result = Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                #region Methods for ref support of collection properties

                case "customproperties":
                {
                    if (!GetPropertyDefinition("WebsiteDealer", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var existingData = result.Include(x => x.CustomProperties).SingleOrDefault();
                    if (existingData == null)
                    {
                        return NotFound();
                    }

                    // The list snapshot keeps the loop below from removing items from the
                    // collection it is iterating; ids not linked to this dealer are skipped.
                    var itemsToRemove = existingData.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var itemToRemove in itemsToRemove)
                    {
                        existingData.CustomProperties.Remove(itemToRemove);
                    }
                    break;
                }
                #endregion

                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }
            
            // A single Save commits every removal; an empty key array removes nothing and still
            // returns 204.
            UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
