/*
 * Provides shared steps for bill-to and ship-to customer records: finding the signed-in user and
 * the bill-to they may use, filling new bill-tos and ship-tos with defaults, and deciding which
 * address fields are required or locked. GetUserAndBillTo reads the user and bill-to from
 * SiteContext.Current and reports failures by writing into the ResultBase it is given. The
 * validation path starts in PopulateBillToValidation or PopulateShipToValidation. These load the
 * website's cached address-field configuration, ask GetDisabledBillToAddressFields or
 * GetDisabledShipToAddressFields which fields to lock, and pass each field through
 * CreateFieldValidationDto. SetShipToInitialValues copies values from a bill-to, so that bill-to
 * should already have its number, id and defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Customer;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Customers.Services.Dtos;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Customers.Services.Handlers.Helpers
{
    public class CustomerHelper : ICustomerHelper, IDependency
    {
        /// <summary>
        /// Used only by SetShipToInitialValues, to get the next sequence under a bill-to's customer
        /// number.
        /// </summary>
        protected readonly ICustomerNumberProvider CustomerNumberProvider;
        /// <summary>
        /// Backs the T method, which returns the translated label for a default text.
        /// </summary>
        protected readonly ITranslationLocalizer TranslationLocalizer;
        /// <summary>
        /// Default values that SetBillToInitialValues writes onto a new bill-to.
        /// </summary>
        protected readonly CustomerDefaultsSettings CustomerDefaultsSettings;

        /// <summary>
        /// All three dependencies are stored as given, and the constructor does not check them.
        /// </summary>
        public CustomerHelper(
            ICustomerNumberProvider customerNumberProvider, 
            ITranslationLocalizer translationLocalizer,
            CustomerDefaultsSettings customerDefaultsSettings)
        {
            this.CustomerNumberProvider = customerNumberProvider;
            this.TranslationLocalizer = translationLocalizer;
            this.CustomerDefaultsSettings = customerDefaultsSettings;
        }

        /// <summary>
        /// Returns the current user profile and a bill-to that user may use, or a result with both
        /// null and the error written into the passed-in result. On success the result argument of
        /// the returned object is null, so callers can tell success from failure by which part is
        /// set. The get* flags only add related data to the bill-to query and do not change which
        /// bill-to is chosen.
        /// </summary>
        public virtual GetUserAndBillToResult GetUserAndBillTo(IUnitOfWork unitOfWork, ResultBase result, Guid? billToId, bool skipUserBillToValidation = false, bool getCostCodes = false, bool getState = false, bool getCountry = false, bool getUserProfiles = false)
        {
            // A missing profile in the site context means nobody is signed in, and no lookup is
            // tried.
            var userProfile = SiteContext.Current.UserProfile;
            if (userProfile == null)
            {
                result.ResultCode = ResultCode.Error;
                result.SubCode = SubCode.NotLoggedIn;
                result.Messages.Add(new ResultMessage { Message = MessageProvider.Current.Forbidden });
                return new GetUserAndBillToResult(null, null, result);
            }
            // The profile is loaded again through this unit of work, and that loaded entity is the
            // one returned, not the context's instance.
            var currentUserProfile = unitOfWork.GetRepository<UserProfile>().Get(userProfile.Id);
            var currentBillTo = SiteContext.Current.BillTo;
            // An explicit billToId takes priority. The context's bill-to is needed only when no id
            // is passed.
            if (!billToId.HasValue && currentBillTo == null)
            {
                result.ResultCode = ResultCode.Error;
                result.SubCode = SubCode.NotFound;
                result.Messages.Add(new ResultMessage { Message = MessageProvider.Current.Customer_BillToNotFound });
                return new GetUserAndBillToResult(null, null, result);
            }

            // Example: billToId null and context bill-to with id X gives X; a passed id Y is kept
            // even if the context holds X.
            billToId = billToId ?? currentBillTo.Id;
            // This branch loads the customer straight by id without checking that the user may use
            // it, and it records no error in result.
            if (skipUserBillToValidation)
            {
                var skipValidationBillTo = unitOfWork.GetRepository< Jalnotec.Data.Entities.Customer>().Get(billToId.Value);
                return new GetUserAndBillToResult(currentUserProfile, skipValidationBillTo, null);
            }
            // Only bill-tos that the repository reports as available to this user on the current
            // website can be matched below.
            var allBillTos = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableBillTos(SiteContext.Current.WebsiteDto, currentUserProfile.Id);
            // Each Expand adds a related collection or reference to the query so callers can read
            // it from the returned bill-to.
            if (getCostCodes)
            {
                allBillTos = allBillTos.Expand(x => x.CustomerCostCodes);
            }

            if (getState)
            {
                allBillTos = allBillTos.Expand(x => x.State);
            }

            if (getCountry)
            {
                allBillTos = allBillTos.Expand(x => x.Country);
            }

            if (getUserProfiles)
            {
                allBillTos = allBillTos.Expand(x => x.UserProfiles);
            }

            // SingleOrDefault returns null when no available bill-to has the id and throws if more
            // than one matches. The as-cast also yields null if the item is not a
            // Data.Entities.Customer, and both cases end in NotFound.
            var billTo = allBillTos.SingleOrDefault(x => x.Id == billToId) as Jalnotec.Data.Entities.Customer;

            // This also covers an id that exists but is not available to this user, which is
            // reported the same way as a missing customer.
            if (billTo == null)
            {
                result.ResultCode = ResultCode.Error;
                result.SubCode = SubCode.NotFound;
                result.Messages.Add(new ResultMessage { Message = MessageProvider.Current.Customer_BillToNotFound });
                return new GetUserAndBillToResult(null, null, result);
            }

            return new GetUserAndBillToResult(currentUserProfile, billTo, null);
        }

        /// <summary>
        /// Passes the text to TranslateLabel and returns its translation.
        /// </summary>
        public string T(string defaultText)
        {
            return this.TranslationLocalizer.TranslateLabel(defaultText);
        }

        /// <summary>
        /// Writes the configured defaults onto a new bill-to, which is flagged as both bill-to and
        /// ship-to. CustomerNumber must be set before the call because it is copied into ErpNumber.
        /// </summary>
        public virtual void SetBillToInitialValues(IUnitOfWork unitOfWork, Jalnotec.Data.Entities.Customer billTo)
        {
            billTo.IsBillTo = true;
            billTo.IsShipTo = true;
            billTo.ErpNumber = billTo.CustomerNumber;
            billTo.CustomerSequence = this.CustomerDefaultsSettings.CustomerSequence;
            billTo.CustomerType = this.CustomerDefaultsSettings.CustomerType;
            billTo.TermsCode = this.CustomerDefaultsSettings.TermsCode;
            billTo.EndUserType = this.CustomerDefaultsSettings.EndUserType;
            // With no default warehouse the null-conditional leaves DefaultWarehouseId null rather
            // than throwing.
            billTo.DefaultWarehouseId = unitOfWork.GetTypedRepository<IWarehouseRepository>().GetDefault()?.Id;
            billTo.BankCode = this.CustomerDefaultsSettings.BankCode;
            // The currency entity is looked up by its natural key, the configured currency code,
            // so the bill-to refers to the stored currency row.
            billTo.Currency = unitOfWork.GetRepository<Currency>().GetByNaturalKey(this.CustomerDefaultsSettings.CurrencyCode);
            billTo.ShipCode = this.CustomerDefaultsSettings.ShipCode;
            billTo.CreditLimit = this.CustomerDefaultsSettings.CreditLimit;
        }

        /// <summary>
        /// Turns shipTo into a child of billTo. It shares the bill-to's customer number, links
        /// through ParentId, and takes the bill-to's terms, ship, bank, tax, price, currency,
        /// end-user type, warehouse and ERP number. billTo.Id must already be set, or the link
        /// points at an empty id.
        /// </summary>
        public virtual void SetShipToInitialValues(Jalnotec.Data.Entities.Customer billTo, Jalnotec.Data.Entities.Customer shipTo, bool assignSequence = true)
        {
            shipTo.CustomerNumber = billTo.CustomerNumber;

            // Pass false when the ship-to already has its sequence, so the provider is not asked
            // for a new one.
            if (assignSequence)
            {
                // The sequence is drawn per customer number, so ship-tos under one bill-to get
                // different sequences from the provider.
                shipTo.CustomerSequence = CustomerNumberProvider.GetNextCustomerSequence(billTo.CustomerNumber);
            }

            shipTo.IsShipTo = true;
            // Unlike a new bill-to, which is both, a ship-to made here is only a ship-to.
            shipTo.IsBillTo = false;
            shipTo.ParentId = billTo.Id;
            shipTo.TermsCode = billTo.TermsCode;
            shipTo.ShipCode = billTo.ShipCode;
            shipTo.BankCode = billTo.BankCode;
            shipTo.TaxCode1 = billTo.TaxCode1;
            shipTo.TaxCode2 = billTo.TaxCode2;
            shipTo.PriceCode = billTo.PriceCode;
            shipTo.Currency = billTo.Currency;
            shipTo.EndUserType = billTo.EndUserType;
            // The navigation property is copied here, unlike SetBillToInitialValues, which sets
            // DefaultWarehouseId.
            shipTo.DefaultWarehouse = billTo.DefaultWarehouse;
            shipTo.ErpNumber = billTo.ErpNumber;
        }

        /// <summary>
        /// Builds the per-field required, disabled and max-length flags that a bill-to address form
        /// needs for the current website. The website's cached field configuration gives the base
        /// rules, and the disabled list narrows them for this bill-to.
        /// </summary>
        public virtual CustomerValidationDto PopulateBillToValidation(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Jalnotec.Data.Entities.Customer billTo)
        {
            var website = SiteContext.Current.WebsiteDto;
            var addressFields = unitOfWork.GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(website.Id);
            // The same configuration object is passed on so the disabled check and the DTO work
            // from one set of field definitions.
            var disabledBillToFields = this.GetDisabledBillToAddressFields(addressFields, unitOfWork, settings, billTo, website);
            return new CustomerValidationDto
            {
                Address1 = CreateFieldValidationDto(addressFields.Address1, disabledBillToFields),
                Address2     = CreateFieldValidationDto(addressFields.Address2, disabledBillToFields),
                Address3      = CreateFieldValidationDto(addressFields.Address3, disabledBillToFields),
                Address4       = CreateFieldValidationDto(addressFields.Address4, disabledBillToFields),
                City       = CreateFieldValidationDto(addressFields.City, disabledBillToFields),
                CompanyName   = CreateFieldValidationDto(addressFields.CompanyName, disabledBillToFields),
                Country = CreateFieldValidationDto(addressFields.Country, disabledBillToFields),
                Email  = CreateFieldValidationDto(addressFields.Email, disabledBillToFields),
                Fax = CreateFieldValidationDto(addressFields.Fax, disabledBillToFields),
                FirstName    =  CreateFieldValidationDto(addressFields.FirstName, disabledBillToFields),
                LastName     =  CreateFieldValidationDto(addressFields.LastName, disabledBillToFields),
                Phone        =  CreateFieldValidationDto(addressFields.Phone, disabledBillToFields),
                PostalCode = CreateFieldValidationDto(addressFields.PostalCode, disabledBillToFields),
                Attention = CreateFieldValidationDto(addressFields.Attention, disabledBillToFields),
                State = CreateFieldValidationDto(addressFields.State, disabledBillToFields)
            };
        }

        /// <summary>
        /// Fields are matched to the disabled list by FieldName, not by reference. A disabled field
        /// is never reported as required. Example: a required Address1 that the bill-to has already
        /// filled is in the disabled list, so it comes out as IsRequired false, IsDisabled true.
        /// </summary>
        public virtual FieldValidationDto CreateFieldValidationDto<T>(T addressField, IList<IAddressFieldBase> disabledAddressFields) where T : IAddressFieldBase
        {
            var isDisabled = disabledAddressFields.Any(field => field.FieldName == addressField.FieldName);
            return new FieldValidationDto
            {
                IsRequired = addressField.IsRequired && !isDisabled,
                IsDisabled = disabledAddressFields.Any(field => field.FieldName == addressField.FieldName),
                MaxLength = addressField.MaxFieldLength
            };
        }

        /// <summary>
        /// Returns the fields a user may not edit on this bill-to. When editing is allowed or the
        /// bill-to is a guest, nothing is locked. Otherwise a field is locked if it is optional or
        /// already has a value, so only required fields that are still blank stay open for input.
        /// </summary>
        public virtual IList<IAddressFieldBase> GetDisabledBillToAddressFields(Data.Entities.CustomerAddressFieldsBillTo billToAddressFields, IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Data.Entities.Customer billTo, IWebsite website)
        {
            // Guest bill-tos are exempt from locking, so a guest can always enter every address
            // field.
            if (settings.AllowBillToAddressEdit || billTo.IsGuest)
                return Enumerable.Empty<IAddressFieldBase>().ToList();

            var disabledList = new List<IAddressFieldBase>();

            // Example: FirstName required and blank stays editable; required and filled, or
            // optional in any case, is locked.
            if (!billToAddressFields.FirstName.IsRequired || !billTo.FirstName.IsBlank())
                disabledList.Add(billToAddressFields.FirstName);

            if (!billToAddressFields.LastName.IsRequired || !billTo.LastName.IsBlank())
                disabledList.Add(billToAddressFields.LastName);

            if (!billToAddressFields.CompanyName.IsRequired || !billTo.CompanyName.IsBlank())
                disabledList.Add(billToAddressFields.CompanyName);

            if (!billToAddressFields.Attention.IsRequired || !billTo.Attention.IsBlank())
                disabledList.Add(billToAddressFields.Attention);

            if (!billToAddressFields.Address1.IsRequired || !billTo.Address1.IsBlank())
                disabledList.Add(billToAddressFields.Address1);

            if (!billToAddressFields.Address2.IsRequired || !billTo.Address2.IsBlank())
                disabledList.Add(billToAddressFields.Address2);

            if (!billToAddressFields.Address3.IsRequired || !billTo.Address3.IsBlank())
                disabledList.Add(billToAddressFields.Address3);

            if (!billToAddressFields.Address4.IsRequired || !billTo.Address4.IsBlank())
                disabledList.Add(billToAddressFields.Address4);

            if (!billToAddressFields.City.IsRequired || !billTo.City.IsBlank())
                disabledList.Add(billToAddressFields.City);

            // State counts as filled only when the bill-to has both a country and a state and the
            // state belongs to that country. A state id from another country leaves the field
            // open.
            if (!billToAddressFields.State.IsRequired || StateIsValid(unitOfWork, billTo))
                disabledList.Add(billToAddressFields.State);

            // Because && binds tighter than ||, this reads as: locked if optional, or if a website
            // is given and the country is one that website offers. With no website, a required
            // Country always stays editable.
            if (!billToAddressFields.Country.IsRequired || website != null && CountryIsValid(unitOfWork, billTo, website.Id))
                disabledList.Add(billToAddressFields.Country);

            if (!billToAddressFields.PostalCode.IsRequired || !billTo.PostalCode.IsBlank())
                disabledList.Add(billToAddressFields.PostalCode);

            if (!billToAddressFields.Phone.IsRequired || !billTo.Phone.IsBlank())
                disabledList.Add(billToAddressFields.Phone);

            if (!billToAddressFields.Email.IsRequired || !billTo.Email.IsBlank())
                disabledList.Add(billToAddressFields.Email);

            if (!billToAddressFields.Fax.IsRequired || !billTo.Fax.IsBlank())
                disabledList.Add(billToAddressFields.Fax);
            return disabledList;
        }

        /// <summary>
        /// The ship-to version of the locking rules adds two cases. When the ship-to is the bill-to
        /// itself, every field is locked. A null ship-to returns an empty list, which locks
        /// nothing.
        /// </summary>
        public virtual IList<IAddressFieldBase> GetDisabledShipToAddressFields(CustomerAddressFieldsShipTo shipToAddressFields, IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Data.Entities.Customer billTo, Data.Entities.Customer shipTo, IWebsite website)
        {
            if (shipTo != null && billTo != null)
            {
                // The same id means the customer is its own ship-to, so its address is not edited
                // through the ship-to form.
                if (billTo.Id.Equals(shipTo.Id))
                {
                    return new List<IAddressFieldBase>
                    {
                        shipToAddressFields.FirstName,
                        shipToAddressFields.LastName,
                        shipToAddressFields.CompanyName,
                        shipToAddressFields.Attention,
                        shipToAddressFields.Address1,
                        shipToAddressFields.Address2,
                        shipToAddressFields.Address3,
                        shipToAddressFields.Address4,
                        shipToAddressFields.City,
                        shipToAddressFields.State,
                        shipToAddressFields.PostalCode,
                        shipToAddressFields.Country,
                        shipToAddressFields.Phone,
                        shipToAddressFields.Email,
                        shipToAddressFields.Fax
                    };
                }
            }

            var disabledList = new List<IAddressFieldBase>();
            // This test reads billTo.IsGuest only after shipTo has been checked for null.
            if (settings.AllowShipToAddressEdit || shipTo == null || billTo.IsGuest)
            {
                return disabledList;
            }

            if (!shipToAddressFields.FirstName.IsRequired || !shipTo.FirstName.IsBlank())
            {
                disabledList.Add(shipToAddressFields.FirstName);
            }

            if (!shipToAddressFields.LastName.IsRequired || !shipTo.LastName.IsBlank())
            {
                disabledList.Add(shipToAddressFields.LastName);
            }

            if (!shipToAddressFields.CompanyName.IsRequired || !shipTo.CompanyName.IsBlank())
            {
                disabledList.Add(shipToAddressFields.CompanyName);
            }

            if (!shipToAddressFields.Attention.IsRequired || !shipTo.Attention.IsBlank())
            {
                disabledList.Add(shipToAddressFields.Attention);
            }

            if (!shipToAddressFields.Address1.IsRequired || !shipTo.Address1.IsBlank())
            {
                disabledList.Add(shipToAddressFields.Address1);
            }

            if (!shipToAddressFields.Address2.IsRequired || !shipTo.Address2.IsBlank())
            {
                disabledList.Add(shipToAddressFields.Address2);
            }

            if (!shipToAddressFields.Address3.IsRequired || !shipTo.Address3.IsBlank())
            {
                disabledList.Add(shipToAddressFields.Address3);
            }

            if (!shipToAddressFields.Address4.IsRequired || !shipTo.Address4.IsBlank())
            {
                disabledList.Add(shipToAddressFields.Address4);
            }

            if (!shipToAddressFields.City.IsRequired || !shipTo.City.IsBlank())
            {
                disabledList.Add(shipToAddressFields.City);
            }

            // The same state-in-country rule as the bill-to path, applied to the ship-to's own
            // country and state.
            if (!shipToAddressFields.State.IsRequired || StateIsValid(unitOfWork, shipTo))
            {
                disabledList.Add(shipToAddressFields.State);
            }

            // && binds tighter than ||, so with no website a required Country stays editable.
            if (!shipToAddressFields.Country.IsRequired || website != null && CountryIsValid(unitOfWork, shipTo, website.Id))
            {
                disabledList.Add(shipToAddressFields.Country);
            }

            if (!shipToAddressFields.PostalCode.IsRequired || !shipTo.PostalCode.IsBlank())
            {
                disabledList.Add(shipToAddressFields.PostalCode);
            }

            if (!shipToAddressFields.Phone.IsRequired || !shipTo.Phone.IsBlank())
            {
                disabledList.Add(shipToAddressFields.Phone);
            }

            if (!shipToAddressFields.Email.IsRequired || !shipTo.Email.IsBlank())
            {
                disabledList.Add(shipToAddressFields.Email);
            }

            if (!shipToAddressFields.Fax.IsRequired || !shipTo.Fax.IsBlank())
            {
                disabledList.Add(shipToAddressFields.Fax);
            }
            return disabledList;
        }

        /// <summary>
        /// Builds the ship-to form flags the same way as PopulateBillToValidation, using the
        /// ship-to field configuration.
        /// </summary>
        public virtual CustomerValidationDto PopulateShipToValidation(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings,
            Data.Entities.Customer billTo, Data.Entities.Customer shipTo, bool isNew = false)
        {
            var website = SiteContext.Current.WebsiteDto;
            var addressFields = unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>().GetCachedShipToAddressFieldsForWebsite(website.Id);
            IList<IAddressFieldBase> disabledShipToFields;
            // A new ship-to has no stored values to protect, so nothing is locked and each field's
            // required flag comes straight from the configuration.
            if (!isNew)
            {
                disabledShipToFields = this.GetDisabledShipToAddressFields(addressFields, unitOfWork, settings, billTo, shipTo, website);
            }
            else
            {
                disabledShipToFields = Enumerable.Empty<IAddressFieldBase>().ToList();
            }

            return new CustomerValidationDto
            {
                Address1 = CreateFieldValidationDto(addressFields.Address1, disabledShipToFields),
                Address2 = CreateFieldValidationDto(addressFields.Address2, disabledShipToFields),
                Address3 = CreateFieldValidationDto(addressFields.Address3, disabledShipToFields),
                Address4 = CreateFieldValidationDto(addressFields.Address4, disabledShipToFields),
                City = CreateFieldValidationDto(addressFields.City, disabledShipToFields),
                CompanyName = CreateFieldValidationDto(addressFields.CompanyName, disabledShipToFields),
                Country = CreateFieldValidationDto(addressFields.Country, disabledShipToFields),
                Email = CreateFieldValidationDto(addressFields.Email, disabledShipToFields),
                Fax = CreateFieldValidationDto(addressFields.Fax, disabledShipToFields),
                FirstName = CreateFieldValidationDto(addressFields.FirstName, disabledShipToFields),
                LastName = CreateFieldValidationDto(addressFields.LastName, disabledShipToFields),
                Phone = CreateFieldValidationDto(addressFields.Phone, disabledShipToFields),
                PostalCode = CreateFieldValidationDto(addressFields.PostalCode, disabledShipToFields),
                Attention = CreateFieldValidationDto(addressFields.Attention, disabledShipToFields),
                State = CreateFieldValidationDto(addressFields.State, disabledShipToFields)
            };
        }

        /// <summary>
        /// Older rules taken from settings flags and fixed field names instead of the website's
        /// field configuration. Country, Address1, City, PostalCode, Phone and Email are always
        /// required unless disabled. Names in disabledList must match these exact strings.
        /// </summary>
        [Obsolete("As of 4.3.1, the CustomerHelper.GetBillToRequiredFields overloaded method should be used instead.")]
        public virtual IList<string> GetBillToRequiredFields(GetCustomerSettingsResult settings, IList<string> disabledList)
        {
            var requiredList = new List<string>();

            // Adds a field only when it is required and not in the disabled list, because a locked
            // field cannot be filled in by the user.
            void CheckRequired(string field, bool isRequired)
            {
                if (isRequired && !disabledList.Contains(field))
                    requiredList.Add(field);
            }

            CheckRequired("CompanyName", settings.BillToCompanyRequired);
            CheckRequired("FirstName", settings.BillToFirstNameRequired);
            CheckRequired("LastName", settings.BillToLastNameRequired);
            CheckRequired("State", settings.BillToStateRequired);
            CheckRequired("Country", true);
            CheckRequired("Address1", true);
            CheckRequired("City", true);
            CheckRequired("PostalCode", true);
            CheckRequired("Phone", true);
            CheckRequired("Email", true);

            return requiredList;
        }

        /// <summary>
        /// Lists the names of fields the user must still fill on a bill-to, using the website's
        /// configured IsRequired flags minus the names in disabledList. The list follows the order
        /// of the calls below.
        /// </summary>
        public virtual IList<string> GetBillToRequiredFields(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, IList<string> disabledList, Data.Entities.Dtos.Interfaces.IWebsite website)
        {
            var requiredAddressFields = new List<string>();
            var addressFields = unitOfWork.GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(website.Id);

            // Example: Phone required and not disabled is added; Phone required but named in
            // disabledList is left out; an optional field is never added.
            void AddFieldToRequiredListWhenApplicable(IAddressFieldBase field)
            {
                if (field.IsRequired && !disabledList.Contains(field.FieldName))
                {
                    requiredAddressFields.Add(field.FieldName);
                }
            }

            AddFieldToRequiredListWhenApplicable(addressFields.FirstName);
            AddFieldToRequiredListWhenApplicable(addressFields.LastName);
            AddFieldToRequiredListWhenApplicable(addressFields.CompanyName);
            AddFieldToRequiredListWhenApplicable(addressFields.Attention);
            AddFieldToRequiredListWhenApplicable(addressFields.Address1);
            AddFieldToRequiredListWhenApplicable(addressFields.Address2);
            AddFieldToRequiredListWhenApplicable(addressFields.Address3);
            AddFieldToRequiredListWhenApplicable(addressFields.Address4);
            AddFieldToRequiredListWhenApplicable(addressFields.City);
            AddFieldToRequiredListWhenApplicable(addressFields.State);
            AddFieldToRequiredListWhenApplicable(addressFields.PostalCode);
            AddFieldToRequiredListWhenApplicable(addressFields.Country);
            AddFieldToRequiredListWhenApplicable(addressFields.Phone);
            AddFieldToRequiredListWhenApplicable(addressFields.Email);
            AddFieldToRequiredListWhenApplicable(addressFields.Fax);

            return requiredAddressFields;
        }

        /// <summary>
        /// Older ship-to rules from settings flags. A ship-to that is the bill-to itself needs
        /// nothing. Unlike the bill-to version, Email is not in this list.
        /// </summary>
        [Obsolete("As of 4.3.1, the CustomerHelper.GetShipToRequiredFields overloaded method should be used instead.")]
        public virtual IList<string> GetShipToRequiredFields(GetCustomerSettingsResult settings, Data.Entities.Customer billTo, Data.Entities.Customer shipTo, ICollection<string> disabledList)
        {
            var requiredList = new List<string>();
            // The id comparison runs only when both customers are given, so a null on either side
            // falls through to the normal checks.
            if (shipTo != null && billTo != null)
            {
                if (billTo.Id.Equals(shipTo.Id))
                {
                    return requiredList;
                }
            }

            if (settings.ShipToCompanyRequired && !disabledList.Contains("CompanyName"))
            {
                requiredList.Add("CompanyName");
            }

            if (settings.ShipToFirstNameRequired && !disabledList.Contains("FirstName"))
            {
                requiredList.Add("FirstName");
            }

            if (settings.ShipToLastNameRequired && !disabledList.Contains("LastName"))
            {
                requiredList.Add("LastName");
            }

            if (settings.ShipToStateRequired && !disabledList.Contains("State"))
            {
                requiredList.Add("State");
            }
            // Country, Address1, City, PostalCode and Phone are required whenever they are not
            // disabled, whatever the settings say.
            if (!disabledList.Contains("Country"))
            {
                requiredList.Add("Country");
            }
            if (!disabledList.Contains("Address1"))
            {
                requiredList.Add("Address1");
            }
            if (!disabledList.Contains("City"))
            {
                requiredList.Add("City");
            }
            if (!disabledList.Contains("PostalCode"))
            {
                requiredList.Add("PostalCode");
            }
            if (!disabledList.Contains("Phone"))
            {
                requiredList.Add("Phone");
            }
            return requiredList;
        }

        /// <summary>
        /// Gives the ship-to's required field names from the configured flags minus disabledList.
        /// It returns an empty list without loading configuration when the ship-to is the bill-to
        /// itself.
        /// </summary>
        public virtual IList<string> GetShipToRequiredFields(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Data.Entities.Customer billTo, Data.Entities.Customer shipTo, IList<string> disabledList, Data.Entities.Dtos.Interfaces.IWebsite website)
        {
            var requiredAddressFields = new List<string>();
            if (shipTo != null && billTo != null)
            {
                if (billTo.Id.Equals(shipTo.Id))
                {
                    return requiredAddressFields;
                }
            }

            // The configuration is loaded only after the same-customer check, so that case never
            // touches the repository.
            var addressFields = unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>().GetCachedShipToAddressFieldsForWebsite(website.Id);

            void AddFieldToRequiredListWhenApplicable(IAddressFieldBase field)
            {
                if (field.IsRequired && !disabledList.Contains(field.FieldName))
                {
                    requiredAddressFields.Add(field.FieldName);
                }
            }

            AddFieldToRequiredListWhenApplicable(addressFields.FirstName);
            AddFieldToRequiredListWhenApplicable(addressFields.LastName);
            AddFieldToRequiredListWhenApplicable(addressFields.CompanyName);
            AddFieldToRequiredListWhenApplicable(addressFields.Attention);
            AddFieldToRequiredListWhenApplicable(addressFields.Address1);
            AddFieldToRequiredListWhenApplicable(addressFields.Address2);
            AddFieldToRequiredListWhenApplicable(addressFields.Address3);
            AddFieldToRequiredListWhenApplicable(addressFields.Address4);
            AddFieldToRequiredListWhenApplicable(addressFields.City);
            AddFieldToRequiredListWhenApplicable(addressFields.State);
            AddFieldToRequiredListWhenApplicable(addressFields.PostalCode);
            AddFieldToRequiredListWhenApplicable(addressFields.Country);
            AddFieldToRequiredListWhenApplicable(addressFields.Phone);
            AddFieldToRequiredListWhenApplicable(addressFields.Email);
            AddFieldToRequiredListWhenApplicable(addressFields.Fax);

            return requiredAddressFields;
        }

        /// <summary>
        /// Wraps GetDisabledBillToAddressFields and returns only the field names, for callers that
        /// work with name lists such as disabledList in the required-field methods.
        /// </summary>
        [Obsolete("As of 4.3.1, the CustomerHelper.GetDisabledBillToAddressFields overloaded method should be used instead.")]
        public virtual IList<string> GetBillToDisabledFields(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Jalnotec.Data.Entities.Customer billTo, IWebsite website)
        {
            var addressFields = unitOfWork.GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(website.Id);
            return GetDisabledBillToAddressFields(addressFields, unitOfWork, settings, billTo, website).Select(field => field.FieldName).ToList();
        }

        /// <summary>
        /// Wraps GetDisabledShipToAddressFields and returns field names, so the same-customer and
        /// null-ship-to rules apply here too.
        /// </summary>
        [Obsolete("As of 4.3.1, the CustomerHelper.GetDisabledShipToAddressFields method should be used instead.")]
        public virtual IList<string> GetShipToDisabledFields(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Jalnotec.Data.Entities.Customer billTo, Jalnotec.Data.Entities.Customer shipTo, IWebsite website)
        {
            var addressFields = unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>().GetCachedShipToAddressFieldsForWebsite(website.Id);
            return this.GetDisabledShipToAddressFields(addressFields, unitOfWork, settings, billTo, shipTo, website).Select(field => field.FieldName).ToList();
        }

        /// <summary>
        /// Builds a one-line summary of a customer. Example: sequence "0", number "C100", company
        /// "Acme", blank names, Address1 "1 Main", city "Springfield", state abbreviation "IL"
        /// gives "C100 Acme   1 Main Springfield, IL". The extra spaces come from the blank names
        /// being joined with single spaces.
        /// </summary>
        public virtual string FormatAddress(Jalnotec.Data.Entities.Customer customer)
        {
            return string.Format(
                "{0} {1} {2}{3}{4}{5}{6}, {7}",
                customer.CustomerSequence.IsBlank() || customer.CustomerSequence.Equals("0") ? customer.CustomerNumber : customer.CustomerSequence,
                customer.CompanyName + " " + customer.LastName + " " + customer.FirstName,
                customer.Address1.IsBlank() ? string.Empty : customer.Address1 + " ",
                customer.Address2.IsBlank() ? string.Empty : customer.Address2 + " ",
                customer.Address3.IsBlank() ? string.Empty : customer.Address3 + " ",
                customer.Address4.IsBlank() ? string.Empty : customer.Address4 + " ",
                customer.City,
                customer.State?.Abbreviation ?? string.Empty);
        }

        /// <summary>
        /// True only when the customer has both a country and a state and that country's state list
        /// contains the state. A missing id on either side counts as invalid.
        /// </summary>
        protected virtual bool StateIsValid(IUnitOfWork unitOfWork, Jalnotec.Data.Entities.Customer customer)
        {
            if (!customer.CountryId.HasValue)
                return false;
            if (!customer.StateId.HasValue)
                return false;
            
            return unitOfWork.GetRepository<Data.Entities.Country>().GetTable().Where(x => x.Id == customer.CountryId.Value).Any(x => x.States.Any(s => s.Id == customer.StateId.Value));
        }

        /// <summary>
        /// True only when the customer has a country and that country is among the countries of the
        /// given website. A customer with no country is invalid.
        /// </summary>
        protected virtual bool CountryIsValid(IUnitOfWork unitOfWork, Jalnotec.Data.Entities.Customer customer, Guid websiteId)
        {
            if (customer.CountryId.HasValue)
                return unitOfWork.GetRepository<Website>().GetTable().Any(x => x.Id == websiteId && x.Countries.Any(c => c.Id == customer.CountryId));

            return false;
        }
    }
}
