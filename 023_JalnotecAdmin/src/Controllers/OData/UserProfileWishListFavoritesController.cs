/*
 * Serves UserProfileWishListFavorite records through the admin OData API and lets callers read,
 * add and remove their links to CustomProperty entities. The two read actions need CanView on the
 * CustomProperties property definition, and the two link actions need CanEdit; a false flag yields
 * 403. Link edits act on the record loaded through the unit of work and are saved in one Save
 * call. PreCreateRef and PostCreateRef bracket only the adding path.
 */
namespace Jalnotec.Admin.Controllers.OData
{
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

    [ODataRoutePrefix("userprofilewishlistfavorites")]
    [AdminApiAuthorization(typeof(UserProfileWishListFavorite))]
    public class UserProfileWishListFavoritesController : ODataBaseController<UserProfileWishListFavorite>
    {
        public UserProfileWishListFavoritesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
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
            var definition = this.GetPropertyDefinition("UserProfileWishListFavorite", "CustomProperties");
            if (!definition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SelectMany over a missing record yields nothing, so an unknown key returns an empty
            // list, not a 404.
            var customProperties = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(customProperties);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var definition = this.GetPropertyDefinition("UserProfileWishListFavorite", "CustomProperties");
            if (!definition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering inside SelectMany leaves at most one row, and SingleResult.Create presents
            // it as one entity instead of a collection.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // No parsing happens here: Guid.Parse runs lazily on every enumeration, so a bad
            // string surfaces as FormatException wherever relatedKeys is first read.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Because it precedes every check below, this call is made even for requests that end
            // in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var collection = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    var definition = this.GetPropertyDefinition("UserProfileWishListFavorite", "CustomProperties");
                    if (!definition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Eager loading fills CustomProperties so the duplicate check sees current
                    // links; a missing record gives null and a 404.
                    var entity = collection.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    var customPropertyLookup = this.UnitOfWork.GetRepository<CustomProperty>();
                    // Keys that match no CustomProperty add nothing. For example, two keys where
                    // one is unknown add one link and still return 204.
                    var customPropertys = customPropertyLookup.GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var customProperty in customPropertys)
                    {
                        // Skipping entities already in the collection keeps repeated POST or PUT
                        // calls from adding the same link twice.
                        if (!entity.CustomProperties.Contains(customProperty))
                        {
                            entity.CustomProperties.Add(customProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            // This runs only once Save has returned.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var collection = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    var definition = this.GetPropertyDefinition("UserProfileWishListFavorite", "CustomProperties");
                    if (!definition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = collection.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // The matches are copied with ToList so that Remove does not change the
                    // collection while a query over it is being enumerated.
                    var customProperties = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var customProperty in customProperties)
                    {
                        entity.CustomProperties.Remove(customProperty);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // This saves whatever was removed and returns 204 even if no id was linked; no hooks
            // surround deletion.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
