/*
 * Contract producing Hawksearch product documents for a given version Guid in three sets:
 * incremental, all products, and deactivated products.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index
{
    public interface IHawksearchProductRepository : IDependency
    {
        IEnumerable<HawksearchProduct> GetIncrementalHawksearchProducts(Guid version);

        IEnumerable<HawksearchProduct> GetAllHawksearchProducts(Guid version);

        IEnumerable<HawksearchProduct> GetDeactivatedHawksearchProducts(Guid version);
    }
}
