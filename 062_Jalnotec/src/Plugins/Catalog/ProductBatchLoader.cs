/*
 * Supplies the product batch loader extension; BatchLoad accepts the product ids and returns
 * without acting on them.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;

namespace Jalnotec.Plugins.Catalog
{
    public class ProductBatchLoader : IProductBatchLoader, IExtension
    {
        public void BatchLoad(List<Guid> productIds)
        {
        }
    }
}
