/*
 * Holds the theme's bundles by their place in the page: styles, head scripts, scripts at body
 * start and at body end, plus an Angular version. Every list starts empty, so callers can add to
 * it without a null check.
 */
using System.Collections.Generic;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeBundleCollection
    {
        public string AngularVersion { get; set; }

        public IList<ThemeBundle> StyleBundles { get; set; } = new List<ThemeBundle>();

        public IList<ThemeBundle> ScriptHeadBundles { get; set; } = new List<ThemeBundle>();

        public IList<ThemeBundle> ScriptBodyStartBundles { get; set; } = new List<ThemeBundle>();

        public IList<ThemeBundle> ScriptBodyEndBundles { get; set; } = new List<ThemeBundle>();
    }
}
