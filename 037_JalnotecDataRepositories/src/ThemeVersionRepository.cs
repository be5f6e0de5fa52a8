/*
 * Finds the currently published version of a theme: the one with the latest PublishedOn strictly
 * before the time from DateTimeProvider.Current. The Theme overload only forwards the theme's Id.
 * When applyExpand is set, each version's resources and their front-end resources are loaded along
 * with it.
 */
using System;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Data.Repositories
{
    public interface IThemeVersionRepository : IRepository<ThemeVersion>, IDependency
    {
        ThemeVersion GetPublishedVersion(Theme theme, bool applyExpand = false);

        ThemeVersion GetPublishedVersion(Guid themeId, bool applyExpand = false);
    }

    public class ThemeVersionRepository : Repository<ThemeVersion>, IThemeVersionRepository
    {
        public ThemeVersion GetPublishedVersion(Theme theme, bool applyExpand = false)
        {
            return this.GetPublishedVersion(theme.Id, applyExpand);
        }

        public ThemeVersion GetPublishedVersion(Guid themeId, bool applyExpand = false)
        {
            var themeVersions = this.GetTable();
            if (applyExpand)
            {
                themeVersions = themeVersions.Expand(o => o.ThemeVersionResources.Select(p => p.FrontEndResource));
            }

            // The strict < means a version published exactly now is not yet returned, unlike the
            // <= used for front-end resource versions. Rows with a null PublishedOn never match.
            return
                themeVersions.Where(o => o.ThemeId == themeId && o.PublishedOn < DateTimeProvider.Current.Now).OrderByDescending(o => o.PublishedOn)
                    .Take(1)
                    .SingleOrDefault();
        }
    }
}
