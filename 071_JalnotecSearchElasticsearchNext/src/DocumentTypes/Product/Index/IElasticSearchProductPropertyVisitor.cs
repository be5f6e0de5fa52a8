using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index
{
    /// <summary>
    /// Maps the product document's properties when the index is created (NEST's AutoMap visitor).
    /// </summary>
    public interface IElasticSearchProductPropertyVisitor : IPropertyVisitor, IDependency
    {
    }
}
