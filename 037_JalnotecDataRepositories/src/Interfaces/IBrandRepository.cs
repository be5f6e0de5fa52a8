/*
 * Adds brand lookups by a list of ids and by a URL segment to the base repository.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IBrandRepository : IRepository<Brand>
    {
        /// <summary>
        /// Takes any enumerable of ids and returns matching brands.
        /// </summary>
        IEnumerable<Brand> GetByIds(IEnumerable<Guid> idList);

        Brand GetByUrlSegment(string urlSegment);
    }
}
