/*
 * Reads brands by a list of ids or by URL segment. The id lookup calls the GetBrands stored
 * procedure on SQL Server and runs a raw SELECT with the list as one array parameter on other
 * databases. The URL-segment lookup matches either a brand's own segment or a translated
 * "UrlSegment" value.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    public class BrandRepository : Repository<Brand>, IBrandRepository
    {
        public IEnumerable<Brand> GetByIds(IEnumerable<Guid> idList)
        {
            var brands = Enumerable.Empty<Brand>();
            // This branch returns from inside the using blocks, so the stored procedure below runs
            // only on SQL Server.
            if (!DbConnectionFactory.IsSqlServer)
            {
                // The GetBrands procedure is SQL Server's: elsewhere the brands of the id list, by one parameter.
                using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT * FROM Brand WHERE Id = ANY(@IdList)";
                        // The whole id list goes as a single array parameter, so a long list does
                        // not raise the parameter count.
                        DbConnectionFactory.AddParameter(command, "IdList", idList.ToArray());
                        using (var reader = command.ExecuteReader())
                        {
                            // ToArray materialises the rows before the reader and connection are
                            // disposed.
                            return this.DataProvider.CopyFromDbDataReader<Brand>(reader).ToArray();
                        }
                    }
                }
            }

            // brands starts empty and is replaced by whatever the reader callback copies out.
            this.DataProvider.SqlExecuteStoredProcedure(
                "GetBrands",
                reader => { brands = this.DataProvider.CopyFromDbDataReader<Brand>(reader).ToArray(); },
                new Collection<IDbDataParameter> { this.GetIdListParameter(idList) },
                90);
            return brands;
        }

        public Brand GetByUrlSegment(string urlSegment)
        {
            var query = this.GetTable();
            var queryByUrlSegment = query.Where(c => c.UrlSegment == urlSegment);

            var translationProperty = this.DataProvider.LinqQuery<TranslationProperty>();
            // Translation rows link to a brand through ParentId, and only rows for the
            // "UrlSegment" property whose translated value equals the segment count.
            var localizationContextQuery = query
                .Join(translationProperty, brand => brand.Id, translationProperty => translationProperty.ParentId, (brand, translationProperty) => new { brand, translationProperty })
                .Where(join => join.translationProperty.Name == "UrlSegment" && join.translationProperty.TranslatedValue == urlSegment)
                .Select(join => join.brand);

            // Both queries are concatenated, and FirstOrDefault returns one brand from either, or
            // null when neither matches.
            return queryByUrlSegment.Concat(localizationContextQuery).FirstOrDefault();
        }
    }
}
