/*
 * Serves ThemeVersionResource entities over OData, with authorization per entity and a
 * per-property permission check on the CustomProperties collection. Reads of custom properties
 * return queryable results, while CreateRef and DeleteRef add or remove links to CustomProperty
 * rows and commit them through the unit of work. Post, patch and delete first require the target
 * theme version to be the newest version of its theme, ordered by CreatedOn. If that version is
 * published, the theme service clones it and the write is redirected to the clone. The base
 * controller performs the actual persistence once these checks pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Admin.Services;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("themeversionresources")]
    [AdminApiAuthorization(typeof(ThemeVersionResource))]
    public class ThemeVersionResourcesController : ODataBaseController<ThemeVersionResource>
    {
        /// <summary>
        /// Held lazily and read through Value only in the published-version branches, so the theme
        /// service is resolved only when a clone is needed.
        /// </summary>
        protected readonly Lazy<IThemeService> ThemeService;

        public ThemeVersionResourcesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        public ThemeVersionResourcesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider,
            Lazy<IThemeService> themeService)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            this.ThemeService = themeService;
        }

        /// <summary>
        /// Bulk delete on the "delete" route, taking ids from the query string and passing the
        /// array to the base overload.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // View permission on the CustomProperties property is checked before any query runs.
            if (!this.GetPropertyDefinition("ThemeVersionResource", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The result stays a query so SecureEnableQuery can apply OData options to it; an
            // unknown key gives an empty collection, not NotFound.
            var entity = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);

            return this.Ok(entity);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("ThemeVersionResource", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match; SingleResult marks the response as one entity instead of a
            // collection.
            return this.Ok(SingleResult.Create(this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred until relatedKeys is enumerated by the query below, so a
            // malformed key string fails there rather than here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The navigation name is compared case-insensitively; any name other than
            // customproperties returns 501.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("ThemeVersionResource", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Expand loads the existing links so Contains and Add below work on the loaded
                // collection.
                var item = entity.Expand(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // Keys that match no CustomProperty row are skipped without error.
                var navItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var navItem in navItems)
                {
                    // Links already present are skipped, so a repeated call adds nothing new;
                    // posting [A, B] when A is linked adds only B.
                    if (!item.CustomProperties.Contains(navItem))
                    {
                        item.CustomProperties.Add(navItem);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // One Save commits every link added above together.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("ThemeVersionResource", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var item = entity.Expand(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // Matches are copied with ToList first, because removing from the collection while
                // enumerating it would break the enumeration; keys not currently linked are
                // ignored.
                foreach (var navItem in item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    item.CustomProperties.Remove(navItem);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        protected override void PrePost(ThemeVersionResource entity)
        {
            // The theme and all its versions are loaded with the target version so the latest
            // version can be worked out below.
            var editingThemeVersion = this.UnitOfWork.GetRepository<ThemeVersion>().GetTable().Where(o => o.Id.Equals(entity.ThemeVersionId)).Expand(o => o.Theme.Versions).FirstOrDefault();
            if (editingThemeVersion == null)
            {
                throw new HttpException(400, $"Theme Version with id {entity.ThemeVersionId} was not found");
            }

            // A resource tied to a front-end resource must belong to the same theme as the version
            // it is added to.
            if (entity.FrontEndResourceId != null)
            {
                var resource = this.UnitOfWork.GetRepository<FrontEndResource>().Get(entity.FrontEndResourceId.Value);
                if (editingThemeVersion.ThemeId != resource.ThemeId)
                {
                    throw new HttpException(400, $"Theme Version has a front end resource ({entity.FrontEndResourceId}) that is not assigned to current theme ({entity.ThemeVersion.ThemeId}).");
                }
            }

            // The latest version is the one with the greatest CreatedOn; older versions are
            // rejected with 400.
            var latestThemeVersion = editingThemeVersion.Theme.Versions.OrderByDescending(o => o.CreatedOn).First();
            if (editingThemeVersion.Id != latestThemeVersion.Id)
            {
                throw new HttpException(400, $"You can only modify the latest Theme Version");
            }

            // Once published, a version is not edited in place: it is cloned, and the new resource
            // is re-pointed to the clone before base.PrePost runs.
            if (editingThemeVersion.PublishedOn != null)
            {
                var newThemeVersion = this.ThemeService.Value.CloneThemeVersion(editingThemeVersion.ThemeId, editingThemeVersion.Id, false);
                entity.ThemeVersion = newThemeVersion;
                entity.ThemeVersionId = newThemeVersion.Id;
            }

            // Runs only after all checks and any redirection to a clone.
            base.PrePost(entity);
        }

        public override IHttpActionResult Patch(Guid key, Delta<ThemeVersionResource> delta)
        {
            // The resource, its version, and every version of that theme load in one query for the
            // latest-version check.
            var editingThemeVersionResource = this.Repository.GetTable()
                .Where(o => o.Id.Equals(key))
                .Expand(o => o.ThemeVersion.Theme.Versions)
                .FirstOrDefault();
            if (editingThemeVersionResource == null)
            {
                throw new HttpException(400, $"Theme Version Resource with id {key} was not found");
            }

            var editingThemeVersion = editingThemeVersionResource.ThemeVersion;
            var latestThemeVersion = editingThemeVersion.Theme.Versions.OrderByDescending(o => o.CreatedOn).First();
            if (editingThemeVersion.Id != latestThemeVersion.Id)
            {
                throw new HttpException(400, $"You can only modify the latest Theme Version");
            }

            if (editingThemeVersion.PublishedOn != null)
            {
                var newThemeVersion = this.ThemeService.Value.CloneThemeVersion(editingThemeVersion.ThemeId, editingThemeVersion.Id, false);
                // The clone's resources are matched by the pair FrontEndResourceId and
                // ExternalLink, not by id; a resource with FrontEndResourceId X and a null link
                // maps to the clone's row with X and a null link. First throws if no clone row
                // matches.
                key = newThemeVersion.ThemeVersionResources.First(o => o.FrontEndResourceId == editingThemeVersionResource.FrontEndResourceId && o.ExternalLink == editingThemeVersionResource.ExternalLink).Id;
            }

            // The delta is applied to whichever key was chosen, the original or the clone's copy.
            return base.Patch(key, delta);
        }

        public override IHttpActionResult Delete(Guid key)
        {
            // Same lookup and latest-version rule as Patch.
            var deletingResource = this.UnitOfWork.GetRepository<ThemeVersionResource>().GetTable().Where(o => o.Id.Equals(key))
                .Expand(o => o.ThemeVersion.Theme.Versions).FirstOrDefault();
            if (deletingResource == null)
            {
                throw new HttpException(400, $"Theme Version Resource with id {key} was not found");
            }

            var editingThemeVersion = deletingResource.ThemeVersion;
            var latestThemeVersion = editingThemeVersion.Theme.Versions.OrderByDescending(o => o.CreatedOn).First();
            if (editingThemeVersion.Id != latestThemeVersion.Id)
            {
                throw new HttpException(400, $"You can only modify the latest Theme Version");
            }

            if (editingThemeVersion.PublishedOn != null)
            {
                var newThemeVersion = this.ThemeService.Value.CloneThemeVersion(editingThemeVersion.ThemeId, editingThemeVersion.Id, false);
                // For a published version the clone's copy is deleted, leaving the published
                // version's resource in place.
                key = newThemeVersion.ThemeVersionResources.First(o => o.FrontEndResourceId == deletingResource.FrontEndResourceId && o.ExternalLink == deletingResource.ExternalLink).Id;
            }

            return base.Delete(key);
        }
    }
}
