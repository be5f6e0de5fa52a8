/*
 * Supplies the relative paths of the punchout endpoints and chooses where a user lands when a
 * punchout session starts. Most address properties are virtual constants, and the cancel address
 * is built from the submit requisition address. GetPunchOutSessionHomePage reads the current
 * session and the context. Requisition and shared catalog sessions go to the cart, and a session
 * with a resolved ship address goes to the customer's landing page. Otherwise the user is sent to
 * customer assignment when more than one customer or ship-to is available, or to the landing page
 * when not.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutHandlerAddresses : IPunchOutHandlerAddresses, IDependency
    {
        protected readonly IArgumentContract ArgumentContract;
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        protected readonly IDefaultCustomerProvider DefaultCustomerProvider;
        protected readonly IDefaultShipToProvider DefaultShipToProvider;
        protected readonly IContextProvider ContextProvider;

        public PunchOutHandlerAddresses(IArgumentContract argumentContract, IDefaultCustomerProvider defaultCustomerProvider, IDefaultShipToProvider defaultShipToProvider, IContextProvider contextProvider, ICurrentPunchOutSessionProvider currentPunchoutSessionProvider)
        {
            this.ArgumentContract = argumentContract;
            // The argument contract is stored first because it performs the null checks, and each
            // AssertNotNull returns it so the checks chain.
            this.ArgumentContract.AssertNotNull(defaultCustomerProvider, "defaultCustomerProvider")
                                 .AssertNotNull(defaultShipToProvider, "defaultShipToProvider")
                                 .AssertNotNull(contextProvider, "contextProvider")
                                 .AssertNotNull(currentPunchoutSessionProvider, "currentPunchoutSessionProvider");

            this.DefaultCustomerProvider = defaultCustomerProvider;
            this.DefaultShipToProvider = defaultShipToProvider;
            this.ContextProvider = contextProvider;
            this.CurrentPunchOutSessionProvider = currentPunchoutSessionProvider;
        }

        public virtual string SetupRequestAddress
        {
            get
            {
                return "/Punchout/punchoutsetuprequest.isch";
            }
        }

        public virtual string SessionRequestAddress
        {
            get
            {
                return "/Punchout/punchoutsessionrequest.isch";
            }
        }

        public virtual string SubmitPoRequisitionAddress
        {
            get
            {
                return "/Punchout/punchoutsubmitporequisition.isch";
            }
        }

        public string CancelPunchOutSessionAddress
        {
            get
            {
                // Not virtual, but it follows any override of SubmitPoRequisitionAddress; with the
                // default it yields "/Punchout/punchoutsubmitporequisition.isch?operation=Cancel".
                return this.SubmitPoRequisitionAddress + "?operation=Cancel";
            }
        }

        public virtual string OrderRequestAddress
        {
            get
            {
                return "/Punchout/punchoutorderrequest.isch";
            }
        }

        public virtual string InspectAndEditAddress
        {
            get
            {
                return "/Cart";
            }
        }

        public virtual string ProfileTransactionAddress
        {
            get
            {
                return "/Punchout/punchoutprofiletransactionrequest.isch";
            }
        }

        public virtual string CustomerAssignment
        {
            get
            {
                return "/MyAccount/ChangeCustomer";
            }
        }

        public virtual string GetPunchOutSessionHomePage()
        {
            var punchOutSession = this.CurrentPunchOutSessionProvider.GetCurrentPunchOutSession();

            if (punchOutSession != null)
            {
                // Checked before the ship address, so these two modes always return the cart path
                // even when several customers are available.
                if (punchOutSession.PunchOutSessionMode == PunchOutSessionMode.SubmitPoRequisition || punchOutSession.PunchOutSessionMode == PunchOutSessionMode.SharedCatalog)
                {
                    return this.InspectAndEditAddress;
                }
            }

            if (punchOutSession != null && punchOutSession.ShipAddressIdResolved)
            {
                return this.ReturnPath(this.ContextProvider.CurrentCustomer);
            }

            var currentUserProfile = this.ContextProvider.CurrentUserProfile;
            var currentWebSite = this.ContextProvider.CurrentWebSite;
            var defaultCustomer = this.DefaultCustomerProvider.GetDefaultCustomer(currentWebSite, currentUserProfile);

            // Either count above 1 means the user has a choice to make; for example one customer
            // with two ship-tos gives counts of 1 and 2, so the assignment page is returned.
            if (this.DefaultCustomerProvider.GetAvailableCustomerCount(currentWebSite, currentUserProfile) > 1 || this.DefaultShipToProvider.GetAvailableShipToCount(currentWebSite, currentUserProfile, defaultCustomer, true) > 1)
            {
                return this.CustomerAssignment;
            }

            // Both counts are 0 or 1 here, and the landing page comes from the context's current
            // customer, not from defaultCustomer.
            return this.ReturnPath(this.ContextProvider.CurrentCustomer);
        }

        protected virtual string ReturnPath(Customer customer)
        {
            // A null or empty custom landing page falls back to the site root; customer must not
            // be null because it is dereferenced.
            if (string.IsNullOrEmpty(customer.CustomLandingPage))
            {
                return "/";
            }

            return customer.CustomLandingPage;
        }
    }
}
