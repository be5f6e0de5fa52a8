/*
 * Reads the theme folders under ~/Themes/ and each theme's optional theme.config to find its
 * parent theme, caching both results per instance. The theme list is read from disk once, on the
 * first call. Parent lookups are cached per theme name without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web.Hosting;

namespace Jalnotec.WebFramework.Theming
{
    [Obsolete("This class is no longer used. It will be removed in the next major version")]
    public class ThemeDirectoryParser : IThemeDirectoryParser
    {
        private readonly string baseThemePath;
        private readonly Dictionary<string, string> themeToParent;
        private List<string> themes;

        public ThemeDirectoryParser()
        {
            this.baseThemePath = HostingEnvironment.MapPath("~/Themes/");
            // Because keys ignore case, "Dark" and "dark" share one cached entry.
            this.themeToParent = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public virtual IEnumerable<string> GetThemes()
        {
            if (this.themes == null)
            {
                var directoryInfo = new DirectoryInfo(this.baseThemePath);
                // Only directory names are kept, so files in the themes folder are ignored. The
                // list is never refreshed afterwards.
                this.themes = directoryInfo.EnumerateDirectories().Select(o => o.Name).ToList();
            }

            return this.themes;
        }

        public virtual string GetParentTheme(string themeName)
        {
            if (!this.themeToParent.ContainsKey(themeName))
            {
                var configPath = this.baseThemePath + themeName + "/theme.config";

                // An empty string means no parent. It stays empty when either the file or the
                // setting is absent.
                var parentThemeName = string.Empty;

                // Check if the theme config file exists, not all themes will have this file (we want to default to no parent).
                if (File.Exists(configPath))
                {
                    var ecfmap = new ExeConfigurationFileMap { ExeConfigFilename = configPath };
                    var config = ConfigurationManager.OpenMappedExeConfiguration(ecfmap, ConfigurationUserLevel.None);
                    // The section must be readable as an AppSettingsSection. Any other section
                    // type also yields no parent.
                    if (config.GetSection("themeConfig") is AppSettingsSection themeConfig && themeConfig.Settings.AllKeys.Contains("parentThemeName"))
                    {
                        parentThemeName = themeConfig.Settings["parentThemeName"].Value;
                    }
                }

                // The result is cached even when empty, so a missing config file is not checked
                // again.
                this.themeToParent.Add(themeName, parentThemeName);
            }

            return this.themeToParent[themeName];
        }
    }
}
