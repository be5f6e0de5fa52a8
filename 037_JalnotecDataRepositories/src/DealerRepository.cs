/*
 * Counts and pages dealers near a point for one website through two stored procedures that share
 * the same location filter. The paged call adds start and last row bounds. An optional dealer name
 * is sent as an extra parameter only when it is not blank. The count and the page come from
 * separate calls, so a caller that pages results passes the same filter values to both.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class DealerRepository : Repository<Dealer>, IDealerRepository
    {
        /// <summary>
        /// The unit of work is obtained once from the factory at construction and kept for the
        /// repository's lifetime.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        public DealerRepository(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public int GetDealersCount(double latitude, double longitude, int radius, Guid websiteId, string dealerName = "")
        {
            var parameters = new Collection<IDbDataParameter>
                             {
                                 new SqlParameter("WebsiteId", websiteId),
                                 new SqlParameter("Latitude", latitude),
                                 new SqlParameter("Longitude", longitude),
                                 new SqlParameter("Radius", radius)
                             };
            // A blank name leaves the DealerName parameter out entirely, rather than sending an
            // empty value.
            if (!dealerName.IsBlank())
            {
                parameters.Add(new SqlParameter("DealerName", dealerName));
            }

			var count = 0;
            // The callback reads only the first column of the first row as the count.
            this.DataProvider.SqlExecuteStoredProcedure("GetDealersCount",reader =>
            {
                reader.Read();
                count = reader.GetInt32(0);
            }, parameters, 90);

            return count;
        }

        public IEnumerable<DealerDto> GetDealers(double latitude, double longitude, int radius, Guid websiteId, int startRow, int lastRow, string dealerName = "")
        {
            var parameters = new Collection<IDbDataParameter>
                             {
                                 new SqlParameter("WebsiteId", websiteId),
                                 new SqlParameter("Latitude", latitude),
                                 new SqlParameter("Longitude", longitude),
                                 new SqlParameter("Radius", radius),
                                 new SqlParameter("StartRow", startRow),
                                 new SqlParameter("LastRow", lastRow)
                             };
            if (!dealerName.IsBlank())
            {
                parameters.Add(new SqlParameter("DealerName", dealerName));
            }

            IEnumerable<DealerDto> dealerDtos = Enumerable.Empty<DealerDto>();
            // Rows are copied into an array inside the callback, so the returned sequence does not
            // depend on the reader. If the callback never runs, an empty sequence is returned.
            this.DataProvider.SqlExecuteStoredProcedure("GetDealers", reader => dealerDtos = this.DataProvider.CopyFromDbDataReader<DealerDto>(reader).ToArray(), parameters, 90);

            return dealerDtos;
        }
    }
}
