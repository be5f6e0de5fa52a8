/*
 * Carries session state between the web API and its clients. That state covers whether the user is
 * signed in, who the user is and in which roles, and the credential fields used for sign-in,
 * password reset and account activation. It also holds the chosen bill-to and ship-to customers,
 * language and currency, persona, and cart, fulfillment and menu flags. It has no behaviour of its
 * own; every member is a plain settable property.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
using System;

    using System.Collections.Generic;
	
    public class SessionModel : BaseModel
    {
        public bool IsAuthenticated { get; set; }

        /// <summary>
        /// Nullable, so a client can tell an unset value from false; DashboardIsHomepage works the
        /// same way.
        /// </summary>
        public bool? HasRfqUpdates { get; set; }

        public string UserName { get; set; }

        public Guid? UserProfileId { get; set; }

        public string UserLabel { get; set; }

        public string UserRoles { get; set; }

        public string UserRolesTranslated { get; set; }

        public string Email { get; set; }

        public string Password { get; set; }

        public string NewPassword { get; set; }

        public bool ResetPassword { get; set; }

        public bool ActivateAccount { get; set; }

        public string ResetToken { get; set; }

        public bool DisplayChangeCustomerLink { get; set; }

        public bool RedirectToChangeCustomerPageOnSignIn { get; set; }

        public BillToModel BillTo { get; set; }

        public ShipToModel ShipTo { get; set; }

        public LanguageModel Language { get; set; }

        public CurrencyModel Currency { get; set; }

        public string DeviceType { get; set; }

        public string Persona { get; set; }

        /// <summary>
        /// Persona holds a single string while Personas holds the full set of persona models.
        /// </summary>
        public ICollection<PersonaModel> Personas { get; set; }

        public bool? DashboardIsHomepage { get; set; }

        public bool IsSalesPerson { get; set; }
        
        public string CustomLandingPage { get; set; }

        public bool HasDefaultCustomer { get; set; }

        /// <summary>
        /// RememberMe and KeepMeSignedIn share their names with the two non-empty choices of the
        /// UserRetentionStrategy setting.
        /// </summary>
        public bool RememberMe { get; set; }

        public bool KeepMeSignedIn { get; set; }

        public bool IsRestrictedProductRemovedFromCart { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public bool CustomerWasUpdated { get; set; }

        public bool IsGuest { get; set; }

        public bool IsRestrictedProductExistInCart { get; set; }

        public virtual WarehouseModel PickUpWarehouse { get; set; }

        public string FulfillmentMethod { get; set; }

        public string CartReminderUnsubscribeToken { get; set; }

        public string CartReminderUnsubscribeEmail { get; set; }

        public bool DisplayMyAccountMenu { get; set; }

        public bool DisplayPricingAndInventory { get; set; }
    }
}
