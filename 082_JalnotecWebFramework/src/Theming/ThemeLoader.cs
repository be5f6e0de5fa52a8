/*
 * Records a theme in the database and then makes it usable. LoadIntoDatabase finds or inserts the
 * Theme row matching name and source, then checks its location and parent. It then builds its
 * bundles and registers it with the file system theme provider under the row's id. Parents are
 * looked up by name in the database, so a parent must be loaded before its children.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Plugins.SystemResources;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeLoader : IThemeLoader, IDependency
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;
        protected readonly IThemeBundler ThemeBundler;
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        public ThemeLoader(IUnitOfWorkFactory unitOfWorkFactory, ILegacySystemResourceFileProvider legacySystemResourceFileProvider, IThemeBundler themeBundler, IFileSystemThemeProvider fileSystemThemeProvider)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
            this.ThemeBundler = themeBundler;
            this.FileSystemThemeProvider = fileSystemThemeProvider;
        }

        public void LoadIntoDatabase(ThemeDto themeDto, ThemeSource themeSource = null)
        {
            // Rebuilt so lookups ignore case whatever comparer the incoming dictionaries had; keys
            // differing only in case make ToDictionary throw.
            themeDto.Views = themeDto.Views.ToDictionary(o => o.Key, o => o.Value, StringComparer.OrdinalIgnoreCase);
            themeDto.Widgets = themeDto.Widgets.ToDictionary(o => o.Key, o => o.Value, StringComparer.OrdinalIgnoreCase);

            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var themeRepository = unitOfWork.GetRepository<Theme>();
            // Only themes of the same source (or of none) are matched; more than one such match throws.
            var themeSourceId = themeSource?.Id;
            var theme = themeRepository.GetTable().Where(o => o.Name == themeDto.Name).SingleOrDefault(o => o.ThemeSourceId == themeSourceId);
            if (theme == null)
            {
                // A new row counts as a system theme unless its source says otherwise, and is
                // typed FileSystem when its location is a legacy system resource path, otherwise
                // DatabaseFromFiles. It is inserted and saved before its Id is used below.
                theme = new Theme
                {
                    Name = themeDto.Name,
                    IsSystemTheme = themeSource?.IsSystemThemeSource ?? true,
                    ThemeSourceId = themeSourceId,
                    Description = themeDto.Description ?? string.Empty,
                    ThemeLocation = themeDto.ThemeLocation,
                    ThemeType = this.LegacySystemResourceFileProvider.IsSystemResourcePath(themeDto.ThemeLocation) ? ThemeType.FileSystem.ToString() : ThemeType.DatabaseFromFiles.ToString()
                };

                themeRepository.Insert(theme);
                unitOfWork.Save();
            }
            else
            {
                // An existing row with no location adopts the incoming one; after that the
                // locations must match ignoring case, so one name and source cannot be loaded from
                // two places.
                if (theme.ThemeLocation.IsBlank())
                {
                    theme.ThemeLocation = themeDto.ThemeLocation;
                }

                if (!theme.ThemeLocation.EqualsIgnoreCase(themeDto.ThemeLocation))
                {
                    throw new ArgumentException("The theme named " + theme.Name + " being loaded from " + themeDto.ThemeLocation + " already existed at " + theme.ThemeLocation);
                }
            }

            // The parent is the first theme with that name, whatever its source.
            theme.Parent = themeDto.ParentTheme.IsBlank() ? null : themeRepository.GetTable().FirstOrDefault(o => o.Name == themeDto.ParentTheme);
            if (theme.Parent == null && !themeDto.ParentTheme.IsBlank())
            {
                throw new InvalidOperationException("The theme '" + themeDto.Name + "' specified that its parent theme should be '" + themeDto.ParentTheme + "' but there was no theme found in the database with that name.");
            }

            // Both steps key on the database id, the same id GetForCurrentWebsite later looks up.
            this.ThemeBundler.CreateFor(themeDto, theme.Id);
            this.FileSystemThemeProvider.Add(themeDto, theme.Id);
        }
    }
}
