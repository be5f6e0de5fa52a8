/*
 * Returns the Jalnotec-Revival theme as a ThemeDto, deserialized with Json.NET from that theme's
 * theme.json. The file is fetched through the system-resource file provider each time GetTheme
 * runs, so nothing is cached here.
 */
namespace Jalnotec.SystemResources
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Plugins.SystemResources;
    using Jalnotec.WebFramework.Theming;
    using Newtonsoft.Json;

    public class RevivalThemeLoader : IThemeDtoLoader, IMultiInstanceDependency
    {
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;

        public RevivalThemeLoader(ILegacySystemResourceFileProvider legacySystemResourceFileProvider)
        {
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
        }

        public ThemeDto GetTheme()
        {
            return JsonConvert.DeserializeObject<ThemeDto>(this.LegacySystemResourceFileProvider.GetContent("~/SystemResources/Themes/Jalnotec-Revival/theme.json"));
        }
    }
}
