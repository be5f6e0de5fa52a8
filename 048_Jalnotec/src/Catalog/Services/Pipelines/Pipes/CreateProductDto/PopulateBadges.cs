/*
 * Fills the product DTO's badge list with one BadgeDto per badge on the product, each given its
 * translations for the current site language. A single query loads the Badge translation rows for
 * all of the product's badges and groups them by badge id, so each badge looks up its own group
 * instead of running another query. The finished list is sorted by sort order, then by name.
 */
namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Public.Core.Extensions;

    public sealed class PopulateBadges : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        public int Order
        {
            get { return 2500; }
        }

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetBadges)
            {
                return result;
            }

            Guid currentLanguageId = SiteContext.Current.LanguageDto.Id;
            // Keeps rows for the current language whose ParentTable is "Badge" and whose parent id
            // is one of this product's badge ids. The dictionary key is that badge id.
            var translations = unitOfWork
                .GetRepository<TranslationProperty>()
                .GetTable()
                .Where(tp => tp.LanguageId == currentLanguageId && tp.ParentTable == "Badge")
                .WhereContains(o => o.ParentId, parameter.Product.Badges.Select(x => x.Id))
                .GroupBy(o => o.ParentId)
                .ToDictionary(o => o.Key);

            result.ProductDto.Badges = parameter.Product.Badges
                .Select(o => new BadgeDto(o, translations.NullableGetValueOrDefault(o.Id)))
                .OrderBy(o => o.SortOrder)
                .ThenBy(o => o.Name)
                .ToList();

            return result;
        }
    }
}
