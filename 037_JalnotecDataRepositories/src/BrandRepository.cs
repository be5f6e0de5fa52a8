namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    public class BrandRepository : Repository<Brand>, IBrandRepository
    {
        public IEnumerable<Brand> GetByIds(IEnumerable<Guid> idList)
        {
            var brands = Enumerable.Empty<Brand>();
            // Loads through the GetBrands stored procedure with the id list as one parameter and a
            // 90-second timeout.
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
            // Also matches brands whose translated UrlSegment equals the segment.
            var localizationContextQuery = query
                .Join(translationProperty, brand => brand.Id, translationProperty => translationProperty.ParentId, (brand, translationProperty) => new { brand, translationProperty })
                .Where(join => join.translationProperty.Name == "UrlSegment" && join.translationProperty.TranslatedValue == urlSegment)
                .Select(join => join.brand);

            // Direct UrlSegment matches come before translated matches in the concatenation.
            return queryByUrlSegment.Concat(localizationContextQuery).FirstOrDefault();
        }
    }
}
