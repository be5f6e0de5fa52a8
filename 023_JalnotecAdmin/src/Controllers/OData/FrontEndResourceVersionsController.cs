/*
 * Serves front-end resource versions as an OData entity set and manages their links to custom
 * properties. Each read or change of the CustomProperties navigation first checks the property
 * definition's CanView or CanEdit flag and answers 403 when it is false. Link changes are staged
 * on the loaded entity and written by one UnitOfWork.Save. A version can be deleted only while
 * unpublished, and the parent resource's draft fields are then rewound to its newest published
 * version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Admin.Controllers.OData
{
    #pragma warning disable 1591

    [ODataRoutePrefix("frontendresourceversions")]
    [AdminApiAuthorization(typeof(FrontEndResourceVersion))]
    public class FrontEndResourceVersionsController : ODataBaseController<FrontEndResourceVersion>
    {
        public FrontEndResourceVersionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Takes the ids from the query string and passes the whole array to the base controller's
        /// Delete overload for arrays, not to the single-key override below.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            return this.Delete(ids);
        }
        
        /// <summary>
        /// Get CustomProperties
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            // The permission is looked up by entity type and property name, so both reads of
            // CustomProperties share this same check.
            if (!this.GetPropertyDefinition("FrontEndResourceVersion", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
        
            // Kept as a query rather than materialised so SecureEnableQuery can apply query
            // options to it; an unknown key gives an empty collection, not 404.
            var entityResults = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
        
            return this.Ok(entityResults);
        }

        /// <summary>
        /// Get CustomProperties by Id
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("FrontEndResourceVersion", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
        
            // Both keys filter one query, so a property that exists but is not linked to this
            // version yields no row.
            var entityResult = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
        
            return this.Ok(SingleResult.Create(entityResult));
        }
        
        /// <summary>
        /// Create New Relation
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred: a string that is not a GUID throws FormatException only when
            // the CustomProperty query enumerates relatedKeys, after the permission and not-found
            // checks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            
            var entitiesQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            
            // Matching ignores case, so 'CustomProperties' and 'customproperties' both work; any
            // other navigation answers 501 without saving.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("FrontEndResourceVersion", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                var entity = entitiesQuery.Expand(x => x.CustomProperties).SingleOrDefault();
            
                if (entity == null)
                {
                    return this.NotFound();
                }
            
                foreach (var entityToAdd in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // Skips properties already linked, so repeating a request adds nothing twice;
                    // ids with no CustomProperty row match nothing and are ignored.
                    if (!entity.CustomProperties.Contains(entityToAdd))
                    {
                         entity.CustomProperties.Add(entityToAdd);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        
        /// <summary>
        /// Delete Existing Relation
        /// </summary>
        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            
            var entitiesQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("FrontEndResourceVersion", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                var entity = entitiesQuery.Expand(x => x.CustomProperties).SingleOrDefault();
            
                if (entity == null)
                {
                    return this.NotFound();
                }
            
                // ToList copies the matches first, because removing from CustomProperties while
                // enumerating it would invalidate the enumerator; ids not currently linked are
                // ignored.
                foreach (var entityToRemove in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(entityToRemove);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        /// <summary>
        /// Example: a resource with published versions 1 and 2 and draft 3; deleting 3 succeeds and
        /// leaves the resource Unpublished with version 2's content and number as its last edit,
        /// while deleting 2 fails with 400.
        /// </summary>
        public override IHttpActionResult Delete([FromODataUri]Guid key)
        {
            var entity = this.Repository.Get(key);
            if (entity == null)
            {
                return this.NotFound();
            }
            // PreDelete runs before the published check, so it is called even for a version that
            // is then refused.
            this.PreDelete(entity);

            if (entity.PublishedOn.HasValue)
            {
                throw new HttpException(400, $"Cannot delete Front End Resource Version with id {key} because it is already published.");
            }

            base.Delete(key);

            var frontEndResource = this.UnitOfWork.GetRepository<FrontEndResource>().Get(entity.FrontEndResourceId);
            // Picks the highest VersionNumber among this resource's published versions; the
            // deleted draft has no PublishedOn, so it is never chosen.
            var latestPublishedVersionToCopy = this.Repository
                .GetTable()
                .Where(o => o.PublishedOn.HasValue && o.FrontEndResourceId == frontEndResource.Id)
                .OrderByDescending(o => o.VersionNumber)
                .FirstOrDefault();

            // A resource with no published version cannot be rewound, so the request fails with
            // 400 after the base deletion call.
            if (latestPublishedVersionToCopy == null)
            {
                throw new HttpException(400, $"Published Version for Front End Resource {frontEndResource.Name} ({frontEndResource.Id}) was not found.");
            }

            // The draft fields are reset from the published copy and stamped with the current
            // admin user and time before the final save.
            frontEndResource.Status = FrontEndResourceStatus.Unpublished.ToString();
            frontEndResource.LastEditedContent = latestPublishedVersionToCopy.Content;
            frontEndResource.LastEditedVersionNumber = latestPublishedVersionToCopy.VersionNumber;
            frontEndResource.LastEditedById = AdminContext.Current.UserProfile.Id;
            frontEndResource.LastEditedOn = DateTimeProvider.Current.Now;

            this.UnitOfWork.Save();
            return this.Ok(true);
        }
    }
}
