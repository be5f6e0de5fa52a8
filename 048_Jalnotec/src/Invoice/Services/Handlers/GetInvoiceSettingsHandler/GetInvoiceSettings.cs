using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.SystemSettings;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceSettingsHandler
{
    [DependencyName("GetInvoiceSettings")]
    public sealed class GetInvoiceSettings : HandlerBase<GetSettingsParameter, GetInvoiceSettingsResult>
    {
        private readonly InvoiceHistorySettings InvoiceHistorySettings;
        private readonly IAuthenticationService AuthenticationService;

        public GetInvoiceSettings(InvoiceHistorySettings invoiceHistorySettings, IAuthenticationService authenticationService)
        {
            this.InvoiceHistorySettings = invoiceHistorySettings;
            this.AuthenticationService = authenticationService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        /// <summary>
        /// Sets the look-back day count from the settings. For a signed-in user, it also decides
        /// from that user's roles whether invoices are shown.
        /// </summary>
        public override GetInvoiceSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetInvoiceSettingsResult result)
        {
            result.LookBackDays = InvoiceHistorySettings.LookBackDays;

            // With no user profile, ShowInvoices keeps its default of false.
            if (SiteContext.Current.UserProfileDto != null)
            {
                // Role names are compared with List.Contains, which is exact and case-sensitive.
                var rolesAllowedForInvoices = new System.Collections.Generic.List<string>() { "Administrator", "Buyer3" };
                var rolesDeniedForInvoices = new System.Collections.Generic.List<string>() { "Requisitioner", "Buyer1", "Buyer2" };

                var roles = AuthenticationService.GetRolesForUser(SiteContext.Current.UserProfileDto.UserName);
                // A denied role overrides an allowed one. Administrator plus Buyer1 gives false,
                // Buyer3 alone gives true, and a user with no listed role gives false.
                result.ShowInvoices = roles.Any(role => rolesAllowedForInvoices.Contains(role.RoleName)) && !roles.Any(role => rolesDeniedForInvoices.Contains(role.RoleName));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
