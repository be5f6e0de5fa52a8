/*
 * Supplies the ship-to address field settings of a website and fills any missing standard field
 * with a default that is also inserted and saved. Both public methods wrap the website's fields in
 * CustomerAddressFieldsShipTo. The cached path reads the entity cache but falls back to the
 * untracked table when a field with a default is absent, so defaults are created from database
 * rows. Missing fields are found by reflecting over the properties of CustomerAddressFieldsShipTo
 * and matching property names in CreateDefaultField.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Exceptions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Defaults;
    using Jalnotec.Data.Repositories.Interfaces;

    public class ShipToAddressFieldRepository : Repository<ShipToAddressField>, IShipToAddressFieldRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public ShipToAddressFieldRepository(IEntityCacheManager entityCacheManager)
        {
            this.EntityCacheManager = entityCacheManager;
        }

        public CustomerAddressFieldsShipTo GetShipToAddressFieldsForWebsite(Guid websiteId)
        {
            return GetCustomerAddressFieldsShipTo(this.GetTableAsNoTracking(), websiteId);
        }

        public CustomerAddressFieldsShipTo GetCachedShipToAddressFieldsForWebsite(Guid websiteId)
        {
            IEnumerable<IAddressFieldBase> query = EntityCacheManager.GetEntityListCacheValue<ShipToAddressField, ShipToAddressFieldDto>();
            // Only properties that are null and have a default count as missing; a null property
            // without a default does not force the database path.
            if (HasMissingDefaultFields(new CustomerAddressFieldsShipTo(query.Where(field => field.WebsiteId == websiteId).ToList())))
            {
                return GetShipToAddressFieldsForWebsite(websiteId);
            }

            return GetCustomerAddressFieldsShipTo(query, websiteId);
        }

        private bool HasMissingDefaultFields(CustomerAddressFieldsShipTo addressFields)
        {
            return addressFields.GetType().GetProperties().Any(property => property.GetValue(addressFields) == null && CreateDefaultField(property.Name) != null);
        }

        protected virtual CustomerAddressFieldsShipTo GetCustomerAddressFieldsShipTo(IEnumerable<IAddressFieldBase> query, Guid websiteId)
        {
            // Filters to the website before wrapping, so fields of other websites never reach the
            // result.
            CustomerAddressFieldsShipTo customerAddressFieldsShipTo = new CustomerAddressFieldsShipTo(query.Where(field => field.WebsiteId == websiteId).ToList());
            this.CheckEmptyFields(customerAddressFieldsShipTo, websiteId);
            return customerAddressFieldsShipTo;
        }

        private void CheckEmptyFields(CustomerAddressFieldsShipTo addressFields, Guid websiteId)
        {
            List<System.Reflection.PropertyInfo> emptyProperties = addressFields.GetType().GetProperties().Where(property => property.GetValue(addressFields) == null).ToList();

            if (emptyProperties.Any())
            {
                foreach (var property in emptyProperties)
                {
                    // Property names without a default stay null and are not inserted.
                    ShipToAddressField defaultField = CreateDefaultField(property.Name);
                    if (defaultField == null)
                    {
                        continue;
                    }

                    // The default is tied to the requested website, placed on the returned object
                    // and queued for insert.
                    defaultField.WebsiteId = websiteId;
                    property.SetValue(addressFields, defaultField);
                    Insert(defaultField);
                }

                // Save runs once after the loop whenever any property was null, even if none of
                // them had a default.
                this.DataProvider.Save();
            }
        }

        private ShipToAddressField CreateDefaultField(string fieldName)
        {
            // Maps fifteen property names to the matching DefaultShipToAddressFields member. Any
            // other name yields null, which both HasMissingDefaultFields and CheckEmptyFields
            // treat as having no default.
            switch (fieldName)
            {
                case "CompanyName":
                    return DefaultShipToAddressFields.CompanyName;
                case "FirstName":
                    return DefaultShipToAddressFields.FirstName;
                case "LastName":
                    return DefaultShipToAddressFields.LastName;
                case "Attention":
                    return DefaultShipToAddressFields.Attention;
                case "Address1":
                    return DefaultShipToAddressFields.Address1;
                case "Address2":
                    return DefaultShipToAddressFields.Address2;
                case "Address3":
                    return DefaultShipToAddressFields.Address3;
                case "Address4":
                    return DefaultShipToAddressFields.Address4;
                case "Country":
                    return DefaultShipToAddressFields.Country;
                case "State":
                    return DefaultShipToAddressFields.State;
                case "City":
                    return DefaultShipToAddressFields.City;
                case "PostalCode":
                    return DefaultShipToAddressFields.PostalCode;
                case "Phone":
                    return DefaultShipToAddressFields.Phone;
                case "Email":
                    return DefaultShipToAddressFields.Email;
                case "Fax":
                    return DefaultShipToAddressFields.Fax;
                default:
                    return null;
            }
        }
    }
}
