/*
 * Builds a website's bill-to address field set as a CustomerAddressFieldsBillTo from a list of
 * fields filtered by WebsiteId. It fills any empty property that has a known default with that
 * default, inserts it and saves. The cached path reads field DTOs from the entity cache. If any
 * defaultable field is missing there, it reloads from the table, so new defaults are written from
 * the database path and not from cached data. Reflection over the set's properties ties each
 * property name to the default-field switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Defaults;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class BillToAddressFieldRepository : Repository<BillToAddressField>, IBillToAddressFieldRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public BillToAddressFieldRepository(IEntityCacheManager entityCacheManager)
        {
            EntityCacheManager = entityCacheManager;
        }

        public CustomerAddressFieldsBillTo GetBillToAddressFieldsForWebsite(Guid websiteId)
        {
            return GetCustomerAddressFieldsBillTo(GetTableAsNoTracking(), websiteId);
        }

        /// <summary>
        /// If no defaultable field is missing, the cached list goes through the same grouping.
        /// CheckEmptyFields then finds nothing to insert, though it still saves when a property
        /// with no default is empty.
        /// </summary>
        public CustomerAddressFieldsBillTo GetCachedBillToAddressFieldsForWebsite(Guid websiteId)
        {
            IEnumerable<IAddressFieldBase> query = EntityCacheManager.GetEntityListCacheValue<BillToAddressField, BillToAddressFieldDto>();
            if (HasMissingDefaultFields(new CustomerAddressFieldsBillTo(query.Where(field => field.WebsiteId == websiteId).ToList())))
            {
                return GetBillToAddressFieldsForWebsite(websiteId);
            }

            return GetCustomerAddressFieldsBillTo(query, websiteId);
        }

        private bool HasMissingDefaultFields(CustomerAddressFieldsBillTo addressFields)
        {
            // A property counts as missing only if it is null and CreateDefaultField returns a
            // field for its name. Null properties without a default are ignored.
            return addressFields.GetType().GetProperties().Any(property => property.GetValue(addressFields) == null && CreateDefaultField(property.Name) != null);
        }

        /// <summary>
        /// Used with both the tracked-free table and cached DTOs; as a virtual method, a subclass
        /// can change how the set is built.
        /// </summary>
        protected virtual CustomerAddressFieldsBillTo GetCustomerAddressFieldsBillTo(IEnumerable<IAddressFieldBase> query, Guid websiteId)
        {
            var customerAddressFieldsBillTo = new CustomerAddressFieldsBillTo(query.Where(field => field.WebsiteId == websiteId).ToList());
            CheckEmptyFields(customerAddressFieldsBillTo, websiteId);

            return customerAddressFieldsBillTo;
        }

        private void CheckEmptyFields(CustomerAddressFieldsBillTo addressFields, Guid websiteId)
        {
            var emptyProperties = addressFields.GetType().GetProperties().Where(property => property.GetValue(addressFields) == null).ToList();
            // Returns before Save when every property already has a value.
            if (!emptyProperties.Any())
            {
                return;
            }

            foreach (var property in emptyProperties)
            {
                // Names without a default give null and leave that property empty.
                var field = CreateDefaultField(property.Name);
                if (field == null)
                {
                    continue;
                }

                // Each default is stamped with this website's id, placed into the set and queued
                // for insert. The single Save after the loop commits them all together.
                field.WebsiteId = websiteId;
                property.SetValue(addressFields, field);
                Insert(field);
            }

            DataProvider.Save();
        }

        /// <summary>
        /// Maps a property name of the set to its entry in DefaultBillToAddressFields, so "Fax"
        /// yields DefaultBillToAddressFields.Fax. Any name not listed, including a renamed
        /// property, returns null and gets no default.
        /// </summary>
        private BillToAddressField CreateDefaultField(string fieldName)
        {
            switch (fieldName)
            {
                case "CompanyName":
                    return DefaultBillToAddressFields.CompanyName;
                case "FirstName":
                    return DefaultBillToAddressFields.FirstName;
                case "LastName":
                    return DefaultBillToAddressFields.LastName;
                case "Attention":
                    return DefaultBillToAddressFields.Attention;
                case "Address1":
                    return DefaultBillToAddressFields.Address1;
                case "Address2":
                    return DefaultBillToAddressFields.Address2;
                case "Address3":
                    return DefaultBillToAddressFields.Address3;
                case "Address4":
                    return DefaultBillToAddressFields.Address4;
                case "Country":
                    return DefaultBillToAddressFields.Country;
                case "State":
                    return DefaultBillToAddressFields.State;
                case "City":
                    return DefaultBillToAddressFields.City;
                case "PostalCode":
                    return DefaultBillToAddressFields.PostalCode;
                case "Phone":
                    return DefaultBillToAddressFields.Phone;
                case "Email":
                    return DefaultBillToAddressFields.Email;
                case "Fax":
                    return DefaultBillToAddressFields.Fax;
                default:
                    return null;
            }
        }
    }
}
