/*
 * Shared base for customer handlers that resolves the signed-in user and the bill-to account,
 * seeds new bill-to and ship-to customers with default values, and decides which address fields a
 * form should lock or demand. Field rules are built in two stages: the disabled list is computed
 * first from settings and the customer's current data, then handed to the required-field builder,
 * which leaves out any field it contains. The Populate methods run that pair and wrap each field
 * name in a FieldValidationDto. GetUserAndBillTo returns its outcome through the nested result
 * class, so callers check ErrorResult before using UserProfile or BillTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Dtos;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Customer;
using Jalnotec.Data.Entities;

namespace Jalnotec.Customers.Services.Handlers
{
    /// <summary>
    /// Generic handler base whose input and output types pass straight through to HandlerBase;
    /// every helper here is protected virtual, so derived handlers can replace single rules.
    /// </summary>
    public abstract class CustomerHandlerBase<TIn, TOut> : HandlerBase<TIn, TOut>
    {
        /// <summary>
        /// Source of the current language, user profile, website and customer that the methods
        /// below read when they run.
        /// </summary>
        protected readonly IContextProvider ContextProvider;
        protected readonly IDefaultCustomerProvider DefaultCustomerProvider;
        protected readonly ICustomerNumberProvider CustomerNumberProvider;
        protected readonly ITranslationLocalizer TranslationLocalizer;

        protected CustomerHandlerBase(
            IContextProvider contextProvider,
            IDefaultCustomerProvider defaultCustomerProvider,
            ICustomerNumberProvider customerNumberProvider,
            ITranslationLocalizer translationLocalizer)
        {
            ContextProvider = contextProvider;
            DefaultCustomerProvider = defaultCustomerProvider;
            CustomerNumberProvider = customerNumberProvider;
            TranslationLocalizer = translationLocalizer;
        }

        /// <summary>
        /// Looks up a label in the current language under the unspecified translation source,
        /// passing the given text as the default.
        /// </summary>
        protected string T(string defaultText)
        {
            return TranslationLocalizer.GetLabel(ContextProvider.CurrentLanguage, TranslationDictionary.Sources.Unspecified, defaultText);
        }

        /// <summary>
        /// Resolves the user and bill-to customer in two guarded steps; the first failure becomes
        /// an error result built from the caller's result object, and the user and bill-to slots
        /// are left null.
        /// </summary>
        protected virtual GetUserAndBillToResult GetUserAndBillTo(ResultBase result, Guid? billToId)
        {
            var userProfile = ContextProvider.CurrentUserProfile;
            // Without a user profile the call fails as not authenticated before any customer
            // lookup happens.
            if (userProfile == null)
            {
                return new GetUserAndBillToResult(null, null, this.CreateErrorServiceResult(result, SubCode.NotAuthenticated, MessageProvider.Current.Forbidden));
            }

            // With an id, the bill-to must be among the customers available to this user on the
            // current website, so an id outside that set gives null; without an id, the context's
            // current customer is used.
            var billTo = billToId.HasValue
                ? DefaultCustomerProvider.GetAvailableCustomers(ContextProvider.CurrentWebSite, userProfile).FirstOrDefault(b => b.Id.Equals(billToId.Value))
                : ContextProvider.CurrentCustomer;
            if (billTo == null)
            {
                return new GetUserAndBillToResult(null, null, this.CreateErrorServiceResult(result, SubCode.ObjectDoesNotExist, MessageProvider.Current.Customer_BillToNotFound));
            }

            return new GetUserAndBillToResult(userProfile, billTo, null);
        }

        /// <summary>
        /// Fills a new bill-to from application settings named with a Default_ prefix; the unit of
        /// work supplies the setting and currency repositories.
        /// </summary>
        protected virtual void SetBillToInitialValues(IUnitOfWork unitOfWork, Customer billTo)
        {
            var applicationSettingRepository = unitOfWork.GetTypedRepository<IApplicationSettingRepository>();

            // ERPNumber is copied from CustomerNumber, so the customer number has to be assigned
            // before this method is called.
            billTo.ERPNumber = billTo.CustomerNumber;
            billTo.CustomerSequence = applicationSettingRepository.GetOrCreateByName<string>("Default_CustomerSequence");
            billTo.CustomerType = applicationSettingRepository.GetOrCreateByName<string>("Default_CustomerType");
            billTo.TermsCode = applicationSettingRepository.GetOrCreateByName<string>("Default_TermsCode");
            billTo.EndUserType = applicationSettingRepository.GetOrCreateByName<string>("Default_EndUserType");
            billTo.DefaultWarehouse = Warehouse.GetDefaultWarehouse();
            billTo.BankCode = applicationSettingRepository.GetOrCreateByName<string>("Default_BankCode");
            // The setting holds a currency code, and that code is looked up by natural key to get
            // the Currency entity that is stored.
            billTo.Currency = unitOfWork.GetRepository<Currency>().GetByNaturalKey(applicationSettingRepository.GetOrCreateByName<string>("Default_CurrencyCode"));
            billTo.ShipCode = applicationSettingRepository.GetOrCreateByName<string>("Default_ShipCode");
            billTo.CreditLimit = applicationSettingRepository.GetOrCreateByName<decimal>("Default_CreditLimit");
        }

        /// <summary>
        /// Makes a ship-to inherit number, parent link, terms, shipping, banking, tax, price,
        /// currency, end-user type, warehouse and ERP number from its bill-to.
        /// </summary>
        protected virtual void SetShipToInitialValues(Customer billTo, Customer shipTo, bool assignSequence = true)
        {
            shipTo.CustomerNumber = billTo.CustomerNumber;

            // A caller that already has a sequence, or sets one itself, passes false to keep the
            // ship-to's current CustomerSequence.
            if (assignSequence)
            {
                // The next sequence is requested for the bill-to's customer number, so each
                // ship-to under one bill-to gets its own sequence.
                shipTo.CustomerSequence = CustomerNumberProvider.GetNextCustomerSequence(billTo.CustomerNumber);
            }

            shipTo.ParentCustomer = billTo;
            shipTo.TermsCode = billTo.TermsCode;
            shipTo.ShipCode = billTo.ShipCode;
            shipTo.BankCode = billTo.BankCode;
            shipTo.TaxCode1 = billTo.TaxCode1;
            shipTo.TaxCode2 = billTo.TaxCode2;
            shipTo.PriceCode = billTo.PriceCode;
            shipTo.Currency = billTo.Currency;
            shipTo.EndUserType = billTo.EndUserType;
            shipTo.DefaultWarehouse = billTo.DefaultWarehouse;
            shipTo.ERPNumber = billTo.ERPNumber;
            // Marks the ship-to with an IsNew property whose value is the string "true".
            shipTo.SetProperty("IsNew", "true");
        }

        /// <summary>
        /// Builds validation for the eleven bill-to fields; the disabled list must be computed
        /// first because the required list is derived from it.
        /// </summary>
        protected virtual CustomerValidationDto PopulateBillToValidation(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo)
        {
            var disabledList = this.GetBillToDisabledFields(settings, billTo, ContextProvider.CurrentWebSite);
            var requiredFields = this.GetBillToRequiredFields(settings, disabledList);

            var validation = new CustomerValidationDto
            {
                FirstName = new FieldValidationDto(unitOfWork, "FirstName", requiredFields, disabledList),
                LastName = new FieldValidationDto(unitOfWork, "LastName", requiredFields, disabledList),
                CompanyName = new FieldValidationDto(unitOfWork, "CompanyName", requiredFields, disabledList),
                Address1 = new FieldValidationDto(unitOfWork, "Address1", requiredFields, disabledList),
                Address2 = new FieldValidationDto(unitOfWork, "Address2", requiredFields, disabledList),
                Country = new FieldValidationDto(unitOfWork, "Country", requiredFields, disabledList),
                State = new FieldValidationDto(unitOfWork, "State", requiredFields, disabledList),
                City = new FieldValidationDto(unitOfWork, "City", requiredFields, disabledList),
                PostalCode = new FieldValidationDto(unitOfWork, "PostalCode", requiredFields, disabledList),
                Phone = new FieldValidationDto(unitOfWork, "Phone", requiredFields, disabledList),
                Email = new FieldValidationDto(unitOfWork, "Email", requiredFields, disabledList)
            };

            return validation;
        }

        /// <summary>
        /// Same as the bill-to version, but Email is not part of ship-to validation and the field
        /// rules also depend on whether the ship-to is the bill-to itself.
        /// </summary>
        protected virtual CustomerValidationDto PopulateShipToValidation(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo, Customer shipTo)
        {
            var disabledList = GetShipToDisabledFields(settings, billTo, shipTo, ContextProvider.CurrentWebSite);
            var requiredFields = GetShipToRequiredFields(settings, billTo, shipTo, disabledList);

            var validation = new CustomerValidationDto
            {
                FirstName = new FieldValidationDto(unitOfWork, "FirstName", requiredFields, disabledList),
                LastName = new FieldValidationDto(unitOfWork, "LastName", requiredFields, disabledList),
                CompanyName = new FieldValidationDto(unitOfWork, "CompanyName", requiredFields, disabledList),
                Address1 = new FieldValidationDto(unitOfWork, "Address1", requiredFields, disabledList),
                Address2 = new FieldValidationDto(unitOfWork, "Address2", requiredFields, disabledList),
                Country = new FieldValidationDto(unitOfWork, "Country", requiredFields, disabledList),
                State = new FieldValidationDto(unitOfWork, "State", requiredFields, disabledList),
                City = new FieldValidationDto(unitOfWork, "City", requiredFields, disabledList),
                PostalCode = new FieldValidationDto(unitOfWork, "PostalCode", requiredFields, disabledList),
                Phone = new FieldValidationDto(unitOfWork, "Phone", requiredFields, disabledList)
            };

            return validation;
        }

        /// <summary>
        /// Company, first name and last name are required only when their setting asks for it;
        /// State, Country, Address1, City, PostalCode, Phone and Email are always required. In
        /// every case a field that is disabled is left out.
        /// </summary>
        protected virtual List<string> GetBillToRequiredFields(GetCustomerSettingsResult settings, List<string> disabledList)
        {
            var requiredFields = new List<string>();

            if (settings.BillToCompanyRequired && !disabledList.Contains("CompanyName"))
            {
                requiredFields.Add("CompanyName");
            }

            if (settings.BillToFirstNameRequired && !disabledList.Contains("FirstName"))
            {
                requiredFields.Add("FirstName");
            }

            if (settings.BillToLastNameRequired && !disabledList.Contains("LastName"))
            {
                requiredFields.Add("LastName");
            }

            // For example, if the disabled list holds State and Phone, the result contains every
            // other always-required field plus any name fields turned on by settings.
            if (!disabledList.Contains("State"))
            {
                requiredFields.Add("State");
            }

            if (!disabledList.Contains("Country"))
            {
                requiredFields.Add("Country");
            }

            if (!disabledList.Contains("Address1"))
            {
                requiredFields.Add("Address1");
            }

            if (!disabledList.Contains("City"))
            {
                requiredFields.Add("City");
            }

            if (!disabledList.Contains("PostalCode"))
            {
                requiredFields.Add("PostalCode");
            }

            if (!disabledList.Contains("Phone"))
            {
                requiredFields.Add("Phone");
            }

            if (!disabledList.Contains("Email"))
            {
                requiredFields.Add("Email");
            }

            return requiredFields;
        }

        /// <summary>
        /// Ship-to counterpart of GetBillToRequiredFields that never requires Email.
        /// </summary>
        protected virtual List<string> GetShipToRequiredFields(GetCustomerSettingsResult settings, Customer billTo, Customer shipTo, List<string> disabledList)
        {
            var requiredFields = new List<string>();

            if (shipTo != null && billTo != null)
            {
                // A ship-to with the bill-to's id is the bill-to address itself, so nothing is
                // required; this matches the disabled list, which locks every field in that case.
                if (billTo.Id.Equals(shipTo.Id))
                {
                    return requiredFields;
                }
            }

            // Either customer being null skips the same-id test, and the rules below run on
            // settings and the disabled list alone.
            if (settings.ShipToCompanyRequired && !disabledList.Contains("CompanyName"))
            {
                requiredFields.Add("CompanyName");
            }

            if (settings.ShipToFirstNameRequired && !disabledList.Contains("FirstName"))
            {
                requiredFields.Add("FirstName");
            }

            if (settings.ShipToLastNameRequired && !disabledList.Contains("LastName"))
            {
                requiredFields.Add("LastName");
            }

            if (!disabledList.Contains("State"))
            {
                requiredFields.Add("State");
            }

            if (!disabledList.Contains("Country"))
            {
                requiredFields.Add("Country");
            }

            if (!disabledList.Contains("Address1"))
            {
                requiredFields.Add("Address1");
            }

            if (!disabledList.Contains("City"))
            {
                requiredFields.Add("City");
            }

            if (!disabledList.Contains("PostalCode"))
            {
                requiredFields.Add("PostalCode");
            }

            if (!disabledList.Contains("Phone"))
            {
                requiredFields.Add("Phone");
            }

            return requiredFields;
        }

        /// <summary>
        /// Lists bill-to fields that the user may not edit, going by settings and the data the
        /// bill-to already holds.
        /// </summary>
        protected virtual List<string> GetBillToDisabledFields(GetCustomerSettingsResult settings, Customer billTo, WebSite website)
        {
            var disabledList = new List<string>();

            // When bill-to editing is allowed nothing is disabled, so every field can be edited
            // and then becomes eligible to be required.
            if (settings.AllowBillToAddressEdit)
            {
                return disabledList;
            }

            // A name field stays editable only when its setting requires it and it is still blank.
            // Not required gives disabled; required but filled also gives disabled; required and
            // empty stays open for input.
            if (!settings.BillToCompanyRequired || !billTo.CompanyName.IsBlank())
            {
                disabledList.Add("CompanyName");
            }

            if (!settings.BillToFirstNameRequired || !billTo.FirstName.IsBlank())
            {
                disabledList.Add("FirstName");
            }

            if (!settings.BillToLastNameRequired || !billTo.LastName.IsBlank())
            {
                disabledList.Add("LastName");
            }

            // Address, city, postal code, phone and email are locked once they hold a value, so
            // only missing data can be entered.
            if (!billTo.Address1.IsBlank())
            {
                disabledList.Add("Address1");
            }

            if (!billTo.City.IsBlank())
            {
                disabledList.Add("City");
            }

            // State and Country are locked only when set and valid, so a value that fails
            // validation stays editable and can be corrected.
            if (billTo.HasState && this.StateIsValid(billTo))
            {
                disabledList.Add("State");
            }

            if (billTo.HasCountry && this.CountryIsValid(billTo, website))
            {
                disabledList.Add("Country");
            }

            if (!billTo.PostalCode.IsBlank())
            {
                disabledList.Add("PostalCode");
            }

            if (!billTo.Phone.IsBlank())
            {
                disabledList.Add("Phone");
            }

            if (!billTo.Email.IsBlank())
            {
                disabledList.Add("Email");
            }

            // Address2 and Address3 are always disabled once editing is not allowed, even when
            // blank.
            disabledList.Add("Address2");
            disabledList.Add("Address3");

            return disabledList;
        }

        /// <summary>
        /// Ship-to counterpart of GetBillToDisabledFields, using the ship-to settings and the
        /// ship-to's own field values.
        /// </summary>
        protected virtual List<string> GetShipToDisabledFields(GetCustomerSettingsResult settings, Customer billTo, Customer shipTo, WebSite website)
        {
            var disabledList = new List<string>();

            //bill to and ship to are the same so disable all fields
            if (billTo != null && shipTo != null)
            {
                if (billTo.Id.Equals(shipTo.Id))
                {
                    // All twelve address fields, including Email, are returned so that the
                    // bill-to's data cannot be changed through the ship-to form.
                    return new List<string> {"FirstName", "LastName", "CompanyName", "Country", "Address1", "Address2", "Address3", "City", "State", "PostalCode", "Phone", "Email"};
                }
            }

            // A null ship-to, such as one that does not exist yet, gets an empty list, so all of
            // its fields can be edited.
            if (settings.AllowShipToAddressEdit || (shipTo == null))
            {
                return disabledList;
            }

            if (!settings.ShipToCompanyRequired || !shipTo.CompanyName.IsBlank())
            {
                disabledList.Add("CompanyName");
            }

            if (!settings.ShipToFirstNameRequired || !shipTo.FirstName.IsBlank())
            {
                disabledList.Add("FirstName");
            }

            if (!settings.ShipToLastNameRequired || !shipTo.LastName.IsBlank())
            {
                disabledList.Add("LastName");
            }

            if (!shipTo.Address1.IsBlank())
            {
                disabledList.Add("Address1");
            }

            if (!shipTo.City.IsBlank())
            {
                disabledList.Add("City");
            }

            if (shipTo.HasState && this.StateIsValid(shipTo))
            {
                disabledList.Add("State");
            }

            if (shipTo.HasCountry && this.CountryIsValid(shipTo, website))
            {
                disabledList.Add("Country");
            }

            if (!shipTo.PostalCode.IsBlank())
            {
                disabledList.Add("PostalCode");
            }

            if (!shipTo.Phone.IsBlank())
            {
                disabledList.Add("Phone");
            }

            disabledList.Add("Address2");
            disabledList.Add("Address3");

            return disabledList;
        }

        /// <summary>
        /// A state counts as valid when the customer has no country, or the country has no state
        /// list or an empty one; otherwise the customer's state id must be in the country's state
        /// list.
        /// </summary>
        protected virtual bool StateIsValid(Customer customer)
        {
            return customer.CustomerCountry == null
                   || customer.CustomerCountry.States == null
                   || customer.CustomerCountry.States.Count <= 0
                   || customer.CustomerCountry.States.Any(s => s.Id == customer.CustomerState.Id);
        }

        /// <summary>
        /// A country counts as valid only when it is set and its id is among the current website's
        /// countries; a missing country is invalid.
        /// </summary>
        protected virtual bool CountryIsValid(Customer customer, WebSite website)
        {
            return customer.CustomerCountry != null
                   && website.Countries.Any(c => c.Id == customer.CustomerCountry.Id);
        }

        /// <summary>
        /// Holds either a resolved user and bill-to with a null ErrorResult, or an ErrorResult with
        /// both other values null.
        /// </summary>
        protected class GetUserAndBillToResult
        {
            public GetUserAndBillToResult(UserProfile userProfile, Customer billTo, ResultBase errorResult)
            {
                this.UserProfile = userProfile;
                this.BillTo = billTo;
                this.ErrorResult = errorResult;
            }

            public UserProfile UserProfile { get; set; }

            public Customer BillTo { get; set; }

            public ResultBase ErrorResult { get; set; }
        }
    }
}
