/*
 * On submit, creates a Subscription record for each subscription product line, skipping
 * quote-required products unless the cart status is "QuoteProposed". The subscription settings
 * come from the product, or from a "ProductSubscription" JSON custom property on the line when it
 * is present and parses. Each of the product's subscription products becomes a subscription line
 * priced through one batch call to the pricing pipeline. When the subscription is included in the
 * initial order, each subscription product is also added to the cart as a new order line, and the
 * cart is linked to the subscription.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Newtonsoft.Json;

    [DependencyName("UpdateCartSubmitProcessSubscriptionPurchaseHandler")]
    public class UpdateCartSubmitProcessSubscriptionPurchaseHandler : HandlerBase<Parameters.UpdateCartParameter, Results.UpdateCartResult>
    {
        protected readonly Lazy<IProductUtilities> ProductUtilities;
        protected readonly Lazy<IPricingPipeline> PricingPipeline;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        public override int Order
        {
            get
            {
                return 1200;
            }
        }

        public UpdateCartSubmitProcessSubscriptionPurchaseHandler(Lazy<IProductUtilities> productUtilities, Lazy<IPricingPipeline> pricingPipeline, IOrderLineUtilities orderLineUtilities, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.ProductUtilities = productUtilities;
            this.PricingPipeline = pricingPipeline;
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
        }

        public override Results.UpdateCartResult Execute(IUnitOfWork unitOfWork, Parameters.UpdateCartParameter parameter, Results.UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            CustomerOrder customerOrder = result.GetCartResult.Cart;
            // The start index is taken from Count before any lines are added, so the loop visits
            // at most the original number of lines even though ProcessSubscriptionPurchase may add
            // order lines to this same cart.
            for (int i = customerOrder.OrderLines.Count - 1; i >= 0; i--)
            {
                OrderLine orderLine = customerOrder.OrderLines.ElementAt(i);
                if (!this.ProductUtilities.Value.IsQuoteRequired(orderLine.Product) || customerOrder.Status == "QuoteProposed")
                {
                    this.ProcessSubscriptionPurchase(unitOfWork, customerOrder, orderLine);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual void ProcessSubscriptionPurchase(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderLine orderLine)
        {
            if (!orderLine.Product.IsSubscription)
            {
                return;
            }

            // ShipViaId falls back to the cart's ship via when the settings give none, which then
            // requires customerOrder.ShipVia to be set.
            ProductSubscriptionDto productSubscriptionDto = this.GetProductSubscriptionDto(orderLine);
            Subscription subscription = new Subscription
            {
                CustomerOrder = customerOrder,
                Customer = customerOrder.Customer,
                ShipTo = customerOrder.ShipTo,
                Product = orderLine.Product,
                ShipViaId = productSubscriptionDto.SubscriptionShipViaId ?? customerOrder.ShipVia.Id,
                Website = customerOrder.Website,
                UserProfile = customerOrder.PlacedByUserProfile,
                CyclePeriod = productSubscriptionDto.SubscriptionCyclePeriod,
                PeriodsPerCycle = productSubscriptionDto.SubscriptionPeriodsPerCycle,
                TotalCycles = productSubscriptionDto.SubscriptionTotalCycles,
                FixedPrice = productSubscriptionDto.SubscriptionFixedPrice,
                IncludeInInitialOrder = productSubscriptionDto.SubscriptionAddToInitialOrder,
                AllMonths = productSubscriptionDto.SubscriptionAllMonths,
                January = productSubscriptionDto.SubscriptionJanuary,
                February = productSubscriptionDto.SubscriptionFebruary,
                March = productSubscriptionDto.SubscriptionMarch,
                April = productSubscriptionDto.SubscriptionApril,
                May = productSubscriptionDto.SubscriptionMay,
                June = productSubscriptionDto.SubscriptionJune,
                July = productSubscriptionDto.SubscriptionJuly,
                August = productSubscriptionDto.SubscriptionAugust,
                September = productSubscriptionDto.SubscriptionSeptember,
                October = productSubscriptionDto.SubscriptionOctober,
                November = productSubscriptionDto.SubscriptionNovember,
                December = productSubscriptionDto.SubscriptionDecember
            };

            // The subscription is inserted before its lines exist; the lines are added to its
            // SubscriptionLines collection further down.
            unitOfWork.GetRepository<Subscription>().Insert(subscription);
            IRepository<Product> productRepository = unitOfWork.GetRepository<Product>();
            Dictionary<Guid, PricingServiceParameter> productIdToPricingParameters = new Dictionary<Guid, PricingServiceParameter>();
            // One pricing request is built per subscription product, with quantity equal to its
            // per-subscription quantity times the line quantity, e.g. 2 × 3 prices 6;
            // Dictionary.Add throws ArgumentException if a product appears twice.
            foreach (SubscriptionProduct subscriptionProduct in orderLine.Product.SubscriptionProducts)
            {
                PricingServiceParameter pricingServiceParameter = new PricingServiceParameter(subscriptionProduct.Product.Id)
                {
                    QtyOrdered = subscriptionProduct.QtyOrdered * orderLine.QtyOrdered
                };
                productIdToPricingParameters.Add(subscriptionProduct.Product.Id, pricingServiceParameter);
            }

            GetProductPricingParameter getProductPricingPipelineParameter = new GetProductPricingParameter(true)
            {
                PricingServiceParameters = productIdToPricingParameters
            };
            // All subscription products are priced in a single pipeline call, and
            // PipelineHelper.VerifyResults is run on the result before any price is read.
            GetProductPricingResult getProductPricingPipelineResult = this.PricingPipeline.Value.GetProductPricing(getProductPricingPipelineParameter);
            PipelineHelper.VerifyResults(getProductPricingPipelineResult);
            foreach (SubscriptionProduct subscriptionProduct in orderLine.Product.SubscriptionProducts)
            {
                SubscriptionLine subscriptionLine = new SubscriptionLine
                {
                    Product = productRepository.Get(subscriptionProduct.Product.Id),
                    QtyOrdered = subscriptionProduct.QtyOrdered * orderLine.QtyOrdered
                };

                // First throws InvalidOperationException if the pipeline returned no price entry
                // for a requested product.
                var productPriceDto = getProductPricingPipelineResult.ProductPriceDtos.First(o => o.Key == subscriptionProduct.Product.Id).Value;
                subscriptionLine.Price = productPriceDto.UnitRegularPrice;
                subscription.SubscriptionLines.Add(subscriptionLine);
                if (subscription.IncludeInInitialOrder)
                {
                    // The description comes from the product's ErpDescription, and the net price
                    // is the subscription line's regular price when FixedPrice is set, otherwise
                    // the pipeline net price; e.g. with regular 10 and net 8, a fixed subscription
                    // charges 10 and others 8.
                    OrderLine orderLineToAdd = new OrderLine
                    {
                        Description = subscriptionLine.Product.ErpDescription,
                        UnitListPrice = productPriceDto.UnitListPrice,
                        UnitRegularPrice = productPriceDto.UnitRegularPrice,
                        UnitNetPrice = subscription.FixedPrice ? subscriptionLine.Price : productPriceDto.UnitNetPrice
                    };

                    this.OrderLineUtilities.SetProduct(orderLineToAdd, subscriptionLine.Product);
                    this.OrderLineUtilities.SetQtyOrdered(orderLineToAdd, subscriptionLine.QtyOrdered);
                    this.CustomerOrderUtilities.AddOrderLine(customerOrder, orderLineToAdd);
                }
            }

            // The cart is linked to the subscription only when the subscription's products were
            // also added to that cart.
            if (subscription.IncludeInInitialOrder)
            {
                subscription.CustomerOrders.Add(customerOrder);
            }
        }

        /// <summary>
        /// Defaults are copied from the product. A non-blank "ProductSubscription" property (name
        /// matched case-insensitively) replaces the whole DTO with its deserialized JSON rather
        /// than merging field by field, and a parse failure is logged at Info level and keeps the
        /// product defaults.
        /// </summary>
        protected virtual ProductSubscriptionDto GetProductSubscriptionDto(OrderLine orderLine)
        {
            ProductSubscriptionDto productSubscriptionDto = new ProductSubscriptionDto
            {
                SubscriptionShipViaId = orderLine.Product.SubscriptionShipViaId,
                SubscriptionCyclePeriod = orderLine.Product.SubscriptionCyclePeriod,
                SubscriptionPeriodsPerCycle = orderLine.Product.SubscriptionPeriodsPerCycle,
                SubscriptionTotalCycles = orderLine.Product.SubscriptionTotalCycles,
                SubscriptionFixedPrice = orderLine.Product.SubscriptionFixedPrice,
                SubscriptionAddToInitialOrder = orderLine.Product.SubscriptionAddToInitialOrder,
                SubscriptionAllMonths = orderLine.Product.SubscriptionAllMonths,
                SubscriptionJanuary = orderLine.Product.SubscriptionJanuary,
                SubscriptionFebruary = orderLine.Product.SubscriptionFebruary,
                SubscriptionMarch = orderLine.Product.SubscriptionMarch,
                SubscriptionApril = orderLine.Product.SubscriptionApril,
                SubscriptionMay = orderLine.Product.SubscriptionMay,
                SubscriptionJune = orderLine.Product.SubscriptionJune,
                SubscriptionJuly = orderLine.Product.SubscriptionJuly,
                SubscriptionAugust = orderLine.Product.SubscriptionAugust,
                SubscriptionSeptember = orderLine.Product.SubscriptionSeptember,
                SubscriptionOctober = orderLine.Product.SubscriptionOctober,
                SubscriptionNovember = orderLine.Product.SubscriptionNovember,
                SubscriptionDecember = orderLine.Product.SubscriptionDecember
            };

            CustomProperty productSubscriptionProperty = orderLine.CustomProperties.FirstOrDefault(o => o.Name.Equals("ProductSubscription", StringComparison.OrdinalIgnoreCase));
            if (productSubscriptionProperty == null || productSubscriptionProperty.Value.IsBlank())
            {
                return productSubscriptionDto;
            }

            try
            {
                productSubscriptionDto = JsonConvert.DeserializeObject<ProductSubscriptionDto>(productSubscriptionProperty.Value);
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Info(ex.Message);
            }

            return productSubscriptionDto;
        }
    }
}
