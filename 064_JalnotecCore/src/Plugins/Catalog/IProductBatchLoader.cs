/*
 * Loads a batch of products, given as a list of ids.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Catalog
{
    public interface IProductBatchLoader : IDependency, IExtension
    {
        void BatchLoad(List<Guid> productIds);
    }
}
