/*
 * When the caller asks for lines, builds one line result per order history line. Each result pairs
 * the line with a product DTO found by ERP number and, for configured products, with the selected
 * kit section options under translated names. GetProductDtos makes a single product collection
 * call for all lines and then matches lines to products. PopulateSectionOptions parses the line's
 * stored configuration XML and hands the options to TranslateProductKitSectionOptions. Afterwards
 * the handler sets the cart flags and turns on tax and shipping display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Enums;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.SystemSettings;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("GetLines")]
    public sealed class GetLines : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        private readonly IEntityTranslationService entityTranslationService;
        /// <summary>
        /// These lazy dependencies are used only inside GetProductDtos, so a request without lines
        /// never resolves them.
        /// </summary>
        private readonly Lazy<OrderHistorySettings> orderHistorySettings;
        private readonly Lazy<IProductService> productService;
        private readonly Lazy<IProductUtilities> productUtilities;

        public GetLines(
            Lazy<IProductService> productService,
            IEntityTranslationService entityTranslationService,
            Lazy<OrderHistorySettings> orderHistorySettings,
            Lazy<IProductUtilities> productUtilities)
        {
            this.productService = productService;
            this.entityTranslationService = entityTranslationService;
            this.orderHistorySettings = orderHistorySettings;
            this.productUtilities = productUtilities;
        }

        public override int Order => 1000;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            if (!parameter.GetOrderLines)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            foreach (var entry in GetProductDtos(result.OrderHistory.OrderHistoryLines.ToList()))
            {
                var getOrderLineResult = new GetOrderLineResult
                {
                    OrderHistoryLine = entry.Key,
                    ProductDto = entry.Value,
                };

                this.PopulateSectionOptions(unitOfWork, entry, getOrderLineResult);

                result.GetOrderLineResults.Add(getOrderLineResult);
            }

            // CanAddToCart is true if at least one found product can be added. CanAddAllToCart is
            // false only if some found product cannot be added, so lines without a product affect
            // neither flag. For example, products [can, cannot, none] give true and false, and no
            // lines at all give false and true.
            result.CanAddToCart = result.GetOrderLineResults.Any(o => o.ProductDto != null && o.ProductDto.CanAddToCart);
            result.CanAddAllToCart = !result.GetOrderLineResults.Any(o => o.ProductDto != null && !o.ProductDto.CanAddToCart);
            
            result.ShowTaxAndShipping = true;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal Dictionary<OrderHistoryLine, ProductDto> GetProductDtos(IList<OrderHistoryLine> orderHistoryLines)
        {
            var productDtosByOrderHistoryLine = new Dictionary<OrderHistoryLine, ProductDto>();
            // When restricted images may be shown, hidden products are fetched and restrictions
            // are not enforced. Restricted products therefore come back and are marked below
            // rather than filtered out.
            bool showRestrictedProductImages = this.orderHistorySettings.Value.ShowRestrictedProductImages;

            var productCollectionResult = this.productService.Value.GetProductCollection(new GetProductCollectionParameter
            {
                ErpNumbers = orderHistoryLines.Where(o => !o.ProductErpNumber.IsBlank()).Select(o => o.ProductErpNumber).ToList(),
                GetPrices = false,
                GetBrand = true,
                GetHiddenProducts = showRestrictedProductImages,
                EnforceRestrictions = !showRestrictedProductImages,
            });

            // Restricted IDs are worked out only in that mode. Otherwise the value is null, and no
            // line is treated as restricted.
            var restrictedProductIds = showRestrictedProductImages ? (List<System.Guid>)this.productUtilities.Value.GetRestrictedProductIds(productCollectionResult.Products.ToList(), SiteContext.Current.BillTo, SiteContext.Current.ShipTo) : null;

            foreach (var orderHistoryLine in orderHistoryLines)
            {
                if (orderHistoryLine.ProductErpNumber.IsBlank() || productCollectionResult.ProductDtos == null)
                {
                    productDtosByOrderHistoryLine.Add(orderHistoryLine, null);
                    continue;
                }

                // Matching trims both sides and ignores case, so " ab1 " matches "AB1", and the
                // first match wins.
                var productDto = productCollectionResult.ProductDtos.FirstOrDefault(o => o.ERPNumber.SafeTrim().EqualsIgnoreCase(orderHistoryLine.ProductErpNumber.SafeTrim()));
                // A restricted or discontinued-and-unavailable product stays on the line but loses
                // its detail link and wishlist option. IsDiscontinuedAndOutOfInventory returns
                // false for null, so a null DTO is never dereferenced here.
                if ((productDto != null && restrictedProductIds != null && restrictedProductIds.Contains(productDto.Id)) || this.IsDiscontinuedAndOutOfInventory(productDto))
                {
                    productDto.ProductDetailUrl = null;
                    productDto.CanAddToWishlist = false;
                }

                productDtosByOrderHistoryLine.Add(orderHistoryLine, productDto);
            }

            return productDtosByOrderHistoryLine;
        }

        /// <summary>
        /// True only for a discontinued product that either does not track inventory or has zero or
        /// negative stock. For example, a discontinued, tracked product with QtyOnHand 3 gives
        /// false, and with QtyOnHand 0 gives true.
        /// </summary>
        internal bool IsDiscontinuedAndOutOfInventory(ProductDto productDto)
        {
            return productDto != null && productDto.IsDiscontinued && (!productDto.TrackInventory || productDto.QtyOnHand <= 0M);
        }

        /// <summary>
        /// Sets SectionOptions only for a configured product whose configuration XML contains a
        /// SectionOption table; otherwise the line result is left untouched.
        /// </summary>
        internal void PopulateSectionOptions(IUnitOfWork unitOfWork, KeyValuePair<OrderHistoryLine, ProductDto> entry, GetOrderLineResult getOrderLineResult)
        {
            if (entry.Value == null || !entry.Value.IsConfigured)
            {
                return;
            }

            var dataSet = Common.Helpers.XmlDatasetManager.ConvertXmlToDataset(entry.Key.ConfigDataSet);
            if (!dataSet.Tables.Contains("SectionOption"))
            {
                return;
            }

            // Fixed configurations keep every row; otherwise only rows with Selected true are
            // kept, and DBNull counts as false. Rows are sorted by SortOrder, with DBNull treated
            // as 0. Each row becomes a DTO built from its id, section name and description.
            getOrderLineResult.SectionOptions = dataSet.Tables["SectionOption"].Rows.Cast<DataRow>().Where(row => entry.Value.IsFixedConfiguration || Convert.ToBoolean(row["Selected"] == DBNull.Value ? (object)false : row["Selected"])).OrderBy(row => Convert.ToInt32(row["SortOrder"] == DBNull.Value ? (object)0 : row["SortOrder"])).Select(row => new Order.Services.Dtos.SectionOptionDto(new System.Guid(row["SectionOptionId"].ToString()), row["SectionName"].ToString(), row["Description"].ToString())).ToList();

            this.TranslateProductKitSectionOptions(unitOfWork, getOrderLineResult.SectionOptions);
        }

        /// <summary>
        /// Replaces section and option names with translations from matching
        /// ProductKitSectionOption rows, loaded in one query together with their section and
        /// product. The option name prefers the product's translated short description and falls
        /// back to the option's own translated description. A blank translation keeps the existing
        /// text.
        /// </summary>
        internal void TranslateProductKitSectionOptions(IUnitOfWork unitOfWork, ICollection<Order.Services.Dtos.SectionOptionDto> sectionOptions)
        {
            var sectionOptionIds = sectionOptions.Select(o => o.SectionOptionId).ToList();
            var productKitSectionOptions = unitOfWork.GetRepository<ProductKitSectionOption>().GetTable().Include(o => o.ProductKitSection).Include(o => o.Product).WhereContains(o => o.Id, sectionOptionIds).ToList();
            if (!productKitSectionOptions.Any())
            {
                return;
            }

            foreach (var sectionOption in sectionOptions)
            {
                var productKitSectionOption = productKitSectionOptions.FirstOrDefault(o => o.Id == sectionOption.SectionOptionId);
                // Options with no matching row keep the values read from the XML.
                if (productKitSectionOption == null)
                {
                    continue;
                }

                var translatedName = this.entityTranslationService.TranslateProperty(productKitSectionOption.ProductKitSection, o => o.Label);
                if (translatedName.IsNotBlank())
                {
                    sectionOption.SectionName = translatedName;
                }

                var translatedProductDescription = productKitSectionOption.Product != null ? this.entityTranslationService.TranslateProperty(productKitSectionOption.Product, o => o.ShortDescription) : null;
                if (translatedProductDescription.IsNotBlank())
                {
                    sectionOption.OptionName = translatedProductDescription;
                }
                else
                {
                    var translateSectionOptionDescription = this.entityTranslationService.TranslateProperty(productKitSectionOption, o => o.Description);
                    if (translateSectionOptionDescription.IsNotBlank())
                    {
                        sectionOption.OptionName = translateSectionOptionDescription;
                    }
                }
            }
        }
    }
}
