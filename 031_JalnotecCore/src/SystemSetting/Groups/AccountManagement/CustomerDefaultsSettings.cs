/*
 * Defines the Account Management settings group whose values seed new customers, each read through
 * GetValue with a default and a key name. Four of the fields carry attributes that build dropdown
 * option lists from database tables for currencies, salespeople, payment methods and ship methods.
 * Each option builder resolves a unit of work through the service locator, projects the table rows
 * into name and value pairs, materializes them with ToList, and puts a Please select entry with a
 * null Value first.
 */
namespace Jalnotec.Core.SystemSetting.Groups.AccountManagement
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.ApplicationDictionary.SystemSettings;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    /// <summary>
    /// Shares its PrimaryGroupName with the website user permissions group, which has SortOrder 2
    /// against this group's 1.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "Customer Defaults", SortOrder = 1)]
    public class CustomerDefaultsSettings : BaseSettingsGroup
    {
        /// <summary>
        /// String fields pass an empty string as their default, and in every field of this group
        /// the key passed to GetValue matches the property name.
        /// </summary>
        [SettingsField(DisplayName = "Bank Code", Description = "Default bank code used when creating new customers.", IsGlobal = false)]
        public virtual string BankCode => this.GetValue(string.Empty, "BankCode");

        [SettingsField(DisplayName = "Currency Code", Description = "Default currency code used when creating new customers.", IsGlobal = false)]
        [PossibleCurrencyCodeValues]
        public virtual string CurrencyCode => this.GetValue(string.Empty, "CurrencyCode");

        [SettingsField(DisplayName = "Customer Sequence", Description = "Default customer sequence used when creating new customers.", IsGlobal = false)]
        public virtual string CustomerSequence => this.GetValue(string.Empty, "CustomerSequence");

        [SettingsField(DisplayName = "Customer Type", Description = "Default customer type used when creating new customers.", IsGlobal = false)]
        public virtual string CustomerType => this.GetValue(string.Empty, "CustomerType");

        [SettingsField(DisplayName = "End User Type", Description = "Default end user type used when creating new customers.", IsGlobal = false)]
        public virtual string EndUserType => this.GetValue(string.Empty, "EndUserType");

        [SettingsField(DisplayName = "Sales Representative", Description = "Default salesman used when creating new customers.", IsGlobal = false)]
        [PossibleSalesmanValues]
        public virtual string Salesman => this.GetValue(string.Empty, "Salesman");

        [SettingsField(DisplayName = "Ship Code", Description = "Default ship code used when creating new customers.", IsGlobal = false)]
        [PossibleShipCodeValues]
        public virtual string ShipCode => this.GetValue(string.Empty, "ShipCode");

        [SettingsField(DisplayName = "Terms Code", Description = "Default order terms code used when creating new customers.", IsGlobal = false)]
        [PossibleTermsCodeValues]
        public virtual string TermsCode => this.GetValue(string.Empty, "TermsCode");

        /// <summary>
        /// This is the group's one numeric field, and 500 is passed as its decimal default.
        /// </summary>
        [SettingsField(DisplayName = "Default Credit Limit", Description = "Default credit limit used when creating new customers.", IsGlobal = false)]
        public virtual decimal CreditLimit => this.GetValue(500M, "CreditLimit");

        /// <summary>
        /// Unlike the fields above, the two ERP fields leave IsGlobal at the attribute's own
        /// default; the format default is the text "0", not a number.
        /// </summary>
        [SettingsField(DisplayName = "ERP Customer Sequence Format", Description = "Format for new Ship To Numbers (should be 0 for Syteline Integration)")]
        public virtual string ErpShipToFormat => this.GetValue("0", "ErpShipToFormat");

        [SettingsField(DisplayName = "ERP Customer Sequence Prefix", Description = "Prefix for new Ship To Numbers (should be blank for Syteline Integration)")]
        public virtual string ErpShipToPrefix => this.GetValue(string.Empty, "ErpShipToPrefix");
    }

    /// <summary>
    /// Lists currencies as "code - description", with the currency code as the stored value.
    /// </summary>
    public class PossibleCurrencyCodeValues : System.Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // The query runs when ToList executes, so each GetOptions call reads the current table
            // contents.
            var result = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<Currency>().GetTable().Select(x => new SystemSettingPossibleValueDto()
            {
                Name = x.CurrencyCode + " - " + x.Description,
                Value = x.CurrencyCode
            })
            .ToList();

            // The placeholder has a null Value and is inserted at index 0, ahead of every table
            // row.
            var empty = new SystemSettingPossibleValueDto { Name = "Please select", Value = null };
            result.Insert(0, empty);

            return result;
        }
    }

    public class PossibleSalesmanValues : System.Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Lists salespeople as "number - name", storing the salesperson number.
            var result = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<Salesperson>().GetTable().Select(x => new SystemSettingPossibleValueDto()
            {
                Name = x.SalespersonNumber + " - " + x.Name,
                Value = x.SalespersonNumber
            })
            .ToList();

            var empty = new SystemSettingPossibleValueDto { Name = "Please select", Value = null };
            result.Insert(0, empty);

            return result;
        }
    }

    public class PossibleTermsCodeValues : System.Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Terms codes come from the PaymentMethod table: the stored value is the method Name,
            // and the label is Name followed by Description.
            var result = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<PaymentMethod>().GetTable().Select(x => new SystemSettingPossibleValueDto()
            {
                Name = x.Name + " - " + x.Description,
                Value = x.Name
            })
            .ToList();

            var empty = new SystemSettingPossibleValueDto { Name = "Please select", Value = null };
            result.Insert(0, empty);

            return result;
        }
    }

    public class PossibleShipCodeValues : System.Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Carrier is requested through Expand before the projection, which reads Carrier.Name
            // for the label; the stored value is the ship code.
            var result = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<ShipVia>().GetTable()
            .Expand(x => x.Carrier)
            .Select(x => new SystemSettingPossibleValueDto()
            {
                Name = x.Carrier.Name + " - " + x.Description,
                Value = x.ShipCode
            })
            .ToList();

            // This is the same null-valued placeholder, placed first in the list.
            var empty = new SystemSettingPossibleValueDto { Name = "Please select", Value = null };
            result.Insert(0, empty);

            return result;
        }
    }
}
