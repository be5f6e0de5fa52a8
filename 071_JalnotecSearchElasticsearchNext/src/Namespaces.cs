// Namespaces that the Elasticsearch files import and take nothing from.
namespace Jalnotec.Search.ElasticsearchNext.Utilities
{
}

namespace Jalnotec.Search.ElasticsearchNext.AppSettings
{
}
