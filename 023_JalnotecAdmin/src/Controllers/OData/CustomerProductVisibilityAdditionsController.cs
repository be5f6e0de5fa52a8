/*
 * Exposes customer product visibility additions over OData. It offers a delete route that takes a
 * list of ids, read access to an addition's custom properties, and endpoints that add or remove
 * custom property links. It follows the same check-load-modify-save order as the product set
 * controller. It derives from ODataBaseController and has no archive route. Custom properties are
 * the only navigation it handles, and every other name gets 501.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Admin.Controllers.OData
{
    /// <summary>
    /// Unlike the product set controller, it derives from ODataBaseController, and only the
    /// inherited Delete is exposed.
    /// </summary>
    [ODataRoutePrefix("customerproductvisibilityadditions")]
    [AdminApiAuthorization(typeof(CustomerProductVisibilityAddition))]
    public class CustomerProductVisibilityAdditionsController : ODataBaseController<CustomerProductVisibilityAddition>
    {
        public CustomerProductVisibilityAdditionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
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
            // A refused view right on CustomProperties returns 403 before querying.
            if (!GetPropertyDefinition("CustomerProductVisibilityAddition", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key gives an empty collection rather than 404.
            var results = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("CustomerProductVisibilityAddition", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The custom property must belong to this addition; a matching id under another
            // addition yields no result.
            return this.Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred, so a malformed key string throws FormatException when
            // relatedKeys is first enumerated, not here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // The hook sees the raw navigation name before the edit-permission check below.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var outerQuery = Repository.GetTable().Where(x => x.Id.Equals(key));
            // The case-insensitive match accepts only "customproperties"; any other name returns
            // 501 with nothing saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!GetPropertyDefinition("CustomerProductVisibilityAddition", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Includes the collection so the duplicate check compares against existing
                    // links. Null means no addition has this key.
                    var customproperties = outerQuery.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customproperties == null)
                    {
                        return NotFound();
                    }

                    // Ids with no matching custom property are ignored. The request still returns
                    // 204 if none match.
                    foreach (var relatedProduct in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Prevents a second link to the same custom property when a request is
                        // repeated.
                        if (!customproperties.CustomProperties.Contains(relatedProduct))
                        {
                            customproperties.CustomProperties.Add(relatedProduct);
                        }
                    }
                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save is reached only after the branch succeeds. Forbidden, NotFound and
            // NotImplemented returns exit before any change is persisted.
            UnitOfWork.Save();
            // The post hook follows the save, so it runs only once the links are stored.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // No pre or post hook is called for removals, unlike CreateRef.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var outerQuery = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!GetPropertyDefinition("CustomerProductVisibilityAddition", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var customproperties = outerQuery.Include(x => x.CustomProperties).SingleOrDefault();
                    if (customproperties == null)
                    {
                        return NotFound();
                    }

                    // The snapshot lets Remove change the collection while the loop walks the
                    // copy. Keys that are not linked are ignored.
                    foreach (var relatedProduct in customproperties.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        customproperties.CustomProperties.Remove(relatedProduct);
                    }
                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // A request whose keys match nothing still saves and returns 204.
            UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
