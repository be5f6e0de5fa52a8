namespace JalnoTec.PunchOut.HttpHandlers
{
    using System;
    using System.Globalization;
    using System.Linq;

    using Jalnotec.Data.Entities;
    using JalnoTec.Model.Core;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Core.Services;
    using JalnoTec.Model.Services.PricingService;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;
    using Jalnotec.Punchout.HttpHandlers.Interfaces;

    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Handlers.Helpers;
    using Jalnotec.Cart.Services.Parameters;

    public class PunchOutCustomerOrderProcessor : IPunchOutCustomerOrderProcessor, IDependency
    {
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IPunchOutCustomerOrderFactory CustomerOrderFactory;
        protected readonly IPunchOutProductFinder ProductFinder;
        protected readonly IPunchOutOrderRequestDataValidator PunchOutOrderRequestDataValidator;
        protected readonly IDefaultCustomerProvider DefaultCustomerProvider;
        protected readonly IDefaultShipToProvider DefaultShipToProvider;
        protected readonly IContextProvider ContextProvider;
        protected readonly IPunchOutCurrencyResolver CurrencyResolver;
        protected readonly ICartService CartService;
        protected readonly IPricingServiceFactory PricingServiceFactory;
        protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;

        protected readonly ICartHelper CartHelper;

        public PunchOutCustomerOrderProcessor(IArgumentContract argumentContract, IUnitOfWork unitOfWork, IPunchOutCustomerOrderFactory customerOrderFactory, IPunchOutProductFinder punchOutProductFinder, IPunchOutOrderRequestDataValidator punchOutOrderRequestDataValidator, IDefaultCustomerProvider defaultCustomerProvider, IDefaultShipToProvider defaultShipToProvider, IContextProvider contextProvider, IPunchOutCurrencyResolver currencyResolver, ICartService cartService, IPricingServiceFactory pricingServiceFactory, IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger, ICartHelper cartHelper)
        {
            ArgumentContract = argumentContract;
            ArgumentContract.AssertNotNull(unitOfWork, "unitOfWork").AssertNotNull(customerOrderFactory, "customerOrderFactory").AssertNotNull(punchOutProductFinder, "punchOutProductFinder").AssertNotNull(punchOutOrderRequestDataValidator, "punchOutOrderRequestDataValidator").AssertNotNull(defaultCustomerProvider, "customerProvider").AssertNotNull(defaultShipToProvider, "shipToProvider").AssertNotNull(currencyResolver, "currencyResolver");

            UnitOfWork = unitOfWork;
            CustomerOrderFactory = customerOrderFactory;
            ProductFinder = punchOutProductFinder;
            PunchOutOrderRequestDataValidator = punchOutOrderRequestDataValidator;
            DefaultCustomerProvider = defaultCustomerProvider;
            DefaultShipToProvider = defaultShipToProvider;
            ContextProvider = contextProvider;
            CurrencyResolver = currencyResolver;
            CartService = cartService;
            PricingServiceFactory = pricingServiceFactory;
            PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
            CartHelper = cartHelper;
        }

        public virtual void ProcessPunchOutOrder(PunchOutSession punchOutSession, PunchOutOrderRequest punchOutOrderRequest)
        {
            var customerOrder = this.PreProcessExistingPunchOutSessionOrder(punchOutSession, punchOutOrderRequest) ?? this.CustomerOrderFactory.CreateCustomerOrder(WebSite.Current, punchOutOrderRequest);

            // The status marks the cart as an incoming request until UpdateCart changes it to
            // "Submitted" at the end.
            customerOrder.Status = "PunchOutOrderRequest";

            // The customer is resolved first because the later steps read Customer, ShipTo and
            // ShipVia. Warehouse lookup and pricing, for example, dereference them.
            this.ProcessCustomer(customerOrder, punchOutOrderRequest);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing customer.");

            this.SetContactInformation(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing contact information.");

            this.SetCurrency(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing currency.");

            this.SetPo(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing po number.");

            this.SetShipPartial(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing ship partial.");

            this.SetOrderDate(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing order date.");

            this.SetRequestedShipDate(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing ship date.");

            // This must run after ProcessCustomer, because SetCustomer overwrites ShipVia from the
            // bill-to ShipCode. A matching "ShipVia" extrinsic therefore takes precedence over the
            // customer's default.
            this.SetShipVia(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing ship via.");

            this.SetOrderNotes(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing order notes.");

            this.SetCustomFields(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing custom fields.");

            this.ProcessOrderLines(customerOrder, punchOutOrderRequest);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished processing order lines.");

            // The context is built only after the lines are priced, so pricing above runs under
            // the existing ContextProvider context. The shipping and tax recalculation and
            // UpdateCart below run as the request's user profile.
            var currentContext = new CurrentContext(this.ContextProvider);
            currentContext.UserProfile = punchOutOrderRequest.UserProfile;
            this.ContextProvider.CurrentContext = currentContext;
            this.CartHelper.CurrentContext = currentContext;

            // Shipping and tax are recalculated only when the buyer's prices are not accepted.
            // When they are accepted, the order keeps whatever shipping and tax the earlier steps
            // left on it.
            if (!this.OrderRequestLineAcceptPriceProvided(customerOrder))
            {
                this.CartHelper.RecalculateShipping(customerOrder, customerOrder.ShipVia?.Id);
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished calculating shipping cost.");

                this.CartHelper.RecalculateTax(customerOrder);
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished calculating tax amount.");
            }

            this.PunchOutOrderRequestDataValidator.Validate(punchOutOrderRequest, customerOrder);
            this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Finished order header validation.");

            // Saving before UpdateCart persists the lines, customer and header values, so the cart
            // service sees them when it submits the cart by Id.
            this.UnitOfWork.Save();

            var result = this.CartService.UpdateCart(new UpdateCartParameter(currentContext)
            {
                CartId = customerOrder.Id,
                Status = "Submitted",
                UserProfileId = customerOrder.UserProfile.Id,
                BillToId = customerOrder.Customer.Id,
                ShipToId = customerOrder.ShipTo.Id,
                ShipViaId = customerOrder.ShipVia.Id,
                Notes = customerOrder.Notes,
                PoNumber = customerOrder.CustomerPO,
                TermsCode = customerOrder.TermsCode
            });

            // Any result other than Success aborts processing with the service's message. The save
            // above has already stored the order with status "PunchOutOrderRequest".
            if (result.ResultCode != Jalnotec.Core.Services.ResultCode.Success)
            {
                throw new Exception(result.Message);
            }
        }

        protected virtual void SetCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            this.CurrencyResolver.ResolveCurrency(punchOutOrderRequest, customerOrder);
        }

        protected virtual void SetContactInformation(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            if (punchOutOrderRequest.BillToEmail.Length > 0 && !customerOrder.BTEmail.Contains(punchOutOrderRequest.BillToEmail))
            {
                customerOrder.BTEmail = customerOrder.BTEmail + (customerOrder.BTEmail.Length > 0 ? "," : "") + punchOutOrderRequest.BillToEmail;
            }

            if (punchOutOrderRequest.ShipToEmail.Length > 0 && !customerOrder.STEmail.Contains(punchOutOrderRequest.ShipToEmail))
            {
                customerOrder.STEmail = customerOrder.STEmail + (customerOrder.STEmail.Length > 0 ? "," : "") + punchOutOrderRequest.ShipToEmail;
            }
        }

        protected virtual void SetOrderNotes(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            // The comments are appended to any existing notes without a separator.
            customerOrder.Notes += punchOutOrderRequest.Comments;
        }

        protected virtual void SetRequestedShipDate(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            DateTime requestedShipDate;

            var punchoutRequestedShipDateExtrinsic = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.EqualsIgnoreCase("RequestedShipDate"));
            // A missing, empty or unparseable "RequestedShipDate" extrinsic leaves the existing
            // date untouched. RoundtripKind keeps a trailing "Z" or offset as the parsed Kind.
            if (punchoutRequestedShipDateExtrinsic == null || string.IsNullOrEmpty(punchoutRequestedShipDateExtrinsic.Value)
                || !DateTime.TryParse(punchoutRequestedShipDateExtrinsic.Value, null, DateTimeStyles.RoundtripKind, out requestedShipDate))
            {
                return;
            }

            customerOrder.RequestedShipDate = requestedShipDate;
        }

        protected virtual void SetShipVia(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            var extrinsicShipViaCode = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.EqualsIgnoreCase("ShipVia"));

            if (extrinsicShipViaCode == null || extrinsicShipViaCode.Value.IsBlank())
                return;

            var shipVia = UnitOfWork.GetRepository<ShipVia>()
                .GetTable()
                .FirstOrDefault(x => x.ErpShipCode == extrinsicShipViaCode.Value);


            if (shipVia != null)
            {
                customerOrder.ShipVia = shipVia;
            }

        }

        protected virtual void SetCustomFields(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            var applicationSettingsRepository = UnitOfWork.GetTypedRepository<IApplicationSettingRepository>();
            // The setting is a comma-separated list of extrinsic names, and empty entries are
            // dropped. For example, "CostCenter,,Dept" checks "CostCenter" and "Dept". Missing or
            // empty extrinsics only log a warning and never fail the order.
            var customFields = applicationSettingsRepository.GetOrCreateByName<string>("Punchout_OrderCustomPropertyFields").Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var punchoutOrderCustomProperty in customFields)
            {
                var punchoutOrderCustomPropertyExtrinsic = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(o => o.Name.EqualsIgnoreCase(punchoutOrderCustomProperty));
                if (punchoutOrderCustomPropertyExtrinsic == null)
                {
                    PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Warning, string.Format("Custom field {0} was not found in request.", punchoutOrderCustomProperty));
                    continue;
                }

                if (string.IsNullOrEmpty(punchoutOrderCustomPropertyExtrinsic.Value))
                {
                    PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Warning, string.Format("Custom field {0} was found in request but did not have a value.", punchoutOrderCustomProperty));
                    continue;
                }

                // The extrinsic name from the setting is used as the property name, with its
                // setting's letter case.
                customerOrder.SetProperty(punchoutOrderCustomProperty, punchoutOrderCustomPropertyExtrinsic.Value);
            }
        }

        protected virtual void SetOrderDate(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            DateTime orderDate = customerOrder.OrderDate;
            // The order date is replaced only on a successful parse. On failure TryParse writes
            // DateTime.MinValue into the local variable, which is then discarded.
            if (DateTime.TryParse(punchOutOrderRequest.OrderDate, null, DateTimeStyles.RoundtripKind, out orderDate))
            {
                customerOrder.OrderDate = orderDate;
            }
        }

        protected virtual void SetPo(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            customerOrder.CustomerPO = punchOutOrderRequest.CustomerPo;
        }

        protected virtual void SetShipPartial(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder)
        {
            // bool.TryParse sets the value to false on failure, so the initial true never
            // survives. A missing or invalid ShipComplete gives ShipPartial = true. "true" gives
            // false and "false" gives true.
            bool shipPartial = true;
            bool.TryParse(punchOutOrderRequest.ShipComplete, out shipPartial);
            customerOrder.ShipPartial = !shipPartial;
        }

        /// <summary>
        /// Without a session a new order is created by the factory. With a session, that session's
        /// order is emptied of its lines and reused. It is inserted, linked both ways with the
        /// request, and saved before any other step.
        /// </summary>
        protected virtual CustomerOrder PreProcessExistingPunchOutSessionOrder(PunchOutSession punchOutSession, PunchOutOrderRequest punchOutOrderRequest)
        {
            if (punchOutSession == null)
            {
                return null;
            }

            var customerOrder = punchOutSession.CustomerOrder;

            customerOrder.EmptyCart();

            this.UnitOfWork.GetRepository<CustomerOrder>().Insert(customerOrder);

            punchOutOrderRequest.CustomerOrder = customerOrder;
            punchOutOrderRequest.PunchOutSession = punchOutSession;

            this.UnitOfWork.Save();

            return customerOrder;
        }

        protected virtual void ProcessOrderLines(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            // Lines are processed in ascending LineNumber order, not in the order they were
            // received, so order lines are added to the cart in the buyer's numbering.
            foreach (var orderRequestLine in punchOutOrderRequest.PunchOutOrderRequestItemsOut.OrderBy(x => x.LineNumber))
            {
                this.ProcessOrderRequestLine(customerOrder, orderRequestLine);
            }

            this.UnitOfWork.Save();
        }

        /// <summary>
        /// Resolution strategies are tried in a fixed priority order and the first that succeeds
        /// wins. Reordering them changes which accounts a request bills and ships to.
        /// </summary>
        protected void ProcessCustomer(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            if (this.MappedShippedToFromProvidedShipToId(customerOrder, punchOutOrderRequest))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Shipping address found in customer table for provided ship address id.");
                return;
            }

            if (this.MappedShippedTo(customerOrder, punchOutOrderRequest))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Shipping address found in mapping table for provided ship address id.");
                return;
            }

            if (this.MappedShippedToFromUserDefault(customerOrder, punchOutOrderRequest))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Shipping address found from user profile default customer.");
                return;
            }

            if (this.MappedBillTo(customerOrder, punchOutOrderRequest))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Billing address found in mapping table for provided bill address id.");
                return;
            }

            if (this.MappedFromPunchOutSession(customerOrder))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Address found in punchout session.");
                return;
            }

            if (this.MappedFromDefault(customerOrder))
            {
                this.PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, "Default address found.");
                return;
            }
            throw new ArgumentException("No address found for request.");
        }

        /// <summary>
        /// This applies only when the user profile property "Punchout_UseProvidedShipToId" is
        /// "true" in any letter case, and only if the order already has a bill-to customer. The
        /// request's ShipToAddressId is compared with each available ship-to's ERPSequence.
        /// </summary>
        protected virtual bool MappedShippedToFromProvidedShipToId(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            var useProvidedShipToId = punchOutOrderRequest.UserProfile.GetProperty("Punchout_UseProvidedShipToId", "false").EqualsIgnoreCase("true");
            if (!useProvidedShipToId)
            {
                return false;
            }

            if (customerOrder.Customer == null)
            {
                return false;
            }

            var shipToForCustomer = this.DefaultShipToProvider
                .GetAvailableShipTos(this.ContextProvider.CurrentWebSite, punchOutOrderRequest.UserProfile, customerOrder.Customer)
                .FirstOrDefault(o => o.ERPSequence == punchOutOrderRequest.ShipToAddressId);

            if (shipToForCustomer != null)
            {
                this.SetCustomer(customerOrder, customerOrder.Customer, shipToForCustomer);
            }

            return !(shipToForCustomer == null);
        }

        protected virtual bool MappedShippedTo(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            var customerUserProfileMap = this.GetCustomerUserProfileMap(punchOutOrderRequest.ShipToAddressId, punchOutOrderRequest.UserProfile);

            if (customerUserProfileMap != null)
            {
                // A mapped ship-to with a parent bills the parent. A mapped customer without a
                // parent serves as both bill-to and ship-to.
                this.SetCustomer(customerOrder, customerUserProfileMap.Customer.ParentCustomer ?? customerUserProfileMap.Customer, customerUserProfileMap.Customer);
            }

            return !(customerUserProfileMap == null);
        }

        protected virtual bool MappedShippedToFromUserDefault(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            // The default customer is used only when it is a ship-to, meaning it has a
            // ParentCustomer. A top-level default customer falls through to the next strategy.
            var userDefault = punchOutOrderRequest.UserProfile.DefaultCustomer != null && punchOutOrderRequest.UserProfile.DefaultCustomer.ParentCustomer != null ? punchOutOrderRequest.UserProfile.DefaultCustomer : null;

            if (userDefault != null)
            {
                this.SetCustomer(customerOrder, userDefault.ParentCustomer, userDefault);
            }

            return !(userDefault == null);
        }

        /// <summary>
        /// A bill-to match alone is not enough. It fails unless the ship-to provider also returns a
        /// default ship-to for that customer.
        /// </summary>
        protected virtual bool MappedBillTo(CustomerOrder customerOrder, PunchOutOrderRequest punchOutOrderRequest)
        {
            var customerUserProfileMap = this.GetCustomerUserProfileMap(punchOutOrderRequest.BillToAddressId, punchOutOrderRequest.UserProfile);

            if (customerUserProfileMap == null)
            {
                return false;
            }

            var defaultShipTo = this.DefaultShipToProvider.GetDefaultShipTo(this.ContextProvider.CurrentWebSite, punchOutOrderRequest.UserProfile, customerUserProfileMap.Customer, true);

            if (defaultShipTo != null)
            {
                this.SetCustomer(customerOrder, customerUserProfileMap.Customer, defaultShipTo);
            }

            return !(defaultShipTo == null);
        }

        protected virtual PunchOutCustomerUserProfileMap GetCustomerUserProfileMap(string addressId, UserProfile userProfile)
        {
            // A null or empty address id never matches a mapping, so the map table is not queried.
            if (string.IsNullOrEmpty(addressId))
            {
                return null;
            }

            PunchOutCustomerUserProfileMap customerUserProfileMap = null;

            customerUserProfileMap = this.UnitOfWork.GetRepository<PunchOutCustomerUserProfileMap>()
                .GetTable()
                .FirstOrDefault(x => x.UserProfile.Id == userProfile.Id && x.AddressId == addressId);
            return customerUserProfileMap;
        }

        /// <summary>
        /// This succeeds when some stored session references this order, for example an order
        /// reused from an existing session.
        /// </summary>
        protected virtual bool MappedFromPunchOutSession(CustomerOrder customerOrder)
        {
            return !(this.UnitOfWork.GetRepository<PunchOutSession>().GetTable().FirstOrDefault(pos => pos.CustomerOrder == customerOrder) == null);
        }

        protected virtual bool MappedFromDefault(CustomerOrder customerOrder)
        {
            // This returns the opposite of the session lookup. Where ProcessCustomer reaches it,
            // that lookup has just failed, so it yields true.
            return !this.MappedFromPunchOutSession(customerOrder);
        }

        /// <summary>
        /// ShipVia is always replaced with the one whose ErpShipCode equals the bill-to's ShipCode.
        /// If none matches, it becomes null.
        /// </summary>
        protected virtual void SetCustomer(CustomerOrder customerOrder, Customer billTo, Customer shipTo)
        {
            customerOrder.Customer = billTo;
            customerOrder.ShipTo = shipTo;
            customerOrder.ShipVia = this.UnitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(x => x.ErpShipCode == billTo.ShipCode);
        }

        protected virtual void ProcessOrderRequestLine(CustomerOrder customerOrder, PunchOutOrderRequestItemOut requestLine)
        {
            // The product is resolved before the unit of measure and the price, because both
            // depend on it. The line is added to the order before final validation, so the
            // validator sees it attached.
            var orderLine = CustomerOrderFactory.CreateOrderLine(requestLine);

            var result = ProductFinder.FindProduct(customerOrder, requestLine);
            orderLine.Product = result.Product;

            orderLine.UnitOfMeasure = PunchOutOrderRequestDataValidator.ValidateUnitOfMeasure(requestLine, orderLine, result);

            ProcessProductNotFound(orderLine, requestLine);

            ProcessOrderRequestLinePrice(customerOrder, orderLine, requestLine);

            customerOrder.AddOrderLine(orderLine);

            PunchOutOrderRequestDataValidator.Validate(requestLine, orderLine, result);

            requestLine.OrderLine = orderLine;
        }

        protected virtual void ProcessProductNotFound(OrderLine orderLine, PunchOutOrderRequestItemOut requestLine)
        {
            // Only lines resolved to the configured not-on-file product get notes. Those lines
            // take their description from the request, since the placeholder product does not
            // describe the item.
            var notOnFileProductName = UnitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("Punchout_NotOnFileProductName");
            if (orderLine.Product.ERPNumber != notOnFileProductName)
            {
                return;
            }

            // Each present identifier becomes one "Name: value" line in the notes. For example, a
            // supplier part "A1" and UPC "012" give "SupplierPartId: A1" and "UPC: 012" on
            // separate lines.
            var notes = string.Empty;

            if (!string.IsNullOrEmpty(requestLine.SupplierPartId))
            {
                notes = !string.IsNullOrEmpty(notes) ? notes + Environment.NewLine : "";
                notes = notes + "SupplierPartId: " + requestLine.SupplierPartId;
            }

            if (!string.IsNullOrEmpty(requestLine.ManufacturerPartId))
            {
                notes = !string.IsNullOrEmpty(notes) ? notes + Environment.NewLine : "";
                notes = notes + "ManufacturerPartId: " + requestLine.ManufacturerPartId;
            }

            if (!string.IsNullOrEmpty(requestLine.ManufacturerName))
            {
                notes = !string.IsNullOrEmpty(notes) ? notes + Environment.NewLine : "";
                notes = notes + "ManufacturerName: " + requestLine.ManufacturerName;
            }

            var extrinsicBuyerId = requestLine.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("BuyerId", StringComparison.OrdinalIgnoreCase));
            if (extrinsicBuyerId != null && !string.IsNullOrEmpty(extrinsicBuyerId.Value))
            {
                notes = !string.IsNullOrEmpty(notes) ? notes + Environment.NewLine : "";
                notes = notes + "BuyerId: " + extrinsicBuyerId.Value;
            }

            var extrinsicUpc = requestLine.PunchOutOrderRequestItemOutExtrinsics.FirstOrDefault(o => o.Name.Equals("UPC", StringComparison.OrdinalIgnoreCase));
            if (extrinsicUpc != null && !string.IsNullOrEmpty(extrinsicUpc.Value))
            {
                notes = !string.IsNullOrEmpty(notes) ? notes + Environment.NewLine : "";
                notes = notes + "UPC: " + extrinsicUpc.Value;
            }

            orderLine.Notes = notes;
            orderLine.Description = requestLine.Description;
        }

        protected virtual void ProcessOrderRequestLinePrice(CustomerOrder customerOrder, OrderLine orderLine, PunchOutOrderRequestItemOut requestLine)
        {
            decimal punchOutRequestUnitPrice;
            // An unparseable unit price fails the whole request, even when the catalog price would
            // be used. Parsing uses the current culture.
            if (!decimal.TryParse(requestLine.UnitPrice, out punchOutRequestUnitPrice))
            {
                throw new ArgumentException(string.Format("Order line unit price is not in a valid decimal format. Unit price: {0}", requestLine.UnitPrice));
            }

            var notOnFileProductName = UnitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("Punchout_NotOnFileProductName");
            // The buyer's price is taken as is when prices are accepted or the product is not on
            // file. The regular price still comes from the product's list price.
            if (OrderRequestLineAcceptPriceProvided(customerOrder) || orderLine.Product.ERPNumber == notOnFileProductName)
            {
                orderLine.ActualPrice = punchOutRequestUnitPrice;
                orderLine.RegularPrice = orderLine.Product.BasicListPrice;
                return;
            }

            var warehouseName = this.GetDefaultWarehouseNameForCustomerOrder(customerOrder);
            var pricingService = PricingServiceFactory.GetPricingService(ContextProvider, customerOrder);
            var pricingParameters = new PricingServiceParameter(ContextProvider, UnitOfWork)
            {
                BillTo = customerOrder.Customer,
                ShipTo = customerOrder.ShipTo,
                Warehouse = warehouseName,
                CurrencyCode = customerOrder.Currency.CurrencyCode,
                Product = orderLine.Product,
                QtyOrdered = orderLine.QtyOrdered,
                UnitOfMeasure = orderLine.UnitOfMeasure
            };

            var pricingServiceResult = pricingService.CalculatePrice(pricingParameters);

            // A differing submitted price is kept as a line property for reference. A submitted
            // 9.50 against a calculated 10.00 stores "9.50" in invariant culture. Zero or negative
            // submitted prices are never recorded.
            if (pricingServiceResult.ActualPrice != punchOutRequestUnitPrice && punchOutRequestUnitPrice > 0)
            {
                var punchoutProperty = new OrderLineProperty { Name = "Unit Price Submitted", Value = punchOutRequestUnitPrice.ToString(CultureInfo.InvariantCulture) };
                orderLine.AddOrderLineProperty(punchoutProperty);
            }

            // Without accepted prices, the pricing service's result always wins over the submitted
            // price.
            orderLine.ActualPrice = pricingServiceResult.ActualPrice;
            orderLine.RegularPrice = pricingServiceResult.RegularPrice;
        }

        /// <summary>
        /// The site setting is the default. A user profile property overrides it only when it is
        /// exactly "true" or "false" in any case, and any other value falls back to the setting.
        /// </summary>
        protected virtual bool OrderRequestLineAcceptPriceProvided(CustomerOrder customerOrder)
        {
            var applicationSettingsRepository = this.UnitOfWork.GetTypedRepository<IApplicationSettingRepository>();

            bool acceptPriceProvided = applicationSettingsRepository.GetOrCreateByName<bool>("Punchout_DefaultAcceptPriceProvided");

            var userProfileAcceptPriceProvidedProperty = customerOrder.UserProfile.UserProfileProperties.FirstOrDefault(o => o.Name.EqualsIgnoreCase("Punchout_AcceptPriceProvided"));
            if (userProfileAcceptPriceProvidedProperty != null)
            {
                if (userProfileAcceptPriceProvidedProperty.Value.Equals("true", StringComparison.OrdinalIgnoreCase)
                    || userProfileAcceptPriceProvidedProperty.Value.Equals("false", StringComparison.OrdinalIgnoreCase))
                {
                    acceptPriceProvided = userProfileAcceptPriceProvidedProperty.Value.Equals("true", StringComparison.OrdinalIgnoreCase);
                }
            }

            return acceptPriceProvided;
        }

        protected virtual string GetDefaultWarehouseNameForCustomerOrder(CustomerOrder customerOrder)
        {
            // The warehouse is taken from the first one set, in this order: order, ship-to,
            // bill-to, then the site's default warehouse that is not yet deactivated. A null
            // DeactivateOn counts as never deactivated.
            var defaultWarehouse = customerOrder.DefaultWarehouse
                                   ?? customerOrder.ShipTo.DefaultWarehouse
                                   ?? customerOrder.Customer.DefaultWarehouse
                                   ?? this.UnitOfWork.GetRepository<Warehouse>().GetTable().FirstOrDefault(o => o.IsDefaultWarehouse && (o.DeactivateOn ?? DateTime.MaxValue) > DateTimeProvider.Current.Now);

            if (defaultWarehouse == null)
            {
                // With no warehouse at any level, pricing cannot run and the request fails.
                throw new ArgumentException("No default warehouse found for customer order, shipping customer, billing customer, or website.");
            }

            return defaultWarehouse.Name;
        }
    }
}
