/*
 * Plain data describing a theme read from its location: its names, parent, templates, the style
 * and script lists the bundler turns into bundles, and name-to-path maps for views, widgets, pages
 * and layouts.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeDto
    {
        public string Name { get; set; }

        /// <summary>
        /// The parent's name; the loader resolves it to a database theme and throws if none
        /// matches.
        /// </summary>
        public string ParentTheme { get; set; }

        public string ThemeLocation { get; set; }

        public string ThemeSourceWebRoot { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string DefaultPageTemplate { get; set; }

        public string LayoutTemplate { get; set; }

        /// <summary>
        /// Entries may be .scss; files named '_*.scss' are skipped by the bundler.
        /// </summary>
        public IList<string> Styles { get; set; } = new List<string>();

        public IList<string> DefinitionScripts { get; set; } = new List<string>();

        public IList<string> HeadScripts { get; set; } = new List<string>();

        public IList<string> BodyStartScripts { get; set; } = new List<string>();

		public IList<string> BodyEndScripts { get; set; } = new List<string>();

        public IList<FrontEndResourceDto> FrontEndResources { get; set; } = new List<FrontEndResourceDto>();

        public IList<ContentItemTemplateDto> ContentItemTemplates { get; set; } = new List<ContentItemTemplateDto>();

        /// <summary>
        /// Keys match ignoring case, but a dictionary assigned through the setter keeps its own
        /// comparer.
        /// </summary>
        public IDictionary<string, string> Views { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> Widgets { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> Pages { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IDictionary<string, string> Layouts { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public ThemeDto Parent { get; set; }
    }
}
