/*
 * Serves OData requests for ThemeVersion entities: it reads and links or unlinks their
 * ThemeVersionResources and CustomProperties collections, and it deletes versions. Each navigation
 * action first checks a property-level permission from GetPropertyDefinition and returns 403 if it
 * fails. Viewing needs CanView and changing links needs CanEdit. Link changes load the version
 * with the collection expanded, change that collection in memory, then call UnitOfWork.Save once.
 * Deleting refuses published versions, then updates the owning Theme's version number, editor and
 * edit time in a second save.
 */
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using System;

namespace Jalnotec.Admin.Controllers.OData
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web;
    using System.Web.Http;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// Routes sit under the "themeversions" prefix, and the authorization attribute is keyed on the
    /// ThemeVersion type.
    /// </summary>
    [ODataRoutePrefix("themeversions")]
    [AdminApiAuthorization(typeof(ThemeVersion))]
    public class ThemeVersionsController : ODataBaseController<ThemeVersion>
    {
        public ThemeVersionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetThemeVersionResources([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("ThemeVersion", "ThemeVersionResources").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Returned as an unexecuted IQueryable; an unknown key gives an empty collection
            // rather than a 404.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ThemeVersionResources);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/themeversionresources({themeversionresourceKey})")]
        public IHttpActionResult GetThemeVersionResource(Guid key, Guid themeversionresourceKey)
        {
            if (!this.GetPropertyDefinition("ThemeVersion", "ThemeVersionResources").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so a resource id that belongs to a different theme version
            // yields an empty SingleResult.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ThemeVersionResources.Where(p => p.Id == themeversionresourceKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("ThemeVersion", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("ThemeVersion", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Same two-key match as the resource lookup: the property must hang off this theme
            // version.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy: a null body throws ArgumentNullException here, but Guid.Parse only
            // runs when relatedKeys is enumerated, so a malformed key throws FormatException at
            // that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var objects = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            ThemeVersion entity;
            // The name is matched case-insensitively, e.g. "ThemeVersionResources" lowercases to
            // "themeversionresources"; any other name returns 501 before anything is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "themeversionresources":
                    if (!this.GetPropertyDefinition("ThemeVersion", "ThemeVersionResources").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // SingleOrDefault gives null for a missing key (404 below) and throws if more
                    // than one row matches.
                    entity = objects.Expand(x => x.ThemeVersionResources).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Only ids that exist in the related table are fetched, so unknown ids are
                    // skipped silently; the Contains check skips items already linked, so
                    // repeating the same request adds nothing.
                    foreach (var related in this.UnitOfWork.GetRepository<ThemeVersionResource>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!entity.ThemeVersionResources.Contains(related))
                        {
                            entity.ThemeVersionResources.Add(related);
                        }

                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("ThemeVersion", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    entity = objects.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Same add-if-absent rule as for resources: unknown ids are ignored and
                    // existing links are left alone.
                    foreach (var related in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!entity.CustomProperties.Contains(related))
                        {
                            entity.CustomProperties.Add(related);
                        }

                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only after one of the known cases finished, so one save covers every added
            // link and the result is 204.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var objects = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            ThemeVersion entity;
            switch (navigationProperty.ToLowerInvariant())
            {
                case "themeversionresources":
                    if (!this.GetPropertyDefinition("ThemeVersion", "ThemeVersionResources").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    entity = objects.Expand(x => x.ThemeVersionResources).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // ToList takes a snapshot first, because removing items while enumerating a
                    // Where over the same collection would throw InvalidOperationException; keys
                    // that are not linked are ignored.
                    foreach (var related in entity.ThemeVersionResources.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.ThemeVersionResources.Remove(related);
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("ThemeVersion", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    entity = objects.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Snapshot taken before removal for the same reason as above.
                    foreach (var related in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.CustomProperties.Remove(related);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Deletes the ThemeVersion.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The result of the action.</returns>
        public override IHttpActionResult Delete([FromODataUri] Guid key)
        {
            // A missing key returns 404 before PreDelete runs.
            var item = this.Repository.Get(key);
            if (null == item)
            {
                return this.NotFound();
            }

            this.PreDelete(item);

            // A version with PublishedOn set is refused with HTTP 400 and is not deleted.
            if (item.PublishedOn.HasValue)
            {
                throw new HttpException(400, "Cannot delete Theme Version with id " + key + " because it is already published.");
            }

            base.Delete(key);

            var theme = this.UnitOfWork.GetRepository<Theme>().Get(item.ThemeId);

            // Picks the published version of this theme with the latest CreatedOn, not the latest
            // PublishedOn. For example, if version "3" was created before version "5" and both are
            // published, "5" wins.
            var lastPublishedVersion = this.Repository.GetTable().Where(o => o.PublishedOn.HasValue && o.ThemeId == theme.Id).OrderByDescending(o => o.CreatedOn).FirstOrDefault();
            if (lastPublishedVersion != null)
            {
                // A theme with no published version keeps its last edited version number.
                // Version is stored as a string and must parse as an integer, e.g. "7" gives 7; any
                // other text throws FormatException.
                theme.LastEditedVersionNumber = int.Parse(lastPublishedVersion.Version);
            }
            // The editor and time are stamped whether or not a published version was found.
            theme.LastEditedById = AdminContext.Current.UserProfile.Id;
            theme.LastEditedOn = DateTimeProvider.Current.Now;
            
            // This save persists the Theme changes; the action then answers 200 with true.
            this.UnitOfWork.Save();
            return this.Ok(true);
        }
    }
}
