/*
 * Product repository contract for related-product queries, style parent and child navigation,
 * category membership and unit-of-measure lookup. The related-product members return
 * IQueryable<Product> keyed by a product or website Guid. GetAllActiveRelatedProducts instead
 * returns Guid and string pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Parameters;
using Jalnotec.Data.Repositories.Results;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IProductRepository : IRepository<Product>
    {
        /// <summary>
        /// billToId and shipToId are nullable, so callers can look up without a customer. The
        /// result maps each extended name string to a product Guid.
        /// </summary>
        IDictionary<string, Guid> GetProductIdsByExtendedNames(IEnumerable<string> extendedNames, Guid? billToId, Guid? shipToId);

        IQueryable<Product> GetActiveCrossSells(Guid productId);

        IQueryable<Product> GetActiveAccessories(Guid productId);

        IEnumerable<KeyValuePair<Guid, string>> GetAllActiveRelatedProducts(Guid productId);

        IQueryable<Product> GetActiveWebsiteCrossSells(Guid websiteId);

        Product GetStyleParent(Product product);

        IQueryable<Product> GetStyledChildren(Guid productId);

        IEnumerable<Category> CategoryTree(Product product);

        bool IsInCategory(Product product, Guid categoryId);

        string GetDefaultUnitOfMeasure(Product product, Customer customer);

        /// <summary>
        /// Takes a dedicated parameter object and returns a dedicated result object instead of
        /// entities.
        /// </summary>
        GetProductDataResult GetProductData(GetProductDataParameter parameter);
    }
}
