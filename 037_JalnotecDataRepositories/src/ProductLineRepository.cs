/*
 * Looks up one product line by URL segment, matching either its own UrlSegment or a translated
 * "UrlSegment" property value, optionally limited to one brand.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework;
using Jalnotec.Data.Repositories.Interfaces;
using System.Data.SqlClient;
using System.Linq;

namespace Jalnotec.Data.Repositories
{
	public class ProductLineRepository : Repository<ProductLine>, IProductLineRepository
	{
	    public ProductLine GetByUrlSegment(string urlSegment, Guid brandId)
        {
            var productLines = this.GetTable();
            // Guid.Empty turns off the brand filter, so any brand's product line with that segment
            // can match.
            var productLineQuery = brandId == Guid.Empty ? productLines.Where(c => c.UrlSegment == urlSegment) : productLines.Where(c => c.UrlSegment == urlSegment && c.BrandId == brandId);
            var translations = this.DataProvider.LinqQuery<TranslationProperty>();
            var translatedQuery = from productLine in productLines
                join translationProperty in translations on productLine.Id equals translationProperty.ParentId
                where translationProperty.Name == "UrlSegment" && translationProperty.TranslatedValue == urlSegment
                    && (brandId == Guid.Empty || productLine.BrandId == brandId)
                select productLine;
            // Returns the first row of both queries combined, or null when neither matches.
            return productLineQuery.Concat(translatedQuery).FirstOrDefault();
		}
	}
}
