/*
 * Builds the variant entries for one product in the item feed pipeline. It finds the product's
 * styled children in StyledChildrenLookup and runs each child through the separate variant
 * pipeline on catalogPipeline. The resulting variants are collected on result.Variants. Its Order
 * of 200 is lower than that of the item pipes that read result.Variants: brand, variants and
 * price.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public sealed class CreateProductRssFeedVariants : IPipe<CreateProductRssFeedItemParameter, CreateProductRssFeedItemResult>, IDependency
    {
        private readonly ICatalogPipeline catalogPipeline;

        public CreateProductRssFeedVariants(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public CreateProductRssFeedItemResult Execute(IUnitOfWork unitOfWork, CreateProductRssFeedItemParameter parameter, CreateProductRssFeedItemResult result)
        {
            // A product with no entry in the lookup leaves result.Variants as it was, and nothing
            // is added to the list.
            if (!parameter.StyledChildrenLookup.ContainsKey(parameter.Product.Id))
            {
                return result;
            }

            // A new list replaces any earlier value. A product whose lookup entry is an empty
            // sequence therefore ends with an empty but non-null list.
            result.Variants = new List<ProductRssFeedVariant>();
            foreach (ProductFeedDto item in parameter.StyledChildrenLookup[parameter.Product.Id])
            {
                // Each child gets its own pipeline run. Only Product differs between calls; the
                // website context and the shared lookups are passed on unchanged from the parent's
                // parameter.
                var variantResult = this.catalogPipeline.CreateProductRssFeedVariant(new CreateProductRssFeedVariantParameter
                {
                    Product = item,
                    CurrentWebsiteId = parameter.CurrentWebsiteId,
                    CurrentWebsiteName = parameter.CurrentWebsiteName,
                    CurrentWebsiteUrl = parameter.CurrentWebsiteUrl,
                    CurrentWebsiteCurrency = parameter.CurrentWebsiteCurrency,
                    CurrentWebsiteLocations = parameter.CurrentWebsiteLocations,
                    ProductCategoriesLookup = parameter.ProductCategoriesLookup,
                    CategoryPersonasLookup = parameter.CategoryPersonasLookup,
                    AttributeLookup = parameter.AttributeLookup
                });
                PipelineHelper.VerifyResults(variantResult);
                // Variants are added in the order the lookup yields the children, and the later
                // price and brand pipes read them from here.
                result.Variants.Add(variantResult.ProductRssFeedVariant);
            }
            return result;
        }
    }
}
