/*
 * Serves UserProfileWishListHide records through the admin OData API and maintains their links to
 * CustomProperty entities. Reading links is gated by CanView, and changing them by CanEdit, both
 * taken from the CustomProperties property definition; a refusal answers 403. Adds and removals
 * are applied to the record fetched through the unit of work and committed by one Save. Adding
 * alone is wrapped by PreCreateRef before and PostCreateRef after.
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

    [ODataRoutePrefix("userprofilewishlisthides")]
    [AdminApiAuthorization(typeof(UserProfileWishListHide))]
    public class UserProfileWishListHidesController : ODataBaseController<UserProfileWishListHide>
    {
        public UserProfileWishListHidesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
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
            var definition = this.GetPropertyDefinition("UserProfileWishListHide", "CustomProperties");
            if (!definition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // When the key matches nothing, SelectMany yields no rows, so the reply is an empty
            // collection instead of a 404.
            var customProperties = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(customProperties);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var definition = this.GetPropertyDefinition("UserProfileWishListHide", "CustomProperties");
            if (!definition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The property id filter leaves zero or one row, which SingleResult.Create turns into
            // a single-entity result.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // This is a deferred projection, so strings are parsed anew on each enumeration, and a
            // malformed one throws FormatException at that moment.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // This sits ahead of the navigation, permission and existence checks, so it is invoked
            // even when the request then fails with 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var collection = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Comparing the lowercased name accepts any casing of customproperties; unknown names
            // give 501 and nothing is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    var definition = this.GetPropertyDefinition("UserProfileWishListHide", "CustomProperties");
                    if (!definition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Including CustomProperties lets the Contains test below compare against
                    // existing links; no record means null and a 404.
                    var entity = collection.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    var customPropertyLookup = this.UnitOfWork.GetRepository<CustomProperty>();
                    // Only existing CustomProperty rows are added. Given three keys, one already
                    // linked and one unknown, exactly one link is added and the reply is 204.
                    var customPropertys = customPropertyLookup.GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var customProperty in customPropertys)
                    {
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
            // This is called only after Save has returned.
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
                    var definition = this.GetPropertyDefinition("UserProfileWishListHide", "CustomProperties");
                    if (!definition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = collection.Include(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // The matches are materialized with ToList before removal, since removing from
                    // the collection during the Where enumeration would throw; ids not linked are
                    // ignored.
                    var customProperties = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var customProperty in customProperties)
                    {
                        entity.CustomProperties.Remove(customProperty);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // This commits the removals and replies 204 even if nothing matched; deletion has no
            // Pre or Post hook.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
