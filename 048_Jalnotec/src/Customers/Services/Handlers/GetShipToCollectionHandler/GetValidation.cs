/*
 * When validation is requested, attaches a CustomerValidationDto describing each ship-to address
 * field to every entry built by CreateGetShipToResults. For each entry it reads the website's
 * ship-to address field configuration through the typed repository. It then asks the customer
 * utilities which fields are disabled for that bill-to and ship-to, and pairs each field's
 * configuration with that disabled list. The Show All, Create New and one-time entries receive
 * validation too, because they sit in the same list.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Dtos;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using System;

namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    [DependencyName("GetValidation")]
    public sealed class GetValidation : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        /// <summary>
        /// This is resolved on first use, so the utilities are created only when GetValidation is
        /// set and the list is not empty.
        /// </summary>
        private Lazy<ICustomerUtilities> customerUtilities;

        public GetValidation(Lazy<ICustomerUtilities> customerUtilities)
        {
            this.customerUtilities = customerUtilities;
        }

        public override int Order => 1400;

        public override GetShipToCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            // Without the flag, entries pass through with no Validation set by this handler.
            if (!parameter.GetValidation)
                return NextHandler.Execute(unitOfWork, parameter, result);
            foreach (GetShipToResult getShipToResult in result.GetShipToResults)
            {
                // The configuration is keyed by the current website's Id, which does not change
                // during the loop. Every entry therefore gets field settings from the same
                // website.
                CustomerAddressFieldsShipTo cachedShipToAddressFieldsForWebsite = unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>().GetCachedShipToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);
                // The flag passed is true when settings allow ship-to edits or the entry is a
                // drop-ship address, so one-time addresses get it even when editing is otherwise
                // off. The result lists the fields that the utilities report as disabled.
                System.Collections.Generic.IList<IAddressFieldBase> disabledAddressFields = customerUtilities.Value.GetDisabledShipToAddressFields(unitOfWork, result.GetCustomerSettingsResult.AllowShipToAddressEdit || getShipToResult.ShipTo.IsDropShip, cachedShipToAddressFieldsForWebsite, getShipToResult.BillTo, getShipToResult.ShipTo);
                // All fifteen address fields are built the same way. A new address field needs its
                // own line here to carry validation.
                getShipToResult.Validation = new CustomerValidationDto()
                {
                    CompanyName = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.CompanyName, disabledAddressFields),
                    FirstName = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.FirstName, disabledAddressFields),
                    LastName = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.LastName, disabledAddressFields),
                    Attention = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Attention, disabledAddressFields),
                    Address1 = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Address1, disabledAddressFields),
                    Address2 = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Address2, disabledAddressFields),
                    Address3 = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Address3, disabledAddressFields),
                    Address4 = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Address4, disabledAddressFields),
                    City = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.City, disabledAddressFields),
                    State = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.State, disabledAddressFields),
                    PostalCode = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.PostalCode, disabledAddressFields),
                    Country = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Country, disabledAddressFields),
                    Phone = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Phone, disabledAddressFields),
                    Fax = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Fax, disabledAddressFields),
                    Email = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Email, disabledAddressFields)
                };
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
