/*
 * Sorts a flat list of address field definitions into named slots for a bill-to address and a
 * ship-to address, with one property per field such as FirstName, City or Email. Each constructor
 * takes the list and, for every slot, keeps the first element whose FieldName matches the slot's
 * name via EqualsIgnoreCase. Both classes have the same slots and the same lookup, so one list can
 * build either view. Slots with no match stay null, and every slot can still be set after
 * construction.
 */
using System.Linq;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Data;

    public class CustomerAddressFieldsBillTo
    {
        /// <summary>
        /// Each slot stays null unless the constructor finds a field with this name, so callers
        /// must check for null before reading it.
        /// </summary>
        public IAddressFieldBase FirstName { get; set; }
        public IAddressFieldBase LastName { get; set; }
        public IAddressFieldBase CompanyName { get; set; }
        public IAddressFieldBase Attention { get; set; }
        public IAddressFieldBase Address1 { get; set; }
        public IAddressFieldBase Address2 { get; set; }
        public IAddressFieldBase Address3 { get; set; }
        public IAddressFieldBase Address4 { get; set; }
        public IAddressFieldBase City { get; set; }
        public IAddressFieldBase State { get; set; }
        public IAddressFieldBase PostalCode { get; set; }
        public IAddressFieldBase Country { get; set; }
        public IAddressFieldBase Phone { get; set; }
        public IAddressFieldBase Email { get; set; }
        public IAddressFieldBase Fax { get; set; }

        /// <summary>
        /// Runs one FirstOrDefault scan of addressFields for each of the fifteen properties, so
        /// list order settles duplicates: if two entries are both named City, the earlier one wins
        /// and the later one is ignored. A name with no entry, for example no Fax in the list,
        /// leaves that property null. A null list throws ArgumentNullException from FirstOrDefault,
        /// and a null element throws when its FieldName is read.
        /// </summary>
        public CustomerAddressFieldsBillTo(IList<IAddressFieldBase> addressFields)
        {
            this.Address1 = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Address1"));
            this.Address2 = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Address2"));
            this.Address3 = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Address3"));
            this.Address4 = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Address4"));
            this.City = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("City"));
            this.CompanyName = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("CompanyName"));
            this.Country = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Country"));
            this.Email = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Email"));
            this.Fax = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Fax"));
            this.FirstName = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("FirstName"));
            this.LastName = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("LastName"));
            this.Phone = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Phone"));
            this.PostalCode = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("PostalCode"));
            this.Attention = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Attention"));
            this.State = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("State"));
        }
    }

    /// <summary>
    /// Ship-to view with the same fifteen slots as the bill-to class.
    /// </summary>
    public class CustomerAddressFieldsShipTo
    {
        public IAddressFieldBase FirstName { get; set; }
        public IAddressFieldBase LastName { get; set; }
        public IAddressFieldBase CompanyName { get; set; }
        public IAddressFieldBase Attention { get; set; }
        public IAddressFieldBase Address1 { get; set; }
        public IAddressFieldBase Address2 { get; set; }
        public IAddressFieldBase Address3 { get; set; }
        public IAddressFieldBase Address4 { get; set; }
        public IAddressFieldBase City { get; set; }
        public IAddressFieldBase State { get; set; }
        public IAddressFieldBase PostalCode { get; set; }
        public IAddressFieldBase Country { get; set; }
        public IAddressFieldBase Phone { get; set; }
        public IAddressFieldBase Email { get; set; }
        public IAddressFieldBase Fax { get; set; }

        /// <summary>
        /// Uses the same lookup as the bill-to constructor, with the same null-on-missing and
        /// first-match-wins behaviour; a change to the set of names there needs the same change
        /// here to keep the two views in step.
        /// </summary>
        public CustomerAddressFieldsShipTo(IList<IAddressFieldBase> addressFields)
        {
            this.Address1 = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Address1"));
            this.Address2 = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Address2"));
            this.Address3 = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Address3"));
            this.Address4 = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Address4"));
            this.City = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("City"));
            this.CompanyName = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("CompanyName"));
            this.Country = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Country"));
            this.Email = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Email"));
            this.Fax = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Fax"));
            this.FirstName = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("FirstName"));
            this.LastName = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("LastName"));
            this.Phone = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Phone"));
            this.PostalCode = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("PostalCode"));
            this.Attention = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("Attention"));
            this.State = addressFields.FirstOrDefault(x => x.FieldName.EqualsIgnoreCase("State"));
        }
    }
}
