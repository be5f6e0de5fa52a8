/*
 * Manages theme versions and their front-end resources: saving an edited resource list, cloning
 * and publishing versions, and triggering TypeScript and SCSS compilation. Edits made through
 * SaveResources are applied to the newest version by CreatedOn, or to a new version numbered one
 * higher, with the resources copied over, when that newest version is already published.
 * Publishing stamps the time, the current admin profile and a comment on a version, and
 * compilation is handed to the two compilation services. All methods share the one unit of work
 * taken at construction, and several of them call Save partway through so that earlier steps are
 * stored before later ones run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Admin.Models;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.Admin.Services
{
    public class ThemeService : IThemeService, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        /// <summary>
        /// Taken from the shared unit of work, so deletions made through it are committed by the
        /// same Save calls as the other changes.
        /// </summary>
        protected readonly IRepository<ThemeVersionResource> ThemeVersionResourceRepository;
        protected readonly ITypeScriptCompilationService TypeScriptCompilationService;
        protected readonly IScssCompilationService ScssCompilationService;

        public ThemeService(IUnitOfWorkFactory unitOfWorkFactory, ITypeScriptCompilationService typeScriptCompilationService, IScssCompilationService scssCompilationService)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ThemeVersionResourceRepository = this.UnitOfWork.GetRepository<ThemeVersionResource>();
            this.TypeScriptCompilationService = typeScriptCompilationService;
            this.ScssCompilationService = scssCompilationService;
        }

        public virtual ThemeVersion SaveResources(Guid themeId, IEnumerable<ThemeVersionResourceViewModel> themeVersionResourceViewModels)
        {
            var theme = this.GetTheme(themeId);
            return this.SaveChangesToTheme(theme, themeVersionResourceViewModels);
        }

        /// <summary>
        /// The chosen version's resources end up in the latest version. If that version is
        /// unpublished, its resources are replaced; if it is published, a new version is created.
        /// If the chosen version is itself the latest unpublished one, nothing is copied.
        /// Publishing is optional, and a single Save then commits the clone.
        /// </summary>
        public virtual ThemeVersion CloneThemeVersion(Guid themeId, Guid themeVersionId, bool publish)
        {
            var theme = this.GetTheme(themeId);
            var clonedFromThemeVersion = this.GetThemeVersion(theme, themeVersionId);
            var cloneToThemeVersion = this.CreateOrUpdateLatestFromThemeVersion(theme, clonedFromThemeVersion);
            this.SetThemeLastEdited(theme, cloneToThemeVersion);

            if (publish)
                this.PublishThemeVersion(cloneToThemeVersion);

            this.UnitOfWork.Save();

            return cloneToThemeVersion;
        }

        /// <summary>
        /// The publish is saved before compilation runs. The compiler output is handed back through
        /// the out parameter and is not stored here.
        /// </summary>
        public virtual Theme PublishTheme(Guid themeId, Guid themeVersionId, string comment, out CompilationInfo compilationInfo)
        {
            var theme = this.GetTheme(themeId);
            var themeVersion = this.GetThemeVersion(theme, themeVersionId);
            this.SetThemeLastEdited(theme, themeVersion);
            this.PublishThemeVersion(themeVersion, comment);
            this.UnitOfWork.Save();
            compilationInfo = this.CompileThemeVersion(themeVersion);
            return theme;
        }

        /// <summary>
        /// Only the newest published version is compiled. GetPublishedThemeVersion throws
        /// ArgumentException when the theme has no published version.
        /// </summary>
        public virtual CompilationInfo RecompileTheme(Guid themeId)
        {
            var theme = this.GetTheme(themeId);
            var publishedThemeVersion = this.GetPublishedThemeVersion(theme);
            return this.CompileThemeVersion(publishedThemeVersion);
        }

        /// <summary>
        /// Each service returns one output for the version. Both outputs are wrapped in
        /// single-element arrays under the version's ThemeId, which gives the same dictionary shape
        /// that CompileTheme receives directly from the services.
        /// </summary>
        protected CompilationInfo CompileThemeVersion(ThemeVersion themeVersion)
        {
            var tsCompilationOutputs = this.TypeScriptCompilationService.CompileThemeResources(themeVersion);
            var scssCompilationOutputs = this.ScssCompilationService.CompileThemeResources(themeVersion);

            var compilationInfo = new CompilationInfo
            {
                ScriptCompilerOutput = new Dictionary<Guid, ICollection<ApplicationOutput>>(),
                StyleCompilerOutput = new Dictionary<Guid, ICollection<ApplicationOutput>>(),
            };

            compilationInfo.ScriptCompilerOutput.Add(themeVersion.ThemeId, new[] {tsCompilationOutputs});
            compilationInfo.StyleCompilerOutput.Add(themeVersion.ThemeId, new[] {scssCompilationOutputs});

            return compilationInfo;
        }

        /// <summary>
        /// This method does not look up a version itself. It passes the theme id to the services'
        /// flagged-resource compilation and returns their dictionaries unchanged.
        /// </summary>
        public virtual CompilationInfo CompileTheme(Guid themeId)
        {
            return new CompilationInfo
            {
                ScriptCompilerOutput = this.TypeScriptCompilationService.CompileFlaggedThemeVersionResources(themeId),
                StyleCompilerOutput = this.ScssCompilationService.CompileFlaggedThemeVersionResources(themeId),
            };
        }

        public virtual bool ThemeRequiresCompilation(Guid themeId)
        {
            // A missing theme returns false here instead of throwing as GetTheme does. An existing
            // theme with no published version still throws from GetPublishedThemeVersion.
            var theme = this.UnitOfWork.GetRepository<Theme>().GetTable().Expand(o => o.Versions).FirstOrDefault(o => o.Id.Equals(themeId));

            if (theme == null)
                return false;

            var themeVersion = this.GetPublishedThemeVersion(theme);

            return themeVersion.RequiresScriptCompilation || themeVersion.RequiresStyleCompilation;
        }

        /// <summary>
        /// Expects AdminContext.Current.UserProfile to be set. The comment defaults to an empty
        /// string, so publishing during a clone overwrites any earlier comment with "".
        /// </summary>
        protected virtual void PublishThemeVersion(ThemeVersion themeVersion, string comment = "")
        {
            themeVersion.PublishedOn = DateTimeProvider.Current.Now;
            themeVersion.PublishedById = AdminContext.Current.UserProfile.Id;
            themeVersion.PublishedBy = AdminContext.Current.UserProfile;
            themeVersion.Comment = comment;
        }

        protected virtual Theme GetTheme(Guid themeId)
        {
            // Eager-loads the versions, their resources and each resource's FrontEndResource, so
            // the later comparisons and copies work on loaded collections.
            var theme = this.UnitOfWork.GetRepository<Theme>().GetTable().Expand(
                o => o.Versions
                    .Select(p => p.ThemeVersionResources
                    .Select(q => q.FrontEndResource))).FirstOrDefault(o => o.Id.Equals(themeId));

            if (theme == null)
                throw new ArgumentException($"Unable to find Theme with Id of {themeId}", nameof(themeId));

            return theme;
        }

        protected virtual ThemeVersion SaveChangesToTheme(Theme theme, IEnumerable<ThemeVersionResourceViewModel> themeVersionResourceViewModels)
        {
            var themeVersion = this.GetCurrentThemeVersion(theme);

            var updatedResources = themeVersionResourceViewModels.ToList();

            // When the list is unchanged, the current version is returned as is: no new version is
            // created and the last-edited fields are left alone.
            if (!this.ResourcesAreModified(themeVersion.ThemeVersionResources.ToList(), updatedResources))
                return themeVersion;

            // A published version is never edited in place. The resources are copied into a new
            // version, and the ids of the matching view models are remapped to the copies, so the
            // update loop below finds the copies.
            if (themeVersion.PublishedOn.HasValue)
                themeVersion = this.CreateOrUpdateLatestFromThemeVersion(theme, themeVersion, updatedResources);

            this.SetThemeLastEdited(theme, themeVersion);

            // Every existing order is moved out of the range of the new values, and that state is
            // saved before reassignment. For example, orders 1 and 2 become 10001 and 10002 and
            // are then set to their new values in the next Save.
            foreach (var themeVersionResource in themeVersion.ThemeVersionResources)
                themeVersionResource.SortOrder += 10000;

            this.UnitOfWork.Save();

            // Using the for loop here because we will be removing from the collection as we iterate.
            for (var i = themeVersion.ThemeVersionResources.Count - 1; i >= 0; i--)
                this.UpdateOrRemoveThemeVersionResource(themeVersion, themeVersion.ThemeVersionResources.ElementAt(i), updatedResources);

            // Adds each view model whose Id matches no remaining resource, including every view
            // model with a null Id.
            foreach (var updatedResource in updatedResources.Where(o => !themeVersion.ThemeVersionResources.Any(p => p.Id.Equals(o.Id))))
                this.AddThemeVersionResource(themeVersion, updatedResource);

            this.UnitOfWork.Save();

            return themeVersion;
        }

        protected virtual void SetThemeLastEdited(Theme theme, ThemeVersion themeVersion)
        {
            // Version is stored as text, so int.Parse throws FormatException if it is not numeric.
            theme.LastEditedVersionNumber = int.Parse(themeVersion.Version);
            theme.LastEditedById = AdminContext.Current.UserProfile.Id;
            theme.LastEditedBy = AdminContext.Current.UserProfile;
            theme.LastEditedOn = DateTimeProvider.Current.Now;
        }

        protected virtual ThemeVersionResource AddThemeVersionResource(ThemeVersion themeVersion, ThemeVersionResourceViewModel updatedResource)
        {
            // A resource linked to a FrontEndResource gets an empty ExternalLink. Only unlinked
            // entries keep the submitted File as their link.
            var themeVersionResource = new ThemeVersionResource
            {
                FrontEndResourceId = updatedResource.FrontEndResourceId,
                ExternalLink = updatedResource.FrontEndResourceId.HasValue ? string.Empty : updatedResource.File,
                DocumentPlacement = updatedResource.DocumentPlacement,
                SortOrder = updatedResource.SortOrder,
            };

            themeVersion.ThemeVersionResources.Add(themeVersionResource);
            return themeVersionResource;
        }

        protected virtual ThemeVersionResource UpdateOrRemoveThemeVersionResource(ThemeVersion themeVersion, ThemeVersionResource currentResource, IList<ThemeVersionResourceViewModel> updatedResources)
        {
            // A resource absent from the updated list is deleted through the repository. Matches
            // copy only SortOrder, DocumentPlacement and FrontEndResourceId, and ExternalLink is
            // not updated for existing rows.
            var updatedResource = updatedResources.FirstOrDefault(o => o.Id.Equals(currentResource.Id));

            if (updatedResource == null)
            {
                this.ThemeVersionResourceRepository.Delete(currentResource);
                return null;
            }

            currentResource.SortOrder = updatedResource.SortOrder;
            currentResource.DocumentPlacement = updatedResource.DocumentPlacement;
            currentResource.FrontEndResourceId = updatedResource.FrontEndResourceId;

            return currentResource;
        }

        protected virtual ThemeVersion GetThemeVersion(Theme theme, Guid themeVersionId)
        {
            var themeVersion = theme.Versions.FirstOrDefault(o => o.Id.Equals(themeVersionId));

            if (themeVersion == null)
                throw new ArgumentException($"Unable to find ThemeVersion with Id of {themeVersionId}", nameof(themeVersionId));

            return themeVersion;
        }

        protected virtual ThemeVersion GetCurrentThemeVersion(Theme theme)
        {
            // The newest version is chosen by CreatedOn and may be published. A theme with no
            // versions gets a new version "1", which is created and saved here.
            return theme.Versions.OrderByDescending(o => o.CreatedOn).FirstOrDefault() ?? this.CreateThemeVersion(theme);
        }

        protected virtual ThemeVersion GetPublishedThemeVersion(Theme theme)
        {
            // Chooses the newest published version by CreatedOn, not by version number.
            var themeVersion = theme.Versions.OrderByDescending(o => o.CreatedOn).FirstOrDefault(o => o.PublishedOn.HasValue);

            if (themeVersion == null)
                throw new ArgumentException($"Unable to find published ThemeVersion for Theme {theme.Id}", "ThemeId");

            return themeVersion;
        }

        protected virtual ThemeVersion CreateThemeVersion(Theme theme)
        {
            var themeVersionRepository = this.UnitOfWork.GetRepository<ThemeVersion>();

            var themeVersion = themeVersionRepository.Create();
            themeVersion.Theme = theme;
            themeVersion.ThemeId = theme.Id;
            // The next number is the newest version's number plus one, for example "4" becomes
            // "5". It is "1" when the theme has no versions, and VersionNumber holds the same
            // value as an int.
            themeVersion.Version = theme.Versions.Any() ? (int.Parse(theme.Versions.OrderByDescending(o => o.CreatedOn).First().Version) + 1).ToString() : "1";
            themeVersion.VersionNumber = int.Parse(themeVersion.Version);

            theme.Versions.Add(themeVersion);
            // Saves immediately so that the new version is stored before any resources are copied
            // into it.
            this.UnitOfWork.Save();

            return themeVersion;
        }

        protected virtual ThemeVersion CreateOrUpdateLatestFromThemeVersion(Theme theme, ThemeVersion copyFromThemeVersion, IList<ThemeVersionResourceViewModel> updatedResources = null)
        {
            var themeVersion = this.GetCurrentThemeVersion(theme);

            // The chosen version is already the editable latest one, so there is nothing to copy.
            if (themeVersion.Id.Equals(copyFromThemeVersion.Id) && !themeVersion.PublishedOn.HasValue)
                return themeVersion;

            if (themeVersion.PublishedOn.HasValue)
            {
                themeVersion = this.CreateThemeVersion(theme);
            }

            else
            {
                // The latest unpublished draft is emptied and saved before copying, so afterwards
                // it holds exactly the source version's resources.
                themeVersion.ThemeVersionResources.ToList().ForEach(o => this.ThemeVersionResourceRepository.Delete(o));
                this.UnitOfWork.Save();
            }

            foreach (var copyFromResource in copyFromThemeVersion.ThemeVersionResources)
            {
                var resource = this.CopyResourceToThemeVersion(copyFromResource, themeVersion);

                // Pointing the matching view model at the copy's Id makes SaveChangesToTheme
                // update the copies instead of the source version's rows.
                var updatedResource = updatedResources?.FirstOrDefault(o => o.Id.Equals(copyFromResource.Id));

                if (updatedResource != null)
                    updatedResource.Id = resource.Id;
            }

            return themeVersion;
        }

        protected virtual ThemeVersionResource CopyResourceToThemeVersion(ThemeVersionResource copyFromResource, ThemeVersion themeVersion)
        {
            // Compiled content and its map are copied too, so the new version carries the source's
            // last compiled output.
            var themeVersionResource = this.ThemeVersionResourceRepository.Create();
            themeVersionResource.ThemeVersion = themeVersion;
            themeVersionResource.ThemeVersionId = themeVersion.Id;
            themeVersionResource.SortOrder = copyFromResource.SortOrder;
            themeVersionResource.DocumentPlacement = copyFromResource.DocumentPlacement;
            themeVersionResource.ExternalLink = copyFromResource.ExternalLink;
            themeVersionResource.FrontEndResource = copyFromResource.FrontEndResource;
            themeVersionResource.FrontEndResourceId = copyFromResource.FrontEndResourceId;
            themeVersionResource.CompiledContent = copyFromResource.CompiledContent;
            themeVersionResource.CompiledContentMap = copyFromResource.CompiledContentMap;

            themeVersion.ThemeVersionResources.Add(themeVersionResource);
            return themeVersionResource;
        }

        /// <summary>
        /// Only the Id, SortOrder, DocumentPlacement and FrontEndResourceId are compared. A change
        /// to a view model's File alone, with those fields equal, is reported as unmodified.
        /// </summary>
        protected virtual bool ResourcesAreModified(IList<ThemeVersionResource> currentResources, IList<ThemeVersionResourceViewModel> updatedResources)
        {
            // If any of the updated ThemeVersionResources doesn't have an Id, it's definitely been modified.
            if (updatedResources.Any(o => !o.Id.HasValue))
                return true;

            // If updated resources contain differences as compared to the current resources, they have been modified.
            foreach (var updatedResource in updatedResources)
            {
                var currentResource = currentResources.FirstOrDefault(o => o.Id.Equals(updatedResource.Id));

                if (currentResource == null ||
                    currentResource.SortOrder != updatedResource.SortOrder ||
                    currentResource.DocumentPlacement != updatedResource.DocumentPlacement ||
                    currentResource.FrontEndResourceId != updatedResource.FrontEndResourceId)
                {
                    return true;
                }
            }

            // if updated resources do not contain all of the ids of the current resources, something has been deleted, thus, resources have been modified.
            foreach (var currentResource in currentResources)
            {
                if (!updatedResources.Any(o => o.Id.Equals(currentResource.Id)))
                    return true;
            }

            // Reached only when both lists hold the same ids with equal compared fields. For
            // example, an empty current list and an empty updated list give false.
            return false;
        }
    }
}
