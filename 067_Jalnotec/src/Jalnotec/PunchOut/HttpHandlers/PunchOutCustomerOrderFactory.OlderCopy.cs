/*
 * Builds PunchOut customer orders and order lines from a user, a website and either a PunchOut
 * session or a PunchOut order request. Both CreateCustomerOrder overloads start from
 * CreateBaseCustomerOrder and then pick the bill-to customer, ship-to and ship via. The session
 * overload takes these from a PunchOutCustomerUserProfileMap matching the user and the session's
 * ship-to address id, and falls back to the default customer and ship-to providers when no map
 * matches. The order-request overload always uses the default providers, links the order to the
 * request and saves it through the shared unit of work. CreateOrderLine turns one request item's
 * string fields into a new, unsaved order line.
 */
using System;
using System.Globalization;
using System.Linq;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace JalnoTec.PunchOut.HttpHandlers
{
    public class PunchOutCustomerOrderFactory : IPunchOutCustomerOrderFactory, IDependency
    {
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IDefaultCustomerProvider DefaultCustomerProvider;
        protected readonly IDefaultShipToProvider DefaultShipToProvider;
        protected readonly IContextProvider ContextProvider;
        protected readonly IServiceLocator ServiceLocator;

        public PunchOutCustomerOrderFactory(
            IArgumentContract argumentContract,
            IUnitOfWork unitOfWork, 
            IDefaultCustomerProvider defaultCustomerProvider,
            IDefaultShipToProvider defaultShipToProvider,
            IServiceLocator serviceLocator,
            IContextProvider contextProvider)
        {
            ArgumentContract = argumentContract;
            // Only these four dependencies go through AssertNotNull; argumentContract is called
            // directly and contextProvider is stored as given.
            ArgumentContract.AssertNotNull(unitOfWork, "unitOfWork").AssertNotNull(defaultCustomerProvider, "customerProvider")
                .AssertNotNull(defaultShipToProvider, "shipToProvider").AssertNotNull(serviceLocator, "serviceLocator");
            UnitOfWork = unitOfWork;
            DefaultCustomerProvider = defaultCustomerProvider;
            DefaultShipToProvider = defaultShipToProvider;
            ServiceLocator = serviceLocator;
            ContextProvider = contextProvider;
        }

        public virtual CustomerOrder CreateCustomerOrder(UserProfile userProfile, WebSite webSite, PunchOutSession punchOutSession)
        {
            var customerOrder = CreateBaseCustomerOrder(userProfile, webSite);
            // A map must match both the user's id and the session's ship-to address id; if several
            // match, the first row the query returns is used.
            var shipTo = UnitOfWork.GetRepository<PunchOutCustomerUserProfileMap>().GetTable()
                .FirstOrDefault(x => x.UserProfile.Id == userProfile.Id && x.AddressId == punchOutSession.ShipToAddressId);
            if (shipTo != null)
            {
                return CustomerAssignmentFromPunchOutCustomerUserMap(punchOutSession, customerOrder, shipTo);
            }
            return CustomerAssignmentFromUserProfile(userProfile, customerOrder);
        }

        public virtual CustomerOrder CreateCustomerOrder(WebSite webSite, PunchOutOrderRequest punchOutOrderRequest)
        {
            var customerOrder = CreateBaseCustomerOrder(punchOutOrderRequest.UserProfile, webSite);

            // Replaces the "PunchOut" status set by CreateBaseCustomerOrder, so orders from this
            // overload can be told apart.
            customerOrder.Status = "PunchOutOrderRequest";

            var billToCustomer = DefaultCustomerProvider.GetDefaultCustomer(webSite, punchOutOrderRequest.UserProfile);
            customerOrder.Customer = billToCustomer;
            customerOrder.ShipTo = DefaultShipToProvider.GetDefaultShipTo(webSite, punchOutOrderRequest.UserProfile, billToCustomer, true);

            // The request is linked to the order before the insert, so the single Save persists
            // the new order with that link in place.
            punchOutOrderRequest.CustomerOrder = customerOrder;
            UnitOfWork.GetRepository<CustomerOrder>().Insert(customerOrder);
            UnitOfWork.Save();

            return customerOrder;
        }

        public virtual OrderLine CreateOrderLine(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut)
        {
            // The line is created but not inserted here; the caller decides what to do with it.
            var orderLine = UnitOfWork.GetRepository<OrderLine>().Create();
            decimal quantity;
            // Parsing uses the current culture; a null, empty or non-numeric quantity throws
            // rather than producing a zero quantity.
            if (!decimal.TryParse(punchOutOrderRequestItemOut.Quantity, out quantity))
            {
                throw new ArgumentException(string.Format("Order line quantity is not in a valid decimal format. Quantity: {0}",
                    punchOutOrderRequestItemOut.Quantity));
            }
            orderLine.QtyOrdered = quantity;
            int lineNumber;
            // Only whole numbers pass: "3" becomes 3, while "3.0" or an empty value throws.
            if (!int.TryParse(punchOutOrderRequestItemOut.LineNumber, out lineNumber))
            {
                throw new ArgumentException(string.Format("Order line line number is not in a valid integer format. Line number: {0}",
                    punchOutOrderRequestItemOut.LineNumber));
            }
            orderLine.Line = lineNumber;
            orderLine.Description = punchOutOrderRequestItemOut.Description;
            orderLine.Notes = punchOutOrderRequestItemOut.Comments;

            DateTime dueDate;
            // A missing or unparsable delivery date is ignored and leaves DueDate untouched;
            // RoundtripKind keeps the kind given in the text, so a value ending in Z stays UTC.
            if (!string.IsNullOrEmpty(punchOutOrderRequestItemOut.RequestedDeliveryDate) &&
                DateTime.TryParse(punchOutOrderRequestItemOut.RequestedDeliveryDate, null, DateTimeStyles.RoundtripKind, out dueDate))
            {
                orderLine.DueDate =  dueDate;
            }

            return orderLine;
        }

        protected CustomerOrder CustomerAssignmentFromPunchOutCustomerUserMap(PunchOutSession punchOutSession, CustomerOrder customerOrder, PunchOutCustomerUserProfileMap shipTo)
        {
            // The base currency is captured first and handed to SetCustomerOrderCurrency after the
            // customer fields are assigned.
            var currency = customerOrder.Currency;
            // The map's customer becomes the ship-to and its parent the bill-to; a customer with
            // no parent fills both roles.
            var parent = shipTo.Customer.ParentCustomer ?? shipTo.Customer;

            customerOrder.Customer = parent;
            customerOrder.ShipTo = shipTo.Customer;
            // Ship via comes from the bill-to customer's ShipCode matched against ErpShipCode, and
            // stays null when nothing matches.
            customerOrder.ShipVia = UnitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(x => x.ErpShipCode == parent.ShipCode);

            if (punchOutSession != null)
            {
                // Records on the session that its ship-to address id resolved to a mapped
                // customer.
                punchOutSession.ShipAddressIdResolved = true;
            }

            SetCustomerOrderCurrency(customerOrder, currency);

            return customerOrder;
        }

        /// <summary>
        /// Fills the currency only when the order has none, so a currency already on the order is
        /// never overwritten.
        /// </summary>
        protected virtual void SetCustomerOrderCurrency(CustomerOrder customerOrder, Currency currency)
        {
            if (customerOrder.Currency == null)
            {
                customerOrder.Currency = currency;
            }
        }

        protected CustomerOrder CustomerAssignmentFromUserProfile(UserProfile userProfile, CustomerOrder customerOrder)
        {
            var currency = customerOrder.Currency;
            // The website comes from the current context, not from the website passed to
            // CreateCustomerOrder.
            var webSite = ContextProvider.CurrentWebSite;

            var billToCustomer = DefaultCustomerProvider.GetDefaultCustomer(webSite, userProfile);
            customerOrder.Customer = billToCustomer;

            customerOrder.ShipTo = DefaultShipToProvider.GetDefaultShipTo(webSite, userProfile, billToCustomer, true);

            customerOrder.ShipVia = UnitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(x => x.ErpShipCode == billToCustomer.ShipCode);

            SetCustomerOrderCurrency(customerOrder, currency);

            return customerOrder;
        }

        protected CustomerOrder CreateBaseCustomerOrder(UserProfile userProfile, WebSite webSite)
        {
            var customerOrder = UnitOfWork.GetRepository<CustomerOrder>().Create();
            customerOrder.UserProfile = userProfile;
            customerOrder.WebSite = webSite;

            // A new GUID string gives each base order a distinct order number.
            customerOrder.OrderNumber = Guid.NewGuid().ToString();
            customerOrder.Status = "PunchOut";
            // The website's default currency wins; the system default is used only when the
            // website has none.
            customerOrder.Currency = Currency.GetWebSiteDefaultCurrency(webSite) ?? Currency.GetSystemDefaultCurrency();
            customerOrder.ConversionRate = 1;

            return customerOrder;
        }
    }
}
