/*
 * Per-website Paystand configuration listed under Order Management and tied by a field dependency
 * to the payment gateway setting being Paystand. Each property reads its stored value through
 * GetValue and falls back to the given default, blank or false, when nothing is stored. The client
 * uses ClientId and ClientSecret to get tokens, CustomerId as a request header, and Live to choose
 * between the production and sandbox URLs.
 */
using Jalnotec.Common.Providers;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.WebFramework;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using System.Data.Sql;
using System.Linq;

namespace Jalnotec.PaymentGateway.Paystand
{
    [SettingsGroup(PrimaryGroupName = "OrderManagement", Label = "Paystand", Description = "", SortOrder = 14)]
    [SettingsFieldDependency(typeof(PaymentSettings), nameof(PaymentSettings.Gateway), "Paystand", true)]
    public class PaystandSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Publishable Key", Description = "The Publishable Key from Paystand. Default Value: Blank.", IsGlobal = false)]
        public virtual string PublishableKey => this.GetValue<string>(string.Empty);

        [SettingsField(DisplayName = "Customer Id", Description = "The Customer ID from Paystand. Default Value: Blank.", IsGlobal = false)]
        public virtual string CustomerId => this.GetValue<string>(string.Empty);

        [SettingsField(DisplayName = "Live", Description = "If Yes, Paystand live endpoints will be used for transactions and charges will be processed. Set to 'No' to have transactions use the Paystand sandbox endpoints for testing.", IsGlobal = false)]
        public virtual bool Live => this.GetValue<bool>(false);

        [SettingsField(DisplayName = "Client Id", Description = "The Client ID from Paystand. Default Value: Blank.", IsGlobal = false)]
        public virtual string ClientId => this.GetValue<string>(string.Empty);

        /// <summary>
        /// Stored encrypted; the client sends it only in the token request body.
        /// </summary>
        [SettingsField(DisplayName = "Client Secret", Description = "The Client Secret from Paystand. Default Value: Blank.", IsGlobal = false,IsEncrypted =true)]
        public virtual string ClientSecret => this.GetValue<string>(string.Empty);

    }
}
