/*
 * Exposes FrontEndResource entities over an OData admin API: it reads their Versions,
 * ThemeVersionResources and CustomProperties collections, links and unlinks members of those
 * collections, and hooks create, update, archive and delete. Each navigation read or link change
 * first checks the caller's view or edit right on that property through GetPropertyDefinition. A
 * create starts the resource at published version 1. Patches and puts go through
 * CreateOrUpdateFrontEndResourceVersion, which reuses an unpublished latest version or opens a new
 * one, and on publish resets content cache keys and marks theme versions for TypeScript or SCSS
 * compilation. Name or group changes drop the theme bundles built for the resource, and archive or
 * delete is refused while the resource is active in a theme version.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web;
    using System.Web.Http;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Admin.Services;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Theming;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Query;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("frontendresources")]
    [AdminApiAuthorization(typeof(FrontEndResource))]
    public class FrontEndResourcesController : ODataArchivableController<FrontEndResource>
    {
        /// <summary>
        /// The services are wrapped in Lazy, so each one is only built when its Value is first
        /// read; a request that never compiles, bundles or resets caches doesn't construct them.
        /// </summary>
        protected readonly Lazy<IContentCacheKeyProvider> ContentCacheKeyProvider;
        protected readonly Lazy<ITypeScriptCompilationService> TypeScriptCompilationService;
        protected readonly Lazy<IScssCompilationService> ScssCompilationService;
        /// <summary>
        /// Answers theme questions for a resource: its theme state, which decides whether deletion
        /// is refused or turned into archiving; its assigned themes; and view assignment for new
        /// ContentView resources.
        /// </summary>
        protected readonly Lazy<IFrontEndResourceService> FrontEndResourceService;
        /// <summary>
        /// Holds the bundles that are removed when a resource's name or group changes.
        /// </summary>
        protected readonly Lazy<IThemeBundler> ThemeBundler;

        public FrontEndResourcesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// DELETE on frontendresources/archive with ids bound from the URI; it archives the batch
        /// through the inherited Archive, passing an empty action-parameter set.
        /// </summary>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            return Archive(ids, new ODataActionParameters());
        }

        /// <summary>
        /// Batch delete counterpart of ArchiveRoute; the ids from the URI are handed to the
        /// inherited Delete unchanged.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }

        /// <summary>
        /// Lists the versions of one resource. It filters to the single id and then flattens with
        /// SelectMany, so the result stays a query. An unknown key gives an empty collection rather
        /// than 404.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetVersions([FromODataUri] Guid key)
        {
            // Access is decided per navigation property, not per entity: without CanView on
            // Versions the caller gets 403 before the table is read.
            var propertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.Versions));
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var items = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Versions);
            return this.Ok(items);
        }

        /// <summary>
        /// Returns one version, and only if it belongs to the resource named by key; a version id
        /// that exists under another resource matches nothing.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/versions({frontendresourceversionKey})")]
        public IHttpActionResult GetVersion(Guid key, Guid frontendresourceversionKey)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.Versions));
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key)
                .SelectMany(o => o.Versions.Where(p => p.Id == frontendresourceversionKey))));
        }

        /// <summary>
        /// Same pattern as GetVersions for the ThemeVersionResources collection, gated by that
        /// property's own CanView.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetThemeVersionResources([FromODataUri] Guid key)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.ThemeVersionResources));
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var items = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ThemeVersionResources);
            return this.Ok(items);
        }

        /// <summary>
        /// Returns one theme version resource only when it hangs off the resource given by key.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/themeversionresources({themeversionresourceKey})")]
        public IHttpActionResult GetThemeVersionResource(Guid key, Guid themeversionresourceKey)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.ThemeVersionResources));
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key)
                .SelectMany(o => o.ThemeVersionResources.Where(p => p.Id == themeversionresourceKey))));
        }

        /// <summary>
        /// Same pattern as GetVersions for CustomProperties, gated by CanView on that property.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.CustomProperties));
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var items = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(items);
        }

        /// <summary>
        /// Returns one custom property only when it belongs to the resource given by key.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            var propertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.CustomProperties));
            if (!propertyDefinition.CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Links existing entities into one of the resource's collections, for an OData reference
        /// POST or PUT. The navigation property name is matched case-insensitively, each case
        /// checks CanEdit on its own property, and any other name returns 501. The 403, 404 and 501
        /// paths all return before UnitOfWork.Save, so nothing is stored on them.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Guid.Parse throws FormatException for a string that isn't a GUID. The Select is
            // lazy, so this happens when relatedKeys is first enumerated inside a query below, not
            // here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var repositoryTable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            FrontEndResource frontendresource;

            switch (navigationProperty.ToLowerInvariant())
            {
                case "versions":
                    var versionsPropertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.Versions));
                    if (!versionsPropertyDefinition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // The resource is read with its Versions; if key matches nothing, the call
                    // ends with 404.
                    frontendresource = repositoryTable.Expand(x => x.Versions).SingleOrDefault();
                    if (frontendresource == null)
                    {
                        return this.NotFound();
                    }

                    // Only ids found in the version table are added, and unknown ids are skipped
                    // silently. The Contains check skips versions already linked, so posting [A,
                    // B] and then [B, C] leaves A, B and C linked once each.
                    foreach (var child in this.UnitOfWork.GetRepository<FrontEndResourceVersion>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!frontendresource.Versions.Contains(child))
                        {
                            frontendresource.Versions.Add(child);
                        }
                    }

                    break;
                case "themeversionresources":
                    var themeVersionResourcesPropertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.ThemeVersionResources));
                    if (!themeVersionResourcesPropertyDefinition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // The resource is read with its ThemeVersionResources; a missing key gives
                    // 404.
                    frontendresource = repositoryTable.Expand(x => x.ThemeVersionResources).SingleOrDefault();
                    if (frontendresource == null)
                    {
                        return this.NotFound();
                    }

                    // Only theme version resources found by id and not already linked are added.
                    foreach (var child in this.UnitOfWork.GetRepository<ThemeVersionResource>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!frontendresource.ThemeVersionResources.Contains(child))
                        {
                            frontendresource.ThemeVersionResources.Add(child);
                        }
                    }

                    break;
                case "customproperties":
                    var customPropertiesPropertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.CustomProperties));
                    if (!customPropertiesPropertyDefinition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // The resource is read with its CustomProperties; a missing key gives 404.
                    frontendresource = repositoryTable.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (frontendresource == null)
                    {
                        return this.NotFound();
                    }

                    // Only custom properties found by id and not already linked are added.
                    foreach (var child in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!frontendresource.CustomProperties.Contains(child))
                        {
                            frontendresource.CustomProperties.Add(child);
                        }
                    }

                    break;

                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // A single Save commits every link added by whichever case ran; 204 reports success
            // with no body.
            UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks members from one of the resource's collections. It mirrors CreateRef's
        /// case-insensitive name matching, per-property CanEdit checks, 404 for a missing resource
        /// and 501 for an unknown property name.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var repositoryTable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            FrontEndResource frontendresource;

            switch (navigationProperty.ToLowerInvariant())
            {
                case "versions":
                    var versionsPropertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.Versions));
                    if (!versionsPropertyDefinition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    frontendresource = repositoryTable.Expand(x => x.Versions).SingleOrDefault();
                    if (frontendresource == null)
                    {
                        return this.NotFound();
                    }

                    // Matches are copied to a list first, so the collection isn't changed while it
                    // is being enumerated; ids not in the collection are ignored.
                    foreach (var child in frontendresource.Versions.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        frontendresource.Versions.Remove(child);
                    }

                    break;
                case "themeversionresources":
                    var themeVersionResourcesPropertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.ThemeVersionResources));
                    if (!themeVersionResourcesPropertyDefinition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    frontendresource = repositoryTable.Expand(x => x.ThemeVersionResources).SingleOrDefault();
                    if (frontendresource == null)
                    {
                        return this.NotFound();
                    }

                    // Same copy-then-remove step for ThemeVersionResources.
                    foreach (var child in frontendresource.ThemeVersionResources.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        frontendresource.ThemeVersionResources.Remove(child);
                    }

                    break;
                case "customproperties":
                    var customPropertiesPropertyDefinition = this.GetPropertyDefinition(nameof(FrontEndResource), nameof(FrontEndResource.CustomProperties));
                    if (!customPropertiesPropertyDefinition.CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    frontendresource = repositoryTable.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (frontendresource == null)
                    {
                        return this.NotFound();
                    }

                    // Same copy-then-remove step for CustomProperties.
                    foreach (var child in frontendresource.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        frontendresource.CustomProperties.Remove(child);
                    }

                    break;
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // One Save commits all removals; 204 means success with no body.
            UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Constructor that receives the compile, bundling, cache-key and resource services; the
        /// Lazy wrappers are stored as given.
        /// </summary>
        public FrontEndResourcesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider,
            Lazy<IContentCacheKeyProvider> contentCacheKeyProvider,
            Lazy<ITypeScriptCompilationService> typeScriptCompilationService,
            Lazy<IScssCompilationService> scssCompilationService,
            Lazy<IFrontEndResourceService> frontEndResourceService,
            Lazy<IThemeBundler> themeBundler)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.TypeScriptCompilationService = typeScriptCompilationService;
            this.ScssCompilationService = scssCompilationService;
            this.FrontEndResourceService = frontEndResourceService;
            this.ThemeBundler = themeBundler;
        }

        /// <summary>
        /// Lists the languages allowed for a resource type, each wrapped as an EnumModel holding
        /// the enum name.
        /// </summary>
        [EnableQuery]
        [HttpGet]
        [ODataRoute("getlanguagesforresourcetype(resourcetype={resourcetype})")]
        public virtual IHttpActionResult GetLanguagesForResourceType([FromUri] string resourceType)
        {
            // OData sends the string literal in quotes, for example resourcetype='ContentView', so
            // single quotes are trimmed before Enum.TryParse. A name that doesn't parse, and this
            // overload is case-sensitive, yields an empty list rather than an error.
            if (!Enum.TryParse(resourceType.Trim(new[] { '\'' }), out FrontEndResourceType enumValue))
            {
                return Ok(new List<object>());
            }

            return Ok(FrontEndResource.GetLanguagesForResourceType(enumValue).Select(o => new EnumModel { Value = o.ToString() }).ToList());
        }

        [EnableQuery]
        [HttpGet]
        [ODataRoute("({key})/IsLinkedToActiveThemeVersion")]
        public virtual IHttpActionResult IsLinkedToActiveThemeVersion([FromODataUri] Guid key)
        {
            // A missing resource answers false rather than 404.
            var frontEndResource = this.Repository.Get(key);

            if (frontEndResource == null)
            {
                return Ok(false);
            }

            var state = FrontEndResourceService.Value.GetFrontEndResourceThemeState(frontEndResource);

            // Only the Active theme state counts; Preview and any other state give false.
            return Ok(state == FrontEndResourceThemeState.Active);
        }

        /// <summary>
        /// Fills server-owned fields on a new resource after the base hook has run, overriding
        /// whatever the client sent for them.
        /// </summary>
        protected override void PrePost(FrontEndResource entity)
        {
            base.PrePost(entity);

            // A clone takes its type, language and content from the source resource, replacing the
            // posted values for those three fields.
            if (entity.ClonedFromId != null)
            {
                var clonedFromResource = this.Repository.Get(entity.ClonedFromId.Value);

                entity.ResourceType = clonedFromResource.ResourceType;
                entity.Language = clonedFromResource.Language;
                entity.LastEditedContent = clonedFromResource.LastEditedContent;
            }

            // New resources are never system or file-system resources and start as Published.
            // Version 1 is therefore created already stamped as published, so the first content
            // edit opens version 2 instead of editing this one.
            entity.IsSystemResource = false;
            entity.IsFromFileSystem = false;
            entity.Status = FrontEndResourceStatus.Published.ToString();
            entity.LastEditedVersionNumber = 1;
            // UserProfile may be null, which leaves LastEditedById, and so the version's
            // PublishedById, null.
            entity.LastEditedById = AdminContext.Current.UserProfile?.Id;
            entity.LastEditedOn = DateTimeProvider.Current.Now;

            // Version 1 snapshots LastEditedContent as it stands after any clone copy.
            entity.Versions.Add(new FrontEndResourceVersion
            {
                VersionNumber = 1,
                PublishedById = entity.LastEditedById,
                PublishedOn = entity.LastEditedOn,
                Content = entity.LastEditedContent
            });
        }

        /// <summary>
        /// After a create, marks theme versions for compilation according to the resource's
        /// language. For ContentView resources it also assigns the view to non-system themes
        /// through the service, and it runs the base hook last.
        /// </summary>
        protected override void PostPost(FrontEndResource entity)
        {
            this.MarkThemeVersionsThatNeedToBeCompiled(entity);

            if (entity.ResourceType == FrontEndResourceType.ContentView.ToString())
            {
                this.FrontEndResourceService.Value.AssignViewToNonSystemThemes(entity);
            }

            base.PostPost(entity);
        }

        /// <summary>
        /// Versioning and the system-resource, ResourceType and Language guards run before the base
        /// patch hook, so a refused change throws before base handling.
        /// </summary>
        protected override void PrePatch(Delta<FrontEndResource> delta, FrontEndResource entity)
        {
            this.CreateOrUpdateFrontEndResourceVersion(delta, entity);

            base.PrePatch(delta, entity);
        }

        /// <summary>
        /// Checks the delta for name or group changes, then runs the base hook.
        /// </summary>
        protected override void PostPatch(Delta<FrontEndResource> delta, FrontEndResource entity)
        {
            this.HandleNameAndGroupChanges(delta, entity);

            base.PostPatch(delta, entity);
        }

        /// <summary>
        /// A put goes through the same guards and versioning as a patch, before the base hook.
        /// </summary>
        protected override void PrePut(Delta<FrontEndResource> delta, FrontEndResource entity)
        {
            this.CreateOrUpdateFrontEndResourceVersion(delta, entity);

            base.PrePut(delta, entity);
        }

        /// <summary>
        /// A put invalidates bundles on name or group changes, the same as a patch.
        /// </summary>
        protected override void PostPut(Delta<FrontEndResource> delta, FrontEndResource entity)
        {
            this.HandleNameAndGroupChanges(delta, entity);

            base.PostPut(delta, entity);
        }

        /// <summary>
        /// System resources can't be deleted; the 403 is thrown before the base pre-delete hook
        /// runs.
        /// </summary>
        protected override void PreDelete(FrontEndResource entity)
        {
            this.PreventEntityModification(entity, "delete");

            base.PreDelete(entity);
        }

        /// <summary>
        /// Archiving is routed through ArchiveOrDelete so the Active-theme check applies to it as
        /// well.
        /// </summary>
        protected override void PerformArchive(FrontEndResource entity)
        {
            this.ArchiveOrDelete(entity, archive: true);
        }

        /// <summary>
        /// Deletion is routed through ArchiveOrDelete, which may turn it into an archive.
        /// </summary>
        protected override void PerformDelete(FrontEndResource entity)
        {
            this.ArchiveOrDelete(entity, archive: false);
        }

        /// <summary>
        /// Decides from the resource's theme state. Active throws 400 whatever was asked; Preview
        /// archives even on a delete request; any other state archives only when archive is true
        /// and deletes otherwise. For example, deleting a resource in Preview calls
        /// base.PerformArchive, while deleting one in neither state calls base.PerformDelete.
        /// </summary>
        protected virtual void ArchiveOrDelete(FrontEndResource frontEndResource, bool archive)
        {
            var frontEndResourceState = this.FrontEndResourceService.Value.GetFrontEndResourceThemeState(frontEndResource);

            if (frontEndResourceState == FrontEndResourceThemeState.Active)
            {
                throw new HttpException(400, "You can't delete resources that are currently active in a theme version. Please deactivate the theme version association by removing the resource from the theme version draft or publishing a theme version draft without the resource.");
            }

            if (frontEndResourceState == FrontEndResourceThemeState.Preview || archive)
            {
                base.PerformArchive(frontEndResource);
            }
            else
            {
                base.PerformDelete(frontEndResource);
            }
        }

        private void HandleNameAndGroupChanges(Delta<FrontEndResource> delta, FrontEndResource entity)
        {
            // Matching uses EndsWithIgnoreCase, so any changed property whose name ends with Name
            // or Group counts, not only those two exact names.
            var isNameChanged = delta.GetChangedPropertyNames().Any(o => o.EndsWithIgnoreCase(nameof(FrontEndResource.Name)));
            var isGroupChanged = delta.GetChangedPropertyNames().Any(o => o.EndsWithIgnoreCase(nameof(FrontEndResource.Group)));

            if (isNameChanged || isGroupChanged)
            {
                // Bundles built for the resource are dropped when either its name or its group
                // changed.
                this.ThemeBundler.Value.RemoveBundlesFor(entity);
            }
        }

        /// <summary>
        /// Throws 403 with the operation word in the message, for example "You can't edit System
        /// Resources".
        /// </summary>
        private void PreventEntityModification(FrontEndResource frontEndResource, string operation)
        {
            if (frontEndResource.IsSystemResource)
            {
                throw new HttpException(403, "You can't " + operation + " System Resources");
            }
        }

        /// <summary>
        /// Throws 403 when the delta lists propertyName among its changed names, compared
        /// case-insensitively; the message shows the name passed through SplitCamelCase.
        /// </summary>
        private void PreventPropertyModification(Delta<FrontEndResource> delta, string propertyName)
        {
            if (delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase(propertyName)))
            {
                throw new HttpException(403, "The " + propertyName.SplitCamelCase() + " property can not be modified.");
            }
        }

        /// <summary>
        /// Maintains version history for a put or patch. Only status or content changes touch
        /// versions; an edit that changes neither returns after the guards. The latest version is
        /// reused while it is unpublished and replaced by a new one once it has a PublishedOn date,
        /// so draft saves build up in one version and each publish seals a version.
        /// </summary>
        private void CreateOrUpdateFrontEndResourceVersion(Delta<FrontEndResource> delta, FrontEndResource entity)
        {
            PreventEntityModification(entity, "edit");
            PreventPropertyModification(delta, nameof(FrontEndResource.ResourceType));
            PreventPropertyModification(delta, nameof(FrontEndResource.Language));

            var isCommentChanged = delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase(nameof(FrontEndResource.Comment)));
            var isStatusChanged = delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase(nameof(FrontEndResource.Status)));
            var isContentChanged = delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase(nameof(FrontEndResource.LastEditedContent)));

            if (!isStatusChanged && !isContentChanged)
            {
                return;
            }

            // changedResource is the delta's instance; its Status is read below even when only the
            // content changed.
            var changedResource = delta.GetInstance();

            // Only a status the client changed is checked: Draft or Published in any letter case
            // is accepted, and anything else throws 400.
            if (isStatusChanged)
            {
                // Validate the status
                if (!changedResource.Status.EqualsIgnoreCase(FrontEndResourceStatus.Draft.ToString()) &&
                    !changedResource.Status.EqualsIgnoreCase(FrontEndResourceStatus.Published.ToString()))
                {
                    throw new HttpException(400, $"Status {changedResource.Status} is invalid, valid options are {FrontEndResourceStatus.Draft}, {FrontEndResourceStatus.Published}");
                }
            }

            // Set the status
            var frontEndResourceStatus = changedResource.Status.IsNotBlank()
                && !changedResource.Status.EqualsIgnoreCase(FrontEndResourceStatus.Draft.ToString())
                    ? FrontEndResourceStatus.Published
                    : FrontEndResourceStatus.Draft;

            // The status is Draft when changedResource.Status is blank or equals Draft ignoring
            // case, and Published otherwise; for example, "published" stores Published and an
            // empty status stores Draft.
            entity.Status = frontEndResourceStatus.ToString();
            entity.LastEditedById = AdminContext.Current.UserProfile?.Id;
            entity.LastEditedOn = DateTimeProvider.Current.Now;

            // The latest version is the one with the highest VersionNumber stored for this
            // resource.
            var latestVersion = UnitOfWork.GetRepository<FrontEndResourceVersion>().GetTable()
                .Where(o => o.FrontEndResourceId == entity.Id)
                .OrderByDescending(o => o.VersionNumber)
                .FirstOrDefault();

            // Example: if the latest is version 3 with PublishedOn set, LastEditedVersionNumber
            // becomes 4 and a new version 4 starts with version 3's content. With no versions at
            // all, the new one is version 1 with null content. If version 3 is still unpublished,
            // it is reused and keeps number 3.
            if (latestVersion == null || latestVersion.PublishedOn != null)
            {
                entity.LastEditedVersionNumber = latestVersion != null ? latestVersion.VersionNumber + 1 : 1;

                latestVersion = new FrontEndResourceVersion { VersionNumber = entity.LastEditedVersionNumber, Content = latestVersion?.Content };

                entity.Versions.Add(latestVersion);
            }

            if (isContentChanged)
            {
                // Content replaces the copied or existing content only when the client changed it,
                // so a status-only publish seals the content already in the version.
                latestVersion.Content = changedResource.LastEditedContent;
            }

            // Publishing stamps the version with the editor and the time, which makes the next
            // edit open a new version. A Draft save leaves PublishedOn unset, so later edits keep
            // writing into the same version.
            if (frontEndResourceStatus == FrontEndResourceStatus.Published)
            {
                if (isCommentChanged)
                {
                    // The comment is copied onto the version only at publish time; a comment sent
                    // with a draft save isn't written to the version here.
                    latestVersion.Comment = changedResource.Comment;
                }

                latestVersion.PublishedById = entity.LastEditedById;
                latestVersion.PublishedOn = entity.LastEditedOn;

                // Content cache keys are reset, and dependent theme versions marked for
                // compilation, only on publish.
                this.ContentCacheKeyProvider.Value.Reset();

                this.MarkThemeVersionsThatNeedToBeCompiled(entity);
            }
        }

        /// <summary>
        /// Returns the themes the resource is assigned to, as reported by the resource service for
        /// the key.
        /// </summary>
        [AcceptVerbs("GET")]
        [ODataRoute("({key})/assignedThemes")]
        public virtual IHttpActionResult AssignedThemes([FromODataUri] Guid key)
        {
            return Ok(this.FrontEndResourceService.Value.GetAssignedThemes(key));
        }

        /// <summary>
        /// Passes the resource id to the compilation service for its language: JavaScript and
        /// TypeScript go to the TypeScript service, CSS goes to the SCSS service, and any other
        /// language marks nothing.
        /// </summary>
        private void MarkThemeVersionsThatNeedToBeCompiled(FrontEndResource entity)
        {
            var resourceLanguage = entity.Language.ToEnum<FrontEndResourceLanguage>(true);

            if (resourceLanguage == FrontEndResourceLanguage.JavaScript || resourceLanguage == FrontEndResourceLanguage.TypeScript)
            {
                this.TypeScriptCompilationService.Value.MarkThemeVersionsThatNeedToBeCompiled(new List<Guid> { entity.Id });
            }

            if (resourceLanguage == FrontEndResourceLanguage.CSS)
            {
                this.ScssCompilationService.Value.MarkThemeVersionsThatNeedToBeCompiled(new List<Guid> { entity.Id });
            }
        }
    }
}
