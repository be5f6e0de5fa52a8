/*
 * Exposes EntityPermission records through OData and manages their links to CustomProperty
 * records. Each custom-property read or link change first checks the view or edit right on the
 * EntityPermission.CustomProperties property definition and answers 403 when it is missing.
 * CreateRef and DeleteRef load the permission with its CustomProperties, change that collection,
 * then save through the shared UnitOfWork. A patch resets the entity-definition cache key provider
 * afterwards.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Web.Http;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Extensions;
    using System.Linq;
    using System.Net;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Admin.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a service that exposes the entity permissions data model through OData.
    /// </summary>
    [ODataRoutePrefix("entitypermissions")]
    [AdminApiAuthorization(typeof(EntityPermission))]
    public class EntityPermissionsController : ODataBaseController<EntityPermission>
    {
        /// <summary>
        /// Assigned only by the three-argument constructor; PostPatch reads it.
        /// </summary>
        protected readonly Lazy<IEntityDefinitionCacheKeyProvider> EntityDefinitionCacheKeyProvider;

        /// <summary>
        /// Passes both dependencies to the base and leaves EntityDefinitionCacheKeyProvider
        /// unassigned.
        /// </summary>
        public EntityPermissionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // Hands the ids from the query string to the base Delete.
            return this.Delete(ids);
        }

        /// <summary>
        /// Gets an <see cref="T:System.Linq.IQueryable`1"/> list of <see cref="T:Jalnotec.Data.Entities.CustomProperty"/> to be returned.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>
        /// An <see cref="T:System.Linq.IQueryable`1"/>.
        /// </returns>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // The permission check runs before any query is built, so a denied caller never
            // reaches the repository.
            if (!this.GetPropertyDefinition("EntityPermission", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // If no permission matches key, SelectMany yields an empty sequence, so the response
            // is 200 with an empty list rather than 404.
            var queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }

        /// <summary>
        /// Gets an <see cref="T:System.Web.Http.SingleResult`1"/> containing the <see cref="T:Jalnotec.Data.Entities.CustomProperty"/> to be returned.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="custompropertyKey">The customproperty key.</param>
        /// <returns>
        /// An <see cref="T:System.Web.Http.SingleResult`1"/>.
        /// </returns>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("EntityPermission", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The parse is deferred, so each enumeration parses again, and a malformed string
            // throws only when the keys are first enumerated.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Lower-casing makes the match case-insensitive, so "CustomProperties" and
            // "customproperties" both land in the first case; any other name returns 501.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("EntityPermission", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // The related collection is loaded so the Contains check below compares
                    // against the current links.
                    var item = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (item == null)
                    {
                        return this.NotFound();
                    }

                    // Keys with no matching CustomProperty are skipped without error.
                    foreach (var relatedItem in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        // Linking a property that is already attached is a no-op, so repeating the
                        // request does not add a duplicate.
                        if (!item.CustomProperties.Contains(relatedItem))
                        {
                            item.CustomProperties.Add(relatedItem);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only from the handled case; the early returns skip both the save and
            // PostCreateRef.
            UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Mirrors CreateRef but removes links, and calls no pre or post hook.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("EntityPermission", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var item = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (item == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first, because removing from CustomProperties
                    // while enumerating it would invalidate the enumerator.
                    foreach (var relatedItem in item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.CustomProperties.Remove(relatedItem);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// The only constructor that sets the cache key provider, which PostPatch needs.
        /// </summary>
        public EntityPermissionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider, Lazy<IEntityDefinitionCacheKeyProvider> entityDefinitionCacheKeyProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            this.EntityDefinitionCacheKeyProvider = entityDefinitionCacheKeyProvider;
        }
        
        protected override void PostPatch(Microsoft.AspNet.OData.Delta<EntityPermission> delta, EntityPermission entity)
        {
            // Runs after a patch and resets the cache key provider, through the Lazy, which
            // creates it on first use.
            this.EntityDefinitionCacheKeyProvider.Value.Reset();
        }
    }
}
