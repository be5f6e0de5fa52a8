/*
 * A bundle's virtual path and the resource paths it includes.
 */
using System.Collections.Generic;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeBundle
    {
        public string BundlePath { get; set; }

        public List<string> ResourcePaths { get; set; } = new List<string>();
    }
}
