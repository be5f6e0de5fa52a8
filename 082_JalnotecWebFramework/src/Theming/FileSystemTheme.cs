/*
 * Describes a theme stored on the file system as lookup tables from template keys to file paths,
 * which callers fill through the exposed dictionaries. Each TryGet method builds a key and reports
 * whether a path exists for it, so callers can fall back when none does. String keys compare
 * case-insensitively, and layout sections use the enum's default equality.
 */
using System;
using System.Collections.Generic;
using Jalnotec.WebFramework.Templating.DotLiquidTags;

namespace Jalnotec.WebFramework.Theming
{
    public class FileSystemTheme
    {
        public Guid ThemeId { get; set; }

        public string Name { get; set; }

        public string DefaultLayoutTemplate { get; set; }

        public bool TryGetDefaultWidgetTemplate(string widgetClass, out string path)
        {
            // Default widget templates are keyed by class alone; a null class throws from the
            // dictionary rather than returning false.
            return this.DefaultWidgetTemplates.TryGetValue(widgetClass, out path);
        }

        public bool TryGetWidgetTemplate(string widgetClass, string name, out string path)
        {
            // A widget class "Banner" with name "Large" looks up "Banner-Large", and
            // "banner-large" matches too.
            string template = widgetClass + "-" + name;
            return this.WidgetTemplates.TryGetValue(template, out path);
        }

        public bool TryGetDefaultPageTemplate(string pageClass, out string path)
        {
            // Default page templates are keyed by page class alone, while named ones use
            // "{class}-{name}" below.
            return this.DefaultPageTemplates.TryGetValue(pageClass, out path);
        }

        public bool TryGetPageTemplate(string pageClass, string name, out string path)
        {
            string template = pageClass + "-" + name;
            return this.PageTemplates.TryGetValue(template, out path);
        }

        public bool TryGetNavigationTemplate(NavigationMenuType navigationMenuType, string name, out string path)
        {
            // The enum value's name forms the prefix, so a value named X with name "Top" looks up
            // "X-Top".
            string template = navigationMenuType.ToString() + "-" + name;
            return this.NavigationTemplates.TryGetValue(template, out path);
        }

        public bool TryGetLayoutSectionTemplate(LayoutSection layoutSection, out string path)
        {
            return this.LayoutSections.TryGetValue(layoutSection, out path);
        }

        public bool TryGetDefaultLayoutTemplate(out string path)
        {
            // Reads the settable property rather than a dictionary, and only null counts as
            // missing.
            path = this.DefaultLayoutTemplate;
            return this.DefaultLayoutTemplate != null;
        }

        public bool TryGetSeoPageTemplate(string templateName, out string path)
        {
            // SEO page templates are keyed by template name alone.
            return this.SeoPageTemplates.TryGetValue(templateName, out path);
        }

        /// <summary>
        /// A front-end resource's file by "{language}-{group}-{name}", as ThemeContentProvider looks it up.
        /// </summary>
        public IDictionary<string, string> FrontEndResources { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Partial view paths by view name, compared case-insensitively.
        /// </summary>
        public IDictionary<string, string> PartialViews { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> DefaultWidgetTemplates { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> DefaultPageTemplates { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> WidgetTemplates { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> PageTemplates { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> NavigationTemplates { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> SeoPageTemplates { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Keyed by enum value, so no case folding applies here.
        /// </summary>
        public IDictionary<LayoutSection, string> LayoutSections { get; } = new Dictionary<LayoutSection, string>();
    }
}
