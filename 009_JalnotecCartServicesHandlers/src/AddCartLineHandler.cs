/*
 * Adds one product line to a cart as one step in a chain of handlers, then passes the result on to
 * the next handler. It uses the cart result the caller supplied, or else loads the cart for
 * modification and creates it if it is missing. The product comes from the parameter or from a
 * catalog lookup. Products that cannot be added are rejected, and so are requests that carry their
 * own "Configuration" property. For configured products it stores the chosen section options as
 * XML in a "Configuration" custom property. The line is then added, the cart is repriced unless
 * skipped, and a cart line result is built from the final state.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Handlers.Helpers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;

    [DependencyName("AddCartLineHandler")]
    public class AddCartLineHandler : HandlerBase<AddCartLineParameter, AddCartLineResult>
    {
        /// <summary>
        /// Lazy: Value is read only inside UpdateProductConfigDataSet, after the product is known
        /// to be configured.
        /// </summary>
        protected readonly Lazy<Jalnotec.Core.Plugins.EntityUtilities.IProductUtilities> ProductUtilities;
        protected readonly Jalnotec.Core.Plugins.EntityUtilities.IOrderLineUtilities OrderLineUtilities;
        protected readonly Jalnotec.Core.Plugins.EntityUtilities.ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly Jalnotec.Core.Plugins.Pipelines.Pricing.IPricingPipeline PricingPipeline;
        protected readonly Jalnotec.Core.SystemSetting.Groups.OrderManagement.CartSettings CartSettings;

        public AddCartLineHandler(
            IRoundingRulesProvider roundingRulesProvider,
            Lazy<IProductService> productService,
            IHandlerFactory handlerFactory,
            ICartHelper cartHelper,
            Lazy<Jalnotec.Core.Plugins.EntityUtilities.IProductUtilities> productUtilities,
            Jalnotec.Core.Plugins.EntityUtilities.IOrderLineUtilities orderLineUtilities,
            Jalnotec.Core.Plugins.EntityUtilities.ICustomerOrderUtilities customerOrderUtilities,
            Jalnotec.Core.Plugins.Pipelines.Pricing.IPricingPipeline pricingPipeline,
            Jalnotec.Core.SystemSetting.Groups.OrderManagement.CartSettings cartSettings)
        {
            this.RoundingRulesProvider = roundingRulesProvider;
            this.HandlerFactory = handlerFactory;
            this.ProductService = productService;
            this.CartHelper = cartHelper;
            this.ProductUtilities = productUtilities;
            this.OrderLineUtilities = orderLineUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        protected readonly IHandlerFactory HandlerFactory;
        protected readonly ICartHelper CartHelper;
        /// <summary>
        /// Lazy: Value is read only when the parameter carries no ProductDto and the product must
        /// be fetched from the catalog.
        /// </summary>
        protected readonly Lazy<IProductService> ProductService;
        protected readonly IRoundingRulesProvider RoundingRulesProvider;

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // The cart is requested for modification and created when none is found, so the first
            // line added for a shopper without a cart still succeeds; this lookup runs only when
            // the caller passed no GetCartResult.
            GetCartParameter getCartParameter = new GetCartParameter { CartId = parameter.CartId, ForModification = true, CreateIfNotFound = true };
            result.GetCartResult = parameter.GetCartResult ?? this.HandlerFactory.GetHandler<Jalnotec.Core.Services.Handlers.IHandler<Jalnotec.Cart.Services.Parameters.GetCartParameter, Jalnotec.Cart.Services.Results.GetCartResult>>().Execute(unitOfWork, getCartParameter, new Jalnotec.Cart.Services.Results.GetCartResult());
            // Any nonzero result code from the cart lookup ends the chain here, returning that
            // lookup's subcode and message without calling NextHandler.
            if (result.GetCartResult.ResultCode != 0)
            {
                return this.CreateErrorServiceResult<AddCartLineResult>(result, result.GetCartResult.SubCode, result.GetCartResult.Message);
            }

            Jalnotec.Catalog.Services.Dtos.ProductDto productDto;
            if (parameter.ProductDto != null)
            {
                productDto = parameter.ProductDto;
            }
            else
            {
                // Catalog path: ProductId.Value throws InvalidOperationException if the cart line
                // has no product id, and the request asks for prices and ignores the configured
                // flag.
                Jalnotec.Catalog.Services.IProductService productService = this.ProductService.Value;
                Jalnotec.Catalog.Services.Parameters.GetProductCollectionParameter getProductCollectionParameter =
                    new Jalnotec.Catalog.Services.Parameters.GetProductCollectionParameter
                    {
                        IgnoreIsConfigured = true,
                        ProductIds = new List<Guid>
                        {
                            parameter.CartLineDto.ProductId.Value
                        },
                        GetPrices = true
                    };
                Jalnotec.Catalog.Services.Results.GetProductCollectionResult getProductCollectionResult
                    = productService.GetProductCollection(getProductCollectionParameter);
                if (getProductCollectionResult.ResultCode != 0)
                {
                    return this.CreateErrorServiceResult<AddCartLineResult>(result, getProductCollectionResult.SubCode, getProductCollectionResult.Message);
                }

                // First() throws if the lookup succeeds but returns an empty product collection.
                productDto = getProductCollectionResult.ProductDtos.First();
            }

            if (!productDto.CanAddToCart)
            {
                return this.CreateErrorServiceResult<AddCartLineResult>(result, SubCode.ProductCantBeAddedToCart, MessageProvider.Current.Cart_ProductCantBeAddedToCart);
            }

            var cartLineDto = parameter.CartLineDto;

            // The persisted entity, loaded by the DTO's id, is what rounding, configuration and
            // AddOrderLine work on below.
            Product product = unitOfWork.GetRepository<Product>().Get(productDto.Id);

            // "Configuration" is reserved because this handler writes that property itself, so a
            // caller-supplied one in any casing is rejected before a line is built.
            if (parameter.Properties.Any(o => o.Key.EqualsIgnoreCase("Configuration")))
            {
                return this.CreateErrorServiceResult<AddCartLineResult>(result, SubCode.InvalidPropertyName, string.Format(MessageProvider.Current.Cart_InvalidPropertyName, "Configuration"));
            }

            var orderLineToAdd = new OrderLine();
            // This scratch OrderLine only collects custom properties; its CustomProperties list is
            // what gets handed to AddOrderLine below.
            CopyCustomPropertiesToEntity(parameter, orderLineToAdd, new List<string>() { "Configuration" });

            // Null comes back for non-configured products, or for configurable ones when no
            // section options were sent, and in those cases no Configuration property is added.
            DataSet configDataSet = UpdateProductConfigDataSet(product, cartLineDto.SectionOptionIds, unitOfWork);
            if (configDataSet != null)
            {
                orderLineToAdd.CustomProperties.Add(
                    new CustomProperty
                    {
                        Name = "Configuration",
                        Value = XmlDatasetManager.ConvertDatasetToXml(configDataSet)
                    });
            }

            var notes = cartLineDto.Notes ?? string.Empty;
            var customerOrder = result.GetCartResult.Cart;
            // The ship-to default cost code, or empty when there is none, is used when the cart
            // forbids editing cost codes or the line's code is blank; e.g. CanEditCostCode false
            // with "CC1" on the line still yields the ship-to default.
            var costCode = result.GetCartResult.CanEditCostCode == false || cartLineDto.CostCode.IsBlank()
                ? customerOrder.ShipTo?.DefaultCostCode ?? string.Empty
                : cartLineDto.CostCode;

            // The requested unit of measure is kept only if it exactly matches one of the
            // product's units (case-sensitive); otherwise the product's default unit is used.
            var unitOfMeasure = productDto.ProductUnitOfMeasures.Any(x => x.UnitOfMeasure == cartLineDto.UnitOfMeasure)
                ? cartLineDto.UnitOfMeasure
                : productDto.UnitOfMeasure;

            // A missing quantity means 1. IsQtyAdjusted only reports whether rounding would change
            // it, e.g. 7 rounding to 10 sets true; the unrounded value is what this handler passes
            // to AddOrderLine.
            decimal qtyOrdered = cartLineDto.QtyOrdered ?? decimal.One;
            result.IsQtyAdjusted = qtyOrdered !=
                this.RoundingRulesProvider.ApplyRoundingRules(product, unitOfMeasure, qtyOrdered);

            OrderLine orderLine = this.CustomerOrderUtilities.AddOrderLine(customerOrder, product, notes, qtyOrdered, orderLineToAdd.CustomProperties.ToList(), unitOfMeasure, costCode);

            // Repricing is pointed at the new line through OrderLineId, and customerOrder is
            // replaced by the pipeline's cart so the line result reflects the new prices; only
            // Warning results are copied into this result.
            if (!parameter.SkipRecalculateCart)
            {
                var calculateCartParameter = new Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters.GetCartPricingParameter(orderLine.CustomerOrder)
                {
                    OrderLineId = orderLine.Id
                };

                var calculateCartResult = this.PricingPipeline.GetCartPricing(calculateCartParameter);
                if (calculateCartResult.ResultCode == ResultCode.Warning)
                {
                    this.CopyMessages(calculateCartResult, result);
                }

                customerOrder = calculateCartResult.Cart;
            }

            // Workaround for a bug in the handlers executed above (using the CustomerOrderUtilities).
            // Order Line is added with Product set to null and OrderLine.Product cannot be null.
            if (orderLine.Product == null)
            {
                this.OrderLineUtilities.SetProduct(orderLine, product);
            }

            // The cart line result is built from the added line alongside the cart's full line
            // collection, which is the repriced one when pricing ran.
            result.GetCartLineResult = CartHelper.CreateGetCartLineResult(orderLine, productDto, customerOrder.OrderLines, unitOfWork);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns null when the product isn't configured, or is configurable but no selections
        /// were passed; a fixed configuration returns the full data set whatever the selections.
        /// Otherwise each SectionOption row is flagged by membership in the selections and
        /// unselected rows are dropped, e.g. options A, B and C with selections {B} leave only B,
        /// marked Selected.
        /// </summary>
        protected virtual DataSet UpdateProductConfigDataSet(Product product, ICollection<Guid> configurationSelections, IUnitOfWork unitOfWork)
        {
            if (!product.IsConfigured)
            {
                return null;
            }

            if (product.IsFixedConfiguration)
            {
                return this.ProductUtilities.Value.GetConfigDataSet(product);
            }

            if (configurationSelections == null)
            {
                return null;
            }

            var configDataSet = this.ProductUtilities.Value.GetConfigDataSet(product);
            // Rows are gathered first and removed after the loop, because removing from Rows while
            // enumerating it would break the enumeration.
            var deleteRows = new List<DataRow>();
            foreach (DataRow row in configDataSet.Tables["SectionOption"].Rows)
            {
                var id = (Guid)row["SectionOptionId"];
                var selected = configurationSelections.Contains(id);

                row["Selected"] = selected;

                if (!selected)
                {
                    deleteRows.Add(row);
                }
            }

            foreach (DataRow row in deleteRows)
            {
                configDataSet.Tables["SectionOption"].Rows.Remove(row);
            }

            return configDataSet;
        }
    }
}
