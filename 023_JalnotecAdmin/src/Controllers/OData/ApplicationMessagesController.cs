/*
 * Exposes application messages over OData under the applicationmessages prefix, guarded by
 * AdminApiAuthorization for the ApplicationMessage type. On top of the base controller's
 * operations, it reads, links and unlinks the message's CustomProperties collection. Each
 * custom-property action checks the CustomProperties property definition: reading needs CanView,
 * and linking or unlinking needs CanEdit, otherwise 403 is returned. Link changes load the message
 * with its collection included, change it in memory and commit with one UnitOfWork.Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("applicationmessages")]
    [AdminApiAuthorization(typeof (ApplicationMessage))]
    public class ApplicationMessagesController : ODataBaseController<ApplicationMessage>
    {
        public ApplicationMessagesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // Passes the ids from the query string to the base class Delete and returns its result
            // unchanged.
            return Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("ApplicationMessage", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            // The query stays an IQueryable so SecureEnableQuery can apply OData options on top of
            // it. An unknown key gives an empty collection, not 404.
            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("ApplicationMessage", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            // SingleResult marks the response as one entity, filtered by both the message key and
            // the property key.
            return this.Ok(SingleResult.Create(query));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so each string is parsed whenever relatedKeys is enumerated. This
            // happens in PreCreateRef, in the Contains filter and in PostCreateRef, and a
            // malformed string throws at the first of these.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs before the navigation property and permission checks, so it is called even for
            // requests that later get 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("ApplicationMessage", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var applicationMessage = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (applicationMessage == null)
                {
                    return NotFound();
                }

                // Keys that match no CustomProperty are skipped without error.
                var customProperties = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var customProperty in customProperties)
                {
                    // Skips properties that are already linked, so posting the same key twice
                    // leaves one link.
                    if (!applicationMessage.CustomProperties.Contains(customProperty))
                    {
                        applicationMessage.CustomProperties.Add(customProperty);
                    }
                }
            }
            else
            {
                // CustomProperties is the only navigation property that can be linked here.
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            // Runs only after Save succeeds.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("ApplicationMessage", "CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var applicationMessage = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (applicationMessage == null)
                {
                    return NotFound();
                }

                // ToList copies the matches first, because removing items from the collection
                // while enumerating it would throw. Keys that are not linked are ignored.
                foreach (var customProperty in applicationMessage.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    applicationMessage.CustomProperties.Remove(customProperty);
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
