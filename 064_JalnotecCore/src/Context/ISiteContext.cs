/*
 * A view of the current storefront request: the website, microsite, user, bill-to and ship-to
 * customers, language, currency, warehouses, device type and personas. Each obsolete entity
 * property has a Dto counterpart to use instead. FulfillmentMethod is the only member that can be
 * set through this interface.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Core.Context
{
    public interface ISiteContext
    {
        [System.Obsolete("Use ISiteContext.WebsiteDto")]
        Website Website { get; }

        WebsiteDto WebsiteDto { get; }

        string Microsite { get; }

        [System.Obsolete("Use ISiteContext.UserProfileDto")]
        UserProfile UserProfile { get; }

        UserProfileDto UserProfileDto { get; }

        Customer BillTo { get; }

        Customer ShipTo { get; }

        [System.Obsolete("Use ISiteContext.LanguageDto")]
        Language Language { get; }

        LanguageDto LanguageDto { get; }

        [System.Obsolete("Use ISiteContext.CurrencyDto")]
        Currency Currency { get; }

        CurrencyDto CurrencyDto { get; }

        [System.Obsolete("Use ISiteContext.WarehouseDto")]
        Warehouse Warehouse { get; }

        WarehouseDto WarehouseDto { get; }

        WarehouseDto PickUpWarehouseDto { get; }

        DeviceType DeviceType { get; }

        [System.Obsolete("Use ISiteContext.PersonaDto")]
        Persona Persona { get; }

        PersonaDto PersonaDto { get; }

        /// <summary>
        /// Several personas can apply at once, alongside the single PersonaDto.
        /// </summary>
        ICollection<PersonaDto> PersonaDtos { get; }

        bool IsUserInRole(string roleName);

        [System.Obsolete("Use ISiteContext.RememberedUserProfileDto")]
        UserProfile RememberedUserProfile { get; }

        UserProfileDto RememberedUserProfileDto { get; }

        /// <summary>
        /// This is settable here, and ISiteContextService also has SetFulfillmentMethod, so a
        /// change can come through either one.
        /// </summary>
        string FulfillmentMethod { get; set; }
    }
}
