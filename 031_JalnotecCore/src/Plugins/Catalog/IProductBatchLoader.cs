/*
 * Declares a batch loading call that takes a whole list of product Guid ids at once.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Catalog
{
    public interface IProductBatchLoader : IDependency
    {
        void BatchLoad(List<Guid> productIds);
    }
}
