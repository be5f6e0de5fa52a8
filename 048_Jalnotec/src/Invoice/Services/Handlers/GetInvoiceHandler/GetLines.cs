/*
 * When the caller asks for invoice lines, pairs each line of the invoice history with the catalog
 * product that has the same ERP number. It adds one GetInvoiceLineResult per line. Execute hands
 * the lines to GetProductDtos, which makes a single product-collection request for all non-blank
 * ERP numbers. GetProductDtos then matches each line against the returned products. A line with a
 * blank number or no match gets a null product but still appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Invoice.Services.Results;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    [DependencyName("GetLines")]
    public sealed class GetLines : HandlerBase<Parameters.GetInvoiceParameter, GetInvoiceResult>
    {
        private readonly Lazy<IProductService> ProductService;

        public GetLines(Lazy<IProductService> productService)
        {
            this.ProductService = productService;
        }

        public override int Order
        {
            get
            {
                return 1000;
            }
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, Parameters.GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            // Without the flag no product request is made and GetInvoiceLineResults stays empty.
            if (!parameter.GetInvoiceLines)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // ToList materialises the lines, because GetProductDtos enumerates them twice.
            var linesAndProducts = this.GetProductDtos(result.InvoiceHistory.InvoiceHistoryLines.ToList());

            foreach (var lineItem in linesAndProducts)
            {
                result.GetInvoiceLineResults.Add(new GetInvoiceLineResult
                {
                    InvoiceHistoryLine = lineItem.Key,
                    ProductDto = lineItem.Value
                });
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so every line in the list must be distinct
        /// under the entity's equality.
        /// </summary>
        internal Dictionary<InvoiceHistoryLine, ProductDto> GetProductDtos(IList<InvoiceHistoryLine> invoiceHistoryLines)
        {
            var invoiceLinesAndProducts = new Dictionary<InvoiceHistoryLine, ProductDto>();

            // Blank numbers are left out of the request. Repeated numbers are not removed.
            var erpNumbers = invoiceHistoryLines
                .Where(o => !o.ProductErpNumber.IsBlank())
                .Select(o => o.ProductErpNumber)
                .ToList();

            // Asks for brand data but not prices.
            var parameter = new GetProductCollectionParameter
            {
                ErpNumbers = erpNumbers,
                GetPrices = false,
                GetBrand = true,
            };

            var result = this.ProductService.Value.GetProductCollection(parameter);

            foreach (var line in invoiceHistoryLines)
            {
                // A null ProductDtos collection leaves no product to match, so each line is still
                // recorded with a null product.
                if (line.ProductErpNumber.IsBlank() || result.ProductDtos == null)
                {
                    invoiceLinesAndProducts.Add(line, null);
                    continue;
                }

                // Both numbers pass through SafeTrim and are compared with EqualsIgnoreCase. The
                // first matching product is used, and no match gives null.
                var productDto = result.ProductDtos.FirstOrDefault(p => p.ERPNumber.SafeTrim().EqualsIgnoreCase(line.ProductErpNumber.SafeTrim()));

                invoiceLinesAndProducts.Add(line, productDto);
            }

            return invoiceLinesAndProducts;
        }
    }
}
