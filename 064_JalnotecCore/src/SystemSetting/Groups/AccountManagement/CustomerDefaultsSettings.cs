/*
 * Settings group holding defaults for newly created customers and options for guest checkout,
 * together with four attribute classes that supply dropdown choices for some of those fields. Each
 * property reads its value through the inherited GetValue, passing a literal and a key equal to
 * the property name. When an attribute's GetOptions runs, it resolves a unit-of-work factory from
 * the global dependency locator and reads a whole table. It then projects each row to a name/value
 * pair and puts an unvalued "Please select" entry in front.
 */
namespace Jalnotec.Core.SystemSetting.Groups.AccountManagement
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [SettingsGroup(PrimaryGroupName = "AccountManagement", Label = "Customer Defaults", SortOrder = 2)]
    public class CustomerDefaultsSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Bank Code", Description = "Default bank code used when creating new customers.", IsGlobal = false)]
        public virtual string BankCode
        {
            get { return this.GetValue(string.Empty, "BankCode"); }
        }

        /// <summary>
        /// Choices come from PossibleCurrencyCodeValues below, and the values offered are currency
        /// codes.
        /// </summary>
        [SettingsField(DisplayName = "Currency Code", Description = "Default currency code used when creating new customers.", IsGlobal = false)]
        [PossibleCurrencyCodeValues]
        public virtual string CurrencyCode
        {
            get { return this.GetValue(string.Empty, "CurrencyCode"); }
        }

        [SettingsField(DisplayName = "Customer Sequence", Description = "Default customer sequence used when creating new customers.", IsGlobal = false)]
        public virtual string CustomerSequence
        {
            get { return this.GetValue(string.Empty, "CustomerSequence"); }
        }

        [SettingsField(DisplayName = "Customer Type", Description = "Default customer type used when creating new customers.", IsGlobal = false)]
        public virtual string CustomerType
        {
            get { return this.GetValue(string.Empty, "CustomerType"); }
        }

        [SettingsField(DisplayName = "End User Type", Description = "Default end user type used when creating new customers.", IsGlobal = false)]
        public virtual string EndUserType
        {
            get { return this.GetValue(string.Empty, "EndUserType"); }
        }

        /// <summary>
        /// Choices come from PossibleSalesmanValues: salesperson numbers, the only list that is
        /// sorted.
        /// </summary>
        [SettingsField(DisplayName = "Sales Representative", Description = "Default sales representative used when creating new customers.", IsGlobal = false)]
        [PossibleSalesmanValues]
        public virtual string Salesman
        {
            get { return this.GetValue(string.Empty, "Salesman"); }
        }

        /// <summary>
        /// Choices are ShipVia ship codes, labelled with their carrier's name.
        /// </summary>
        [SettingsField(DisplayName = "Ship Code", Description = "Default ship code used when creating new customers.", IsGlobal = false)]
        [PossibleShipCodeValues]
        public virtual string ShipCode
        {
            get { return this.GetValue(string.Empty, "ShipCode"); }
        }

        /// <summary>
        /// Despite the setting's name, choices come from the PaymentMethod table, and each value
        /// offered is a payment method Name.
        /// </summary>
        [SettingsField(DisplayName = "Terms Code", Description = "Default order terms code used when creating new customers.", IsGlobal = false)]
        [PossibleTermsCodeValues]
        public virtual string TermsCode
        {
            get { return this.GetValue(string.Empty, "TermsCode"); }
        }

        [SettingsField(DisplayName = "Default Credit Limit", Description = "Default credit limit used when creating new customers.", IsGlobal = false)]
        public virtual decimal CreditLimit
        {
            get { return this.GetValue(500m, "CreditLimit"); }
        }

        /// <summary>
        /// This field and the next set no IsGlobal, unlike the rest of the group, so the
        /// attribute's own default applies to them.
        /// </summary>
        [SettingsField(DisplayName = "ERP Customer Sequence Format", Description = "Automatically generated customer ship-to numbers will be formatted using the number of zeroes entered in this setting.")]
        public virtual string ErpShipToFormat
        {
            get { return this.GetValue("000", "ErpShipToFormat"); }
        }

        [SettingsField(DisplayName = "ERP Customer Sequence Prefix", Description = "Prefix for new Ship To numbers, if applicable.")]
        public virtual string ErpShipToPrefix
        {
            get { return this.GetValue(string.Empty, "ErpShipToPrefix"); }
        }

        /// <summary>
        /// Dropdown entries come from Customer records through LookupDropdownValues rather than
        /// from a Possible*Values class.
        /// </summary>
        [SettingsField(DisplayName = "Guest ERP Customer", Description = "If a customer is selected the property values from that customer will be copied to customer records created during guest checkout. This can be used to drive guest pricing by selecting the default ERP customer record and to set up customer defaults for guests that differ from those that are used for creating new customers.", IsGlobal = false)]
        [LookupDropdownValues(typeof(Customer))]
        public virtual Guid GuestErpCustomerId
        {
            get { return this.GetValue(Guid.Empty, "GuestErpCustomerId"); }
        }

        /// <summary>
        /// This dependency ties the flag to GuestErpCustomerId, with null as the compared value and
        /// isEnabled false.
        /// </summary>
        [SettingsFieldDependency(typeof(CustomerDefaultsSettings), "GuestErpCustomerId", null, isEnabled: false)]
        [SettingsField(DisplayName = "Include Guest ERP Customer In Restriction Group Evaluation", Description = "If enabled, data from the Guest ERP Customer will be used to evaluate restriction group rules for guests on the website.", IsGlobal = false)]
        public virtual bool IncludeGuestErpCustomerInRestrictionGroupEvaluation
        {
            get { return this.GetValue(false, "IncludeGuestErpCustomerInRestrictionGroupEvaluation"); }
        }
    }

    public class PossibleCurrencyCodeValues : Attribute, IPossibleValuesAttribute
    {
        /// <summary>
        /// Each call opens a new unit of work and runs the query at once through ToList. No OrderBy
        /// is applied, so rows come in whatever order the table query returns. Example: code "EUR"
        /// with description "Euro" gives Name "EUR - Euro" and Value "EUR". An empty table yields
        /// only the placeholder.
        /// </summary>
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            var options = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<Currency>().GetTable().Select(x => new SystemSettingPossibleValueDto { Name = x.CurrencyCode + " - " + x.Description, Value = x.CurrencyCode }).ToList();
            // The placeholder gets a Name but no Value, and inserting it at index 0 keeps it ahead
            // of every data row; the other three providers do the same.
            var selectPleaseItem = new SystemSettingPossibleValueDto { Name = "Please select" };
            options.Insert(0, selectPleaseItem);

            return options;
        }
    }

    public class PossibleSalesmanValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // The rows are ordered by SalespersonNumber before projection, and each label reads
            // "number - name".
            var options = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<Salesperson>().GetTable().OrderBy(o => o.SalespersonNumber).Select(x => new SystemSettingPossibleValueDto { Name = x.SalespersonNumber + " - " + x.Name, Value = x.SalespersonNumber }).ToList();
            var selectPleaseItem = new SystemSettingPossibleValueDto { Name = "Please select" };
            options.Insert(0, selectPleaseItem);

            return options;
        }
    }

    public class PossibleShipCodeValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Include loads each ShipVia's Carrier so that Carrier.Name is available for the label
            // "carrier - description".
            var options = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<ShipVia>().GetTable().Include(x => x.Carrier).Select(x => new SystemSettingPossibleValueDto { Name = x.Carrier.Name + " - " + x.Description, Value = x.ShipCode }).ToList();
            var selectPleaseItem = new SystemSettingPossibleValueDto { Name = "Please select" };
            options.Insert(0, selectPleaseItem);

            return options;
        }
    }

    public class PossibleTermsCodeValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // The label is "Name - Description" and the value is the bare Name, so a terms choice
            // is a payment method name.
            var options = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<PaymentMethod>().GetTable().Select(x => new SystemSettingPossibleValueDto { Name = x.Name + " - " + x.Description, Value = x.Name }).ToList();
            var selectPleaseItem = new SystemSettingPossibleValueDto { Name = "Please select" };
            options.Insert(0, selectPleaseItem);

            return options;
        }
    }
}
