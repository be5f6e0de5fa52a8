/*
 * ProductLine repository contract that adds one lookup by URL segment, scoped to a brand Guid.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IProductLineRepository : IRepository<ProductLine>
    {
        ProductLine GetByUrlSegment(string urlSegment, Guid brandId);
    }
}
