/*
 * Dealer repository contract for a geographic search around a latitude and longitude, within an
 * integer radius, on one website.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IDealerRepository : IRepository<Dealer>
    {
        int GetDealersCount(double latitude, double longitude, int radius, Guid websiteId, string dealerName = "");

        /// <summary>
        /// startRow and lastRow bound the returned page of DealerDto rows. The count method above
        /// takes the same filters without them. dealerName is optional in both.
        /// </summary>
        IEnumerable<DealerDto> GetDealers(double latitude, double longitude, int radius, Guid websiteId, int startRow, int lastRow, string dealerName = "");
    }
}
