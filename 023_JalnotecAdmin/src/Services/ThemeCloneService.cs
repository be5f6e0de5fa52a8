/*
 * Clones a theme into a new, editable theme. It copies the theme row, each content item template
 * and front-end resource that belongs to the source theme (each with only its highest-numbered
 * version), and the source theme's most recently created theme version. CloneTheme runs the steps
 * in a fixed order: theme, templates, resources, then the theme version, because the version's
 * resource links are rewritten through the old-to-new resource id map that the resource step
 * builds. All rows are inserted through repositories of one shared unit of work and committed in
 * batches by SaveAndClear, so the new theme row is written by whichever batch save runs first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.CopyServices;
using ICopyServiceFactory = Jalnotec.Core.Services.ICopyServiceFactory;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Admin.Services
{
    public class ThemeCloneService : IThemeCloneService, IDependency
    {
        /// <summary>
        /// Single unit of work taken from the factory at construction. Every repository below comes
        /// from it, and the Save and Clear calls in SaveAndClear are the only commit points in this
        /// class.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IRepository<FrontEndResource> FrontEndResourceRepository;
        protected readonly IRepository<FrontEndResourceVersion> FrontEndResourceVersionRepository;
        protected readonly IRepository<ContentItemTemplate> ContentItemTemplateRepository;
        protected readonly IRepository<ContentItemTemplateVersion> ContentItemTemplateVersionRepository;
        protected readonly IRepository<Theme> ThemeRepository;
        protected readonly IRepository<ThemeVersion> ThemeVersionRepository;
        protected readonly IRepository<ThemeVersionResource> ThemeVersionResourceRepository;
        protected readonly ICopyServiceFactory CopyServiceFactory;
        /// <summary>
        /// Per-entity copy services produce the starting copy of each row. The methods below then
        /// overwrite ids, owner ids and version numbers on that copy.
        /// </summary>
        protected readonly ICopyService<FrontEndResource> FrontEndResourceCopyService;
        protected readonly ICopyService<FrontEndResourceVersion> FrontEndResourceVersionCopyService;
        protected readonly ICopyService<ContentItemTemplate> ContentItemTemplateCopyService;
        protected readonly ICopyService<ContentItemTemplateVersion> ContentItemTemplateVersionCopyService;
        protected readonly ICopyService<Theme> ThemeCopyService;
        protected readonly ICopyService<ThemeVersion> ThemeVersionCopyService;
        protected readonly ICopyService<ThemeVersionResource> ThemeVersionResourceCopyService;

        /// <summary>
        /// Resolves the unit of work, then each repository and copy service once, so all methods of
        /// one instance work against the same unit of work.
        /// </summary>
        public ThemeCloneService(IUnitOfWorkFactory unitOfWorkFactory, ICopyServiceFactory copyServiceFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.FrontEndResourceRepository = this.UnitOfWork.GetRepository<FrontEndResource>();
            this.FrontEndResourceVersionRepository = this.UnitOfWork.GetRepository<FrontEndResourceVersion>();
            this.ContentItemTemplateRepository = this.UnitOfWork.GetRepository<ContentItemTemplate>();
            this.ContentItemTemplateVersionRepository = this.UnitOfWork.GetRepository<ContentItemTemplateVersion>();
            this.ThemeRepository = this.UnitOfWork.GetRepository<Theme>();
            this.ThemeVersionRepository = this.UnitOfWork.GetRepository<ThemeVersion>();
            this.ThemeVersionResourceRepository = this.UnitOfWork.GetRepository<ThemeVersionResource>();
            this.CopyServiceFactory = copyServiceFactory;
            this.FrontEndResourceCopyService = this.CopyServiceFactory.GetCopyService<FrontEndResource>();
            this.FrontEndResourceVersionCopyService = this.CopyServiceFactory.GetCopyService<FrontEndResourceVersion>();
            this.ContentItemTemplateCopyService = this.CopyServiceFactory.GetCopyService<ContentItemTemplate>();
            this.ContentItemTemplateVersionCopyService = this.CopyServiceFactory.GetCopyService<ContentItemTemplateVersion>();
            this.ThemeCopyService = this.CopyServiceFactory.GetCopyService<Theme>();
            this.ThemeVersionCopyService = this.CopyServiceFactory.GetCopyService<ThemeVersion>();
            this.ThemeVersionResourceCopyService = this.CopyServiceFactory.GetCopyService<ThemeVersionResource>();
        }

        /// <summary>
        /// Returns the new theme. Throws ArgumentException for an unknown id or a blank name, and
        /// Last throws if the source theme has no versions.
        /// </summary>
        public Theme CloneTheme(System.Guid themeId, string name, string description)
        {
            var theme = this.GetTheme(themeId);
            var clonedTheme = this.CreateClonedTheme(theme, name, description);

            // Templates are copied first; their batch saves also commit the theme row queued by
            // CreateClonedTheme.
            this.CopyContentItemTemplates(theme, clonedTheme.Id);
            // Arguments are evaluated left to right, so all front-end resources are copied and
            // saved before the source version is picked. The version chosen is the one with the
            // latest CreatedOn, not the highest version string.
            this.CopyLastThemeVersion(clonedTheme, this.CopyFrontEndResources(theme, clonedTheme), theme.Versions.OrderBy(o => o.CreatedOn).Last().Id);

            return clonedTheme;
        }

        protected virtual Theme GetTheme(System.Guid themeId)
        {
            // Versions are expanded so CloneTheme can pick the newest version from the loaded
            // theme. SingleOrDefault yields null when no row matches, and that case becomes an
            // ArgumentException naming the id.
            var theme = this.UnitOfWork.GetRepository<Theme>().GetTable().Expand(o => o.Versions).SingleOrDefault(o => o.Id.Equals(themeId));
            if (theme == null)
            {
                throw new ArgumentException($"Unable to find Theme with Id of {themeId}", nameof(themeId));
            }

            return theme;
        }

        protected virtual Theme CreateClonedTheme(Theme theme, string name, string description)
        {
            // The name is checked before anything is copied or inserted, so a blank name leaves
            // the database untouched.
            if (name.IsBlank())
            {
                throw new ArgumentException("Theme Name must have a value", nameof(name));
            }

            // The copy starts from the source values. The lines below give it a new identity, link
            // it back through ClonedFromId, and reset it to a non-system Override theme at edit
            // version 1 with no creator or modifier.
            var newTheme = this.ThemeCopyService.Copy(theme);

            newTheme.Id = System.Guid.NewGuid();
            newTheme.Name = name;
            newTheme.Description = description;
            newTheme.ClonedFromId = theme.Id;
            newTheme.IsSystemTheme = false;
            newTheme.LastEditedVersionNumber = 1;
            newTheme.CreatedBy = null;
            newTheme.ModifiedBy = null;
            newTheme.ThemeType = ThemeType.Override.ToString();

            // Only queued here. It is committed by the first SaveAndClear that runs, which is the
            // one in CopyLastThemeVersion when the source has no templates or resources.
            this.ThemeRepository.Insert(newTheme);

            return newTheme;
        }

        protected void CopyLastThemeVersion(Theme clonedTheme, Dictionary<System.Guid, System.Guid> frontEndResourceMap, System.Guid sourceThemeVersionId)
        {
            // Single throws if the id matches no version. ThemeVersionResources are expanded so
            // the loop below can copy them.
            var themeVersion = this.ThemeVersionRepository.GetTable().Where(o => o.Id == sourceThemeVersionId).Expand(o => o.ThemeVersionResources).Single();
            var newThemeVersion = this.ThemeVersionCopyService.Copy(themeVersion);

            newThemeVersion.Id = System.Guid.NewGuid();
            newThemeVersion.ThemeId = clonedTheme.Id;
            // The cloned theme starts its history at version 1 whatever the source version string
            // was.
            newThemeVersion.Version = "1";

            // A source version with no PublishedOn is published as of now in the clone; an
            // existing publish time is kept.
            if (!newThemeVersion.PublishedOn.HasValue)
            {
                newThemeVersion.PublishedOn = DateTimeProvider.Current.Now;
            }

            this.ThemeVersionRepository.Insert(newThemeVersion);

            int changes = 0;
            foreach (var resource in themeVersion.ThemeVersionResources)
            {
                var themeVersionResource = this.ThemeVersionResourceCopyService.Copy(resource);

                // Links are remapped to the cloned resources and a null link stays null. Every
                // linked resource must belong to the source theme, since only those ids are in the
                // map; any other id makes the indexer throw KeyNotFoundException.
                themeVersionResource.FrontEndResourceId = resource.FrontEndResourceId.HasValue ? frontEndResourceMap[resource.FrontEndResourceId.Value] : (Guid?)null;
                themeVersionResource.ThemeVersionId = newThemeVersion.Id;

                this.ThemeVersionResourceRepository.Insert(themeVersionResource);

                changes++;
                // Commits after every 30 inserted links. With 65 links, saves run after the 30th
                // and 60th, and the call after the loop commits the remaining 5, or only the
                // version row when there are no links.
                if (changes % 30 == 0)
                {
                    this.SaveAndClear();
                }
            }

            this.SaveAndClear();
        }

        protected Dictionary<System.Guid, System.Guid> CopyFrontEndResources(Theme sourceTheme, Theme clonedTheme)
        {
            // Maps each source resource id to the id of its copy; CopyLastThemeVersion uses this
            // map to relink the cloned version.
            var idMap = new Dictionary<System.Guid, System.Guid>();

            var frontEndResourceIds = this.FrontEndResourceRepository.GetTable().Where(o => o.ThemeId == sourceTheme.Id).Select(o => o.Id).ToArray();
            // Number of 20-id batches. For example, 45 ids gives Ceiling(2.25) = 3 batches of 20,
            // 20 and 5, and no ids gives 0 batches and an empty map.
            var numberOfSets = (double)Math.Ceiling(frontEndResourceIds.Length / 20.0);
            for (int i = 0; i < numberOfSets; i++)
            {
                // ids is a lazy Skip/Take over the id array. It serves both as the query filter
                // and as the loop order below, which follows the original id order.
                var ids = frontEndResourceIds.Skip(i * 20).Take(20);

                // Loads one batch with Versions so CopyFrontEndResource can pick the latest
                // version without another query.
                var frontEndResources = this.FrontEndResourceRepository.GetTable().Expand(o => o.Versions).Where(o => ids.Contains(o.Id)).ToArray();

                foreach (var frontEndResourceId in ids)
                {
                    // Single throws unless the batch query returned exactly one row for this id.
                    var frontEndResource = frontEndResources.Single(o => o.Id == frontEndResourceId);
                    idMap[frontEndResourceId] = this.CopyFrontEndResource(frontEndResource, clonedTheme);
                }

                // Each batch is committed and the unit of work cleared before the next batch is
                // loaded.
                this.SaveAndClear();
            }

            return idMap;
        }

        /// <summary>
        /// Queues a copy of the resource under the new theme and returns the copy's id.
        /// FileLocation is carried over, while the system and file-system flags are cleared.
        /// </summary>
        protected System.Guid CopyFrontEndResource(FrontEndResource frontEndResource, Theme newTheme)
        {
            var newFrontEndResource = this.FrontEndResourceCopyService.Copy(frontEndResource);

            newFrontEndResource.Id = System.Guid.NewGuid();
            newFrontEndResource.FileLocation = frontEndResource.FileLocation;
            newFrontEndResource.IsSystemResource = false;
            newFrontEndResource.IsFromFileSystem = false;
            newFrontEndResource.ThemeId = newTheme.Id;
            newFrontEndResource.ClonedFromId = frontEndResource.Id;
            newFrontEndResource.LastEditedVersionNumber = 1;

            this.FrontEndResourceRepository.Insert(newFrontEndResource);

            // Only the highest VersionNumber is copied, renumbered to 1. A resource with no
            // versions is cloned without any version row.
            var resourceVersion = frontEndResource.Versions.OrderBy(o => o.VersionNumber).LastOrDefault();
            if (resourceVersion != null)
            {
                var newFrontEndResourceContent = this.FrontEndResourceVersionCopyService.Copy(resourceVersion);

                newFrontEndResourceContent.Id = System.Guid.NewGuid();
                newFrontEndResourceContent.FrontEndResourceId = newFrontEndResource.Id;
                newFrontEndResourceContent.VersionNumber = 1;

                if (!newFrontEndResourceContent.PublishedOn.HasValue)
                {
                    // As with theme versions, an unpublished source version is published as of now
                    // in the clone.
                    newFrontEndResourceContent.PublishedOn = DateTimeProvider.Current.Now;
                }

                this.FrontEndResourceVersionRepository.Insert(newFrontEndResourceContent);
            }

            return newFrontEndResource.Id;
        }

        /// <summary>
        /// Uses the same batching as CopyFrontEndResources, 20 templates per save. No id map is
        /// kept because nothing later refers to the template copies.
        /// </summary>
        protected void CopyContentItemTemplates(Theme sourceTheme, System.Guid themeId)
        {
            var contentItemTemplateIds = this.ContentItemTemplateRepository.GetTable().Where(o => o.ThemeId == sourceTheme.Id).Select(o => o.Id).ToArray();
            var numberOfSets = (double)Math.Ceiling(contentItemTemplateIds.Length / 20.0);
            for (var i = 0; i < numberOfSets; i++)
            {
                var ids = contentItemTemplateIds.Skip(i * 20).Take(20);

                var contentItemTemplates = this.ContentItemTemplateRepository.GetTable().Expand(o => o.Versions).Where(o => ids.Contains(o.Id)).ToArray();

                foreach (var contentItemTemplateId in ids)
                {
                    var contentItemTemplate = contentItemTemplates.Single(o => o.Id == contentItemTemplateId);
                    this.CopyContentItemTemplate(contentItemTemplate, themeId);
                }

                this.SaveAndClear();
            }
        }

        /// <summary>
        /// Queues the template copy under the given theme id with an empty FileLocation and returns
        /// it.
        /// </summary>
        protected ContentItemTemplate CopyContentItemTemplate(ContentItemTemplate contentItemTemplate, System.Guid themeId)
        {
            var newContentItemTemplate = this.ContentItemTemplateCopyService.Copy(contentItemTemplate);

            newContentItemTemplate.Id = System.Guid.NewGuid();
            newContentItemTemplate.FileLocation = string.Empty;
            newContentItemTemplate.IsSystemTemplate = false;
            newContentItemTemplate.ThemeId = themeId;
            newContentItemTemplate.ClonedFromId = contentItemTemplate.Id;
            newContentItemTemplate.LastEditedVersionNumber = 1;

            this.ContentItemTemplateRepository.Insert(newContentItemTemplate);

            // Only the highest VersionNumber is copied, renumbered to 1. Last requires each
            // template to have at least one version and throws otherwise.
            var contentItemTemplateVersion = this.ContentItemTemplateVersionCopyService.Copy(contentItemTemplate.Versions.OrderBy(o => o.VersionNumber).Last());

            contentItemTemplateVersion.Id = System.Guid.NewGuid();
            contentItemTemplateVersion.ContentItemTemplateId = newContentItemTemplate.Id;
            contentItemTemplateVersion.VersionNumber = 1;

            if (!contentItemTemplateVersion.PublishedOn.HasValue)
            {
                contentItemTemplateVersion.PublishedOn = DateTimeProvider.Current.Now;
            }

            this.ContentItemTemplateVersionRepository.Insert(contentItemTemplateVersion);

            return newContentItemTemplate;
        }

        /// <summary>
        /// Saves the shared unit of work, then clears it with Clear(true). Each batch in this
        /// class, and the end of CopyLastThemeVersion, goes through here.
        /// </summary>
        private void SaveAndClear()
        {
            this.UnitOfWork.Save();
            this.UnitOfWork.Clear(true);
        }
    }
}
