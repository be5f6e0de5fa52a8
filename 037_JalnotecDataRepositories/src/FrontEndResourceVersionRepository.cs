/*
 * Looks up versions of front-end resources by theme, group, name and language, returning either a
 * given version number or the newest version already published. Both public GetByNameAndVersion
 * overloads call DoGetByNameAndVersion, which builds one query in steps. It joins in the parent
 * FrontEndResource, filters by name and group, then optionally by theme, then by a language group.
 * Last, it picks either the exact version or the newest published one. GetPublishedVersion does
 * the newest-published pick for a resource the caller already holds. "Now" always comes from
 * DateTimeProvider.Current, not the system clock.
 */
using System;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Data.Repositories
{
    public class FrontEndResourceVersionRepository : Repository<FrontEndResourceVersion>, Jalnotec.Data.Repositories.Interfaces.IFrontEndResourceVersionRepository
    {
        /// <summary>
        /// A null version means the newest published version, not the highest version number.
        /// </summary>
        public virtual FrontEndResourceVersion GetByNameAndVersion(Guid themeId, FrontEndResourceLanguage language, string group, string name, int? version = null) => this.DoGetByNameAndVersion(themeId, language, group, name, version);

        /// <summary>
        /// Passes no theme, so resources with the same group and name in every theme are searched
        /// together.
        /// </summary>
        [Obsolete("This does not take into account that a FrontEndResource now lives within a theme. It may return incorrect results.")]
        public virtual FrontEndResourceVersion GetByNameAndVersion(FrontEndResourceLanguage language, string group, string name, int? version = null) => this.DoGetByNameAndVersion(null, language, group, name, version);

        private FrontEndResourceVersion DoGetByNameAndVersion(Guid? themeId, FrontEndResourceLanguage language, string group, string name, int? version)
        {
            // Expand loads FrontEndResource with each version, since every later filter reads its
            // fields.
            var frontEndResourceVersions = this.GetTable().Expand(o => o.FrontEndResource).Where(o => o.FrontEndResource.Name == name && o.FrontEndResource.Group == group);

            // With no theme given, versions from all themes stay in the query.
            if (themeId.HasValue)
            {
                frontEndResourceVersions = frontEndResourceVersions.Where(o => o.FrontEndResource.ThemeId == themeId.Value);
            }

            // Language is stored as the enum name string, so the filters compare against
            // ToString(). Either and Neither count as one group, and so do JavaScript and
            // TypeScript. For example, asking for TypeScript also finds a resource saved as
            // "JavaScript".
            if (language == FrontEndResourceLanguage.Either || language == FrontEndResourceLanguage.Neither)
            {
                frontEndResourceVersions = frontEndResourceVersions.Where(o =>
                    o.FrontEndResource.Language == FrontEndResourceLanguage.Either.ToString() ||
                    o.FrontEndResource.Language == FrontEndResourceLanguage.Neither.ToString());
            }
            else if (language == FrontEndResourceLanguage.JavaScript || language == FrontEndResourceLanguage.TypeScript)
            {
                frontEndResourceVersions = frontEndResourceVersions.Where(o =>
                    o.FrontEndResource.Language == FrontEndResourceLanguage.JavaScript.ToString() ||
                    o.FrontEndResource.Language == FrontEndResourceLanguage.TypeScript.ToString());
            }
            else
            {
                // Any other language must match its own name exactly.
                frontEndResourceVersions = frontEndResourceVersions.Where(o => o.FrontEndResource.Language == language.ToString());
            }

            // Early exit when no resource matches the group, name, theme and language filters.
            if (!frontEndResourceVersions.Any())
            {
                return null;
            }

            FrontEndResourceVersion frontEndResource;
            // A given version number selects that version even if it is unpublished or published
            // in the future. SingleOrDefault throws if two matching rows share that number.
            if (version.HasValue)
            {
                frontEndResource = frontEndResourceVersions.SingleOrDefault(o => o.VersionNumber == version.Value);

                if (frontEndResource == null)
                {
                    return null;
                }
            }
            else
            {
                // Unpublished versions and those with a future PublishedOn are skipped, as in
                // GetPublishedVersion.
                frontEndResource = frontEndResourceVersions.Where(o => o.PublishedOn.HasValue && o.PublishedOn <= DateTimeProvider.Current.Now).OrderByDescending(o => o.PublishedOn).FirstOrDefault();
            }

            return frontEndResource;
        }

        #region FrontEndResourceVersionRepository

        /// <summary>
        /// Returns the newest version of this resource whose PublishedOn is at or before now, or
        /// null if there is none. Rows with no PublishedOn fail the comparison and are left out.
        /// </summary>
        public FrontEndResourceVersion GetPublishedVersion(FrontEndResource frontEndResource)
        {
            return this.GetTable().Where(
                    o =>
                        o.FrontEndResourceId == frontEndResource.Id &&
                        o.PublishedOn <= DateTimeProvider.Current.Now).OrderByDescending(o => o.PublishedOn).Take(1).SingleOrDefault();
        }

        #endregion
    }
}
