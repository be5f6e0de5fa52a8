/*
 * Reads and replaces the site context and changes its parts: bill-to, ship-to, language, currency,
 * device type, persona and remembered user profile.
 */
namespace Jalnotec.Core.Context.Services
{
    using System;
    using Jalnotec.Core.Context.Services.Parameters;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;

    public interface ISiteContextService : IDependency
    {
        ISiteContext GetSiteContext();

        void SetSiteContext(ISiteContext siteContext);

        void SetBillTo(Guid? billToId);

        void SetShipTo(Guid? shipToId);

        /// <summary>
        /// Language and currency ids are optional and default to null when omitted.
        /// </summary>
        void SetLanguage(Guid? languageId = null);

        void SetCurrency(Guid? currencyId = null);

        void SetDeviceType(DeviceType deviceType);

        /// <summary>
        /// runRulesEngine defaults to false when omitted.
        /// </summary>
        void SetPersona(Guid? personaId, bool runRulesEngine = false);

        void SetRememberedUserProfile(SetRememberedUserProfileParameter parameter);
    }
}
