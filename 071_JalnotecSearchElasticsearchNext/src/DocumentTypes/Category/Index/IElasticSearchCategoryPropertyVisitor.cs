using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index
{
    /// <summary>
    /// Maps the category document's properties when the index is created (NEST's AutoMap visitor).
    /// </summary>
    public interface IElasticSearchCategoryPropertyVisitor : IPropertyVisitor, IDependency
    {
    }
}
