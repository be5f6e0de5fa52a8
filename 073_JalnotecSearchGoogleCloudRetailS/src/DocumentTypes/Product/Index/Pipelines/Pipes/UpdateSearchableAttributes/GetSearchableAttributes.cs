/*
 * Loads the product search-boost rules as the attribute list that later pipes of the
 * update-searchable-attributes pipeline act on.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Pipes.UpdateSearchableAttributes
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Results;

    public sealed class GetSearchableAttributes : IPipe<UpdateSearchableAttributesParameter, UpdateSearchableAttributesResult>
    {
        /// <summary>
        /// 100 runs before UpdateSearchableAttributes at 200, which reads the list filled here.
        /// </summary>
        public int Order => 100;

        public UpdateSearchableAttributesResult Execute(
            IUnitOfWork unitOfWork,
            UpdateSearchableAttributesParameter parameter,
            UpdateSearchableAttributesResult result)
        {
            // Replaces any earlier list; each product SearchBoost row gives its Query as the
            // attribute name and keeps its IsQueryable flag.
            result.Attributes = unitOfWork.GetRepository<SearchBoost>().GetTableAsNoTracking()
                .Where(x => x.EntityType == "Product")
                .Select(x => new ProductAttributeInfo
                {
                    Name = x.Query,
                    IsQueryable = x.IsQueryable
                })
                .ToList();

            return result;
        }
    }
}
