/*
 * Discounts the order lines whose product belongs to a configured category. The assigned
 * PromotionResult supplies Amount, IsPercent and Category. ApplyPromotionResult filters the
 * order's non-promotion lines by category through the product repository and hands them to the
 * base discount routine. ProductDiscount and ClearPromotionResult pass straight to base helpers.
 */
namespace Jalnotec.Plugins.PromotionEngines.PromotionResultServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    /// <summary>
    /// The factory resolves services by the result's PromotionResultType, so that value must equal
    /// this name for this class to be chosen.
    /// </summary>
    [DependencyName("DiscountProductsInCategory")]
    public class DiscountProductsInCategory : PromotionResultServiceBase
    {
        protected readonly IProductRepository ProductRepository;

        public DiscountProductsInCategory(IPricingPipeline pricingPipeline, IPromotionAmountProvider promotionProvider)
            : base(pricingPipeline, promotionProvider)
        {
            // Taken from the base class unit of work, as in the other constructor, so category
            // checks run through that same unit of work.
            ProductRepository = UnitOfWork.GetTypedRepository<IProductRepository>();
        }

        internal DiscountProductsInCategory(
            IPricingPipeline pricingPipeline,
            IPromotionAmountProvider promotionProvider,
            TaxesSettings taxesSettings,
            IUnitOfWorkFactory unitOfWorkFactory)
            : base(pricingPipeline, promotionProvider, taxesSettings, unitOfWorkFactory)
        {
            ProductRepository = UnitOfWork.GetTypedRepository<IProductRepository>();
        }

        public override string DisplayName => "Discount Products In Category";

        /// <summary>
        /// Built anew on each read, so changes a caller makes to the returned dictionary do not
        /// carry over to later reads.
        /// </summary>
        public override Dictionary<string, PromotionResultParameter> ParameterDescriptions => new Dictionary<string, PromotionResultParameter>
        {
            {
                "Amount",
                new PromotionResultParameter
                {
                    Label = "Amount",
                    ValueType = "number",
                }
            },
            {
                "IsPercent",
                new PromotionResultParameter
                {
                    Label = "Is Percent",
                    ValueType = "checkbox",
                }
            },
            {
                "CategoryId",
                new PromotionResultParameter
                {
                    Label = "Category",
                    LookupObject = "Category",
                }
            },
        };

        public override decimal ProductDiscount(CustomerOrderPromotion customerOrderPromotion)
        {
            return GetPercentOrAmountProductDiscount(PromotionResult, customerOrderPromotion);
        }

        public override void ApplyPromotionResult(CustomerOrder customerOrder)
        {
            // Without a category, the Id lookup in the filter below would fail, so a missing
            // category is reported up front as an ArgumentNullException named Category.
            if (PromotionResult.Category == null)
            {
                throw new ArgumentNullException("Category");
            }

            // Where is deferred, so each line's IsInCategory check runs only as the base routine
            // enumerates the lines. Lines flagged as promotion items are never discounted here.
            ApplyDiscountToOrderLines(PromotionResult, customerOrder.OrderLines.Where(ol => !ol.IsPromotionItem && ProductRepository.IsInCategory(ol.Product, PromotionResult.Category.Id)), customerOrder);
        }

        public override void ClearPromotionResult(CustomerOrder customerOrder)
        {
            ClearDiscountFromOrderLines(PromotionResult, customerOrder);
        }
    }
}
