/*
 * Builds the Responsive theme description by reading its theme.json through the system-resource
 * file provider and deserializing it with Json.NET into a ThemeDto. The file is read again on
 * every GetTheme call, and the provider decides whether it comes from embedded resources or disk.
 */
namespace Jalnotec.SystemResources
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Plugins.SystemResources;
    using Jalnotec.WebFramework.Theming;
    using Newtonsoft.Json;

    public class ResponsiveThemeLoader : IThemeDtoLoader, IMultiInstanceDependency
    {
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;

        public ResponsiveThemeLoader(ILegacySystemResourceFileProvider legacySystemResourceFileProvider)
        {
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
        }

        public ThemeDto GetTheme()
        {
            return JsonConvert.DeserializeObject<ThemeDto>(this.LegacySystemResourceFileProvider.GetContent("~/SystemResources/Themes/Responsive/theme.json"));
        }
    }
}
