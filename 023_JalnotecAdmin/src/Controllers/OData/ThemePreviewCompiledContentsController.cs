/*
 * Serves theme preview compiled contents as an OData entity set and lets admins read, link and
 * unlink their custom properties. Each CustomProperties action first checks the property
 * definition's CanView or CanEdit flag and answers 403 when it is false. Link and unlink requests
 * load the target entity with its CustomProperties, change that collection in memory and persist
 * it with one UnitOfWork.Save. Delete is not overridden here, so both single and bulk deletes go
 * through the base controller.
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
    #pragma warning disable 1591

    [ODataRoutePrefix("themepreviewcompiledcontents")]
    [AdminApiAuthorization(typeof(ThemePreviewCompiledContent))]
    public class ThemePreviewCompiledContentsController : ODataBaseController<ThemePreviewCompiledContent>
    {
        public ThemePreviewCompiledContentsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            // Query-string ids are passed as one array to the base Delete overload.
            return this.Delete(ids);
        }
        
        /// <summary>
        /// Get CustomProperties
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
        {
            if (!this.GetPropertyDefinition("ThemePreviewCompiledContent", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
        
            // Returned as an unexecuted query so SecureEnableQuery can apply query options to it;
            // a missing key yields an empty list rather than 404.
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
            if (!this.GetPropertyDefinition("ThemePreviewCompiledContent", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
        
            // Filtering by parent key and property key together means a property not linked to
            // this content produces no result.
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
            // Select is lazy, so a malformed GUID string surfaces as FormatException only when the
            // lookup below enumerates relatedKeys, after the 403 and 404 checks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            
            var entitiesQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            
            // Only CustomProperties supports links; the comparison ignores case, and any other
            // name returns 501 before anything is saved.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("ThemePreviewCompiledContent", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                // Loading the existing links lets the Contains test below see what is already
                // attached.
                var entity = entitiesQuery.Expand(x => x.CustomProperties).SingleOrDefault();
            
                if (entity == null)
                {
                    return this.NotFound();
                }
            
                foreach (var entityToAdd in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    // Already-linked properties are skipped, so repeated requests add nothing
                    // twice; unknown ids simply match no row.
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
            // Parsed lazily as in CreateRef; the ids are only read while filtering the loaded
            // links.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            
            var entitiesQuery = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("ThemePreviewCompiledContent", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                var entity = entitiesQuery.Expand(x => x.CustomProperties).SingleOrDefault();
            
                if (entity == null)
                {
                    return this.NotFound();
                }
            
                // Matches are copied with ToList before removal so the collection is not changed
                // while it is being enumerated; ids that are not linked are ignored.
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
    }
}
