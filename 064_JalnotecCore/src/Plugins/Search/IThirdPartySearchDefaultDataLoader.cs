namespace Jalnotec.Core.Plugins.Search
{
    /// <summary>
    /// A third-party search service's default data loader: the provider's members are the core's, so the setting that names the provider picks it.
    /// </summary>
    public interface IThirdPartySearchDefaultDataLoader : ISearchDefaultDataLoader
    {
    }
}
