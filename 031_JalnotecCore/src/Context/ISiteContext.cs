/*
 * Read-only view of the current storefront context: website, microsite, user and remembered
 * profiles, bill-to and ship-to customers, language, currency, warehouse, device type and persona,
 * plus a role check.
 */
namespace Jalnotec.Core.Context
{
    using System;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;

    public interface ISiteContext
    {
        /// <summary>
        /// Each entity-typed member marked Obsolete has a Dto counterpart that its message names.
        /// </summary>
        [Obsolete("Use ISiteContext.WebsiteDto")]
        Website Website { get; }

        WebsiteDto WebsiteDto { get; }

        string Microsite { get; }

        UserProfile UserProfile { get; }

        Customer BillTo { get; }

        Customer ShipTo { get; }

        [Obsolete("Use ISiteContext.LanguageDto")]
        Language Language { get; }

        LanguageDto LanguageDto { get; }

        [Obsolete("Use ISiteContext.CurrencyDto")]
        Currency Currency { get; }

        CurrencyDto CurrencyDto { get; }

        [Obsolete("Use ISiteContext.WarehouseDto")]
        Warehouse Warehouse { get; }

        WarehouseDto WarehouseDto { get; }

        DeviceType DeviceType { get; }

        [Obsolete("Use ISiteContext.PersonaDto")]
        Persona Persona { get; }

        PersonaDto PersonaDto { get; }

        bool IsUserInRole(string roleName);

        UserProfile RememberedUserProfile { get; }
    }
}
