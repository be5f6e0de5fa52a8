/*
 * Serves admin OData endpoints for AdminUserProfilePassword records and the CustomProperties
 * linked to them. The read actions check the CustomProperties view permission and return a query
 * that has not yet run. The link actions check the edit permission, load the record with its
 * collection, change that collection in memory and persist the changes with a single
 * UnitOfWork.Save. Repository, UnitOfWork, the permission lookup and the ref hooks all come from
 * the base controller.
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

    [ODataRoutePrefix("adminuserprofilepasswords")]
    [AdminApiAuthorization(typeof(AdminUserProfilePassword))]
    public class AdminUserProfilePasswordsController : ODataBaseController<AdminUserProfilePassword>
    {
        public AdminUserProfilePasswordsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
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
            if (!this.GetPropertyDefinition(nameof(AdminUserProfilePassword), nameof(AdminUserProfilePassword.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is returned without running, so it executes when the response is written.
            // An unknown key gives an empty collection rather than 404.
            var queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(AdminUserProfilePassword), nameof(AdminUserProfilePassword.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so the strings are parsed again each time relatedKeys is enumerated,
            // in the hooks or in the query below. A malformed string throws FormatException at
            // that moment.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // The pre hook runs before the permission and navigation-property checks. It is
            // therefore called even for requests that end in 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var queryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition(nameof(AdminUserProfilePassword), nameof(AdminUserProfilePassword.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the current links so the Contains check below can see them.
                // SingleOrDefault yields null when no record has the key.
                var entity = queryable.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                foreach (var relatedObject in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // Links that already exist are skipped, so repeating a request adds nothing
                    // twice. For example, with keys {A, B} where A is already linked, only B is
                    // added.
                    if (!entity.CustomProperties.Contains(relatedObject))
                    {
                        entity.CustomProperties.Add(relatedObject);
                    }
                }
            }

            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Every change stays in memory until this one Save, and the post hook is reached only
            // if Save returns without throwing.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var queryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition(nameof(AdminUserProfilePassword), nameof(AdminUserProfilePassword.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = queryable.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, because removing from CustomProperties while
                // enumerating it would throw InvalidOperationException. Keys that are not linked
                // to the record are ignored.
                foreach (var relatedObject in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(relatedObject);
                }
            }

            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // 204 is returned even when none of the given keys were linked, so the caller cannot
            // tell a no-op from a removal.
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
