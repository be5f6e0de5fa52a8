/*
 * Serves an OData admin API for content item templates on top of a generic archivable base
 * controller: reads and links of the Versions and CustomProperties collections, plus create,
 * update, archive and delete. The base controller calls the Pre* hooks overridden here during each
 * write. Those hooks block changes to system and default templates, and they keep a numbered
 * version history in which a template's latest version is either an open draft or a published
 * snapshot. Post, Put and Patch reset the content cache key after the base write. Archive and
 * delete ask the template service for the template's CMS state to decide whether to refuse,
 * soft-archive or hard-delete.
 */
#pragma warning disable 1591

namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web;
    using System.Web.Http;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Admin.Services;
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.BootstrapperTasks;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Tasks.EnterpriseContent;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("contentitemtemplates")]
    [AdminApiAuthorization(typeof(ContentItemTemplate))]
    public class ContentItemTemplatesController : ODataArchivableController<ContentItemTemplate>
    {
        /// <summary>
        /// Both Lazy fields are assigned only by the four-argument constructor. The Post, Put,
        /// Patch, archive, delete and IsLinkedToActiveCmsContent paths dereference them through
        /// Value.
        /// </summary>
        protected readonly Lazy<IContentCacheKeyProvider> ContentCacheKeyProvider;
        protected readonly Lazy<IContentItemTemplateService> ContentItemTemplateService;

        /// <summary>
        /// Passes only the base dependencies through; neither Lazy field is assigned here.
        /// </summary>
        public ContentItemTemplatesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            // Routes the bulk "archive" URL to the base Archive with an empty parameter set. Each
            // entity then passes through PreArchive and PerformArchive below.
            return this.Archive(ids, new ODataActionParameters());
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // Each id then goes through PreDelete and PerformDelete, so a request to delete may
            // still end in an archive.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetVersions([FromODataUri] Guid key)
        {
            // Visibility of the Versions navigation property is decided per property definition,
            // independently of read access to the template itself.
            var readPermission = this.GetPropertyDefinition("ContentItemTemplate", "Versions").CanView;
            if (!readPermission)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key gives an empty collection rather than an error, because SelectMany
            // over zero templates yields nothing. The query stays composable so the OData query
            // options can be applied to it.
            var result = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.Versions);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/versions({contentitemtemplateversionKey})")]
        public IHttpActionResult GetVersion(
            Guid key,
            Guid contentitemtemplateversionKey)
        {
            var readPermission = this.GetPropertyDefinition("ContentItemTemplate", "Versions").CanView;
            if (!readPermission)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The filter on both template id and version id means a version id that belongs to a
            // different template matches nothing.
            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable()
                        .Where(o => o.Id == key)
                        .SelectMany(o => o.Versions.Where(p => p.Id == contentitemtemplateversionKey))));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            var readPermission = this.GetPropertyDefinition("ContentItemTemplate", "CustomProperties").CanView;
            if (!readPermission)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Same pattern as GetVersions: an unknown template key gives an empty collection, not
            // a 404.
            var result = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(
            Guid key,
            Guid custompropertyKey)
        {
            var readPermission = this.GetPropertyDefinition("ContentItemTemplate", "CustomProperties").CanView;
            if (!readPermission)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // A custom property id is matched only inside this template's own collection.
            return this.Ok(
                SingleResult.Create(
                    this.Repository.GetTable()
                        .Where(o => o.Id == key)
                        .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so the strings are parsed only when the filter below is built or
            // run. A malformed key throws a FormatException at that point, while an unknown
            // navigation property returns 501 before any key is parsed.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var set = Repository.GetTable().Where(x => x.Id.Equals(key));
            // The comparison ignores case, so "Versions" and "versions" pick the same branch. A
            // null navigationProperty throws here.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "versions":
                {
                    // Edit permission is checked before the template is looked up, so a caller
                    // without it gets 403 even when the key does not exist.
                    var editPermission = this.GetPropertyDefinition("ContentItemTemplate", "Versions").CanEdit;
                    if (!editPermission)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // The collection is loaded eagerly so that the Contains check and Add below
                    // work on the template's current members.
                    var entity = set
                        .Expand(x => x.Versions)
                        .SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Keys that match no stored version are skipped silently. A version already
                    // linked is not added a second time, so repeating the request changes nothing.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<ContentItemTemplateVersion>().GetTable()
                        .Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!entity.Versions.Contains(relatedEntity))
                        {
                            entity.Versions.Add(relatedEntity);
                        }
                    }

                    break;
                }

                case "customproperties":
                {
                    var editPermission = this.GetPropertyDefinition("ContentItemTemplate", "CustomProperties").CanEdit;
                    if (!editPermission)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = set
                        .Expand(x => x.CustomProperties)
                        .SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Same add-if-missing rule as for versions. For example, keys {A, B} where A
                    // is already linked and B does not exist leave the collection unchanged and
                    // still return 204.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!entity.CustomProperties.Contains(relatedEntity))
                        {
                            entity.CustomProperties.Add(relatedEntity);
                        }
                    }

                    break;
                }

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Nothing is saved on a 403, 404 or 501, because those branches return before reaching
            // this line.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred as in CreateRef. Keys not currently linked are ignored rather
            // than reported.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var set = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "versions":
                {
                    var editPermission = this.GetPropertyDefinition("ContentItemTemplate", "Versions").CanEdit;
                    if (!editPermission)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = set.Expand(x => x.Versions).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // ToList snapshots the matches first. Removing items from the same collection
                    // while enumerating it would invalidate the enumerator.
                    foreach (var relatedEntity in entity.Versions.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.Versions.Remove(relatedEntity);
                    }

                    break;
                }

                case "customproperties":
                {
                    var editPermission = this.GetPropertyDefinition("ContentItemTemplate", "CustomProperties").CanEdit;
                    if (!editPermission)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = set.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        entity.CustomProperties.Remove(relatedEntity);
                    }

                    break;
                }

                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // All removals for the request are persisted together in one save.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        [HttpGet]
        [EnableQuery]
        [ODataRoute("({key})/IsLinkedToActiveCmsContent")]
        public virtual IHttpActionResult IsLinkedToActiveCmsContent([FromODataUri] Guid key)
        {
            var contentItemTemplate = this.Repository.Get(key);
            if (contentItemTemplate == null)
            {
                // A missing template is reported as "not linked" with 200 and false, not as a 404.
                return this.Ok(false);
            }

            var cmsState = this.ContentItemTemplateService.Value.GetContentItemTemplateCmsState(contentItemTemplate);
            // Only the Active state counts as linked; Published and every other state return
            // false.
            return this.Ok(cmsState == ContentItemTemplateCmsState.Active);
        }

        /// <summary>
        /// This constructor is the only one that supplies the cache key provider and the template
        /// service.
        /// </summary>
        public ContentItemTemplatesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider,
            Lazy<IContentCacheKeyProvider> contentCacheKeyProvider,
            Lazy<IContentItemTemplateService> contentItemTemplateService)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.ContentItemTemplateService = contentItemTemplateService;
        }

        public override IHttpActionResult Post(ContentItemTemplate entity)
        {
            var ret = base.Post(entity);
            // The cache is reset unconditionally after every create, even when the base result is
            // not a success.
            this.ContentCacheKeyProvider.Value.Reset();
            return ret;
        }

        public override IHttpActionResult Put(Guid key, Delta<ContentItemTemplate> delta)
        {
            var ret = base.Put(key, delta);
            // The cache is reset only when the change can affect which template is served: the
            // default flag was touched, or Status was sent with the value Published. Other edits,
            // such as content-only drafts, leave the cache key alone.
            if (delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("IsDefault")) ||
                this.StatusWasChangedToPublished(delta))
            {
                this.ContentCacheKeyProvider.Value.Reset();
            }

            return ret;
        }

        public override IHttpActionResult Patch(Guid key, Delta<ContentItemTemplate> delta)
        {
            var ret = base.Patch(key, delta);
            if (delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("IsDefault")) ||
                this.StatusWasChangedToPublished(delta))
            {
                this.ContentCacheKeyProvider.Value.Reset();
            }

            return ret;
        }

        private bool StatusWasChangedToPublished(Delta<ContentItemTemplate> delta)
        {
            // Both conditions are required. Status must appear among the sent properties, and the
            // sent value must equal Published, ignoring case. Sending Draft, or omitting Status,
            // returns false.
            if (delta.GetChangedPropertyNames().FirstOrDefault(o => o.EqualsIgnoreCase("Status")) != null)
            {
                return delta.GetInstance().Status.EqualsIgnoreCase(ContentItemTemplateStatus.Published.ToString());
            }

            return false;
        }

        protected override void PerformArchive(ContentItemTemplate entity)
        {
            // Both the archive and the delete paths funnel into one policy method, so the
            // CMS-state rules apply to each.
            this.ArchiveOrDelete(entity, true);
        }

        protected override void PerformDelete(ContentItemTemplate entity)
        {
            this.ArchiveOrDelete(entity, false);
        }

        protected virtual void ArchiveOrDelete(ContentItemTemplate contentItemTemplate, bool archive)
        {
            var cmsState = this.ContentItemTemplateService.Value.GetContentItemTemplateCmsState(contentItemTemplate);
            if (cmsState == ContentItemTemplateCmsState.Active)
            {
                // A template that is Active in the CMS can be neither archived nor deleted,
                // whichever operation was requested.
                throw new HttpException(400, "You can't delete templates that are currently active in CMS. Please deactivate the CMS association by removing a future publish date, publishing a different template, or deleting the current draft.");
            }

            // A Published template is soft-archived even when a hard delete was requested, which
            // keeps published history. Only a template in neither state can be removed outright by
            // a delete request.
            if (cmsState == ContentItemTemplateCmsState.Published || archive)
            {
                base.PerformArchive(contentItemTemplate);
            }
            else
            {
                base.PerformDelete(contentItemTemplate);
            }
        }

        protected override void PrePost(ContentItemTemplate entity)
        {
            // The base hook runs first, and the fields set below override anything it assigned.
            base.PrePost(entity);

            if (entity.ClonedFromId.HasValue)
            {
                // A clone takes its class, theme and working HTML, style and script from the
                // source template. Values sent for those fields in the request are replaced.
                var cloned = this.Repository.Get(entity.ClonedFromId.Value);
                entity.ContentItemClass = cloned.ContentItemClass;
                entity.LastEditedHtmlContent = cloned.LastEditedHtmlContent;
                entity.LastEditedStyleContent = cloned.LastEditedStyleContent;
                entity.LastEditedScriptContent = cloned.LastEditedScriptContent;
                entity.ThemeId = cloned.ThemeId;
            }

            // Clients cannot create system templates through this endpoint; the flag is forced off
            // whatever the body contains.
            entity.IsSystemTemplate = false;

            // A new template starts Published at version 1. The matching version row below is
            // already stamped as published, so the next content or status edit opens version 2.
            entity.Status = ContentItemTemplateStatus.Published.ToString();
            entity.LastEditedVersionNumber = 1;
            entity.LastEditedById = AdminContext.Current.UserProfile?.Id;
            entity.LastEditedOn = DateTimeProvider.Current.Now;
            entity.Versions.Add(
                new ContentItemTemplateVersion
                {
                    VersionNumber = 1,
                    PublishedById = entity.LastEditedById,
                    PublishedOn = entity.LastEditedOn,
                    HtmlContent = entity.LastEditedHtmlContent,
                    StyleContent = entity.LastEditedStyleContent,
                    ScriptContent = entity.LastEditedScriptContent
                });
        }

        protected override void PrePatch(Delta<ContentItemTemplate> delta, ContentItemTemplate entity)
        {
            // Version bookkeeping and the protection checks run before the base hook, so a
            // rejected edit throws before the base processing of the delta.
            this.CreateOrUpdateContentItemTemplateVersion(delta, entity);
            base.PrePatch(delta, entity);
        }

        protected override void PrePut(Delta<ContentItemTemplate> delta, ContentItemTemplate entity)
        {
            this.CreateOrUpdateContentItemTemplateVersion(delta, entity);
            base.PrePut(delta, entity);
        }

        protected override void PreDelete(ContentItemTemplate entity)
        {
            // PreventEntityModification throws to abort, so the base PreDelete runs only for
            // templates it accepts.
            this.PreventEntityModification(entity, "delete");

            base.PreDelete(entity);
        }

        protected override void PreArchive(ContentItemTemplate entity)
        {
            this.PreventEntityModification(entity, "archive");

            base.PreArchive(entity);
        }

        /// <summary>
        /// The rules, in order. A system template may only be edited, and only when every changed
        /// property is IsDefault; any other operation, or a change touching other fields, gets 403.
        /// Any default template, system or not, cannot be deleted or archived. For example,
        /// patching {IsDefault} on a system template passes, while {IsDefault, Name} is rejected.
        /// An empty change list also passes, since All is true for no elements.
        /// </summary>
        private void PreventEntityModification(ContentItemTemplate contentItemTemplate, string operation, IEnumerable<string> changedProperties = null)
        {
            if (contentItemTemplate.IsSystemTemplate)
            {
                // Delete and archive calls pass no change list, so for system templates the null
                // check alone rejects them.
                if (operation != "edit" || changedProperties == null || !changedProperties.All(o => o.EqualsIgnoreCase("IsDefault")))
                {
                    throw new HttpException(403, $"You can't {operation} System Templates");
                }
            }

            if (operation == "delete" || operation == "archive")
            {
                if (contentItemTemplate.IsDefault)
                {
                    throw new HttpException(403, $"You can't {operation} default Templates");
                }
            }
        }

        private void CreateOrUpdateContentItemTemplateVersion(Delta<ContentItemTemplate> delta, ContentItemTemplate entity)
        {
            this.PreventEntityModification(entity, "edit", delta.GetChangedPropertyNames());

            // Comment is detected but cannot start a new version on its own. It is stored only
            // when the edit also publishes.
            var hasComment = delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("Comment"));
            var hasStatus = delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("Status"));
            var hasHtml = delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("LastEditedHtmlContent"));
            var hasStyles = delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("LastEditedStyleContent"));
            var hasScripts = delta.GetChangedPropertyNames().Any(o => o.EqualsIgnoreCase("LastEditedScriptContent"));
            // Edits that touch none of Status, HTML, style or script leave the status, edit stamps
            // and version history untouched.
            var hasAnyFieldsToVersion = hasStatus || hasHtml || hasStyles || hasScripts;
            if (!hasAnyFieldsToVersion)
            {
                return;
            }

            var cmsItemTemplate = delta.GetInstance();
            // Only Draft and Published are accepted, ignoring case, and only when Status was
            // actually sent.
            if (hasStatus && !cmsItemTemplate.Status.EqualsIgnoreCase(ContentItemTemplateStatus.Draft.ToString()) && !cmsItemTemplate.Status.EqualsIgnoreCase(ContentItemTemplateStatus.Published.ToString()))
            {
                throw new HttpException(400, $"Status {cmsItemTemplate.Status} is invalid, valid options are {ContentItemTemplateStatus.Draft}, {ContentItemTemplateStatus.Published}");
            }

            // The status is read from the delta's instance, not the stored entity, so it may not
            // reflect the stored status when Status was not sent. A blank value or Draft gives
            // Draft; anything else gives Published.
            var newStatus = !cmsItemTemplate.Status.IsBlank() && !cmsItemTemplate.Status.EqualsIgnoreCase(ContentItemTemplateStatus.Draft.ToString())
                ? ContentItemTemplateStatus.Published.ToString()
                : ContentItemTemplateStatus.Draft.ToString();

            entity.Status = newStatus;
            entity.LastEditedById = AdminContext.Current.UserProfile?.Id;
            entity.LastEditedOn = DateTimeProvider.Current.Now;

            // The version with the highest number is treated as the current working version. If it
            // has no PublishedOn it is an open draft and gets edited in place.
            var unpublishedVersion = this.UnitOfWork.GetRepository<ContentItemTemplateVersion>().GetTable()
                .Where(o => o.ContentItemTemplateId == entity.Id).OrderByDescending(o => o.VersionNumber).FirstOrDefault();

            // A new version is needed when there is no version yet or the latest one is already
            // published. For example, a latest published version 3 gives version 4, and no
            // versions at all gives version 1.
            if (unpublishedVersion == null || unpublishedVersion.PublishedOn.HasValue)
            {
                entity.LastEditedVersionNumber = unpublishedVersion != null
                    ? unpublishedVersion.VersionNumber + 1
                    : 1;

                // The new version starts from the entity's LastEdited content as it stands when
                // this hook runs. Only the fields sent in the delta are overwritten below.
                unpublishedVersion = new ContentItemTemplateVersion
                {
                    VersionNumber = entity.LastEditedVersionNumber,
                    HtmlContent = entity.LastEditedHtmlContent,
                    StyleContent = entity.LastEditedStyleContent,
                    ScriptContent = entity.LastEditedScriptContent
                };
                entity.Versions.Add(unpublishedVersion);
            }

            // Each content field is copied only when it was sent, so a style-only edit leaves the
            // version's HTML and script as they were.
            if (hasHtml)
            {
                unpublishedVersion.HtmlContent = cmsItemTemplate.LastEditedHtmlContent;
            }

            if (hasStyles)
            {
                unpublishedVersion.StyleContent = cmsItemTemplate.LastEditedStyleContent;
            }

            if (hasScripts)
            {
                unpublishedVersion.ScriptContent = cmsItemTemplate.LastEditedScriptContent;
            }

            // Publishing stamps the working version with the editor and time, which closes it. The
            // next qualifying edit then opens a new version instead of changing this one.
            if (newStatus.EqualsIgnoreCase(ContentItemTemplateStatus.Published.ToString()))
            {
                if (hasComment)
                {
                    // The comment is written only when it was sent, so publishing without a
                    // comment keeps any comment already on a reused draft version.
                    unpublishedVersion.Comment = cmsItemTemplate.Comment;
                }

                unpublishedVersion.PublishedById = entity.LastEditedById;
                unpublishedVersion.PublishedOn = entity.LastEditedOn;
            }
        }
    }
}
