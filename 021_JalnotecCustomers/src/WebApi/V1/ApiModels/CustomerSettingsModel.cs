/*
 * Returns customer-related settings to API clients as flat flags. The flags cover which bill-to
 * and ship-to edits and creations are allowed, and which name, company and state fields each
 * address type requires. They also cover budgets, receivables balances and one-time addresses.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    public class CustomerSettingsModel : BaseModel
    {
        public bool AllowBillToAddressEdit { get; set; }

        public bool AllowShipToAddressEdit { get; set; }

        public bool AllowCreateNewShipToAddress { get; set; }

        public bool BillToCompanyRequired { get; set; }

        public bool BillToFirstNameRequired { get; set; }

        public bool BillToLastNameRequired { get; set; }

        public bool ShipToCompanyRequired { get; set; }

        public bool ShipToFirstNameRequired { get; set; }

        public bool ShipToLastNameRequired { get; set; }

        public bool BudgetsFromOnlineOnly { get; set; }

        public bool BillToStateRequired { get; set; }

        public bool ShipToStateRequired { get; set; }

        /// <summary>
        /// Bears the same name as the toggle in AccountsReceivableSettings.
        /// </summary>
        public bool DisplayAccountsReceivableBalances { get; set; }

        public bool AllowOneTimeAddresses { get; set; }
    }
}
