/*
 * Holds the Hawksearch client that the index builder and other services use. The client is created
 * once in the constructor from the HTTP client provider and the index settings, and it is exposed
 * read-only.
 */
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Hawksearch.SystemSettings;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Shared.DocumentTypes;
using Jalnotec.Search.Shared.Diagnostics;


namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchIndex : IHawksearchIndex
    {
        public IHawksearchClient Client { get; }

        public HawksearchIndex(
            HttpClientProvider httpClientProvider,
            HawksearchSearchIndexSettings settings
        )
        {
            // Created eagerly, so the settings are read when this index object is constructed and
            // not on first use.
            this.Client = new HawksearchClient(httpClientProvider, settings);
        }
    }
}
