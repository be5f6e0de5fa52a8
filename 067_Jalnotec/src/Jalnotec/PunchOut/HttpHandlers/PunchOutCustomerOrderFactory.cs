/*
 * Builds punchout customer orders and their order lines. Both CreateCustomerOrder overloads start
 * from CreateBaseCustomerOrder, which fills in the placing user, the website, a random order
 * number, a status and the website's default currency Id. The session overload then assigns
 * bill-to and ship-to customers, either from a PunchOutCustomerUserProfileMap matching the
 * session's ship-to address or from the user's defaults, and returns the order unsaved. The
 * order-request overload assigns default customers only when a user profile Id is present, links
 * the request to the order, then inserts and saves it. CreateOrderLine turns an item-out's text
 * fields into a new OrderLine.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.PunchOut.HttpHandlers
{
	public class PunchOutCustomerOrderFactory : IPunchOutCustomerOrderFactory, IDependency
	{
		protected readonly IArgumentContract ArgumentContract;
		protected readonly IUnitOfWork UnitOfWork;
		protected readonly IDependencyLocator ServiceLocator;
		protected readonly IOrderLineUtilities OrderLineUtilities;
		
		public PunchOutCustomerOrderFactory(IArgumentContract argumentContract, IUnitOfWorkFactory unitOfWorkFactory, IDependencyLocator serviceLocator, IOrderLineUtilities orderLineUtilities)
		{
			ArgumentContract = argumentContract;
			// The chained checks throw ArgumentNullException before GetUnitOfWork is called on the
			// factory.
			ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory").AssertNotNull(serviceLocator, "serviceLocator");

			UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			ServiceLocator = serviceLocator;
			OrderLineUtilities = orderLineUtilities;
		}

		public virtual CustomerOrder CreateCustomerOrder(UserProfile userProfile, Website website, PunchOutSession punchOutSession)
		{
			var customerOrder = CreateBaseCustomerOrder(userProfile, website);

			// The map row must match both the user and the session's ship-to address. Without such
			// a row, the user's default bill-to and ship-to are used.
			var shipTo = UnitOfWork.GetRepository<PunchOutCustomerUserProfileMap>().GetTable().FirstOrDefault(x => x.UserProfileId == userProfile.Id && x.AddressId == punchOutSession.ShipToAddressId);
			if (shipTo != null)
			{
				return CustomerAssignmentFromPunchOutCustomerUserMap(punchOutSession, customerOrder, shipTo);
			}

			return CustomerAssignmentFromUserProfile(userProfile, customerOrder);
		}

		public virtual CustomerOrder CreateCustomerOrder(Jalnotec.Data.Entities.Dtos.Interfaces.IWebsite website, PunchOutOrderRequest punchOutOrderRequest)
		{
			var customerOrder = CreateBaseCustomerOrder(punchOutOrderRequest.UserProfile, website);
			// Replaces the "PunchOut" status set in CreateBaseCustomerOrder.
			customerOrder.Status = "PunchOutOrderRequest";

			// Without a user profile Id, the order gets no customer or ship-to. Here only the Ids
			// are set, not the Customer and ShipTo navigation properties.
			if (punchOutOrderRequest.UserProfileId.HasValue)
			{
				var billTo = UnitOfWork.GetTypedRepository<ICustomerRepository>().GetDefaultBillTo(website, punchOutOrderRequest.UserProfileId.Value);
				customerOrder.CustomerId = billTo.Id;

				var shipTo = UnitOfWork.GetTypedRepository<ICustomerRepository>().GetDefaultShipTo(billTo, punchOutOrderRequest.UserProfileId.Value, website.Id);
				customerOrder.ShipToId = shipTo.Id;
			}

			// The request is linked by the order's Id as Create produced it, before the insert and
			// save.
			punchOutOrderRequest.CustomerOrderId = customerOrder.Id;

			UnitOfWork.GetRepository<CustomerOrder>().Insert(customerOrder);
			UnitOfWork.Save();

			return customerOrder;
		}

		public virtual OrderLine CreateOrderLine(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut)
		{
			var orderLine = UnitOfWork.GetRepository<OrderLine>().Create();

			decimal qtyOrdered;
			// decimal.TryParse uses the current culture, so "2.5" parses as 2.5 only where '.' is
			// the decimal separator. Any quantity that fails to parse aborts the line with
			// ArgumentException.
			if (!decimal.TryParse(punchOutOrderRequestItemOut.Quantity, out qtyOrdered))
			{
                throw new ArgumentException($"Order line quantity is not in a valid decimal format. Quantity: {punchOutOrderRequestItemOut.Quantity}");
			}

			OrderLineUtilities.SetQtyOrdered(orderLine, qtyOrdered);

			int line;
			// The line number must be integer text; "3.0", for example, is rejected.
			if (!int.TryParse(punchOutOrderRequestItemOut.LineNumber, out line))
			{
                throw new ArgumentException($"Order line line number is not in a valid integer format. Line number: {punchOutOrderRequestItemOut.LineNumber}");
			}

			orderLine.Line = line;
			orderLine.Description = punchOutOrderRequestItemOut.Description;
			orderLine.Notes = punchOutOrderRequestItemOut.Comments;

			DateTime wantByDate;
			// A blank or unparseable requested delivery date is ignored and leaves DueDate as
			// Create set it. RoundtripKind keeps a trailing Z or offset as the resulting DateTime
			// kind.
			if (!punchOutOrderRequestItemOut.RequestedDeliveryDate.IsBlank() && DateTime.TryParse(punchOutOrderRequestItemOut.RequestedDeliveryDate, null, System.Globalization.DateTimeStyles.RoundtripKind, out wantByDate))
			{
				orderLine.DueDate = wantByDate;
			}

			return orderLine;
		}

		protected CustomerOrder CustomerAssignmentFromPunchOutCustomerUserMap(PunchOutSession punchOutSession, CustomerOrder customerOrder, PunchOutCustomerUserProfileMap shipTo)
		{
			Customer billTo = null;
			// When the mapped customer has a parent, the parent becomes the bill-to and the mapped
			// customer the ship-to. Otherwise the mapped customer serves as both.
			if (shipTo.Customer.ParentId.HasValue)
			{
				billTo = UnitOfWork.GetRepository<Customer>().Get(shipTo.Customer.ParentId.Value);
			}

			var parent = billTo ?? shipTo.Customer;

			customerOrder.Customer = parent;
			customerOrder.CustomerId = parent.Id;
			customerOrder.ShipTo = shipTo.Customer;
			customerOrder.ShipToId = shipTo.CustomerId;
			// Ship via is matched on the bill-to customer's ERP ship code. With no match, ShipVia
			// is null and ShipViaId is left unset.
			customerOrder.ShipVia = UnitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(x => x.ErpShipCode == parent.ShipCode);

			if (customerOrder.ShipVia != null)
			{
				customerOrder.ShipViaId = customerOrder.ShipVia.Id;
			}

			if (punchOutSession != null)
			{
				// The flag is set on the session object only; this method does not save it.
				punchOutSession.ShipAddressIdResolved = true;
			}

			return customerOrder;
		}

		/// <summary>
		/// Fills the currency only when the order has none and keeps any existing one. In that case
		/// currency must not be null, because its Id is read.
		/// </summary>
		protected virtual void SetCustomerOrderCurrency(CustomerOrder customerOrder, Currency currency)
		{
			if (customerOrder.Currency == null)
			{
				customerOrder.Currency = currency;
				customerOrder.CurrencyId = currency.Id;
			}
		}

		protected CustomerOrder CustomerAssignmentFromUserProfile(UserProfile userProfile, CustomerOrder customerOrder)
		{
			// The website comes from the ambient SiteContext, not from the caller's website
			// argument.
			var website = SiteContext.Current.WebsiteDto;

			var billToCustomer = UnitOfWork.GetTypedRepository<ICustomerRepository>().GetDefaultBillTo(website, userProfile.Id);
			customerOrder.Customer = billToCustomer;
			customerOrder.CustomerId = billToCustomer.Id;
			customerOrder.ShipTo = UnitOfWork.GetTypedRepository<ICustomerRepository>().GetDefaultShipTo(billToCustomer, userProfile.Id, website.Id);
			customerOrder.ShipToId = customerOrder.ShipTo.Id;
			customerOrder.ShipVia = UnitOfWork.GetRepository<ShipVia>().GetTable().FirstOrDefault(x => x.ErpShipCode == billToCustomer.ShipCode);

			if (customerOrder.ShipVia != null)
			{
				customerOrder.ShipViaId = customerOrder.ShipVia.Id;
			}

			return customerOrder;
		}

		protected CustomerOrder CreateBaseCustomerOrder(UserProfile userProfile, Jalnotec.Data.Entities.Dtos.Interfaces.IWebsite website)
		{
			var customerOrder = UnitOfWork.GetRepository<CustomerOrder>().Create();
			customerOrder.PlacedByUserProfile = userProfile;
			customerOrder.PlacedByUserProfileId = userProfile.Id;
			customerOrder.PlacedByUserName = userProfile.UserName;
			customerOrder.InitiatedByUserProfile = userProfile;
			customerOrder.InitiatedByUserProfileId = userProfile.Id;
			customerOrder.Website = UnitOfWork.GetRepository<Website>().Get(website.Id);
			customerOrder.WebsiteId = website.Id;
			// A new GUID string gives each order a unique number.
			customerOrder.OrderNumber = Guid.NewGuid().ToString();
			customerOrder.Status = "PunchOut";

			// Only CurrencyId is set, and the Currency navigation property is left as Create
			// produced it. A website without a default currency throws here when Id is read, and
			// ConversionRate is fixed at 1.
			var currency = UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(website.Id);
			customerOrder.CurrencyId = currency.Id;
			customerOrder.ConversionRate = 1;

			return customerOrder;
		}
	}
}
