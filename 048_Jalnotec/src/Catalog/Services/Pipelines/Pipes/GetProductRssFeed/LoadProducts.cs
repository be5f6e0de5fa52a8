/*
 * Loads every product that the website's RSS feed may list, then splits them into top-level
 * products and children grouped under their style parent. LoadAllProducts runs one aggregate
 * query, chosen by whether the database is SQL Server, filtered by result.CurrentWebsiteId. That
 * id is set by PopulateCurrentWebsiteFields at the lower Order of 400. Execute stores the full
 * list and derives two views from it, so both views hold the same DTO instances. A failing query
 * is logged and treated as an empty catalog.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.Pipelines;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetProductRssFeed
{
    public sealed class LoadProducts : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>
    {
        /// <summary>
        /// Order 500 falls between the website fields (400) and the attribute loading (600).
        /// </summary>
        public int Order
        {
            get { return 500; }
        }

        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            // This is never null, because LoadAllProducts returns an empty list on failure. The
            // two lines below then work on empty input rather than throwing.
            result.AllProducts = LoadAllProducts(unitOfWork, result);
            // Keeps products with no StyleParentId: standalone products and the style parents
            // themselves.
            result.ProductsExceptStyledChildren = result.AllProducts.Where(p => !p.StyleParentId.HasValue).ToList();
            // Groups children under their StyleParentId, each key holding its children in the
            // list's order. Parents and children pass the filters separately. A child whose parent
            // was filtered out is still grouped under that parent's id, while the parent is absent
            // from ProductsExceptStyledChildren.
            result.StyledChildrenLookup = result.AllProducts.Where(p => p.StyleParentId.HasValue).GroupBy(k => k.StyleParentId.GetValueOrDefault(), v => v).ToDictionary(k => k.Key, v => v.ToList());

            return result;
        }

        private List<ProductFeedDto> LoadAllProducts(IUnitOfWork unitOfWork, GetProductRssFeedResult result)
        {
            try
            {
                // The left join to ProductWarehouse gives one row per warehouse. The GROUP BY
                // folds them back to one row per product and sums the stock, for example 3 + 5 in
                // two warehouses gives 8. A product with no warehouse rows gets a NULL sum. A
                // product must be in at least one active category of this website, and both
                // product and category need an ActivateOn in the past.
                // PostgreSQL's statement is the same query in its words (now(), no variable),
                // read through a reader of its own: EF6's query gives its timestamptz as a
                // DateTime, which the DTO's DateTimeOffset can't take. This program's Product has no
                // ExcludeFromRecommendations column, so none is excluded.
                if (!DbConnectionFactory.IsSqlServer)
                {
                    // Opens a connection of its own from the current connection string rather than
                    // using the unit of work. The using blocks dispose the connection, command and
                    // reader when they end, including on return.
                    using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
                    {
                        connection.Open();
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = @"
                    SELECT p.Id AS ""Id"", p.ShortDescription AS ""ShortDescription"", p.ERPNumber AS ""ErpNumber"",
                        p.StyleParentId AS ""StyleParentId"", b.Name AS ""BrandName"", p.BasicListPrice AS ""BasicListPrice"",
                        p.BasicSalePrice AS ""BasicSalePrice"", p.UrlSegment AS ""UrlSegment"",
                        SUM(pw.ErpQtyAvailable) AS ""ErpQtyAvailable"", p.ActivateOn AS ""ActivateOn"",
                        p.DeactivateOn AS ""DeactivateOn"", p.IsQuoteRequired AS ""IsQuoteRequired"",
                        p.IsDiscontinued AS ""IsDiscontinued"", p.MetaKeywords AS ""MetaKeywords"",
                        false AS ""ExcludeFromRecommendations""
                    FROM Product p
                    LEFT JOIN Brand b ON p.BrandId = b.Id
                    LEFT JOIN ProductWarehouse pw ON pw.ProductId = p.Id
                    WHERE EXISTS (
                        SELECT 1 FROM CategoryProduct cp, Category c
                        WHERE p.Id = cp.ProductId
                        AND c.Id = cp.CategoryId
                        AND c.WebSiteId = @websiteId
                        AND (c.DeactivateOn IS NULL OR c.DeactivateOn > now())
                        AND (c.ActivateOn IS NOT NULL AND c.ActivateOn < now())
                    )
                    AND (p.DeactivateOn IS NULL OR p.DeactivateOn > now())
                    AND (p.ActivateOn IS NOT NULL AND p.ActivateOn < now())
                    GROUP BY p.Id, p.ShortDescription, p.ERPNumber, p.StyleParentId, b.Name,
                        p.BasicListPrice, p.BasicSalePrice, p.UrlSegment, p.ActivateOn,
                        p.DeactivateOn, p.IsQuoteRequired, p.IsDiscontinued, p.MetaKeywords";
                            // The website id is the only parameter. Every time test uses the
                            // server's now(), which in PostgreSQL stays fixed for the current
                            // transaction.
                            DbConnectionFactory.AddParameter(command, "websiteId", result.CurrentWebsiteId);
                            using (var reader = command.ExecuteReader())
                            {
                                // Fills ProductFeedDto objects from the reader. ToList reads every
                                // row before the reader and the connection are disposed.
                                return unitOfWork.DataProvider.CopyFromDbDataReader<ProductFeedDto>(reader).ToList();
                            }
                        }
                    }
                }

                // On SQL Server, @now is taken once from GETUTCDATE, so every ActivateOn and
                // DeactivateOn comparison uses one UTC instant. ExcludeFromRecommendations is
                // selected and grouped on here but not filtered on.
                return unitOfWork.DataProvider.SqlQuery<ProductFeedDto>(@"
                    DECLARE @now DateTime
                    SELECT @now = GETUTCDATE()

                    SELECT p.Id, p.ShortDescription, p.ERPNumber, p.StyleParentId, b.Name as BrandName,
                        p.BasicListPrice, p.BasicSalePrice, p.UrlSegment, Sum(pw.ErpQtyAvailable) as ErpQtyAvailable,
                        p.ActivateOn, p.DeactivateOn, p.IsQuoteRequired, p.IsDiscontinued, p.MetaKeywords, p.ExcludeFromRecommendations
                    FROM Product p
                    LEFT JOIN Brand b ON p.BrandId = b.Id
                    LEFT JOIN ProductWarehouse pw ON pw.ProductId = p.Id
                    WHERE EXISTS (
                        SELECT * FROM CategoryProduct cp, Category c
                        WHERE p.Id = cp.ProductId
                        AND c.Id = cp.CategoryId
                        AND c.WebSiteId = @websiteId
                        AND (c.DeactivateOn IS NULL OR c.DeactivateOn > @now)
                        AND (c.ActivateOn IS NOT NULL AND c.ActivateOn < @now)
                    )
                    AND (p.DeactivateOn IS NULL OR p.DeactivateOn > @now)
                    AND (p.ActivateOn IS NOT NULL AND p.ActivateOn < @now)
                    GROUP BY p.Id, p.ShortDescription, p.ERPNumber, p.StyleParentId, b.Name,
                        p.BasicListPrice, p.BasicSalePrice, p.UrlSegment, p.ActivateOn,
                        p.DeactivateOn, p.IsQuoteRequired, p.IsDiscontinued, p.MetaKeywords, p.ExcludeFromRecommendations",
                        new Collection<IDbDataParameter>
                        {
                            new SqlParameter("@websiteId", result.CurrentWebsiteId),
                        }).ToList();
            }
            catch (Exception ex)
            {
                // An error in either path is logged with its full text, and an empty list is
                // returned.
                LogHelper.For(this).Error($"Error occured while generating Product RSS feed (LoadAllProducts()): {ex}");
                return new List<ProductFeedDto>();
            }
        }
    }
}
