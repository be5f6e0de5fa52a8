/*
 * Resolves a punch-out order line to a catalog Product by trying a fixed sequence of lookups. The
 * sequence runs from ERP number or name, through customer part names, manufacturer items and a UPC
 * extrinsic, to a default product named by an application setting. One PunchOutProductFinderResult
 * is passed through every step, and each step returns it untouched once Product is set, so the
 * first match wins. Each successful step logs an informational message on the order line through
 * the injected logger. If even the default cannot be found, FindProduct throws.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System;
    using System.Linq;

    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Repositories.Interfaces;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    using Jalnotec.Punchout.HttpHandlers.Interfaces;

    public class PunchOutProductFinder : IPunchOutProductFinder, IDependency
    {
        #region Constructors

        /// <summary>
        /// The contract is stored first because the very next line calls it to check unitOfWork;
        /// the logger is stored without a check but is dereferenced by FindProduct on every
        /// successful match.
        /// </summary>
        public PunchOutProductFinder(IUnitOfWork unitOfWork, IArgumentContract argumentContract, IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(unitOfWork, "unitOfWork");

            this.UnitOfWork = unitOfWork;
            this.PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
        }

        #endregion

        #region Properties

        protected readonly IArgumentContract ArgumentContract;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;

        #endregion

        #region Public methods

        /// <summary>
        /// The order of steps decides the outcome: a SupplierPartId that equals both a product's
        /// ERPNumber and one of the customer's part names resolves to the ERP product with
        /// ResultType FoundProduct. The customer-part step is never reached in that case.
        /// </summary>
        public virtual PunchOutProductFinderResult FindProduct(CustomerOrder customerOrder, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            var productResult = new PunchOutProductFinderResult();
            // The first step compares SupplierPartId against both ERPNumber and Name.
            productResult = this.FindProductByErpNumberOrName(productResult, orderRequestLineOut.SupplierPartId, PunchOutProductFinderResultType.FoundProduct);

            if (productResult.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by erpnumber.");
                return productResult;
            }

            productResult = this.FindProductByCustomerProduct(productResult, orderRequestLineOut, customerOrder);

            if (productResult.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by customer product number.");
                return productResult;
            }

            productResult = this.FindProductByManufacturersItem(productResult, orderRequestLineOut);

            if (productResult.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by manufacturer item.");
                return productResult;
            }

            // This second customer-part lookup keys on the BuyerId extrinsic instead of
            // SupplierPartId, so it only helps when the buyer's own number was sent separately.
            productResult = this.FindProductByCustomerProductUsingBuyerId(productResult, orderRequestLineOut, customerOrder);

            if (productResult.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by customer product number.");
                return productResult;
            }

            productResult = this.FindProductByUpcCode(productResult, orderRequestLineOut);

            if (productResult.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by upc code.");
                return productResult;
            }

            productResult = this.FindProductByManufacturerItemAndVendorName(productResult, orderRequestLineOut);

            if (productResult.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by manufacturer item and vendor name.");
                return productResult;
            }

            productResult = this.FindProductByManufacturersItemUsingManufacturerPartId(productResult, orderRequestLineOut);

            if (productResult.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Found product by manufacturer item.");
                return productResult;
            }

            // The fallback reuses the ERP/name lookup with ResultType NotFound, which lets callers
            // tell a default substitute from a real match.
            productResult = this.FindNotFoundDefaultProduct(productResult);

            if (productResult.Product != null)
            {
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestItemOutMessage(orderRequestLineOut, PunchOutOrderRequestMessageType.Info, "Product not found, using default product.");
                return productResult;
            }

            // Reached when the setting is empty or names no product by ERP number or name.
            throw new ArgumentException("Product not found and no default specified.");
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Returns the incoming result unchanged if it already holds a product or if the key is
        /// null or empty. Otherwise it takes the first product whose ERPNumber or Name equals the
        /// key. No ordering is applied, so when several products match, which one is picked is left
        /// to the underlying query. The resultType parameter exists so the default-product step can
        /// reuse this lookup with NotFound.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindProductByErpNumberOrName(PunchOutProductFinderResult result, string erpNumber, PunchOutProductFinderResultType resultType)
        {
            this.ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null || string.IsNullOrEmpty(erpNumber))
            {
                return result;
            }

            var product = this.UnitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(p => p.ERPNumber == erpNumber || p.Name == erpNumber);

            if (product == null)
            {
                return result;
            }

            result.ResultType = resultType;
            result.Product = product;
            return result;
        }

        /// <summary>
        /// Looks for a CustomerProduct row belonging to the order's customer whose
        /// CustomerProductName equals SupplierPartId. The catalog product is reached through two
        /// navigation hops, customerProduct.Product.Product.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindProductByCustomerProduct(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut, CustomerOrder customerOrder)
        {
            this.ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null || orderRequestLineOut == null || string.IsNullOrEmpty(orderRequestLineOut.SupplierPartId) || customerOrder == null || customerOrder.Customer == null)
            {
                return result;
            }

            var customerProduct = this.UnitOfWork.GetRepository<CustomerProduct>()
                                      .GetTable()
                                      .FirstOrDefault(cp => cp.Customer == customerOrder.Customer && cp.CustomerProductName == orderRequestLineOut.SupplierPartId);

            // A break anywhere in the two-hop chain counts as no match and leaves the result as it
            // was.
            if (customerProduct == null || customerProduct.Product == null || customerProduct.Product.Product == null)
            {
                return result;
            }

            result.Product = customerProduct.Product.Product;
            result.ResultType = PunchOutProductFinderResultType.CustomerProduct;
            return result;
        }

        /// <summary>
        /// Matches SupplierPartId against ManufacturerItem with no vendor filter;
        /// ManufacturerPartId is handled by separate steps later.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindProductByManufacturersItem(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            this.ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null || string.IsNullOrEmpty(orderRequestLineOut.SupplierPartId))
            {
                return result;
            }

            var product = this.UnitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(p => p.ManufacturerItem == orderRequestLineOut.SupplierPartId);

            if (product != null)
            {
                result.Product = product;
                result.ResultType = PunchOutProductFinderResultType.ManufacturerProduct;
            }

            return result;
        }

        /// <summary>
        /// The BuyerId extrinsic is read before the early-return check, so the extrinsic list is
        /// scanned even when a product is already set. Its name is compared ignoring case, so
        /// "buyerid" also matches. The value must equal a CustomerProductName of the order's
        /// customer.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindProductByCustomerProductUsingBuyerId(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut, CustomerOrder customerOrder)
        {
            this.ArgumentContract.AssertNotNull(result, "result");

            var buyerIdExtrinsic = orderRequestLineOut.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("BuyerId", StringComparison.OrdinalIgnoreCase));

            if (result.Product != null || buyerIdExtrinsic == null || string.IsNullOrEmpty(buyerIdExtrinsic.Value) || customerOrder == null || customerOrder.Customer == null)
            {
                return result;
            }

            var customerProduct = this.UnitOfWork.GetRepository<CustomerProduct>()
                .GetTable()
                .FirstOrDefault(cp => cp.Customer == customerOrder.Customer && cp.CustomerProductName == buyerIdExtrinsic.Value);

            if (customerProduct == null || customerProduct.Product == null || customerProduct.Product.Product == null)
            {
                return result;
            }

            result.Product = customerProduct.Product.Product;
            result.ResultType = PunchOutProductFinderResultType.CustomerProduct;
            return result;
        }

        /// <summary>
        /// Uses the UPC extrinsic, whose name is compared ignoring case. A match is tagged
        /// FoundProduct, the same type as an ERP match.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindProductByUpcCode(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            this.ArgumentContract.AssertNotNull(result, "result");

            var upcExtrinsic = orderRequestLineOut.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("UPC", StringComparison.OrdinalIgnoreCase));

            if (result.Product != null || upcExtrinsic == null || string.IsNullOrEmpty(upcExtrinsic.Value))
            {
                return result;
            }

            var product = this.UnitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(p => p.UPCCode == upcExtrinsic.Value);

            if (product != null)
            {
                result.Product = product;
                result.ResultType = PunchOutProductFinderResultType.FoundProduct;
            }

            return result;
        }

        /// <summary>
        /// Needs both ManufacturerPartId and ManufacturerName, and matches them against
        /// ManufacturerItem and the product's Vendor.Name. It runs before the plain
        /// ManufacturerPartId step, so when several products share a manufacturer item, one whose
        /// vendor name also matches is preferred.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindProductByManufacturerItemAndVendorName(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            this.ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null || string.IsNullOrEmpty(orderRequestLineOut.ManufacturerPartId) || string.IsNullOrEmpty(orderRequestLineOut.ManufacturerName))
            {
                return result;
            }

            var product = this.UnitOfWork.GetRepository<Product>().GetTable()
                .FirstOrDefault(p => p.ManufacturerItem == orderRequestLineOut.ManufacturerPartId && p.Vendor.Name == orderRequestLineOut.ManufacturerName);

            if (product != null)
            {
                result.Product = product;
                result.ResultType = PunchOutProductFinderResultType.ManufacturerProduct;
            }

            return result;
        }

        /// <summary>
        /// The looser form of the previous step: ManufacturerPartId against ManufacturerItem with
        /// no vendor condition.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindProductByManufacturersItemUsingManufacturerPartId(PunchOutProductFinderResult result, PunchOutOrderRequestItemOut orderRequestLineOut)
        {
            this.ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null || string.IsNullOrEmpty(orderRequestLineOut.ManufacturerPartId))
            {
                return result;
            }

            var product = this.UnitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(p => p.ManufacturerItem == orderRequestLineOut.ManufacturerPartId);

            if (product != null)
            {
                result.Product = product;
                result.ResultType = PunchOutProductFinderResultType.ManufacturerProduct;
            }

            return result;
        }

        /// <summary>
        /// Reads the product name from the application setting "Punchout_NotOnFileProductName" and
        /// resolves it with the ERP/name lookup tagged NotFound. If the setting's value is null or
        /// empty, that lookup returns the result unchanged and FindProduct then throws.
        /// </summary>
        protected virtual PunchOutProductFinderResult FindNotFoundDefaultProduct(PunchOutProductFinderResult result)
        {
            this.ArgumentContract.AssertNotNull(result, "result");

            if (result.Product != null)
            {
                return result;
            }

            var notFoundProduct = this.UnitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("Punchout_NotOnFileProductName");

            return this.FindProductByErpNumberOrName(result, notFoundProduct, PunchOutProductFinderResultType.NotFound);
        }

        #endregion
    }
}
