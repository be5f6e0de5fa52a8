/*
 * Turns a theme description into a FileSystemTheme made of lookup tables and keeps it in memory,
 * where it can be found by id or by name regardless of case. Add runs five setup steps in a fixed
 * order. Each step fills its own tables from the theme's front-end resources, content item
 * templates and configured defaults, and the theme is stored only after all of them finish.
 * Default widget, page and layout choices fall back from a configured name, to a template named
 * "Standard", to the first candidate. Virtual paths are mapped to disk through
 * PathProvider.Current.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Theming
{
    public class FileSystemThemeProvider : IFileSystemThemeProvider, ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Holds built themes by id. This is the single source that both Get and GetByName read
        /// from.
        /// </summary>
        private readonly Dictionary<Guid, FileSystemTheme> themes = new Dictionary<Guid, FileSystemTheme>();
        /// <summary>
        /// Maps a theme name to its id, ignoring case, so GetByName("basic") finds a theme added as
        /// "Basic".
        /// </summary>
        private readonly Dictionary<string, Guid> themeIdByName = new Dictionary<string, Guid>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A theme added again (a theme source's reload) replaces the one held under its id and name.
        /// </summary>
        public void Add(ThemeDto themeDto, Guid themeId)
        {
            var fileSystemTheme = new FileSystemTheme
            {
                Name = themeDto.Name,
                ThemeId = themeId
            };

            SetupViews(themeDto, fileSystemTheme);

            SetupContentItemTemplates(themeDto, fileSystemTheme);

            SetupDefaultWidgets(themeDto, fileSystemTheme);

            SetupDefaultPages(themeDto, fileSystemTheme);

            SetupDefaultLayout(themeDto, fileSystemTheme);

            themes[themeId] = fileSystemTheme;
            themeIdByName[themeDto.Name] = themeId;
        }

        private void SetupViews(ThemeDto themeDto, FileSystemTheme fileSystemTheme)
        {
            // DotLiquid resources are keyed by their last two path segments, joined with "-" and
            // cut at the first dot.
            foreach (var dotLiquidResource in themeDto.FrontEndResources.Where(o => o.Language == FrontEndResourceLanguage.DotLiquid))
            {
                // Example: "~/Themes/Basic/Views/Header.liquid" splits into 5 parts and skips 3,
                // leaving "Views" and "Header.liquid". These join to "Views-Header.liquid", and
                // cutting at the first dot gives the key "Views-Header".
                var split = dotLiquidResource.FileLocation.Split('/')
                    .Skip(dotLiquidResource.FileLocation.Split('/').Length - 2);
                var key = string.Join("-", split).Split('.')[0];

                fileSystemTheme.PartialViews[key] = dotLiquidResource.FileLocation;
            }

            foreach (var frontEndResource in themeDto.FrontEndResources)
            {
                // Every resource, whatever its language, is listed under
                // "{Language}-{Group}-{Name}". A later resource with the same key replaces an
                // earlier one.
                fileSystemTheme.FrontEndResources[$"{frontEndResource.Language}-{frontEndResource.Group}-{frontEndResource.Name}"] = frontEndResource.FileLocation;
            }

            foreach (var view in themeDto.Views)
            {
                // A configured view is kept only if its path is one of the theme's own resource
                // files, compared ignoring case. Because this loop runs after the derived keys are
                // set, a view with the same key overrides the derived entry.
                if (themeDto.FrontEndResources.Any(o => o.FileLocation.EqualsIgnoreCase(view.Value)))
                {
                    fileSystemTheme.PartialViews[view.Key] = view.Value;
                }
            }
        }

        private void SetupContentItemTemplates(ThemeDto themeDto, FileSystemTheme fileSystemTheme)
        {
            // Templates of any other type, such as Layout, add nothing here. Layouts are picked in
            // SetupDefaultLayout.
            foreach (var template in themeDto.ContentItemTemplates)
            {
                if (template.TemplateType == ContentItemTemplateType.Widget)
                {
                    fileSystemTheme.WidgetTemplates.Add($"{template.ContentItemClass}-{template.Name}", template.FileLocation);
                }
                else if (template.TemplateType == ContentItemTemplateType.Page)
                {
                    // A page template with no class is listed as "Page-{Name}", for example
                    // "Page-Home". Other classes keep their original casing in the key.
                    var key = template.ContentItemClass.IsBlank() ? "Page" : template.ContentItemClass;
                    fileSystemTheme.PageTemplates.Add($"{key}-{template.Name}", template.FileLocation);
                }
                else if (template.TemplateType == ContentItemTemplateType.LayoutSection)
                {
                    // Sections are keyed by the enum value parsed from the template name, so a
                    // later template for the same section replaces an earlier one.
                    fileSystemTheme.LayoutSections[template.Name.ToEnum<LayoutSection>(true)] = template.FileLocation;
                }
                else if (template.TemplateType == ContentItemTemplateType.NavigationMenu)
                {
                    fileSystemTheme.NavigationTemplates.Add($"{template.ContentItemClass}-{template.Name}", template.FileLocation);
                }
                else if (template.TemplateType == ContentItemTemplateType.SeoPage)
                {
                    fileSystemTheme.SeoPageTemplates.Add(template.Name, template.FileLocation);
                }
            }
        }

        private void SetupDefaultWidgets(ThemeDto themeDto, FileSystemTheme fileSystemTheme)
        {
            // Widget templates are grouped by lowercased class. Every group has at least one
            // member, so the final fallback always yields a template.
            var templateLookup = themeDto.ContentItemTemplates.Where(o => o.TemplateType == ContentItemTemplateType.Widget).GroupBy(o => o.ContentItemClass.ToLower());
            foreach (var templateGroup in templateLookup)
            {
                var className = templateGroup.Key;
                var template = (ContentItemTemplateDto)null;
                // The configured widget name is looked up with the lowercased class name, and it
                // is used only if a template of that name exists in the group.
                if (themeDto.Widgets.TryGetValue(className, out var widgetName))
                {
                    template = templateGroup.FirstOrDefault(o => o.Name.EqualsIgnoreCase(widgetName));
                }
                if (template == null)
                {
                    if (templateGroup.Any(o => o.Name.EqualsIgnoreCase("Standard")))
                    {
                        template = templateGroup.FirstOrDefault(o => o.Name.EqualsIgnoreCase("Standard"));
                    }
                }
                if (template == null)
                {
                    template = templateGroup.FirstOrDefault();
                }

                // Default widget templates are keyed by lowercased class name.
                fileSystemTheme.DefaultWidgetTemplates[className] =
                    template.FileLocation;
            }
        }

        private void SetupDefaultPages(ThemeDto themeDto, FileSystemTheme fileSystemTheme)
        {
            // Page templates are grouped the same way as widgets.
            var templateLookup = themeDto.ContentItemTemplates.Where(o => o.TemplateType == ContentItemTemplateType.Page).GroupBy(o => o.ContentItemClass.ToLower());
            foreach (var templateGroup in templateLookup)
            {
                var className = templateGroup.Key;
                // Only templates with an empty class land under "Page". A class written "Page" is
                // lowercased to "page" and so becomes a separate key.
                if (className == System.String.Empty)
                {
                    className = "Page";
                }
                ContentItemTemplateDto template;
                // The theme-wide DefaultPageTemplate applies only to the "Page" group, and only
                // when a template of that name exists. Otherwise the group falls through to the
                // per-class Pages setting.
                if (className == "Page" && !themeDto.DefaultPageTemplate.IsBlank()
                    && templateGroup.Any(o => o.Name.EqualsIgnoreCase(themeDto.DefaultPageTemplate)))
                {
                    template = templateGroup.FirstOrDefault(o => o.Name.EqualsIgnoreCase(themeDto.DefaultPageTemplate));
                }
                else if (themeDto.Pages.TryGetValue(className, out var pageName))
                {
                    // Like the widget path, a configured name that matches nothing falls back to
                    // "Standard", then to the first template in the group.
                    template = templateGroup.FirstOrDefault(o => o.Name.EqualsIgnoreCase(pageName))
                        ?? templateGroup.FirstOrDefault(o => o.Name.EqualsIgnoreCase("Standard"))
                        ?? templateGroup.FirstOrDefault();
                }
                else if (templateGroup.Any(o => o.Name.EqualsIgnoreCase("Standard")))
                {
                    template = templateGroup.FirstOrDefault(o => o.Name.EqualsIgnoreCase("Standard"));
                }
                else
                {
                    template = templateGroup.FirstOrDefault();
                }

                // Keys are the lowercased class name, or "Page" for templates without a class.
                fileSystemTheme.DefaultPageTemplates[className] = template.FileLocation;
            }
        }

        private void SetupDefaultLayout(ThemeDto themeDto, FileSystemTheme fileSystemTheme)
        {
            // Here the configured layout name and "Standard" are compared case-sensitively with
            // ==, unlike the ignore-case matching in the widget and page steps.
            if (!themeDto.LayoutTemplate.IsBlank())
            {
                fileSystemTheme.DefaultLayoutTemplate =
                    themeDto.ContentItemTemplates.FirstOrDefault(o => o.Name == themeDto.LayoutTemplate && o.TemplateType == ContentItemTemplateType.Layout)?.FileLocation;
            }

            if (fileSystemTheme.DefaultLayoutTemplate.IsBlank())
            {
                fileSystemTheme.DefaultLayoutTemplate =
                    themeDto.ContentItemTemplates.FirstOrDefault(o => o.TemplateType == ContentItemTemplateType.Layout && o.Name == "Standard")?.FileLocation;
            }

            // If the theme has no Layout template at all, DefaultLayoutTemplate is set to null.
            if (fileSystemTheme.DefaultLayoutTemplate.IsBlank())
            {
                fileSystemTheme.DefaultLayoutTemplate =
                    themeDto.ContentItemTemplates.FirstOrDefault(o => o.TemplateType == ContentItemTemplateType.Layout)?.FileLocation;
            }
        }

        /// <summary>
        /// Maps the virtual path to a physical one and checks the disk. Subclasses may override
        /// this.
        /// </summary>
        public virtual bool FileExists(string virtualFilePath)
        {
            return File.Exists(this.MapPath(virtualFilePath));
        }

        public string MapPath(string virtualFilePath)
        {
            return PathProvider.Current.MapPath(virtualFilePath);
        }

        public FileSystemTheme Get(Guid themeId)
        {
            // Returns null for an unknown id instead of throwing.
            if (!themes.TryGetValue(themeId, out var theme))
            {
                return null;
            }

            return theme;
        }

        public FileSystemTheme GetByName(string name)
        {
            // Returns null for an unknown name. The name resolves through its id, so it yields
            // whichever theme was last added under that id.
            if (!themeIdByName.TryGetValue(name, out var themeId))
            {
                return null;
            }

            return this.themes[themeId];
        }
    }
}
