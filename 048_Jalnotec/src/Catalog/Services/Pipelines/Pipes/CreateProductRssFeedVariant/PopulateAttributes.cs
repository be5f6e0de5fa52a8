/*
 * Builds a variant's attribute list from the child product's style trait values. It then appends
 * the product's entries from AttributeLookup when the settings include attributes.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedVariant
{
    public sealed class PopulateAttributes : IPipe<CreateProductRssFeedVariantParameter, CreateProductRssFeedVariantResult>, IDependency
    {
        private readonly ProductRecommendationSettings productRecommendationSettings;

        public PopulateAttributes(ProductRecommendationSettings productRecommendationSettings)
        {
            this.productRecommendationSettings = productRecommendationSettings;
        }

        public int Order
        {
            get
            {
                return 600;
            }
        }

        public CreateProductRssFeedVariantResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedVariantParameter parameter, CreateProductRssFeedVariantResult result)
        {
            // The ToList before Select materializes the rows, so each trait name and value is read
            // from the loaded StyleTraitValue in memory. Each row becomes one attribute named
            // after its style trait. The assignment replaces any attributes set on the variant
            // earlier.
            result.ProductRssFeedVariant.Attributes = unitOfWork.GetRepository<StyleTraitValueProduct>()
                .GetTableAsNoTracking()
                .Where(o => o.ProductId == parameter.Product.Id)
                .ToList()
                .Select(o => new ProductRssFeedAttribute(o.StyleTraitValue.StyleTrait.Name, o.StyleTraitValue.Value))
                .ToList();

            // Lookup attributes follow the trait attributes. A variant without a lookup entry
            // keeps only its trait attributes.
            if (this.productRecommendationSettings.ProductRssFeedIncludeAttributes && parameter.AttributeLookup.ContainsKey(parameter.Product.Id))
            {
                result.ProductRssFeedVariant.Attributes.AddRange(parameter.AttributeLookup[parameter.Product.Id]);
            }

            return result;
        }
    }
}
