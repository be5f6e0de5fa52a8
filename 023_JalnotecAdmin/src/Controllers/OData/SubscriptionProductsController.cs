/*
 * Exposes subscription products over OData with three kinds of action: bulk delete by id, reads of
 * a product's custom properties, and $ref requests that add or remove custom-property links. Each
 * custom-property action first checks the SubscriptionProduct.CustomProperties property
 * definition. When the flag is off it answers 403 before the product is loaded. A link change
 * loads the product with its collection, edits that collection and persists it with one
 * UnitOfWork.Save. CreateRef runs PreCreateRef before this and PostCreateRef after it, while
 * DeleteRef calls neither hook.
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
    [ODataRoutePrefix("subscriptionproducts")]
    [AdminApiAuthorization(typeof(Data.Entities.SubscriptionProduct))]
    public class SubscriptionProductsController : ODataBaseController<Data.Entities.SubscriptionProduct>
    {
        public SubscriptionProductsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
          : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Binds ids from the query string, e.g. ?ids=g1&amp;ids=g2, so several products reach the
        /// base Delete in one DELETE request.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            return Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            if (!GetPropertyDefinition("SubscriptionProduct", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is returned unexecuted. An unknown key gives an empty collection rather
            // than 404, since SelectMany over zero products yields no rows.
            var customProperties = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(customProperties);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("SubscriptionProduct", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering on both ids means a property linked to a different product is not returned
            // through this product's key.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Guid.Parse is deferred and reruns on every enumeration of relatedKeys, so a
            // malformed string throws where the keys are first enumerated, not on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // Called before the navigation name and permission are checked, so it also runs for
            // requests that end in 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var query = Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties": 
                {
                    if (!GetPropertyDefinition("SubscriptionProduct", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }

                    // Keys with no CustomProperty row are ignored, and properties already linked
                    // are skipped; e.g. with A linked and a body of ["A","B"], only B is added.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!entity.CustomProperties.Contains(relatedEntity))
                        {
                            entity.CustomProperties.Add(relatedEntity);
                        }
                    }
                    break;
                }

                default:
                    // Returning here skips Save and PostCreateRef, so an unknown navigation name
                    // changes nothing.
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();

            PostCreateRef(key, navigationProperty, relatedKeys);

            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var query = Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties": 
                {
                    if (!GetPropertyDefinition("SubscriptionProduct", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return NotFound();
                    }

                    // ToList snapshots the matches so the removals do not alter the collection
                    // being iterated. Ids that are not currently linked are simply ignored.
                    foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.CustomProperties.Remove(relatedEntity);
                    }
                    break;
                }

                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
