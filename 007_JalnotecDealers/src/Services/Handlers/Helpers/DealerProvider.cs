/*
 * Runs the paged dealer search in raw SQL against the unit of work created at construction.
 * FindDealers first counts every dealer linked to the website within the radius, optionally
 * filtered by a name substring. It then fetches one page of the same set, ordered by distance. It
 * fills HTML content for rows that have a content manager id and maps each row to a DealerDto,
 * loading the Dealer entity again to copy its custom properties.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Dealers.Services.Dtos;
using Jalnotec.Dealers.Services.Handlers.Interfaces;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Dealers.Services.Handlers.Helpers
{
    public class DealerProvider : IDealerProvider
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IContentProvider ContentProvider;
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IHtmlContentProvider HtmlContentProvider;

        public DealerProvider(IUnitOfWorkFactory unitOfWorkFactory, IContentProvider contentProvider, IContentModeProvider contentModeProvider, IContentContextProvider contentContextProvider,
            IHtmlContentProvider htmlContentProvider)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
            // One unit of work is taken from the factory here and reused by every query this
            // instance runs.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            ContentProvider = contentProvider;
            ContentModeProvider = contentModeProvider;
            ContentContextProvider = contentContextProvider;
            HtmlContentProvider = htmlContentProvider;
            ParameterCollection = new Collection<IDbDataParameter>();
        }

        /// <summary>
        /// Collects the SQL parameters FindDealers builds; the count query uses these objects and
        /// the page query uses clones of them.
        /// </summary>
        public Collection<IDbDataParameter> ParameterCollection { get; set; }
        
        public virtual FindDealersResult FindDealers(Guid websiteId, double latitude, double longitude, int radius, string name, int page, int pageSize)
        {
            // Distance is computed per dealer with the spherical law of cosines, scaled by 3960,
            // and kept only when strictly below the radius; the count covers all matches, not one
            // page.
            var selectCount = "SELECT COUNT(*) FROM ( " +
                              "SELECT X.Id, Name, Address1, Address2, City, State, PostalCode, CountryId, Phone, Longitude, Latitude, WebSiteUrl, Distance, ContentManagerId " +
                              "FROM (SELECT (3960 * acos(cos(radians(@latitude)) * cos(radians(Latitude)) * cos(radians(Longitude) - radians(@longitude)) + sin(radians(@latitude)) * sin(radians(Latitude)))) AS Distance, Dealer.* FROM Dealer) AS X " +
                              "INNER JOIN WebSiteDealer ON WebSiteDealer.DealerId = X.Id " +
                              "WHERE Distance < @radius AND WebSiteDealer.WebSiteId = @websiteId " +
                              (!name.IsBlank() ? "AND Name LIKE CONCAT('%', @dealerName, '%') " : string.Empty) + ") " +
                              "RECORDCOUNT";

            // ROW_NUMBER numbers matches by ascending distance, and the outer filter keeps rows in
            // (startRow, lastRow]; page 3 of size 10 gives startRow 20 and lastRow 30, so rows 21
            // to 30.
            var select = "SELECT * FROM ( " +
                         "SELECT ROW_NUMBER() OVER (ORDER BY Distance ASC) AS rownumber, X.Id, Name, Address1, Address2, City, State, PostalCode, CountryId, Phone, Longitude, Latitude, WebSiteUrl, Distance, ContentManagerId " +
                         "FROM (SELECT (3960 * acos(cos(radians(@latitude)) * cos(radians(Latitude)) * cos(radians(Longitude) - radians(@longitude)) + sin(radians(@latitude)) * sin(radians(Latitude)))) AS Distance, Dealer.* FROM Dealer) AS X " +
                         "INNER JOIN WebSiteDealer ON WebSiteDealer.DealerId = X.Id " +
                         "WHERE Distance < @radius AND WebSiteDealer.WebSiteId = @websiteId " +
                         (!name.IsBlank() ? "AND Name LIKE CONCAT('%', @dealerName, '%') " : string.Empty) + ") " +
                         "AS Y WHERE rownumber > @startRow AND rownumber <= @lastRow";

            ParameterCollection.Add(new SqlParameter("latitude", Convert.ToDecimal(latitude)));
            ParameterCollection.Add(new SqlParameter("longitude", Convert.ToDecimal(longitude)));
            ParameterCollection.Add(new SqlParameter("radius", radius));
            ParameterCollection.Add(new SqlParameter("websiteId", websiteId));

            // The dealerName parameter is added only when the name filter was added to both
            // queries, keeping SQL and parameters in step; LIKE with surrounding % matches the
            // name as a substring.
            if (!name.IsBlank())
            {
                ParameterCollection.Add(new SqlParameter("dealerName", name));
            }

            var totalDealers = UnitOfWork.DataProvider.SqlExecuteScalar<int>(selectCount, ParameterCollection, 90);
            UnitOfWork.DataProvider.Close();

            // Page 0 gives startRow 0, the same window as page 1; page 2 of size 10 gives (2 - 1)
            // * 10 = 10.
            var startRow = page == 0 ? page : (page - 1) * pageSize;
            ParameterCollection.Add(new SqlParameter("startRow", startRow));
            ParameterCollection.Add(new SqlParameter("lastRow", startRow + pageSize));

            // The page query gets its own copy of every parameter, including startRow and lastRow,
            // separate from the objects passed to the count query; an ADO.NET SqlParameter can
            // belong to only one parameter collection at a time.
            var cleanParameterCollection = new Collection<IDbDataParameter>(ParameterCollection.Select(x => (IDbDataParameter)((ICloneable)x).Clone()).ToList());

            var dealersSqlDtos = UnitOfWork.DataProvider.SqlQuery<DealerSqlDto>(select, cleanParameterCollection, true, 90).ToList();            
            UnitOfWork.DataProvider.Close();

            // Rows without a ContentManagerId keep a null HtmlContent.
            dealersSqlDtos.Where(p => p.ContentManagerId != null).Each(o =>
            {
                o.HtmlContent = HtmlContentProvider.GetHtmlContent(o.ContentManagerId);
            });

            // Each row is mapped separately, costing one extra entity query per dealer on the
            // page.
            return new FindDealersResult
            {
                Dealers = dealersSqlDtos.Select(MapDealerSqlDtoToDealerDto).ToList(),
                Count = totalDealers
            };
        }

        protected virtual DealerDto MapDealerSqlDtoToDealerDto(DealerSqlDto dealerSqlDto)
        {
            // A null row maps to null.
            if (dealerSqlDto == null)
            {
                return null;
            }

            // The entity is loaded with CustomProperties expanded so they can be copied; if no
            // Dealer matches the id, the DTO is returned without custom properties.
            var dealer = UnitOfWork.GetRepository<Dealer>().GetTable().Expand(o => o.CustomProperties).FirstOrDefault(o => o.Id == dealerSqlDto.Id);

            // DistanceUnitOfMeasure is not set here; the collection handler reports the unit on
            // its result instead.
            var dealerDto = new DealerDto
            {
                Address1 = dealerSqlDto.Address1,
                Address2 = dealerSqlDto.Address2,
                City = dealerSqlDto.City,
                CountryId = dealerSqlDto.CountryId,
                Id = dealerSqlDto.Id,
                Distance = dealerSqlDto.Distance,
                HtmlContent = dealerSqlDto.HtmlContent,
                Latitude = dealerSqlDto.Latitude,
                Longitude = dealerSqlDto.Longitude,
                Name = dealerSqlDto.Name,
                Phone = dealerSqlDto.Phone,
                State = dealerSqlDto.State,
                WebSiteUrl = dealerSqlDto.WebSiteUrl,
                PostalCode = dealerSqlDto.PostalCode
            };

            if (dealer != null)
            {
                HandlerBase.CopyCustomPropertiesToResult(dealer, dealerDto);
            }

            return dealerDto;
        }
    }
}
