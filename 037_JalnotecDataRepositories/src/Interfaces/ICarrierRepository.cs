/*
 * Adds a cached carrier listing to the base carrier repository.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ICarrierRepository : IRepository<Carrier>
    {
        /// <summary>
        /// The Obsolete attribute makes every call to this method raise a build warning that
        /// carries the attached message.
        /// </summary>
        [Obsolete("Caching for Carriers has not been implemented and this method causes performance problems")]
        IEnumerable<Carrier> GetCachedCarriers();
    }
}
