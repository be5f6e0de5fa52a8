/*
 * Resolves the current site's theme from the database and builds a map from each theme to its
 * ancestor chain, with the theme itself first and its parents after. The map is cached under
 * "GetFullThemeHierarchy" unless running in development. GetCurrentThemeHierarchy looks up the
 * current theme's chain and rebuilds the map once if the theme is missing. It throws if the theme
 * is still absent. Building the map throws when a chain repeats a theme name, which indicates a
 * circular parent reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Plugins.SystemResources;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core;
using Microsoft.Extensions.Hosting;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeProvider : IThemeProvider
    {
        #region Fields

        protected readonly ICacheManager CacheManager;
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        /// <summary>
        /// Set on the first call that finds a WebsiteDto and then reused for the rest of this
        /// instance's lifetime; it stays null, and is retried, while no website is in context.
        /// </summary>
        private ThemeInfo currentTheme;

        /// <summary>
        /// False in development, so every hierarchy request rebuilds the map from the database.
        /// </summary>
        internal bool UseCache;

        #endregion

        #region Constructors

        public ThemeProvider(ICacheManager cacheManager, IUnitOfWorkFactory unitOfWorkFactory, IHostEnvironment hostEnvironment, ILegacySystemResourceFileProvider legacySystemResourceFileProvider)
        {
            this.CacheManager = cacheManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
            this.UseCache = !hostEnvironment.IsDevelopment();
        }

        #endregion

        #region IThemeProvider Members

        public virtual ThemeInfo GetCurrentTheme()
        {
            if (this.currentTheme == null && SiteContext.Current.WebsiteDto != null)
            {
                // Loads the theme record whose id the current website refers to; IsEmbedded is
                // derived from whether the legacy resource provider has a theme by that name.
                var theme = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<Theme>().Get(SiteContext.Current.WebsiteDto.ThemeId);
                this.currentTheme = new ThemeInfo
                {
                    Name = theme.Name,
                    ThemeSourceId = theme.ThemeSourceId,
                    IsEmbedded = this.LegacySystemResourceFileProvider.ThemeExists(theme.Name)
                };
            }

            return this.currentTheme;
        }

        public virtual ICollection<ThemeInfo> GetCurrentThemeHierarchy()
        {
            var themeInfo = this.GetCurrentTheme();
            if (themeInfo == null)
            {
                return new List<ThemeInfo>();
            }

            ICollection<ThemeInfo> themeInfos;

            var key = new ThemeInfoKey(themeInfo.Name, themeInfo.ThemeSourceId);
            // A missed lookup forces a rebuild that discards the cached map, then retries once.
            // For example, a theme created after the map was cached misses at first and is found
            // on the second lookup.
            if (this.GetFullThemeHierarchy().TryGetValue(key, out themeInfos))
            {
                return themeInfos;
            }
            else
            {
                this.GetFullThemeHierarchy(true);
            }

            if (this.GetFullThemeHierarchy().TryGetValue(key, out themeInfos))
            {
                return themeInfos;
            }
            
            // The current theme is absent even from a freshly built map.
            throw new InvalidOperationException(string.Format("The theme {0} was not found in the theme hierarchy with themeSourceId of '{1}'", themeInfo.Name, themeInfo.ThemeSourceId));
        }

        public virtual Dictionary<ThemeInfoKey, ICollection<ThemeInfo>> GetFullThemeHierarchy(bool resetCache = false)
        {
            if (resetCache)
            {
                // Removing the entry first makes the following Get run DoGetFullThemeHierarchy
                // again instead of returning the stale map.
                this.CacheManager.Remove("GetFullThemeHierarchy");
            }

            return this.UseCache
                ? this.CacheManager.Get("GetFullThemeHierarchy", this.DoGetFullThemeHierarchy)
                : DoGetFullThemeHierarchy();
        }

        private Dictionary<ThemeInfoKey, ICollection<ThemeInfo>>  DoGetFullThemeHierarchy()
        {
            var themeHierarchyCollection = new Dictionary<ThemeInfoKey, ICollection<ThemeInfo>>();
            // The entire theme table is loaded; chains are then walked through each theme's Parent
            // reference.
            var themeTable = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<Theme>().GetTable().ToList();
            foreach (var theme in themeTable)
            {
                var themeHierarchy = new Collection<ThemeInfo>();
                Theme currentTheme = theme;
                // Walks up the parents until one is null. Example: C with parent B, and B with
                // parent A, gives [C, B, A] under the key (C, C's ThemeSourceId).
                while (currentTheme != null)
                {
                    // Names are compared case-insensitively. The repeated theme is appended before
                    // throwing, so a loop A to B to A reports "A, B, A". Two distinct themes with
                    // the same name in one chain also trigger this.
                    if (themeHierarchy.Any(o => o.Name.EqualsIgnoreCase(currentTheme.Name)))
                    {
                        themeHierarchy.Add(new ThemeInfo { Name = currentTheme.Name, IsEmbedded = this.LegacySystemResourceFileProvider.ThemeExists(currentTheme.Name), ThemeSourceId = currentTheme.ThemeSourceId });
                        var hierarchy = string.Join(", ", themeHierarchy.Select(o => o.Name).ToArray());
                        throw new InvalidOperationException("The theme hierarchy seems to have a circular reference for the theme '" + currentTheme.Name + "' with a current hierarchy of " + hierarchy + ", etc");
                    }

                    themeHierarchy.Add(new ThemeInfo { Name = currentTheme.Name, IsEmbedded = this.LegacySystemResourceFileProvider.ThemeExists(currentTheme.Name), ThemeSourceId = currentTheme.ThemeSourceId });
                    currentTheme = currentTheme.Parent;
                }

                themeHierarchyCollection.Add(new ThemeInfoKey(theme.Name, theme.ThemeSourceId), themeHierarchy);
            }

            return themeHierarchyCollection;
        }

        #endregion
    }
}
