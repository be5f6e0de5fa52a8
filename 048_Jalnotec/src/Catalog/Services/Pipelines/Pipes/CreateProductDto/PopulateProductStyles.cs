/*
 * For a style parent product, fills its DTO with the styled child products built by the catalog
 * pipeline. It then derives a single parent availability from the children's availabilities and
 * sets each child's quote-required flag. Execute runs only when the parameter asks for product
 * styles, and it turns a failure reported by the catalog pipeline into an error pipeline result.
 * Three per-request cache keys are removed after the child products are populated, whether that
 * succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using Jalnotec.Core.Interfaces.Data;

    public sealed class PopulateProductStyles : IPipe<CreateProductDtoParameter, CreateProductDtoResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        private readonly System.Lazy<ICatalogPipeline> catalogPipeline;
        private readonly System.Lazy<IPerRequestCacheManager> perRequestCacheManager;
        private readonly System.Lazy<ITranslationLocalizer> translationLocalizer;
        private readonly System.Lazy<IUserProfileUtilities> userProfileUtilities;

        public PopulateProductStyles(System.Lazy<ICatalogPipeline> catalogPipeline, System.Lazy<IPerRequestCacheManager> perRequestCacheManager, System.Lazy<ITranslationLocalizer> translationLocalizer, System.Lazy<IUserProfileUtilities> userProfileUtilities)
        {
            this.catalogPipeline = catalogPipeline;
            this.perRequestCacheManager = perRequestCacheManager;
            this.translationLocalizer = translationLocalizer;
            this.userProfileUtilities = userProfileUtilities;
        }

        public int Order => 1600;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetProductStyles)
            {
                return result;
            }

            // Quote permission is read once here and passed in, so PopulateVariantChildren itself
            // does not depend on the user profile service.
            var canRequestQuote = this.userProfileUtilities.Value.CanRequestQuote();
            var (resultCode, subCode, message) = PopulateVariantChildren(this.perRequestCacheManager.Value, this.translationLocalizer.Value, this.catalogPipeline.Value, parameter, result.ProductDto, canRequestQuote);

            if (resultCode == ResultCode.Error)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, subCode, message);
            }

            return result;
        }

        /// <summary>
        /// Returns a success triple with no changes for products that are not style parents.
        /// Otherwise the triple carries the catalog pipeline's result code, subcode and message
        /// when it reports an error.
        /// </summary>
        internal static (ResultCode ResultCode, SubCode SubCode, string Message) PopulateVariantChildren(IPerRequestCacheManager perRequestCacheManager, ITranslationLocalizer translationLocalizer, ICatalogPipeline catalogPipeline, CreateProductDtoParameter parameter, ProductDto productDto, bool canRequestQuote)
        {
            if (!productDto.IsStyleProductParent)
            {
                return (ResultCode.Success, SubCode.None, string.Empty);
            }

            var populatedResult = catalogPipeline.PopulateProductStyles(new PopulateProductStylesParameter(SiteContext.Current, perRequestCacheManager, productDto, parameter));
            if (populatedResult.ResultCode == ResultCode.Error)
            {
                // Cleared on the error path as well, so these entries are not left in the
                // per-request cache after a failed call.
                RemovePerRequestCacheValues(perRequestCacheManager);
                return (populatedResult.ResultCode, populatedResult.SubCode, populatedResult.Message);
            }

            productDto.StyledProducts = populatedResult.StyledChildrenDtos;
            // Children with no availability are dropped before aggregation. If none have one, the
            // parent gets Unknown.
            productDto.Availability = GetParentAvailability(translationLocalizer, productDto.StyledProducts.Where(o => o.Availability != null).Select(o => o.Availability).ToArray());
            foreach (var styledChild in productDto.StyledProducts)
            {
                // A child needs a quote only when the user can request quotes and either the
                // parent or the child requires one. A user who cannot request quotes gets false on
                // every child.
                styledChild.QuoteRequired = canRequestQuote && (productDto.QuoteRequired || styledChild.QuoteRequired);
            }

            RemovePerRequestCacheValues(perRequestCacheManager);
            return (ResultCode.Success, SubCode.None, string.Empty);
        }

        private static void RemovePerRequestCacheValues(IPerRequestCacheManager perRequestCacheManager)
        {
            // These keys are removed on the success path too, so they do not remain in the
            // per-request cache after this product's styles are built.
            perRequestCacheManager.Remove("ChildInventory");
            perRequestCacheManager.Remove("ChildLowStockQty");
            perRequestCacheManager.Remove("ChildPriceMatrixList");
        }

        /// <summary>
        /// The checks run in order, and the first match wins. Any InStock child makes the parent
        /// InStock. Otherwise all OutOfStock gives OutOfStock. Otherwise a mix of only OutOfStock
        /// and LowStock gives LowStock. Example: [LowStock, OutOfStock] gives LowStock, while
        /// [OutOfStock, Unknown] falls through to Unknown.
        /// </summary>
        internal static AvailabilityDto GetParentAvailability(ITranslationLocalizer translationLocalizer, ICollection<AvailabilityDto> availabilityDtos)
        {
            if (availabilityDtos == null || !availabilityDtos.Any())
            {
                // Unknown results carry no message, unlike the other three outcomes, which use
                // translated labels.
                return new AvailabilityDto { MessageType = AvailabilityMessageType.Unknown };
            }

            if (availabilityDtos.Any(a => (a.MessageType == AvailabilityMessageType.InStock)))
            {
                return new AvailabilityDto { MessageType = AvailabilityMessageType.InStock, Message = translationLocalizer.TranslateLabel("Available") };
            }

            if (availabilityDtos.All(a => (a.MessageType == AvailabilityMessageType.OutOfStock)))
            {
                return new AvailabilityDto { MessageType = AvailabilityMessageType.OutOfStock, Message = translationLocalizer.TranslateLabel("Out Of Stock") };
            }

            // Because the all-OutOfStock case has already returned, reaching this result means at
            // least one child is LowStock.
            if (availabilityDtos.All(a => (a.MessageType == AvailabilityMessageType.OutOfStock) || (a.MessageType == AvailabilityMessageType.LowStock)))
            {
                return new AvailabilityDto { MessageType = AvailabilityMessageType.LowStock, Message = translationLocalizer.TranslateLabel("Low Stock") };
            }

            return new AvailabilityDto { MessageType = AvailabilityMessageType.Unknown };
        }
    }
}
