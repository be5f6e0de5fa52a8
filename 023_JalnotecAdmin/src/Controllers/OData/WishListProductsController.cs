/*
 * Exposes WishListProduct entities over OData for the admin API and adds to the base controller a
 * bulk delete route plus reading and linking of each product's CustomProperties. The read actions
 * return composable queries without loading them. CreateRef and DeleteRef load one product
 * together with its CustomProperties, change the links in memory and persist them with a single
 * UnitOfWork.Save. Every CustomProperties action first checks the
 * "WishListProduct"/"CustomProperties" property definition, needing CanView to read and CanEdit to
 * change links, and answers 403 when that flag is false.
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
    [ODataRoutePrefix("wishlistproducts")]
    [AdminApiAuthorization(typeof(WishListProduct))]
    public class WishListProductsController : ODataBaseController<WishListProduct>
    {
        public WishListProductsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// A DELETE on the "delete" route binds the ids from the query string and passes them
        /// unchanged to the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            if (!GetPropertyDefinition("WishListProduct", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is only composed here, not executed; a key with no matching product yields
            // an empty collection rather than a 404.
            IQueryable<CustomProperty> result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("WishListProduct", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The custom-property filter is applied inside the given product's collection, so a
            // property that exists but belongs to a different product does not match.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // This is a deferred sequence, so Guid.Parse runs each time relatedKeys is enumerated
            // (by the hooks and by the query below); a string that is not a GUID throws
            // FormatException at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // This hook runs before the permission, navigation and existence checks, so it is
            // called even when the request then ends with 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var parentQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Because of ToLowerInvariant the match ignores case; every other navigation property
            // returns 501 and nothing is saved.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WishListProduct", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the existing links, so the Contains check below compares against
                // them.
                var entity = parentQuery.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Keys that match no CustomProperty are silently skipped. For example, if K1 is
                // already linked and K2 is not, a body of K1 and K2 adds only K2.
                var customPropertiesQuery = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var row in customPropertiesQuery)
                {
                    if (!entity.CustomProperties.Contains(row))
                    {	
                        entity.CustomProperties.Add(row);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Only the customproperties path reaches this point; each earlier return skips both
            // Save and PostCreateRef.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Does the reverse of CreateRef and returns the same status codes, but calls neither
        /// PreCreateRef nor PostCreateRef.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var parentQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WishListProduct", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = parentQuery.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // The matches are copied to a list first, so the removal loop never enumerates the
                // collection it is modifying; keys that are not currently linked are ignored.
                var existing = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                foreach (var row in existing)
                {
                    entity.CustomProperties.Remove(row);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // All removals are persisted together here; the early returns above leave the
            // collection unsaved.
            this.UnitOfWork.Save();

            // Returns 204 even when none of the keys were linked.
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
