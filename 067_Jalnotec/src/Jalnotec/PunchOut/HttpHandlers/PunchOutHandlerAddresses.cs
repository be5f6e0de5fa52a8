/*
 * Supplies the fixed relative addresses of the punchout endpoints and chooses the page a punchout
 * user lands on first. GetPunchOutSessionHomePage reads the current session from the session
 * provider and the customer data from SiteContext.Current. Inspect and edit sessions go to the
 * cart address, and sessions whose ship address is already resolved go to the bill-to's landing
 * page. Users who can pick from more than one bill-to or ship-to go to the customer assignment
 * page, and everyone else goes to the bill-to's landing page. The unit of work is taken once from
 * the factory in the constructor and reused for every customer repository query.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
	using System;
	using System.Linq;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.PunchOut.HttpHandlers.Interfaces;

	public class PunchOutHandlerAddresses : IPunchOutHandlerAddresses, IDependency
	{
		protected readonly IArgumentContract ArgumentContract;
		protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
		protected readonly IUnitOfWork UnitOfWork;

		public PunchOutHandlerAddresses(IArgumentContract argumentContract, IUnitOfWorkFactory unitOfWorkFactory, ICurrentPunchOutSessionProvider currentPunchoutSessionProvider)
		{
			// ArgumentContract must be assigned first because it performs the null checks below;
			// the argumentContract parameter itself is not checked.
			ArgumentContract = argumentContract;

			ArgumentContract
				.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory")
				.AssertNotNull(currentPunchoutSessionProvider, "currentPunchoutSessionProvider");

			UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			CurrentPunchOutSessionProvider = currentPunchoutSessionProvider;
		}

		public virtual string SetupRequestAddress
		{
			get { return "/Punchout/punchoutsetuprequest.isch"; }
		}

		public virtual string SessionRequestAddress
		{
			get { return "/Punchout/punchoutsessionrequest.isch"; }
		}

		public virtual string SubmitPoRequisitionAddress
		{
			get { return "/Punchout/punchoutsubmitporequisition.isch"; }
		}

		public string CancelPunchOutSessionAddress
		{
			// Not virtual, but built on the virtual SubmitPoRequisitionAddress, so overriding that
			// also moves this, e.g. "/Punchout/punchoutsubmitporequisition.isch?operation=Cancel".
			get { return this.SubmitPoRequisitionAddress + "?operation=Cancel"; }
		}

		public virtual string OrderRequestAddress
		{
			get { return "/Punchout/punchoutorderrequest.isch"; }
		}

		public virtual string InspectAndEditAddress
		{
			get { return "/Cart"; }
		}

		public virtual string ProfileTransactionAddress
		{
			get { return "/Punchout/punchoutprofiletransactionrequest.isch"; }
		}

		public virtual string CustomerAssignment
		{
			get { return "/MyAccount/ChangeCustomer"; }
		}

		public virtual string GetPunchOutSessionHomePage()
		{
			var punchOutSession = this.CurrentPunchOutSessionProvider.GetCurrentPunchOutSession();

			if (punchOutSession != null)
			{
				// The session stores its mode as a string, so it is compared with the enum names
				// through ToString; the comparison is exact and case-sensitive.
				if (punchOutSession.PunchOutSessionMode == PunchOutSessionMode.Edit.ToString() || punchOutSession.PunchOutSessionMode == PunchOutSessionMode.Inspect.ToString())
				{
					return this.InspectAndEditAddress;
				}
			}

			// A resolved ship address means no customer choice is left to make, so the user skips
			// the assignment page.
			if (punchOutSession != null && punchOutSession.ShipAddressIdResolved)
			{
				return this.ReturnPath(SiteContext.Current.BillTo);
			}

			var userProfileDto = SiteContext.Current.UserProfileDto;
			var websiteDto = SiteContext.Current.WebsiteDto;
			var defaultBillTo = this.UnitOfWork.GetTypedRepository<ICustomerRepository>().GetDefaultBillTo(websiteDto, userProfileDto.Id);
			// The assignment page is shown when the user has more than one bill-to, or the default
			// bill-to has more than one ship-to; with exactly one of each, the user falls through
			// to the landing page.
			if (this.UnitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableBillToCount(websiteDto, userProfileDto) > 1 || this.UnitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(defaultBillTo, userProfileDto.Id, websiteDto.Id).Count() > 1)
			{
				return this.CustomerAssignment;
			}

			return this.ReturnPath(SiteContext.Current.BillTo);
		}

		protected virtual string ReturnPath(Customer customer)
		{
			// A blank custom landing page falls back to the site root "/".
			if (customer.CustomLandingPage.IsBlank())
			{
				return "/";
			}

			return customer.CustomLandingPage;
		}
	}
}
