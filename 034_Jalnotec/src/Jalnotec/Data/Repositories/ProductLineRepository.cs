/*
 * Finds a product line by URL segment, matching either its own UrlSegment or a translated
 * UrlSegment held in TranslationProperty rows. An empty brandId means any brand; otherwise both
 * kinds of match must belong to that brand.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Data;
using System.Linq;
using Jalnotec.Core.Plugins.DependencyInjection;

namespace Jalnotec.Data.Repositories
{
    public class ProductLineRepository : Repository<ProductLine>, IProductLineRepository
    {
        public ProductLine GetByUrlSegment(string urlSegment, Guid brandId)
        {
            // Guid.Empty turns the brand filter off.
            var productLineQuery =
                brandId == Guid.Empty
                    ? GetTable().Where(c => c.UrlSegment == urlSegment)
                    : GetTable().Where(c => c.UrlSegment == urlSegment && c.BrandId == brandId);
            var translationProperties = DataProvider.LinqQuery<TranslationProperty>();
            // Translated matches are limited to brandId in the same way as direct matches.
            var translatedProductLinesObject = GetTable().Join(translationProperties,
                productLine => productLine.Id, translationProperty => translationProperty.ParentId,
                (productLine, translationProperty) => new { productLine, translationProperty })
                .Where(join => join.translationProperty.Name == "UrlSegment" && join.translationProperty.TranslatedValue == urlSegment)
                .Where(join => brandId == Guid.Empty || join.productLine.BrandId == brandId)
                .Select(join => join.productLine);
            
            // Concat puts direct matches first, so they win over translated ones; null when
            // neither finds a row.
            return productLineQuery.Concat(translatedProductLinesObject).FirstOrDefault();
        }
    }
}
