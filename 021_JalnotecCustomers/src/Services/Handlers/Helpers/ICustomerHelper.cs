/*
 * Declares a customer helper contract, extending IDependency, for code that handles customers. It
 * loads a user profile and bill-to customer together into a GetUserAndBillToResult, sets initial
 * values on bill-to and ship-to customers, and builds validation DTOs from customer settings. It
 * also works out the required and disabled address fields. The older string-based field methods
 * remain but are marked obsolete, and each names a replacement that also takes the unit of work
 * and website or returns IAddressFieldBase items.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Customers.Services.Dtos;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Customers.Services.Handlers.Helpers
{
    public interface ICustomerHelper : IDependency
    {
        /// <summary>
        /// Every optional flag defaults to false, so a call that passes only the unit of work,
        /// result and id sets none of them. The returned object carries ErrorResult alongside the
        /// user profile and bill-to.
        /// </summary>
        GetUserAndBillToResult GetUserAndBillTo(IUnitOfWork unitOfWork, ResultBase result, Guid? billToId, bool skipUserBillToValidation = false, bool getCostCodes = false, bool getState = false, bool getCountry = false, bool getUserProfiles = false);

        string T(string defaultText);

        void SetBillToInitialValues(IUnitOfWork unitOfWork, Customer billTo);

        /// <summary>
        /// Unlike the flags of GetUserAndBillTo, assignSequence defaults to true, so leaving it out
        /// passes true.
        /// </summary>
        void SetShipToInitialValues(Customer billTo, Customer shipTo, bool assignSequence = true);

        CustomerValidationDto PopulateBillToValidation(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo);

        CustomerValidationDto PopulateShipToValidation(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo, Customer shipTo, bool isNew = false);

        /// <summary>
        /// Marked obsolete, so compiling a call to it raises a warning; the overload that also
        /// takes the unit of work and website replaces it.
        /// </summary>
        [Obsolete("As of 4.3.1, the CustomerHelper.GetBillToRequiredFields overloaded method should be used instead.")]
        IList<string> GetBillToRequiredFields(GetCustomerSettingsResult settings, IList<string> disabledList);

        IList<string> GetBillToRequiredFields(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, IList<string> disabledList, IWebsite website);

        [Obsolete("As of 4.3.1, the CustomerHelper.GetShipToRequiredFields overloaded method should be used instead.")]
        IList<string> GetShipToRequiredFields(GetCustomerSettingsResult settings, Customer billTo, Customer shipTo, ICollection<string> disabledList);

        IList<string> GetShipToRequiredFields(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo, Customer shipTo, IList<string> disabledList, IWebsite website);

        [Obsolete("As of 4.3.1, the CustomerHelper.GetDisabledBillToAddressFields method should be used instead.")]
        IList<string> GetBillToDisabledFields(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo, IWebsite website);

        /// <summary>
        /// Returns IAddressFieldBase items where the older GetBillToDisabledFields returns plain
        /// field-name strings.
        /// </summary>
        IList<IAddressFieldBase> GetDisabledBillToAddressFields(CustomerAddressFieldsBillTo billToAddressFields, IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo, IWebsite website);

        /// <summary>
        /// Ship-to counterpart of GetDisabledBillToAddressFields; it takes both the bill-to and the
        /// ship-to customer.
        /// </summary>
        IList<IAddressFieldBase> GetDisabledShipToAddressFields(CustomerAddressFieldsShipTo shipToAddressFields, IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo, Customer shipTo, IWebsite website);

        [Obsolete("As of 4.3.1, the CustomerHelper.GetDisabledShipToAddressFields method should be used instead.")]
        IList<string> GetShipToDisabledFields(IUnitOfWork unitOfWork, GetCustomerSettingsResult settings, Customer billTo, Customer shipTo, IWebsite website);

        string FormatAddress(Customer customer);
    }
}
