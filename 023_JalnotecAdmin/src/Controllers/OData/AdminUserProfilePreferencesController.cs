/*
 * Exposes admin user profile preferences over OData. The "Current" routes read, create, update and
 * delete only the rows of the signed-in admin, whose id comes from AdminContext. Key-based routes
 * handle bulk delete and read or link the CustomProperties navigation collection. Writes are
 * committed with UnitOfWork.Save before a status is returned. The CustomProperties actions answer
 * 403 first when the property definition's CanView or CanEdit flag is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Extensions;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("adminuserprofilepreferences")]
    [AdminApiAuthorization(typeof(AdminUserProfilePreference))]
    public class AdminUserProfilePreferencesController : ODataBaseController<AdminUserProfilePreference>
    {
        #region Current user actions

        [HttpGet]
        [EnableQuery]
        [ODataRoute("Current")]
        public virtual IHttpActionResult GetPreferencesForCurrentUser()
        {
            Guid currentUserId = AdminContext.Current.UserProfile.Id;
            // The query is returned unexecuted so that EnableQuery can apply the client's OData
            // options before it runs.
            var results = Repository.GetTableAsNoTracking().Where(p => p.AdminUserProfileId == currentUserId);

            return Ok(results);
        }
        [ODataRoute("Current")]
        [AcceptVerbs("POST")]
        public virtual IHttpActionResult CreatePreferencesForCurrentUser([FromBody] AdminUserProfilePreference entity)
        {
            // Any AdminUserProfileId sent in the body is overwritten, so the new row always
            // belongs to the caller.
            entity.AdminUserProfileId = AdminContext.Current.UserProfile.Id;
            return Post(entity);
        }

        [AcceptVerbs("PATCH", "MERGE")]
        [ODataRoute("Current")]
        public virtual IHttpActionResult UpdatePreferencesForCurrentUser([FromBody] AdminUserProfilePreference entity)
        {
            // The body's Name picks which of the caller's preferences changes, and only its Value
            // is copied across. The tracked GetTable is used, not the no-tracking variant, because
            // the row is edited and then saved.
            AdminUserProfilePreference result = Repository.GetTable().FirstOrDefault(pref => pref.Name == entity.Name && pref.AdminUserProfileId == AdminContext.Current.UserProfile.Id);

            if (result == null)
            {
                return NotFound();
            }

            result.Value = entity.Value;
            UnitOfWork.Save();

            return Updated(entity);
        }

        [AcceptVerbs("DELETE")]
        [ODataRoute("Current")]
        public virtual IHttpActionResult DeletePreferencesForCurrentUser(string name)
        {
            // The name comes from the query string. With no match among this user's rows the
            // action returns 404 and nothing is deleted.
            AdminUserProfilePreference preference = Repository.GetTable().FirstOrDefault(pref => pref.Name == name && pref.AdminUserProfileId == AdminContext.Current.UserProfile.Id);

            if (preference == null)
            {
                return NotFound();
            }

            // PreDelete and PerformDelete run before the save, and PostDelete runs only after Save
            // returns.
            PreDelete(preference);
            PerformDelete(preference);

            UnitOfWork.Save();
            PostDelete(preference);

            return StatusCode(HttpStatusCode.NoContent);
        }

        #endregion

        public AdminUserProfilePreferencesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [ODataRoute("delete")]
        [HttpDelete]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }


        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("AdminUserProfilePreference", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // This yields every custom property of the preference with this key. The result is
            // empty if the key matches nothing.
            var results = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);

            return Ok(results);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("AdminUserProfilePreference", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult marks the response as one entity rather than a collection, for a query
            // expected to hold zero or one item.
            var results = SingleResult.Create(this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));

            return Ok(results);
        }



        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so Guid.Parse runs only when relatedKeys is enumerated, and a
            // malformed string throws FormatException at that point. PreCreateRef runs before the
            // navigation check, so it also sees requests later refused with 403 or 501.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // ToLowerInvariant makes the match case-insensitive. Any other navigation property
            // gets 501 without a save.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("AdminUserProfilePreference", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the existing links so the Contains check below can see them.
                var collection = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (collection == null)
                {
                    return NotFound();
                }

                foreach (var relatedItem in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // Already-linked items are skipped: with A linked and keys A and B posted,
                    // only B is added. Keys with no CustomProperty row are ignored.
                    if (!collection.CustomProperties.Contains(relatedItem))
                    {
                        collection.CustomProperties.Add(relatedItem);
                    }
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("AdminUserProfilePreference", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var collection = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (collection == null)
                {
                    return NotFound();
                }


                // ToList copies the matches first, because removing from the collection while
                // enumerating it would throw. Keys that are not currently linked are ignored.
                foreach (var existingIndex in collection.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    collection.CustomProperties.Remove(existingIndex);
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            // Unlike CreateRef, no pre or post hook runs around this save.
            this.UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
