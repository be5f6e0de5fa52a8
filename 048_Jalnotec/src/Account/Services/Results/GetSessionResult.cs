/*
 * Session view returned by the session service: signed-in user details, display flags, roles,
 * persona, pickup warehouse, device type, and nested bill-to, ship-to, language and currency
 * results. Every member is settable, so the view can be filled piece by piece.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Core.Services;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Websites.Services.Results;
    using System.Collections.Generic;

    /// <summary>
    /// The current session: who is signed in, their customer, language, currency and choices.
    /// </summary>
    public class GetSessionResult : ResultBase
    {
        public bool IsAuthenticated { get; set; }

        public bool RememberMe { get; set; }

        public bool IsAllowedForWebsite { get; set; }

        public UserProfileDto UserProfileDto { get; set; }

        public string UserName { get; set; }

        public string UserLabel { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public bool IsGuest { get; set; }

        public bool IsSalesPerson { get; set; }

        public bool HasDefaultCustomer { get; set; }

        public bool HasRfqUpdates { get; set; }

        public bool DashboardIsHomepage { get; set; }

        public bool DisplayPricingAndInventory { get; set; }

        public bool DisplayChangeCustomerLink { get; set; }

        public bool DisplayMyAccountMenu { get; set; }

        public bool RedirectToChangeCustomerPageOnSignIn { get; set; }

        /// <summary>
        /// Roles come as one string each, raw and translated, not as lists.
        /// </summary>
        public string UserRoles { get; set; }

        public string UserRolesTranslated { get; set; }

        public string CustomLandingPage { get; set; }

        public string FulfillmentMethod { get; set; }

        public DeviceType DeviceType { get; set; }

        public PersonaDto PersonaDto { get; set; }

        /// <summary>
        /// PersonaDto holds one persona and PersonaDtos a collection; nothing here ties the one to
        /// the other.
        /// </summary>
        public ICollection<PersonaDto> PersonaDtos { get; set; }

        public WarehouseDto PickUpWarehouse { get; set; }

        /// <summary>
        /// The same flag appears on AddSessionResult and UpdateSessionResult.
        /// </summary>
        public bool IsRestrictedProductExistInCart { get; set; }

        /// <summary>
        /// Bill-to and ship-to results start as new objects, so they are never null unless set to
        /// null; the language and currency results start out null.
        /// </summary>
        public GetBillToResult GetBillToResult { get; set; } = new GetBillToResult();

        public GetShipToResult GetShipToResult { get; set; } = new GetShipToResult();

        public GetLanguageResult GetLanguageResult { get; set; }

        public GetCurrencyResult GetCurrencyResult { get; set; }
    }
}
