/*
 * Tracks how front-end resources are referenced by theme versions, publishes resources, and links
 * view resources to themes. The theme-state and assigned-theme queries each look at a theme's
 * newest or draft version and its latest published version to see whether the resource is
 * attached. Publishing stamps the resource's newest version and asks the TypeScript and SCSS
 * compilation services to mark theme versions for recompilation, then saves.
 * AssignViewToNonSystemThemes inserts links only for non-system themes that lack a resource with
 * the same alias. The repositories share one unit of work, saved at the end of each publish and
 * each assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Admin.Models;
using Jalnotec.Admin.Services;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Admin.Services
{
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WebFramework.Theming;

    public class FrontEndResourceService : IFrontEndResourceService, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IRepository<FrontEndResource> FrontEndResourceRepository;
        protected readonly IRepository<FrontEndResourceVersion> FrontEndResourceVersionRepository;
        protected readonly ITypeScriptCompilationService TypeScriptCompilationService;
        protected readonly IScssCompilationService ScssCompilationService;
        protected readonly IRepository<Theme> ThemeRepository;

        public FrontEndResourceService(IUnitOfWorkFactory unitOfWorkFactory, ITypeScriptCompilationService typeScriptCompilationService, IScssCompilationService scssCompilationService)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.FrontEndResourceRepository = this.UnitOfWork.GetRepository<FrontEndResource>();
            this.FrontEndResourceVersionRepository = this.UnitOfWork.GetRepository<FrontEndResourceVersion>();
            this.TypeScriptCompilationService = typeScriptCompilationService;
            this.ScssCompilationService = scssCompilationService;
            this.ThemeRepository = this.UnitOfWork.GetRepository<Theme>();
        }

        public virtual FrontEndResourceThemeState GetFrontEndResourceThemeState(FrontEndResource frontEndResource)
        {
            // Finds themes where any version, old or new, includes the resource, loading versions
            // and their resource links so the loop can inspect them in memory.
            var query = this.ThemeRepository.GetTable().Where(o => o.Versions.Any(p => p.ThemeVersionResources.Any(q => q.FrontEndResourceId == frontEndResource.Id))).Expand(o => o.Versions.Select(p => p.ThemeVersionResources));
            if (!query.Any())
            {
                return FrontEndResourceThemeState.NotUsed;
            }

            foreach (var theme in query)
            {
                // A version without PublishedOn is treated as the draft; only the first such
                // version is used.
                var draftVersion = theme.Versions.FirstOrDefault(o => !o.PublishedOn.HasValue);
                var publishedVersion = theme.Versions.Where(o => o.PublishedOn.HasValue).OrderByDescending(o => o.PublishedOn).FirstOrDefault();
                // A theme is skipped when neither its draft nor its latest published version
                // includes the resource, i.e. only older versions do.
                if ((draftVersion == null || !draftVersion.ThemeVersionResources.Any(o => o.FrontEndResourceId == frontEndResource.Id))
                    && (publishedVersion == null || !publishedVersion.ThemeVersionResources.Any(o => o.FrontEndResourceId == frontEndResource.Id)))
                {
                    continue;
                }

                // Any theme whose draft or current published version includes the resource returns
                // at once.
                return FrontEndResourceThemeState.NeedsToBePublished;
            }

            // Reached only when every referencing theme was skipped.
            return FrontEndResourceThemeState.Live;
        }

        public virtual IList<AssignedThemeViewModel> GetAssignedThemes(Guid frontEndResourceId)
        {
            var viewModels = new List<AssignedThemeViewModel>();
            // This query is not materialized, so each Any call below runs its own check against
            // the table.
            var repository = this.UnitOfWork.GetRepository<ThemeVersionResource>();
            var themeVersionResources = repository.GetTable();
            // Themes are visited in name order, which fixes the order of the returned list;
            // LastEditedBy is loaded because the view model reads its user name.
            var query = this.UnitOfWork.GetRepository<Theme>().GetTable().Expand(o => o.Versions).Expand(o => o.LastEditedBy).OrderBy(o => o.Name);
            foreach (var theme in query)
            {
                // The current version is the one created most recently, whether published or not.
                var currentVersion = theme.Versions.OrderByDescending(o => o.CreatedOn).FirstOrDefault();
                if (currentVersion == null)
                {
                    continue;
                }

                // At most one entry is added per theme: the current version when it includes the
                // resource, otherwise the newest published version.
                if (themeVersionResources.Any(o => o.ThemeVersionId == currentVersion.Id && o.FrontEndResourceId == frontEndResourceId))
                {
                    viewModels.Add(this.CreateAssignedThemeViewModel(currentVersion));
                }
                else
                {
                    // For example, if version 3 is the unpublished current one and version 2 is
                    // the newest published one, version 2 is checked; if the current version is
                    // itself published, the same version would be found again and the theme is
                    // skipped.
                    var publishedVersion = theme.Versions.OrderByDescending(o => o.CreatedOn).FirstOrDefault(o => o.PublishedOn.HasValue);
                    if (publishedVersion == null || publishedVersion.Id == currentVersion.Id)
                    {
                        continue;
                    }

                    if (themeVersionResources.Any(o => o.ThemeVersionId == publishedVersion.Id && o.FrontEndResourceId == frontEndResourceId))
                    {
                        viewModels.Add(this.CreateAssignedThemeViewModel(publishedVersion));
                    }
                }
            }

            return viewModels;
        }

        public virtual void PublishFrontEndResources(IEnumerable<Guid> frontEndResourceIds, string comment)
        {
            foreach (var frontEndResource in frontEndResourceIds.Select(frontEndResourceId => this.FrontEndResourceRepository.Get(frontEndResourceId)))
            {
                this.PublishFrontEndResource(frontEndResource, comment);
            }
        }

        public virtual void AssignViewToNonSystemThemes(FrontEndResource frontEndResource)
        {
            // The resource type is compared as the enum name string; any other type is rejected
            // before anything is changed.
            if (frontEndResource.ResourceType != FrontEndResourceType.View.ToString())
            {
                throw new ArgumentException("ResourceType '" + frontEndResource.ResourceType + "' is not valid for this method.");
            }

            var repository = this.UnitOfWork.GetRepository<ThemeVersionResource>();
            var themeVersionResources = repository.GetTable();
            var query = this.UnitOfWork.GetRepository<Theme>().GetTable().Expand(o => o.Versions).Where(x => !x.IsSystemTheme);
            // The themes are read into an array first, so the inserts below happen after the query
            // has finished.
            foreach (var theme in query.ToArray())
            {
                // The new link goes on the most recently created version of each theme.
                var version = theme.Versions.OrderByDescending(o => o.CreatedOn).FirstOrDefault();
                if (version == null)
                {
                    continue;
                }

                // The alias check spans all versions of the theme, so a theme with an older
                // version holding a resource of this alias gets no new link.
                if (themeVersionResources.Any(o => o.ThemeVersion.ThemeId == theme.Id && o.FrontEndResource.Alias == frontEndResource.Alias))
                {
                    continue;
                }

                repository.Insert(new ThemeVersionResource
                {
                    ThemeVersionId = version.Id,
                    FrontEndResourceId = frontEndResource.Id
                });
            }

            // All inserts are persisted by a single save after the loop.
            this.UnitOfWork.Save();
        }

        protected virtual void PublishFrontEndResource(FrontEndResource frontEndResource, string comment)
        {
            frontEndResource.Status = FrontEndResourceStatus.Published.ToString();
            frontEndResource.LastEditedById = AdminContext.Current.UserProfile?.Id;
            frontEndResource.LastEditedOn = DateTimeProvider.Current.Now;

            var mostRecentVersion = this.GetMostRecentFrontEndResourceVersion(frontEndResource);
            this.PublishFrontEndResourceVersion(mostRecentVersion, comment);

            // Both compilation services receive the same single-resource id list so theme versions
            // using this resource are marked for recompilation.
            this.TypeScriptCompilationService.MarkThemeVersionsThatNeedToBeCompiled(new List<Guid>
            {
                frontEndResource.Id
            });

            this.ScssCompilationService.MarkThemeVersionsThatNeedToBeCompiled(new List<Guid>
            {
                frontEndResource.Id
            });

            // Saved per resource, so earlier resources in a batch stay published if a later one
            // fails.
            this.UnitOfWork.Save();
        }

        protected virtual void PublishFrontEndResourceVersion(FrontEndResourceVersion frontEndResourceVersion, string comment)
        {
            frontEndResourceVersion.PublishedById = AdminContext.Current.UserProfile?.Id;
            frontEndResourceVersion.PublishedOn = DateTimeProvider.Current.Now;
            frontEndResourceVersion.Comment = comment;
        }

        protected virtual FrontEndResourceVersion GetMostRecentFrontEndResourceVersion(FrontEndResource frontEndResource)
        {
            // Newest means highest VersionNumber; a missing version is created as number 1 and
            // added through the resource's Versions collection.
            var version = this.FrontEndResourceVersionRepository.GetTable().Where(o => o.FrontEndResourceId == frontEndResource.Id).OrderByDescending(o => o.VersionNumber).FirstOrDefault();
            if (version == null)
            {
                version = new FrontEndResourceVersion
                {
                    VersionNumber = 1
                };
                frontEndResource.Versions.Add(version);
            }

            return version;
        }

        protected virtual AssignedThemeViewModel CreateAssignedThemeViewModel(ThemeVersion themeVersion)
        {
            // Version is parsed as an integer, so a non-numeric version string throws a
            // FormatException. Modified date and user prefer the theme's last-edit values and fall
            // back to the version's own.
            return new AssignedThemeViewModel
            {
                Id = themeVersion.Theme.Id,
                IsSystem = themeVersion.Theme.IsSystemTheme,
                Name = themeVersion.Theme.Name,
                VersionNumber = int.Parse(themeVersion.Version),
                Status = themeVersion.PublishedOn.HasValue ? FrontEndResourceStatus.Published.ToString() : FrontEndResourceStatus.Draft.ToString(),
                ModifiedOn = themeVersion.Theme.LastEditedOn ?? themeVersion.ModifiedOn,
                ModifiedBy = themeVersion.Theme.LastEditedBy != null ? themeVersion.Theme.LastEditedBy.UserName : themeVersion.ModifiedBy
            };
        }
    }
}
