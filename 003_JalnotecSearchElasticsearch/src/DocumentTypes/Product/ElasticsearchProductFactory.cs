/*
 * Concrete product factory that closes the generic base over IndexableProduct and
 * ElasticsearchProduct, adding no behaviour and passing the boost helper and search settings
 * straight through.
 */
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product
{
    public class ElasticsearchProductFactory : ElasticsearchProductFactoryBase<IndexableProduct, ElasticsearchProduct>
    {
        public ElasticsearchProductFactory(IBoostHelper boostHelper, SearchGeneralSettings searchGeneralSettings) : base(boostHelper, searchGeneralSettings)
        {
        }
    }
}
