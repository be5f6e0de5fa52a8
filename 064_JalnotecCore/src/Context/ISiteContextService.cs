/*
 * Gets or replaces the current site context, and changes its parts one at a time: customers,
 * language, currency, device, personas, remembered user, pick-up warehouse and fulfillment method.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;

namespace Jalnotec.Core.Context
{
    public interface ISiteContextService : IDependency
    {
        ISiteContext GetSiteContext();

        void SetSiteContext(ISiteContext siteContext);

        void SetBillTo(Guid? billToId);

        void SetShipTo(Guid? shipToId);

        void SetLanguage(Guid? languageId = null);

        void SetCurrency(Guid? currencyId = null);

        void SetDeviceType(DeviceType deviceType);

        /// <summary>
        /// runRulesEngine defaults to false, so callers must pass true to request it.
        /// </summary>
        void SetPersona(Guid? personaId, bool runRulesEngine = false);

        void SetPersonas(List<Guid> personaIds, bool runRulesEngine = false);

        void ForcePersona(Guid personaId);

        void SetRememberedUserProfile(SetRememberedUserProfileParameter parameter);

        void SetPickUpWarehouse(Guid? warehouseId);

        void SetFulfillmentMethod(string fulfillmentMethod);
    }
}
