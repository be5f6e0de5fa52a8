/*
 * Promotion repository contract that exposes promotions both as a materialized enumerable and as a
 * composable query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IPromotionRepository : IRepository<Promotion>
    {
        [Obsolete( "Caching for Promotions has not been implemented and this method causes performance problems" )]
        IEnumerable<Promotion> GetCachedPromotions();

        /// <summary>
        /// Returns IQueryable&lt;Promotion&gt;, so filters added by the caller become part of the
        /// query.
        /// </summary>
        IQueryable<Promotion> GetPromotions();
    }
}
