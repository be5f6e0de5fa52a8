/*
 * Loads the Jalnotec-VictoryDistribution theme by reading its theme.json through the
 * system-resource file provider and deserializing the text with Json.NET into a ThemeDto. Nothing
 * is cached, so each GetTheme call reads the file again from wherever the provider currently loads
 * resources.
 */
namespace Jalnotec.SystemResources
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Plugins.SystemResources;
    using Jalnotec.WebFramework.Theming;
    using Newtonsoft.Json;

    public class VictoryDistributionThemeLoader : IThemeDtoLoader, IMultiInstanceDependency
    {
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;

        public VictoryDistributionThemeLoader(ILegacySystemResourceFileProvider legacySystemResourceFileProvider)
        {
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
        }

        public ThemeDto GetTheme()
        {
            return JsonConvert.DeserializeObject<ThemeDto>(this.LegacySystemResourceFileProvider.GetContent("~/SystemResources/Themes/Jalnotec-VictoryDistribution/theme.json"));
        }
    }
}
