/*
 * Supplies the fixed list of account pages an administrator can pick for the Pages To Be
 * Remembered setting, as an attribute that a settings field carries.
 */
namespace Jalnotec.Account.SystemSettings
{
    using System;
    using System.Collections.Generic;


using Jalnotec.Core.SystemSetting;

    public class PossiblePagesToBeRememberedValues : Attribute, IPossibleValuesAttribute
    {
        public ICollection<SystemSettingPossibleValueDto> GetOptions()
        {
            // Name is the label shown and Value the stored key; the first entry, MyLists, is the
            // key StorefrontSecuritySettings uses as its default. A page has to be listed here to
            // be offered as a choice.
            return new List<SystemSettingPossibleValueDto>
            {
                new SystemSettingPossibleValueDto { Name = "My Lists", Value = "MyLists" },
                new SystemSettingPossibleValueDto { Name = "Change Customer", Value = "ChangeCustomer" },
                new SystemSettingPossibleValueDto { Name = "Order History", Value = "OrderHistory" },
                new SystemSettingPossibleValueDto { Name = "Order Approval", Value = "OrderApproval" },
                new SystemSettingPossibleValueDto { Name = "Invoice History", Value = "InvoiceHistory" },
                new SystemSettingPossibleValueDto { Name = "My Quotes", Value = "MyQuotes" },
                new SystemSettingPossibleValueDto { Name = "Job Quotes", Value = "JobQuotes" },
                new SystemSettingPossibleValueDto { Name = "Saved Orders", Value = "SavedOrders" },
                new SystemSettingPossibleValueDto { Name = "Requisitions", Value = "Requisitions" }
            };
        }
    }
}
