/*
 * Builds the Vertex 7.0 quotation request for an order as one pipe of the tax pipeline. Execute
 * keeps only the order lines that pass IsValidOrderLine, sums their net prices, and flags the
 * result to exit the pipeline when that subtotal is zero. Otherwise it turns the order-level
 * promotion discount into a fraction of the subtotal and lowers each line's price by that
 * fraction. It then wraps the lines, the customer's ship-to location and the seller's origin and
 * company into a VertexEnvelope stored on the result.
 */
using System;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Parameters;
using Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Results;

namespace Jalnotec.TaxCalculator.Vertex.Clients.Versions.v70.Pipelines.Pipes.CalculateVertexTax
{
    using Jalnotec.Core.Plugins.Tax;

    public sealed class CreateVertexTaxRequest : IPipe<CalculateVertexTaxParameter, CalculateVertexTaxResult>, IMultiInstanceDependency
    {
        private IProductUtilities productUtilities;
        private ICustomerOrderUtilities customerOrderUtilities;
        /// <summary>
        /// Not constructor-injected: Execute sets it from the parameter on every call, and
        /// IsValidOrderLine reads it.
        /// </summary>
        private IOrderLineUtilities orderLineUtilities;

        public CreateVertexTaxRequest(IProductUtilities productUtilities, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.productUtilities = productUtilities;
            this.customerOrderUtilities = customerOrderUtilities;
        }

        public int Order => 100;

        public CalculateVertexTaxResult Execute(IUnitOfWork unitOfWork, CalculateVertexTaxParameter parameter, CalculateVertexTaxResult result)
        {
            // Must run before the filter below is enumerated, because IsValidOrderLine calls this
            // field.
            this.orderLineUtilities = parameter.OrderLineUtilities;
            // Deferred query: Sum and the Select below each enumerate it, so the filter, including
            // GetIsActive and IsQuoteRequired, runs twice per line.
            var validOrderLines = parameter.CustomerOrder.OrderLines.Where(o => this.IsValidOrderLine(o, parameter.CustomerOrder));
            var subtotal = validOrderLines.Sum(o => o.TotalNetPrice);

            // Covers an order with no valid lines as well, and keeps the division below from
            // dividing by zero.
            if (subtotal == 0)
            {
                result.ExitPipeline = true;
                return result;
            }

            var promotionOrderDiscountTotal = this.customerOrderUtilities.GetPromotionOrderDiscountTotal(parameter.CustomerOrder);
            // Discount as a fraction of the valid lines' total; e.g. a 20 discount on a 200
            // subtotal gives 0.1.
            var discountPercent = promotionOrderDiscountTotal / subtotal;
            // Each ExtendedPrice becomes TotalNetPrice * (1 - discountPercent), so with 0.1 a 50
            // line is sent as 45, spreading the order discount in proportion to line value.
            // ExtendedPriceSpecified is set so XmlSerializer emits the price. ToArray evaluates
            // the lines once for the envelope.
            var lineItems = validOrderLines.Select(o => GetLineItemVertexInformation(o, discountPercent)).ToArray();

            result.VertexEnvelope = GetVertexEnvelope(parameter.CustomerOrder, parameter.OriginAddress, GetCustomerVertexInformation(parameter.CustomerOrder), lineItems, parameter.VertexTaxSettings.TrustedId, parameter.VertexTaxSettings.CompanyCode);

            return result;
        }

        /// <summary>
        /// Sets up the VertexEnvelope with the seller, customer and line item information.
        /// </summary>
        private static VertexEnvelope GetVertexEnvelope(CustomerOrder customerOrder, OriginAddress originAddress, CustomerType customerInformation, LineItemQSIType[] lineItems, string trustedId, string companyCode)
        {
            // The order number serves as both document number and transaction id, and the request
            // is always typed as a sale. A null origin Country sends a null country code.
            var vertexEnvelope = new VertexEnvelope()
            {
                Login = new LoginType()
                {
                    TrustedId = trustedId
                },
                Item = new QuotationRequestType()
                {
                    documentNumber = customerOrder.OrderNumber,
                    transactionId = customerOrder.OrderNumber,
                    documentDate = customerOrder.OrderDate.DateTime,
                    transactionType = SaleTransactionType.SALE,
                    Seller = new SellerType()
                    {
                        Company = companyCode,
                        PhysicalOrigin = new LocationType() { City = originAddress.City, MainDivision = originAddress.Region, PostalCode = originAddress.PostalCode, Country = originAddress.Country?.IsoCode3 }
                    },
                    Customer = customerInformation,
                    LineItem = lineItems
                }
            };

            return vertexEnvelope;
        }

        /// <summary>
        /// Sets up the customer related fields in Vertex.
        /// </summary>
        /// <param name="customerOrder">Customer order</param>
        /// <returns>Returns a populated vertex customer type object</returns>
        private static CustomerType GetCustomerVertexInformation(CustomerOrder customerOrder)
        {
            // The customer's ERP number identifies the customer; the order's TaxCode1, not a
            // customer field, becomes the class code.
            var customerCode = GetCustomerCodeType(customerOrder.TaxCode1, customerOrder.Customer.ErpNumber);

            var customerInformation = new CustomerType()
            {
                CustomerCode = customerCode,
                Destination = new LocationType()
                {
                    City = customerOrder.STCity,
                    MainDivision = customerOrder.STState,
                    PostalCode = customerOrder.STPostalCode,
                    Country = customerOrder.STCountry
                }
            };
            return customerInformation;
        }

        /// <summary>
        /// Sets up the customer information (specifically the tax code).
        /// </summary>
        private static CustomerCodeType GetCustomerCodeType(string taxCode1, string erpNumber)
        {
            var customerCode = new CustomerCodeType()
            {
                Value = erpNumber,
            };

            // Only pass class code if a tax code is set
            if (!String.IsNullOrEmpty(taxCode1))
            {
                customerCode.classCode = taxCode1;
            }

            return customerCode;
        }

        /// <summary>
        /// Sets up the line item (product) related fields in Vertex.
        /// </summary>
        private static LineItemQSIType GetLineItemVertexInformation(OrderLine orderLine, decimal discountPercent)
        {
            //Product type code comes from the order line's tax code 1
            LineItemQSIType lineItem = new LineItemQSIType()
            {
                Product = new VertexCalculateTax70.Product()
                {
                    productClass = orderLine.TaxCode1,
                    Value = orderLine.Product.ErpNumber

                },
                lineItemNumber = orderLine.Line.ToString(),
                Quantity = !(orderLine.QtyOrdered > 0) ? null : new MeasureType { Value = orderLine.QtyOrdered }, //sets the quantity to null if <= 0
                ExtendedPriceSpecified = true,
                ExtendedPrice = orderLine.TotalNetPrice * (1 - discountPercent)
            };
            return lineItem;
        }

        /// <summary>
        /// Checks that an order line has a quantity greater than 0, is not a promo product, is active and, unless the order is a quote, does not require a quote.
        /// </summary>
        private bool IsValidOrderLine(OrderLine orderLine, CustomerOrder customerOrder)
        {
            // Type must equal "Quote" exactly, which is case-sensitive. Because && short-circuits,
            // GetIsActive runs only for positive-quantity non-promotion lines, and IsQuoteRequired
            // only for orders that are not quotes.
            return orderLine.QtyOrdered > 0 && !orderLine.IsPromotionItem && orderLineUtilities.GetIsActive(orderLine)
                && (customerOrder.Type == "Quote" || !this.productUtilities.IsQuoteRequired(orderLine.Product));
        }
    }
}
