/*
 * Declares helpers for customer address forms. Bill-to and ship-to addresses each get one method
 * returning the disabled address fields and another returning the names of required fields. The
 * required-field methods also take a disabledList of names. SetCountry and SetState assign a
 * country or state to a customer from an id passed as a string.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public interface ICustomerUtilities : IDependency
    {
        IList<string> GetRequiredBillToAddressFields(IUnitOfWork unitOfWork, CustomerAddressFieldsBillTo billToAddressFields, IList<string> disabledList);

        /// <summary>
        /// The allowBillToAddressEdit flag is passed with the bill-to customer, so the disabled set
        /// can depend on whether editing is allowed.
        /// </summary>
        IList<IAddressFieldBase> GetDisabledBillToAddressFields(IUnitOfWork unitOfWork, bool allowBillToAddressEdit, CustomerAddressFieldsBillTo billToAddressFields, Customer billTo);

        IList<string> GetRequiredShipToAddressFields(IUnitOfWork unitOfWork, CustomerAddressFieldsShipTo shipToAddressFields, IList<string> disabledList, Customer billTo, Customer shipTo);

        IList<IAddressFieldBase> GetDisabledShipToAddressFields(IUnitOfWork unitOfWork, bool allowShipToAddressEdit, CustomerAddressFieldsShipTo shipToAddressFields, Customer billTo, Customer shipTo);

        /// <summary>
        /// The id arrives as a string, not a Guid, so turning it into an id is left to the
        /// implementation.
        /// </summary>
        void SetCountry(IUnitOfWork unitOfWork, string countryIdString, Customer customer);

        void SetState(IUnitOfWork unitOfWork, string stateIdString, Customer customer);
    }
}
