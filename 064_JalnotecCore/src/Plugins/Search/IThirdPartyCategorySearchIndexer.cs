namespace Jalnotec.Core.Plugins.Search
{
    /// <summary>
    /// A third-party search service's category indexer: the provider's members are the core's, so the setting that names the provider picks it.
    /// </summary>
    public interface IThirdPartyCategorySearchIndexer : ICategorySearchIndexer
    {
    }
}
