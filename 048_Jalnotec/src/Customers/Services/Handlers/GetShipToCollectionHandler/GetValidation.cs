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
    /// <summary>
    /// When requested, attaches per-field validation rules to each entry built by the previous
    /// step.
    /// </summary>
    [DependencyName("GetValidation")]
    public sealed class GetValidation : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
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
            if (!parameter.GetValidation)
                return NextHandler.Execute(unitOfWork, parameter, result);
            foreach (GetShipToResult getShipToResult in result.GetShipToResults)
            {
                // Looked up inside the loop; the website id does not change between iterations.
                CustomerAddressFieldsShipTo cachedShipToAddressFieldsForWebsite = unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>().GetCachedShipToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);
                // Editing is allowed when the settings allow ship-to edits or the address is
                // drop-ship, so one-time addresses stay editable.
                System.Collections.Generic.IList<IAddressFieldBase> list = customerUtilities.Value.GetDisabledShipToAddressFields(unitOfWork, result.GetCustomerSettingsResult.AllowShipToAddressEdit || getShipToResult.ShipTo.IsDropShip, cachedShipToAddressFieldsForWebsite, getShipToResult.BillTo, getShipToResult.ShipTo);
                getShipToResult.Validation = new CustomerValidationDto()
                {
                    CompanyName = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.CompanyName, list),
                    FirstName = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.FirstName, list),
                    LastName = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.LastName, list),
                    Attention = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Attention, list),
                    Address1 = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Address1, list),
                    Address2 = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Address2, list),
                    Address3 = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Address3, list),
                    Address4 = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Address4, list),
                    City = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.City, list),
                    State = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.State, list),
                    PostalCode = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.PostalCode, list),
                    Country = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Country, list),
                    Phone = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Phone, list),
                    Fax = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Fax, list),
                    Email = new FieldValidationDto(cachedShipToAddressFieldsForWebsite.Email, list)
                };
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
