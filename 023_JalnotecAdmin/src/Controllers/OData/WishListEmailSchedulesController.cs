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
    /// <summary>
    /// Staff endpoints for custom properties linked to a wish-list e-mail schedule, plus bulk
    /// delete. Every custom-property action checks the view or edit right first.
    /// </summary>
    [ODataRoutePrefix("wishlistemailschedules")]
    [AdminApiAuthorization(typeof(WishListEmailSchedule))]
    public class WishListEmailSchedulesController : ODataBaseController<WishListEmailSchedule>
    {
        public WishListEmailSchedulesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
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
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            if (!GetPropertyDefinition("WishListEmailSchedule", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key yields an empty list, not 404. The result stays an IQueryable so the
            // OData query options run against it.
            IQueryable<CustomProperty> result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("WishListEmailSchedule", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // SingleResult turns an empty match, whether of the schedule or the property, into
            // 404.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred. A malformed key throws FormatException on first enumeration,
            // and every later enumeration parses again.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // This runs before the navigation, edit-right and existence checks, so it also sees
            // requests that end in 501, 403 or 404.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var parentQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WishListEmailSchedule", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = parentQuery.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Keys that match no custom property are skipped without error.
                var customPropertiesQuery = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var row in customPropertiesQuery)
                {
                    // A repeated request does not link the same property twice.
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

            this.UnitOfWork.Save();

            // Only reached after the save returned without throwing.
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var parentQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WishListEmailSchedule", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = parentQuery.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, because removing from the collection while
                // enumerating it would throw. Keys not currently linked are ignored.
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

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
