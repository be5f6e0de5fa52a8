/*
 * Adds a ship-to address under an existing bill-to and saves it. It resolves the current user and
 * bill-to through CustomerHelper, validates the optional phone and email, and builds the ship-to
 * from bill-to defaults overlaid with the parameter's fields. It then links the ship-to to the
 * bill-to and may assign it to the user. After saving, it fills the result with the formatted
 * label and both customers. Last, it asks the customer-settings handler for settings and computes
 * ship-to validation from them.
 */
using Jalnotec.Common;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Handlers.Helpers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("AddShipToHandler")]
    public class AddShipToHandler : HandlerBase<AddShipToParameter, AddShipToResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly ICustomerHelper CustomerHelper;

        public AddShipToHandler(IHandlerFactory handlerFactory, ICustomerHelper customerHelper)
        {
            CustomerHelper = customerHelper;
            HandlerFactory = handlerFactory;
        }

        public override int Order => 500;

        public override AddShipToResult Execute(IUnitOfWork unitOfWork, AddShipToParameter parameter, AddShipToResult result)
        {
            // The five false flags occupy the same positions that GetBillToHandler fills from
            // SkipUserBillToValidation, GetCostCodes, GetState, GetCountry and GetUserProfiles.
            // Here the user-to-bill-to check is therefore not skipped.
            GetUserAndBillToResult getUserAndBillToResult = CustomerHelper.GetUserAndBillTo(unitOfWork, result, parameter.BillToId, false, false, false, false, false);
            if (getUserAndBillToResult.ErrorResult != null)
            {
                return this.CreateErrorServiceResult(result, getUserAndBillToResult.ErrorResult.SubCode, getUserAndBillToResult.ErrorResult.Message);
            }

            if (!parameter.Phone.IsBlank() && !RegularExpressionLibrary.IsValidPhone(parameter.Phone))
            {
                return this.CreateErrorServiceResult(result, SubCode.UsernameContainsInvalidCharacters, MessageProvider.Current.AddressInfo_Phone_Validation);
            }

            // Unlike the bill-to flow, email is optional here and is only format-checked when it
            // is non-blank.
            if (!parameter.Email.IsBlank() && !RegularExpressionLibrary.IsValidEmail(parameter.Email))
            {
                return this.CreateErrorServiceResult(result, SubCode.UsernameContainsInvalidCharacters, MessageProvider.Current.AddressInfo_EmailAddress_Validation);
            }

            Customer billTo = getUserAndBillToResult.BillTo;

            IRepository<Customer> billToRepository = unitOfWork.GetRepository<Customer>();
            Customer shipTo = billToRepository.Create();
            // Email and IsGuest come from the bill-to before SetShipToInitialValues runs. Email is
            // later replaced by the parameter's value, which becomes an empty string when null.
            shipTo.Email = billTo.Email;
            shipTo.IsGuest = billTo.IsGuest;

            CustomerHelper.SetShipToInitialValues(billTo, shipTo, true);

            shipTo.FirstName = parameter.FirstName ?? string.Empty;
            shipTo.LastName = parameter.LastName ?? string.Empty;
            shipTo.CompanyName = parameter.CompanyName ?? string.Empty;
            shipTo.Attention = parameter.Attention ?? string.Empty;
            shipTo.Address1 = parameter.Address1 ?? string.Empty;
            shipTo.Address2 = parameter.Address2 ?? string.Empty;
            shipTo.Address3 = parameter.Address3 ?? string.Empty;
            shipTo.Address4 = parameter.Address4 ?? string.Empty;
            shipTo.City = parameter.City ?? string.Empty;
            shipTo.PostalCode = parameter.PostalCode ?? string.Empty;
            shipTo.Phone = parameter.Phone ?? string.Empty;
            shipTo.Email = parameter.Email ?? string.Empty;
            shipTo.Fax = parameter.Fax ?? string.Empty;

            Guid convertedCountryGuid;
            // Country and state always resolve here, with no guest exception. A missing,
            // unparsable or Guid.Empty id falls back to the website default.
            shipTo.Country = Guid.TryParse(parameter.CountryId, out convertedCountryGuid) && convertedCountryGuid != Guid.Empty
                ? unitOfWork.GetTypedRepository<ICountryRepository>().Get(convertedCountryGuid)
                : unitOfWork.GetTypedRepository<ICountryRepository>().GetDefaultCountry(SiteContext.Current.WebsiteDto.Id);

            Guid convertedStateGuid;
            shipTo.State = Guid.TryParse(parameter.StateId, out convertedStateGuid) && convertedStateGuid != Guid.Empty
                ? unitOfWork.GetTypedRepository<IStateRepository>().Get(convertedStateGuid)
                : unitOfWork.GetTypedRepository<IStateRepository>().GetDefaultState(SiteContext.Current.WebsiteDto.Id);

            unitOfWork.GetTypedRepository<ICustomerRepository>().AddShipTo(billTo, shipTo);

            // The user is added to the new ship-to only when they already have ship-tos assigned
            // under this bill-to. When they have none, the ship-to is left without that user
            // profile.
            if (unitOfWork.GetTypedRepository<ICustomerRepository>().GetAssignedShipTos(billTo, getUserAndBillToResult.UserProfile.Id).Any())
            {
                shipTo.UserProfiles.Add(getUserAndBillToResult.UserProfile);
            }

            // A single Save commits the ship-to, its bill-to link and any user assignment
            // together.
            unitOfWork.Save();

            result.Label = CustomerHelper.FormatAddress(shipTo);
            result.BillTo = getUserAndBillToResult.BillTo;
            result.ShipTo = shipTo;

            GetCustomerSettingsResult customerSettings = HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetCustomerSettingsResult>>().Execute(unitOfWork, new GetSettingsParameter(), new GetCustomerSettingsResult());

            // Validation is built after the save, from settings fetched through the handler
            // factory.
            result.Validation = CustomerHelper.PopulateShipToValidation(unitOfWork, customerSettings, getUserAndBillToResult.BillTo, shipTo, false);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
