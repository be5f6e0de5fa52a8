/*
 * Key names for per-request context values: bill-to and ship-to, language, currency, device type,
 * persona, remembered user, impersonation, fulfillment method, pick-up warehouse and navigation
 * mode. They are compile-time constants, so any assembly that references one embeds the string and
 * must be rebuilt when a value changes.
 */
namespace Jalnotec.Core.WebApi
{
    public class ContextKey
    {
        public const string SignatureKey = "BillToIdShipToId";
        public const string BillToIdKey = "CurrentBillToId";
        public const string ShipToIdKey = "CurrentShipToId";
        public const string LanguageCodeKey = "SetContextLanguageCode";
        public const string LanguageIdKey = "CurrentLanguageId";
        public const string CurrencyCodeKey = "SetContextCurrencyCode";
        public const string CurrencyIdKey = "CurrentCurrencyId";
        public const string DeviceTypeKey = "SetContextDeviceType";
        public const string PersonaKey = "SetContextPersona";
        public const string PersonaIdsKey = "SetContextPersonaIds";
        public const string RememberedUserKey = "SetRememberedUserId";
        public const string ImpersonateUserIdKey = "ImpersonateUserId";
        public const string ImpersonateWebsiteIdKey = "ImpersonateWebsiteId";
        public const string ImpersonateSignatureKey = "ImpersonateSignature";
        public const string ImpersonateByKey = "ImpersonateBy";
        public const string FulfillmentMethodKey = "CurrentFulfillmentMethod";
        public const string PickUpWarehouseIdKey = "CurrentPickUpWarehouseId";
        public const string NavigationModeKey = "NavigationMode";
    }
}
