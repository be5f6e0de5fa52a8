namespace Jalnotec.Admin.Services
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models;

    /// <summary>
    /// Marks products for the next incremental index build (IndexStatus pending); products marked
    /// never to be indexed keep their mark.
    /// </summary>
    public class EntityIndexService : IEntityIndexService
    {
        public void MarkAllCategoryProductsAsNeedsIndexing(IUnitOfWork unitOfWork, Guid categoryId)
        {
            var products = unitOfWork.GetRepository<CategoryProduct>().GetTable()
                .Where(o => o.CategoryId == categoryId && o.Product.IndexStatus != IndexStatus.NotIndexed)
                .Select(o => o.Product)
                .ToList();
            foreach (var product in products)
            {
                product.IndexStatus = IndexStatus.Pending;
            }
        }
    }
}
