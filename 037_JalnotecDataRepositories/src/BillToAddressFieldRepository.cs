/*
 * Builds the bill-to address field settings for a website and fills any field property that has no
 * stored row with a default, inserting and saving it. Field properties are found by reflection
 * over CustomerAddressFieldsBillTo, and a property only gets a default when CreateDefaultField
 * knows its name. The cached path reads the cached field list. If any known field is missing for
 * the site, it switches to the database path so the defaults are inserted there; otherwise it
 * builds the result from the cache without inserting.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Defaults;
    using Jalnotec.Data.Repositories.Interfaces;

    public class BillToAddressFieldRepository : Repository<BillToAddressField>, IBillToAddressFieldRepository
    {
        protected readonly IEntityCacheManager EntityCacheManager;

        public BillToAddressFieldRepository(IEntityCacheManager entityCacheManager)
        {
            this.EntityCacheManager = entityCacheManager;
        }

        public CustomerAddressFieldsBillTo GetBillToAddressFieldsForWebsite(Guid websiteId)
        {
            return this.GetCustomerAddressFieldsBillTo(this.GetTableAsNoTracking(), websiteId);
        }

        public CustomerAddressFieldsBillTo GetCachedBillToAddressFieldsForWebsite(Guid websiteId)
        {
            // The cached list holds DTOs typed as IAddressFieldBase, not tracked entities.
            IEnumerable<IAddressFieldBase> query = this.EntityCacheManager.GetEntityListCacheValue<BillToAddressField, BillToAddressFieldDto>();
            // This instance is built only to test for gaps; the returned result is built again
            // below.
            if (this.HasMissingDefaultFields(new CustomerAddressFieldsBillTo(query.Where(field => field.WebsiteId == websiteId).ToList())))
            {
                return this.GetBillToAddressFieldsForWebsite(websiteId);
            }

            return this.GetCustomerAddressFieldsBillTo(query, websiteId);
        }

        private bool HasMissingDefaultFields(CustomerAddressFieldsBillTo addressFields)
        {
            // True only when some property is null and its name matches a case in
            // CreateDefaultField; null properties with other names do not trigger the database
            // path.
            return addressFields.GetType().GetProperties().Any(property => property.GetValue(addressFields) == null && this.CreateDefaultField(property.Name) != null);
        }

        /// <summary>
        /// Being virtual, a subclass can override how the result is built; the same method serves
        /// both the tracked table and the cached list.
        /// </summary>
        protected virtual CustomerAddressFieldsBillTo GetCustomerAddressFieldsBillTo(IEnumerable<IAddressFieldBase> query, Guid websiteId)
        {
            var addressFields = new CustomerAddressFieldsBillTo(query.Where(field => field.WebsiteId == websiteId).ToList());
            this.CheckEmptyFields(addressFields, websiteId);

            return addressFields;
        }

        private void CheckEmptyFields(CustomerAddressFieldsBillTo addressFields, Guid websiteId)
        {
            // Every null property is collected here, including ones the switch does not know;
            // those remain null after the loop.
            var propertyInfos = addressFields.GetType().GetProperties().Where(property => property.GetValue(addressFields) == null).ToList();
            if (propertyInfos.Any())
            {
                foreach (var propertyInfo in propertyInfos)
                {
                    var defaultField = this.CreateDefaultField(propertyInfo.Name);
                    if (defaultField != null)
                    {
                        // Set before Insert so the inserted default row belongs to this website.
                        defaultField.WebsiteId = websiteId;
                        propertyInfo.SetValue(addressFields, defaultField);
                        this.Insert(defaultField);
                    }
                }

                // One Save covers all the inserts; it runs whenever any property was null, even if
                // none received a default.
                this.DataProvider.Save();
            }
        }

        /// <summary>
        /// Maps a property name to its default field; unknown names return null, which both callers
        /// read as having no default.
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
