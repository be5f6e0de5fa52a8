/*
 * String keys for context values: bill-to and ship-to ids, language, currency, device type,
 * persona, remembered user and impersonation data. Because they are const, each value is copied
 * into callers' compiled code, so changing one means rebuilding every assembly that uses it.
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

        public const string PersonaIdKey = "SetContextPersonaId";

        public const string RememberedUserKey = "SetRememberedUserId";

        public const string ImpersonateUserIdKey = "ImpersonateUserId";

        public const string ImpersonateWebsiteIdKey = "ImpersonateWebsiteId";

        public const string ImpersonateSignatureKey = "ImpersonateSignature";

        public const string ImpersonateByKey = "ImpersonateBy";
    }
}
