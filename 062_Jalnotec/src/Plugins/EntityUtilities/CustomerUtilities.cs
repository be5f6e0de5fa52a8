/*
 * Works out which bill-to and ship-to address fields are required or locked for a customer, and
 * sets a customer's country and state from id strings. The required-field methods pass the fifteen
 * address field settings through one check in a fixed order and return field names. The
 * disabled-field methods return the field objects themselves, either all fifteen or none.
 * SetCountry and SetState read and write the customer's Country/CountryId and State/StateId pairs.
 * SetState matches the state against customer.CountryId, so calling SetCountry first makes the
 * state lookup use the newly set country.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Plugins.EntityUtilities
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    public class CustomerUtilities : ICustomerUtilities, IDependency
    {
        /// <summary>
        /// Each bill-to field setting goes through one shared check, so the names come out in the
        /// fixed order FirstName through Fax, each field at most once per call.
        /// </summary>
        public virtual IList<string> GetRequiredBillToAddressFields(
            IUnitOfWork unitOfWork,
            CustomerAddressFieldsBillTo billToAddressFields,
            IList<string> disabledList)
        {
            var requiredAddressFields = new List<string>();

            Action<IAddressFieldBase> addRequiredAddressField = field =>
                {
                    if (field.IsRequired && disabledList.All(f => f == field.FieldName))
                    {
                        requiredAddressFields.Add(field.FieldName);
                    }
                };

            addRequiredAddressField(billToAddressFields.FirstName);
            addRequiredAddressField(billToAddressFields.LastName);
            addRequiredAddressField(billToAddressFields.CompanyName);
            addRequiredAddressField(billToAddressFields.Attention);
            addRequiredAddressField(billToAddressFields.Address1);
            addRequiredAddressField(billToAddressFields.Address2);
            addRequiredAddressField(billToAddressFields.Address3);
            addRequiredAddressField(billToAddressFields.Address4);
            addRequiredAddressField(billToAddressFields.City);
            addRequiredAddressField(billToAddressFields.State);
            addRequiredAddressField(billToAddressFields.PostalCode);
            addRequiredAddressField(billToAddressFields.Country);
            addRequiredAddressField(billToAddressFields.Phone);
            addRequiredAddressField(billToAddressFields.Email);
            addRequiredAddressField(billToAddressFields.Fax);

            return requiredAddressFields;
        }

        /// <summary>
        /// Fields are locked as a block: the result is the full list of fifteen bill-to fields or
        /// an empty list, never a subset.
        /// </summary>
        public virtual IList<IAddressFieldBase> GetDisabledBillToAddressFields(
            IUnitOfWork unitOfWork,
            bool allowBillToAddressEdit,
            CustomerAddressFieldsBillTo billToAddressFields,
            Customer billTo)
        {
            // Nothing is locked when editing is allowed, when the bill-to is a guest, or when its
            // ErpNumber is blank. For example, a non-guest bill-to with an ErpNumber and editing
            // off gets all fifteen fields locked.
            if (allowBillToAddressEdit || billTo.IsGuest || CustomerIsCreatedOnStorefront(billTo))
            {
                return new List<IAddressFieldBase>();
            }

            return new List<IAddressFieldBase>
            {
                billToAddressFields.FirstName,
                billToAddressFields.LastName,
                billToAddressFields.CompanyName,
                billToAddressFields.Attention,
                billToAddressFields.Address1,
                billToAddressFields.Address2,
                billToAddressFields.Address3,
                billToAddressFields.Address4,
                billToAddressFields.City,
                billToAddressFields.State,
                billToAddressFields.PostalCode,
                billToAddressFields.Country,
                billToAddressFields.Phone,
                billToAddressFields.Email,
                billToAddressFields.Fax
            };
        }

        public virtual IList<string> GetRequiredShipToAddressFields(
            IUnitOfWork unitOfWork,
            CustomerAddressFieldsShipTo shipToAddressFields,
            IList<string> disabledList,
            Customer billTo,
            Customer shipTo)
        {
            var requiredAddressFields = new List<string>();

            // A ship-to with the same Id as the bill-to needs no required ship-to fields, so the
            // empty list is returned. If either customer is null, the full check runs instead.
            if (shipTo != null && billTo != null)
            {
                if (billTo.Id.Equals(shipTo.Id))
                {
                    return requiredAddressFields;
                }
            }

            Action<IAddressFieldBase> addRequiredAddressField = field =>
                {
                    if (field.IsRequired && disabledList.All(f => f == field.FieldName))
                    {
                        requiredAddressFields.Add(field.FieldName);
                    }
                };

            addRequiredAddressField(shipToAddressFields.FirstName);
            addRequiredAddressField(shipToAddressFields.LastName);
            addRequiredAddressField(shipToAddressFields.CompanyName);
            addRequiredAddressField(shipToAddressFields.Attention);
            addRequiredAddressField(shipToAddressFields.Address1);
            addRequiredAddressField(shipToAddressFields.Address2);
            addRequiredAddressField(shipToAddressFields.Address3);
            addRequiredAddressField(shipToAddressFields.Address4);
            addRequiredAddressField(shipToAddressFields.City);
            addRequiredAddressField(shipToAddressFields.State);
            addRequiredAddressField(shipToAddressFields.PostalCode);
            addRequiredAddressField(shipToAddressFields.Country);
            addRequiredAddressField(shipToAddressFields.Phone);
            addRequiredAddressField(shipToAddressFields.Email);
            addRequiredAddressField(shipToAddressFields.Fax);

            return requiredAddressFields;
        }

        public virtual IList<IAddressFieldBase> GetDisabledShipToAddressFields(
            IUnitOfWork unitOfWork,
            bool allowShipToAddressEdit,
            CustomerAddressFieldsShipTo shipToAddressFields,
            Customer billTo,
            Customer shipTo)
        {
            List<IAddressFieldBase> disabledFieldList = new List<IAddressFieldBase>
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
            // The one-page checkout flag comes from the current checkout settings and matters only
            // when the ship-to and bill-to are the same customer.
            var checkoutSettings = SettingsGroupProvider.Current.Get<CheckoutSettings>();
            bool isOncePageCheckout = checkoutSettings.OnePageCheckout;
            if (billTo != null && shipTo != null)
            {
                // A ship-to that is the bill-to itself is fully locked outside one-page checkout,
                // even when allowShipToAddressEdit is true. With one-page checkout on, it falls
                // through to the rules below.
                if (billTo.Id.Equals(shipTo.Id) && !isOncePageCheckout)
                {
                    return disabledFieldList;
                }
            }

            // A null ship-to gives no locked fields instead of an exception. Otherwise the same
            // edit, guest and blank-ErpNumber rules as for bill-to apply.
            if (allowShipToAddressEdit || shipTo == null || shipTo.IsGuest || CustomerIsCreatedOnStorefront(shipTo))
            {
                return new List<IAddressFieldBase>();
            }

            return disabledFieldList;
        }

        public virtual void SetCountry(IUnitOfWork unitOfWork, string countryIdString, Customer customer)
        {
            // An unparsable or empty Guid leaves the customer unchanged.
            if (!Guid.TryParse(countryIdString, out Guid countryId) || countryId.Equals(Guid.Empty))
            {
                return;
            }

            var country = unitOfWork.GetRepository<Country>().Get(countryId);

            // An id with no matching Country keeps the current Country. CountryId is then
            // re-synced from Country, so it becomes null when Country is null.
            customer.Country = country ?? customer.Country;
            customer.CountryId = customer.Country?.Id;
        }

        public virtual void SetState(IUnitOfWork unitOfWork, string stateIdString, Customer customer)
        {
            // The state is cleared only when no state id is given and the loaded country has no
            // states. With Country null the test is null == false, which is false, so nothing is
            // cleared.
            if (stateIdString == null && (customer.Country?.States.Any() == false))
            {
                customer.StateId = null;
                customer.State = null;
                return;
            }

            if (!customer.CountryId.HasValue || !Guid.TryParse(stateIdString, out Guid stateId) || stateId.Equals(Guid.Empty))
            {
                return;
            }

            // The state must belong to the customer's current country. A valid id of another
            // country's state finds nothing, so the existing State stays and StateId is re-synced
            // from it.
            var state = unitOfWork.GetRepository<State>().GetTable().FirstOrDefault(o => o.CountryId == customer.CountryId && o.Id == stateId);

            customer.State = state ?? customer.State;
            customer.StateId = customer.State?.Id;
        }

        /// <summary>
        /// Returns true only when both ids are set and the country with CountryId lists a state
        /// with StateId. A missing id gives false without a query.
        /// </summary>
        protected virtual bool StateIsValid(IUnitOfWork unitOfWork, Customer customer)
        {
            if (customer.CountryId != null && customer.StateId != null)
            {
                return unitOfWork.GetRepository<Country>()
                    .GetTable()
                    .Where(o => o.Id.Equals(customer.CountryId.Value))
                    .Any(o => o.States.Any(s => s.Id.Equals(customer.StateId.Value)));
            }

            return false;
        }

        protected virtual bool CountryIsValid(IUnitOfWork unitOfWork, Customer customer)
        {
            // The website id is read before the null check, so SiteContext is consulted even when
            // CountryId is null.
            var websiteId = SiteContext.Current.WebsiteDto.Id;
            if (customer.CountryId != null)
            {
                return unitOfWork.GetRepository<Country>().GetTable().Any(o => o.Id.Equals(customer.CountryId.Value) && o.Websites.Any(p => p.Id.Equals(websiteId)));
            }

            return false;
        }

        /// <summary>
        /// A blank ErpNumber counts as storefront-created, and the disabled-field methods then
        /// leave such addresses editable.
        /// </summary>
        protected virtual bool CustomerIsCreatedOnStorefront(Customer customer) => customer.ErpNumber.IsBlank();
    }
}
