/*
 * Creates and saves a new bill-to Customer from an AddBillToParameter, then passes the result down
 * the handler chain. The parameter is validated first, and any failure returns an error result at
 * once. Guest requests skip both email checks and never get a country or state assigned. The
 * customer is inserted and saved before result.BillTo is set, so later handlers in the chain
 * receive an entity that is already persisted.
 */
using Jalnotec.Common;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Customer;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Handlers.Helpers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System;

namespace Jalnotec.Customers.Services.Handlers
{
    [DependencyName("AddBillToHandler")]
    public class AddBillToHandler : HandlerBase<AddBillToParameter, AddBillToResult>
    {
        protected readonly ICustomerHelper CustomerHelper;
        protected readonly ICustomerNumberProvider CustomerNumberProvider;

        public AddBillToHandler(ICustomerNumberProvider customerNumberProvider, ICustomerHelper customerHelper)
        {
            CustomerHelper = customerHelper;
            CustomerNumberProvider = customerNumberProvider;
        }

        public override int Order => 500;

        public override AddBillToResult Execute(IUnitOfWork unitOfWork, AddBillToParameter parameter, AddBillToResult result)
        {
            // The blank check comes before the format check, so a missing email gets the
            // "required" message rather than the "valid email" message. Guests may omit the email.
            if (parameter.Email.IsBlank() && !parameter.IsGuest)
            {
                return this.CreateErrorServiceResult(result, SubCode.CustomerEmailRequired, MessageProvider.Current.Customer_EmailRequired);
            }

            // Phone is optional. It is only pattern-checked when it is non-blank.
            if (!parameter.Phone.IsBlank() && !RegularExpressionLibrary.IsValidPhone(parameter.Phone))
            {
                return this.CreateErrorServiceResult(result, SubCode.UsernameContainsInvalidCharacters, MessageProvider.Current.AddressInfo_Phone_Validation);
            }

            // This check only runs for non-guests, so a guest's email is never format-checked.
            if (!parameter.IsGuest && !RegularExpressionLibrary.IsValidEmail(parameter.Email))
            {
                return this.CreateErrorServiceResult(result, SubCode.CustomerEmailRequired, MessageProvider.Current.UpdateAccountInfo_EmailAddress_ValidEmail);
            }

            IRepository<Customer> customerRepository = unitOfWork.GetRepository<Customer>();
            Customer customer = customerRepository.Create();
            // The customer number is taken from the provider before initial values are applied,
            // with empty strings for both arguments.
            customer.CustomerNumber = CustomerNumberProvider.GetNextCustomerNumber(string.Empty, string.Empty);

            // Initial values are applied before the parameter fields are copied, so any field that
            // both set ends up with the parameter's value. Null parameter strings become empty
            // strings rather than null.
            CustomerHelper.SetBillToInitialValues(unitOfWork, customer);

            customer.IsGuest = parameter.IsGuest;
            customer.FirstName = parameter.FirstName ?? string.Empty;
            customer.LastName = parameter.LastName ?? string.Empty;
            customer.CompanyName = parameter.Company ?? string.Empty;
            customer.Attention = parameter.Attention ?? string.Empty;
            customer.Address1 = parameter.Address1 ?? string.Empty;
            customer.Address2 = parameter.Address2 ?? string.Empty;
            customer.Address3 = parameter.Address3 ?? string.Empty;
            customer.Address4 = parameter.Address4 ?? string.Empty;
            customer.City = parameter.City ?? string.Empty;
            customer.PostalCode = parameter.PostalCode ?? string.Empty;
            customer.Phone = parameter.Phone ?? string.Empty;
            customer.Email = parameter.Email ?? string.Empty;
            customer.Fax = parameter.Fax ?? string.Empty;

            if (!parameter.IsGuest)
            {
                Guid convertedCountryGuid;
                // CountryId falls back to the website's default country when it is null, fails to
                // parse, or parses to Guid.Empty. For example, "abc" fails TryParse and picks up
                // the default. The state below uses the same rule.
                customer.Country = Guid.TryParse(parameter.CountryId, out convertedCountryGuid) && convertedCountryGuid != Guid.Empty
                    ? unitOfWork.GetTypedRepository<ICountryRepository>().Get(convertedCountryGuid)
                    : unitOfWork.GetTypedRepository<ICountryRepository>().GetDefaultCountry(SiteContext.Current.WebsiteDto.Id);

                Guid convertedStateGuid;
                customer.State = Guid.TryParse(parameter.StateId, out convertedStateGuid) && convertedStateGuid != Guid.Empty
                    ? unitOfWork.GetTypedRepository<IStateRepository>().Get(convertedStateGuid)
                    : unitOfWork.GetTypedRepository<IStateRepository>().GetDefaultState(SiteContext.Current.WebsiteDto.Id);
            }

            // Insert and Save happen before the next handler runs, so the new customer is
            // committed even if a later handler returns an error.
            customerRepository.Insert(customer);
            unitOfWork.Save();

            result.BillTo = customer;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
