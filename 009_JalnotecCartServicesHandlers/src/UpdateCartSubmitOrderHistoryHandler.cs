/*
 * Turns a submitted cart into a permanent order history record made of a header, lines, taxes,
 * promotions and copied custom properties. Execute first fills the two custom-property name lists,
 * then builds and saves the OrderHistory header. Inside SaveWithoutChangeTracking it adds one
 * history line per order line and the order-level promotions. AddCartHistoryLine attaches
 * line-level promotions and uses GetSectionOptions and UpdateProductConfigDataSet to store a
 * trimmed configuration snapshot as XML. Any status other than "Submitted" passes straight to the
 * next handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AutoMapper;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers
{
    [DependencyName("UpdateCartSubmitOrderHistoryHandler")]
    public class UpdateCartSubmitOrderHistoryHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly Lazy<IProductUtilities> ProductUtilities;
        protected readonly IOrderLineUtilities OrderLineUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        /// <summary>
        /// Order is 1500, higher than the 1250, 1300 and 1350 of the other handlers in this
        /// document.
        /// </summary>
        public override int Order => 1500;

        /// <summary>
        /// Names of CustomerOrder custom properties that also exist on OrderHistory with the same
        /// type. SetCustomPropertiesToCopyToHistory appends to this list on each submitted Execute.
        /// </summary>
        protected List<string> CustomerOrderCustomPropertiesToCopy { get; } = new List<string>();

        /// <summary>
        /// Same as the list above, but for OrderLine custom properties matched against
        /// OrderHistoryLine.
        /// </summary>
        protected List<string> OrderLineCustomPropertiesToCopy { get; } = new List<string>();

        public UpdateCartSubmitOrderHistoryHandler(Lazy<IProductUtilities> productUtilities, IOrderLineUtilities orderLineUtilities, ICustomerOrderUtilities customerOrderUtilities)
        {
            ProductUtilities = productUtilities;
            OrderLineUtilities = orderLineUtilities;
            CustomerOrderUtilities = customerOrderUtilities;
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The status check is case-insensitive, so "submitted" also takes the history path.
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            SetCustomPropertiesToCopyToHistory();

            var customerOrder = result.GetCartResult.Cart;
            // AutoMapper copies the matching header fields first. The explicit assignments below
            // then overwrite or fill the fields the map does not cover.
            var orderHistory = Mapper.Map<OrderHistory>(customerOrder);
            orderHistory.OrderDiscountAmount = CustomerOrderUtilities.GetPromotionOrderDiscountTotal(customerOrder);
            orderHistory.ProductDiscountAmount = CustomerOrderUtilities.GetProductDiscountAmount(customerOrder);
            orderHistory.ProductTotal = CustomerOrderUtilities.GetProductTotal(customerOrder);
            // Salesperson, ship code and currency fall back to an empty string when the related
            // entity is absent, so these columns are never null.
            orderHistory.Salesperson = customerOrder.Salesperson != null ? customerOrder.Salesperson.Name : string.Empty;
            orderHistory.ShipCode = customerOrder.ShipVia != null ? customerOrder.ShipVia.ShipCode : string.Empty;
            orderHistory.Terms = customerOrder.TermsCode;
            orderHistory.WebOrderNumber = customerOrder.OrderNumber;
            orderHistory.CurrencyCode = customerOrder.Currency != null ? customerOrder.Currency.CurrencyCode : string.Empty;
            // The mapped shipping charge is reduced by the promotional shipping discount. For
            // example, a mapped 20.00 with a 5.00 shipping promotion stores 15.00.
            orderHistory.ShippingCharges -= CustomerOrderUtilities.GetPromotionShippingDiscountTotal(customerOrder);

            // The history status comes from the first mapping flagged IsDefault. With no such
            // mapping the status is empty.
            var orderStatusMapping = unitOfWork.GetRepository<OrderStatusMapping>().GetTable().FirstOrDefault(x => x.IsDefault);
            orderHistory.Status = orderStatusMapping != null ? orderStatusMapping.ErpOrderStatus : string.Empty;

            // Customer products stay null for a cart without a customer, and
            // GetCustomerProductNumber then returns an empty string for every line.
            CustomerProduct[] customerProducts = null;
            if (customerOrder.Customer != null)
            {
                var productIds = customerOrder.OrderLines.Select(x => x.ProductId).ToArray();
                // This is one query for all of the cart's products, so each line can look up its
                // customer product number in memory instead of querying per line.
                customerProducts = unitOfWork.GetRepository<CustomerProduct>().GetTable().Where(x => x.CustomerId == customerOrder.CustomerId && productIds.Contains(x.ProductId)).ToArray();
            }

            foreach (var customerOrderTax in customerOrder.CustomerOrderTaxes)
            {
                orderHistory.OrderHistoryTaxes.Add(new OrderHistoryTax { TaxCode = customerOrderTax.TaxCode, TaxDescription = customerOrderTax.TaxDescription, TaxRate = customerOrderTax.TaxRate, TaxAmount = customerOrderTax.TaxAmount, SortOrder = customerOrderTax.SortOrder });
            }

            foreach (var customPropertyToCopy in customerOrder.CustomProperties.Where(o => CustomerOrderCustomPropertiesToCopy.Contains(o.Name)))
            {
                orderHistory.SetProperty(customPropertyToCopy.Name, customPropertyToCopy.Value);
            }

            // The header is inserted and saved before any lines, so it is persisted before the
            // lines and promotions that reference it or its Id are added.
            unitOfWork.GetRepository<OrderHistory>().Insert(orderHistory);

            unitOfWork.Save();

            unitOfWork.SaveWithoutChangeTracking(() =>
            {
                foreach (var orderLine in customerOrder.OrderLines)
                {
                    AddCartHistoryLine(unitOfWork, customerOrder, orderHistory, orderLine, customerProducts);
                }

                // Only promotions with no OrderLineId are added here. Line-level promotions are
                // added in AddCartHistoryLine together with their history line's Id.
                foreach (var customerOrderPromotion in customerOrder.CustomerOrderPromotions.Where(p => !p.OrderLineId.HasValue))
                {
                    AddOrderHistoryPromotion(unitOfWork, customerOrderPromotion, orderHistory.Id);
                }
            });

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Builds one OrderHistoryLine from an order line by copying quantities, prices, discounts,
        /// dates and custom properties. It links at most one promotion to the line and stores the
        /// product configuration as XML when the product is configured.
        /// </summary>
        protected virtual void AddCartHistoryLine(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderHistory orderHistory, OrderLine orderLine, ICollection<CustomerProduct> customerProducts)
        {
            // Lines still being configured get no history line, and so none of their promotions
            // are recorded either.
            if (orderLine.Status == "ConfigurationInProgress")
            {
                return;
            }

            var orderHistoryLineRepository = unitOfWork.GetRepository<OrderHistoryLine>();
            var orderHistoryLine = orderHistoryLineRepository.Create();
            orderHistoryLine.OrderHistory = orderHistory;
            orderHistoryLine.Status = orderLine.Status;
            orderHistoryLine.Description = orderLine.Description;
            orderHistoryLine.Notes = orderLine.Notes;
            orderHistoryLine.QtyOrdered = orderLine.QtyOrdered;
            orderHistoryLine.UnitOfMeasure = orderLine.UnitOfMeasure;
            orderHistoryLine.CustomerNumber = customerOrder.CustomerNumber;
            // This returns the customer's own name for the product, or an empty string when there
            // is no match.
            orderHistoryLine.CustomerProductNumber = this.GetCustomerProductNumber(customerProducts, orderLine);
            orderHistoryLine.CustomerSequence = customerOrder.CustomerSequence;
            orderHistoryLine.UnitDiscountAmount = OrderLineUtilities.GetUnitDiscountAmount(orderLine);
            orderHistoryLine.DiscountPercent = OrderLineUtilities.GetOrderLineSavingsPercent(orderLine);
            // The inventory quantity is taken from QtyOrdered, so it equals the ordered quantity
            // in the order line's unit of measure.
            orderHistoryLine.InventoryQtyOrdered = orderLine.QtyOrdered;
            orderHistoryLine.InventoryQtyShipped = orderLine.QtyShipped;
            // A line without a ship date keeps a null LastShipDate.
            orderHistoryLine.LastShipDate = orderLine.ShipDate?.DateTime;
            orderHistoryLine.LineNumber = orderLine.Line;
            orderHistoryLine.LinePOReference = orderLine.CustomerPOLine;
            orderHistoryLine.TotalRegularPrice = orderLine.TotalRegularPrice;
            orderHistoryLine.TotalNetPrice = orderLine.TotalNetPrice;
            orderHistoryLine.LineType = string.Empty;
            orderHistoryLine.ProductErpNumber = orderLine.Product.ErpNumber;
            orderHistoryLine.TotalDiscountAmount = OrderLineUtilities.GetTotalDiscountAmount(orderLine);
            // RMA quantities start at zero for a new history line.
            orderHistoryLine.RmaQtyReceived = 0.0M;
            orderHistoryLine.RmaQtyRequested = 0.0M;
            orderHistoryLine.ReleaseNumber = orderLine.Release;
            orderHistoryLine.RequiredDate = orderLine.DueDate;
            orderHistoryLine.UnitNetPrice = orderLine.UnitNetPrice;
            orderHistoryLine.UnitListPrice = orderLine.UnitListPrice;
            orderHistoryLine.UnitCost = orderLine.UnitCost;
            orderHistoryLine.UnitRegularPrice = orderLine.UnitRegularPrice;
            orderHistoryLine.OrderLineOtherCharges = orderLine.OrderLineOtherCharges;
            orderHistoryLine.Warehouse = orderLine.Warehouse != null ? orderLine.Warehouse.Name : string.Empty;

            foreach (var customPropertyToCopy in orderLine.CustomProperties.Where(o => OrderLineCustomPropertiesToCopy.Contains(o.Name)))
            {
                orderHistoryLine.SetProperty(customPropertyToCopy.Name, customPropertyToCopy.Value);
            }

            orderHistoryLineRepository.Insert(orderHistoryLine);

            // Only the first promotion whose OrderLineId equals this line's Id is recorded for the
            // line.
            var customerOrderPromotion = customerOrder.CustomerOrderPromotions.FirstOrDefault(p => p.OrderLineId == orderLine.Id);
            if (customerOrderPromotion != null)
            {
                AddOrderHistoryPromotion(unitOfWork, customerOrderPromotion, orderHistory.Id, orderHistoryLine.Id);
            }

            var product = unitOfWork.GetRepository<Product>().Get(orderLine.ProductId);
            // The selected section options from the order line decide which option rows survive in
            // the product's configuration dataset. A null dataset means no configuration is
            // stored.
            var dataSet = this.UpdateProductConfigDataSet(product, this.GetSectionOptions(orderLine), unitOfWork);
            if (dataSet != null)
            {
                orderHistoryLine.ConfigDataSet = XmlDatasetManager.ConvertDatasetToXml(dataSet);
            }
        }

        /// <summary>
        /// Copies a promotion's amount, name and id into an OrderHistoryPromotion. A null line id
        /// makes it an order-level promotion, and a supplied id ties it to one history line.
        /// </summary>
        protected virtual void AddOrderHistoryPromotion(IUnitOfWork unitOfWork, CustomerOrderPromotion customerOrderPromotion, Guid orderHistoryId, Guid? orderHistoryLineId = null)
        {
            var orderHistoryPromotionRepository = unitOfWork.GetRepository<OrderHistoryPromotion>();
            var orderHistoryPromotion = orderHistoryPromotionRepository.Create();
            orderHistoryPromotion.OrderHistoryId = orderHistoryId;
            orderHistoryPromotion.OrderHistoryLineId = orderHistoryLineId;
            orderHistoryPromotion.Amount = customerOrderPromotion.Amount;
            orderHistoryPromotion.Name = customerOrderPromotion.Promotion.Name;
            orderHistoryPromotion.PromotionId = customerOrderPromotion.PromotionId;

            orderHistoryPromotionRepository.Insert(orderHistoryPromotion);
        }

        protected virtual string GetCustomerProductNumber(ICollection<CustomerProduct> customerProducts, OrderLine orderLine)
        {
            // An empty product id, an empty customer id or a null customer product list all yield
            // an empty string, without searching.
            if (orderLine.ProductId == Guid.Empty || orderLine.CustomerOrder.CustomerId == Guid.Empty || customerProducts == null)
            {
                return string.Empty;
            }

            var customerProduct = customerProducts.FirstOrDefault(cp => cp.CustomerId == orderLine.CustomerOrder.CustomerId && cp.ProductId == orderLine.ProductId);

            return customerProduct != null ? customerProduct.Name : string.Empty;
        }


        /// <summary>
        /// Returns null for an unconfigured product and the product's full config dataset for a
        /// fixed configuration. Otherwise it returns that dataset reduced to the selected options.
        /// GetSectionOptions never returns null, so an empty selection list removes every
        /// SectionOption row.
        /// </summary>
        protected virtual DataSet UpdateProductConfigDataSet(Product product, ICollection<Guid> configurationSelections, IUnitOfWork unitOfWork)
        {
            if (!product.IsConfigured)
            {
                return null;
            }

            if (product.IsFixedConfiguration)
            {
                return ProductUtilities.Value.GetConfigDataSet(product);
            }

            if (configurationSelections == null)
            {
                return null;
            }

            var productConfigDataSet = ProductUtilities.Value.GetConfigDataSet(product);

            // Rows are collected first and removed after the loop, because removing rows from a
            // DataRowCollection while enumerating it would throw.
            var sectionOptionsToRemove = new List<DataRow>();
            foreach (DataRow sectionOptionRow in productConfigDataSet.Tables["SectionOption"].Rows)
            {
                var sectionId = (Guid)sectionOptionRow["SectionOptionId"];
                // For example, with options A, B and C and the selections {B}, row B gets Selected
                // = true and rows A and C are removed.
                var selected = configurationSelections.Contains(sectionId);
                sectionOptionRow["Selected"] = selected;

                if (!selected)
                {
                    sectionOptionsToRemove.Add(sectionOptionRow);
                }

            }

            foreach (var rowToRemove in sectionOptionsToRemove)
            {
                productConfigDataSet.Tables["SectionOption"].Rows.Remove(rowToRemove);
            }

            return productConfigDataSet;
        }

        /// <summary>
        /// Reads the order line's own config dataset and returns the ids of its selected section
        /// options. It returns an empty list, never null, when there is nothing to read.
        /// </summary>
        protected virtual ICollection<Guid> GetSectionOptions(OrderLine orderLine)
        {
            var configDataSet = OrderLineUtilities.GetConfigDataSet(orderLine);
            var configurations = new List<Guid>();

            // Both the ConfigSection and SectionOption tables must be present, even though only
            // SectionOption is read.
            if (configDataSet == null || (!configDataSet.Tables.Contains("ConfigSection") || !configDataSet.Tables.Contains("SectionOption")))
            {
                return configurations;
            }

            foreach (DataRow sectionOptionRow in configDataSet.Tables["SectionOption"].Rows)
            {
                // A row is added only when both values parse and the parsed "selected" value is
                // true, so a row whose Selected is false is not added.
                if (bool.TryParse(sectionOptionRow["Selected"].ToString(), out var selected) && selected && Guid.TryParse(sectionOptionRow["SectionOptionId"].ToString(), out var sectionId))
                {
                    configurations.Add(sectionId);
                }
            }

            return configurations;
        }

        /// <summary>
        /// Reads the custom-property definitions of the four entities and keeps only the names that
        /// can be copied from order to history and from line to history line.
        /// </summary>
        protected virtual void SetCustomPropertiesToCopyToHistory()
        {
            var entityService = DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>();

            var customerOrderProperties = entityService.GetByName(typeof(CustomerOrder).GetEntityType().Name).Properties.Where(o => o.IsCustomProperty).ToList();
            var orderLineProperties = entityService.GetByName(typeof(OrderLine).GetEntityType().Name).Properties.Where(o => o.IsCustomProperty).ToList();

            var orderHistoryProperties = entityService.GetByName(typeof(OrderHistory).GetEntityType().Name).Properties.Where(o => o.IsCustomProperty).ToList();
            var orderHistoryLineProperties = entityService.GetByName(typeof(OrderHistoryLine).GetEntityType().Name).Properties.Where(o => o.IsCustomProperty).ToList();

            this.AddValidPropertiesToList(customerOrderProperties, orderHistoryProperties, CustomerOrderCustomPropertiesToCopy);
            this.AddValidPropertiesToList(orderLineProperties, orderHistoryLineProperties, OrderLineCustomPropertiesToCopy);
        }

        /// <summary>
        /// A source property qualifies when the target has a property whose name matches
        /// case-insensitively and whose type matches exactly. The source's spelling is the one
        /// added. For example, source "giftNote" (string) with target "GiftNote" (string) adds
        /// "giftNote", but a target "GiftNote" of type int adds nothing.
        /// </summary>
        protected virtual void AddValidPropertiesToList(List<PropertyDefinitionDto> source, List<PropertyDefinitionDto> target, List<string> list)
        {
            foreach (var propertyDefinition in source)
            {
                if (target.Any(o => o.Name.EqualsIgnoreCase(propertyDefinition.Name) && o.PropertyType == propertyDefinition.PropertyType))
                {
                    list.Add(propertyDefinition.Name);
                }
            }
        }
    }
}
