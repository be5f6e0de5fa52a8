/*
 * Serves the admin OData endpoints for ThemeVersionResourceCompiledContent: bulk delete, reads of
 * its CustomProperties navigation collection, and adding or removing references in that
 * collection. Each navigation endpoint first looks up the CustomProperties property definition and
 * returns 403 when CanView (reads) or CanEdit (reference changes) is false. Reads return queries
 * composed on the repository table so the query attribute can apply OData options before
 * execution. Reference changes load the parent with CustomProperties expanded, change the
 * in-memory collection, then save through the shared unit of work and answer 204. A navigation
 * name other than customproperties gets 501.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using System.Web.Http;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [ODataRoutePrefix("themeversionresourcecompiledcontents")]
    [AdminApiAuthorization(typeof(ThemeVersionResourceCompiledContent))]
    public class ThemeVersionResourceCompiledContentsController : ODataBaseController<ThemeVersionResourceCompiledContent>
    {
        public ThemeVersionResourceCompiledContentsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [Route("api/v1/admin/themeversionresourcecompiledcontents/delete")]
        public virtual async Task<IHttpActionResult> DeleteRoute([FromUri] Guid[] ids)
        {
            // Ids come from the query string and are handed unchanged to the base Delete, whose
            // result is returned as is.
            return await this.Delete(ids);
        }

        #region Navigation Properties

        #region CustomProperties
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // The definition is found by entity and property name strings, so both must match the
            // names the provider knows.
            var propertyDefinition = this.GetPropertyDefinition("ThemeVersionResourceCompiledContent", "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // No query runs here; the filter yields zero or one parent, and SelectMany flattens
            // its properties, so an unknown key gives an empty collection, not 404.
            var selectedEntity = this.Repository.GetTable().Where(o => o.Id == key);
            var result = selectedEntity.SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(
            Guid key,
            Guid custompropertyKey)
        {
            var propertyDefinition = this.GetPropertyDefinition("ThemeVersionResourceCompiledContent", "CustomProperties");
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var selectedEntity = this.Repository.GetTable().Where(o => o.Id == key);
            var result = selectedEntity.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            // SingleResult marks the filtered query as a single entity, so it is serialized as one
            // object rather than a collection.
            return this.Ok(SingleResult.Create(result));
        }
        #endregion

        #region Collection Navigation Properties

        [AcceptVerbs("POST", "PUT")]
        public async Task<IHttpActionResult> CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred, so a malformed key string throws FormatException only when
            // relatedKeys is first enumerated, after the permission and existence checks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entity = this.Repository
                .GetTable()
                .Where(x => x.Id.Equals(key));

            // Matching is case-insensitive, so "CustomProperties" and "customproperties" both
            // reach the same case.
            switch (navigationProperty.ToLowerInvariant())
            {
                #region CustomProperties
                case "customproperties":
                    var propertyDefinition = this.GetPropertyDefinition("ThemeVersionResourceCompiledContent", "CustomProperties");
                    if (!propertyDefinition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // SingleOrDefault returns null when no parent has this key, which becomes a
                    // 404 below.
                    var customPropertiesResult = entity.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (customPropertiesResult == null)
                    {
                        return this.NotFound();
                    }

                    // Keys that match no CustomProperty row are skipped without error.
                    var children = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var child in children)
                    {
                        // Prevents duplicate links: with keys A and B where A is already linked,
                        // only B is added.
                        if (!customPropertiesResult.CustomProperties.Contains(child))
                        {
                            customPropertiesResult.CustomProperties.Add(child);
                        }
                    }

                    break;
                #endregion

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only through break, so forbidden, not-found and unknown-property paths never
            // save.
            await this.UnitOfWork.SaveAsync();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public async Task<IHttpActionResult> DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entity = this.Repository
                .GetTable()
                .Where(x => x.Id.Equals(key));

            switch (navigationProperty.ToLowerInvariant())
            {
                #region CustomProperties
                case "customproperties":
                    var propertyDefinition = this.GetPropertyDefinition("ThemeVersionResourceCompiledContent", "CustomProperties");
                    if (!propertyDefinition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var customPropertiesResult = entity.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (customPropertiesResult == null)
                    {
                        return this.NotFound();
                    }
                    
                    // ToList copies the matches first, because removing from the collection while
                    // enumerating it would throw. Keys not currently linked are ignored.
                    foreach (var child in customPropertiesResult.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        customPropertiesResult.CustomProperties.Remove(child);
                    }

                    break;
                #endregion

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Every removal made above is committed by this single save.
            await this.UnitOfWork.SaveAsync();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        #endregion

        #endregion
    }
}
