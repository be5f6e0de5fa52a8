/*
 * Picks the catalog product for one punch-out order request line by trying a fixed chain of
 * lookups against the Product and CustomerProduct tables. The first lookup to find a product wins,
 * and an info message saying how it was found is logged against the line. A single result object
 * is passed from step to step. Each step returns it unchanged when it already holds a product or
 * when the input that step needs is empty. If every lookup misses, the product named by the
 * NotOnFileProductName setting is used, and if that is also missing an exception is thrown.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Punchout.Enums;
using Jalnotec.Punchout.HttpHandlers.Interfaces;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using System;
using System.Linq;

namespace Jalnotec.PunchOut.HttpHandlers
{
	/// <summary>
	/// Every lookup step is protected virtual and takes and returns the same result object, so a
	/// subclass can replace one step while keeping the chain; a step called after a match leaves
	/// that match in place.
	/// </summary>
	public class PunchOutProductFinder : IPunchOutProductFinder, IDependency
    {
        protected readonly IArgumentContract ArgumentContract;
        /// <summary>
        /// Fetched once from the factory in the constructor and shared by every query this instance
        /// makes.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;

        /// <summary>
        /// Read only by FindNotFoundDefaultProduct, for the NotOnFileProductName value.
        /// </summary>
        private readonly PunchoutSettings punchoutSettings;

        public PunchOutProductFinder(IUnitOfWorkFactory unitOfWorkFactory, IArgumentContract argumentContract, IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger, PunchoutSettings punchoutSettings)
        {
            ArgumentContract = argumentContract;
            // Only the factory is asserted because it is dereferenced on the next line; the other
            // dependencies are stored as passed.
            ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory");
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
            this.punchoutSettings = punchoutSettings;
        }

        /// <summary>
        /// Example: a line whose SupplierPartId "ABC" matches no ErpNumber, but which the order's
        /// customer has as a CustomerProduct name, stops at the second step with ResultType
        /// CustomerProduct and logs "Found product by customer product number."
        /// </summary>
        public virtual PunchOutProductFinderResult FindProduct(CustomerOrder customerOrder,
            PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            var result = new PunchOutProductFinderResult();
            // SupplierPartId is tried as an ERP number first, so an exact ErpNumber hit takes
            // priority over any customer alias or manufacturer item with the same text.
            result = FindProductByErpNumberOrName(result, orderRequestLineOut.SupplierPartId, PunchOutProductFinderResultType.FoundProduct);

            if (result.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by erpnumber.");
                return result;
            }

            result = FindProductByCustomerProduct(result, orderRequestLineOut, customerOrder);

            if (result.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by customer product number.");
                return result;
            }

            result = FindProductByManufacturersItem(result, orderRequestLineOut);

            if (result.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by manufacturer item.");
                return result;
            }

            // The BuyerId extrinsic gives a second chance at the customer's aliases, but only
            // after the SupplierPartId alias and manufacturer-item searches have both failed.
            result = FindProductByCustomerProductUsingBuyerId(result, orderRequestLineOut, customerOrder);

            if (result.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by customer product number.");
                return result;
            }

            // The UPC step reports FoundProduct, as the ERP step does, so ResultType alone cannot
            // tell these two steps apart; only the logged message can.
            result = FindProductByUpcCode(result, orderRequestLineOut);

            if (result.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by upc code.");
                return result;
            }

            result = FindProductByManufacturerItemAndVendorName(result, orderRequestLineOut);

            if (result.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by manufacturer item and vendor name.");
                return result;
            }

            // This is looser than the previous step because it ignores the vendor name; it is
            // reached when the vendor-qualified search missed or when ManufacturerName was empty.
            result = FindProductByManufacturersItemUsingManufacturerPartId(result, orderRequestLineOut);

            if (result.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by manufacturer item.");
                return result;
            }

            result = FindNotFoundDefaultProduct(result);

            if (result.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Product not found, using default product.");
                return result;
            }

            // Reached when NotOnFileProductName is empty or when no product has that value as its
            // ErpNumber.
            throw new ArgumentException("Product not found and no default specified.");
        }

        /// <summary>
        /// Matches only the ErpNumber column by equality. The resultType parameter lets the
        /// default-product step reuse this method while reporting NotFound.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindProductByErpNumberOrName(PunchOutProductFinderResult result, string erpNumber, PunchOutProductFinderResultType resultType)
        {
            ArgumentContract.AssertNotNull(result, "result");

            // Both the already-found guard and the empty-input guard return the result untouched,
            // which is what lets FindProduct test result.Product after each step.
            if (result.Product != null ||
                string.IsNullOrEmpty(erpNumber))
            {
                return result;
            }

            // Takes the first matching row, and the query sets no order, so if several products
            // share an ErpNumber the chosen one is not fixed by this code.
            var product = UnitOfWork.GetRepository<Product>()
                                    .GetTable()
                                    .FirstOrDefault(p => p.ErpNumber == erpNumber);

            if (product == null)
            {
                return result;
            }

            result.ResultType = resultType;
            result.Product = product;

            return result;
        }

        protected virtual PunchOutProductFinderResult FindProductByCustomerProduct(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut, CustomerOrder customerOrder)
        {
            ArgumentContract.AssertNotNull(result, "result");

            // A null line, an empty SupplierPartId, or an order without a loaded Customer skips
            // this step rather than throwing.
            if (result.Product != null ||
                string.IsNullOrEmpty(orderRequestLineOut?.SupplierPartId) ||
                customerOrder?.Customer == null)
            {
                return result;
            }

            var customerProduct = UnitOfWork.GetRepository<CustomerProduct>()
                                 .GetTable()
                                 .Expand(cp => cp.Product)
                                 .FirstOrDefault(cp => cp.CustomerId == customerOrder.CustomerId &&
                                                       cp.Name == orderRequestLineOut.SupplierPartId);

            // A customer product row with no linked product counts as no match, and the chain
            // moves on.
            if (customerProduct?.Product == null)
            {
                return result;
            }

            result.Product = customerProduct.Product;
            result.ResultType = PunchOutProductFinderResultType.CustomerProduct;

            return result;
        }

        protected virtual PunchOutProductFinderResult FindProductByManufacturersItem(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null ||
                string.IsNullOrEmpty(orderRequestLineOut.SupplierPartId))
            {
                return result;
            }

            // SupplierPartId is compared with ManufacturerItem without regard to vendor, so the
            // first product carrying that manufacturer item is taken.
            var manufacturerProduct = UnitOfWork.GetRepository<Product>()
                                                .GetTable()
                                                .FirstOrDefault(product =>
                                                                   product.ManufacturerItem ==
                                                                   orderRequestLineOut.SupplierPartId);

            if (manufacturerProduct != null)
            {
                result.Product = manufacturerProduct;
                result.ResultType = PunchOutProductFinderResultType.ManufacturerProduct;
            }

            return result;
        }

        protected virtual PunchOutProductFinderResult FindProductByCustomerProductUsingBuyerId(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut, CustomerOrder customerOrder)
        {
            ArgumentContract.AssertNotNull(result, "result");

            // The first extrinsic named BuyerId in any letter case supplies the value; "buyerid"
            // and "BUYERID" both match.
            var buyerIdExtrinsic = orderRequestLineOut.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("BuyerId", StringComparison.OrdinalIgnoreCase));

            if (result.Product != null ||
                string.IsNullOrEmpty(buyerIdExtrinsic?.Value) ||
                customerOrder?.Customer == null)
            {
                return result;
            }

            var customerProduct = UnitOfWork.GetRepository<CustomerProduct>()
                                 .GetTable()
                                 .Expand(cp => cp.Product)
                                 .FirstOrDefault(cp => cp.CustomerId == customerOrder.CustomerId &&
                                                       cp.Name == buyerIdExtrinsic.Value);

            if (customerProduct?.Product == null)
            {
                return result;
            }

            result.Product = customerProduct.Product;
            result.ResultType = PunchOutProductFinderResultType.CustomerProduct;

            return result;
        }

        protected virtual PunchOutProductFinderResult FindProductByUpcCode(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            ArgumentContract.AssertNotNull(result, "result");

            // Looks up the UPC extrinsic by name with the same case-insensitive first-match rule
            // as BuyerId.
            var upcExtrinsic = orderRequestLineOut.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("UPC", StringComparison.OrdinalIgnoreCase));

            if (result.Product != null ||
                upcExtrinsic == null ||
                string.IsNullOrEmpty(upcExtrinsic.Value))
            {
                return result;
            }

            var product = UnitOfWork.GetRepository<Product>()
                                    .GetTable()
                                    .FirstOrDefault(p => p.UpcCode == upcExtrinsic.Value);

            if (product != null)
            {
                result.Product = product;
                result.ResultType = PunchOutProductFinderResultType.FoundProduct;
            }

            return result;
        }

        protected virtual PunchOutProductFinderResult FindProductByManufacturerItemAndVendorName(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            ArgumentContract.AssertNotNull(result, "result");

            // Both the manufacturer part id and the manufacturer name must be present; if either
            // is empty, this step is skipped.
            if (result.Product != null ||
                string.IsNullOrEmpty(orderRequestLineOut.ManufacturerPartId) ||
                string.IsNullOrEmpty(orderRequestLineOut.ManufacturerName))
            {
                return result;
            }

            var product = UnitOfWork.GetRepository<Product>()
                                    .GetTable()
                                    .FirstOrDefault(p => p.ManufacturerItem == orderRequestLineOut.ManufacturerPartId &&
                                                         p.Vendor.Name == orderRequestLineOut.ManufacturerName);

            if (product != null)
            {
                result.Product = product;
                result.ResultType = PunchOutProductFinderResultType.ManufacturerProduct;
            }

            return result;
        }

        protected virtual PunchOutProductFinderResult FindProductByManufacturersItemUsingManufacturerPartId(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null ||
                string.IsNullOrEmpty(orderRequestLineOut.ManufacturerPartId))
            {
                return result;
            }

            var manufacturerProduct = UnitOfWork.GetRepository<Product>()
                                                .GetTable()
                                                .FirstOrDefault(product => product.ManufacturerItem == orderRequestLineOut.ManufacturerPartId);

            if (manufacturerProduct != null)
            {
                result.Product = manufacturerProduct;
                result.ResultType = PunchOutProductFinderResultType.ManufacturerProduct;
            }

            return result;
        }

        protected virtual PunchOutProductFinderResult FindNotFoundDefaultProduct(PunchOutProductFinderResult result)
        {
            ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null)
            {
                return result;
            }

            // The setting value is used as an ERP number, not as a product name, because it is
            // passed to the ErpNumber lookup.
            var notFoundProductName = punchoutSettings.NotOnFileProductName;

            // If the setting is empty, the ErpNumber lookup returns the result unchanged, so
            // FindProduct falls through to its exception.
            return FindProductByErpNumberOrName(result, notFoundProductName, PunchOutProductFinderResultType.NotFound);
        }
    }

    /// <summary>
    /// A mutable holder that the finder steps fill in; Message starts as an empty string rather
    /// than null.
    /// </summary>
    public class PunchOutProductFinderResult
    {
        public virtual Product Product { get; set; }
        public virtual PunchOutProductFinderResultType ResultType { get; set; }
        public virtual string Message { get; set; } = string.Empty;
    }
}
