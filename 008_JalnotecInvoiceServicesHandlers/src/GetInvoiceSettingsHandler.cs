/*
 * Copies the invoice look-back days from InvoiceHistorySettings into the settings result and, when
 * a user is signed in, decides whether invoices are shown from that user's role names. Invoices
 * are shown only when the user holds at least one allowed role and none of the denied roles. The
 * denied list wins over the allowed list. The result is then always passed to the next handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.SystemSettings;

namespace Jalnotec.Invoice.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;

    [DependencyName("GetInvoiceSettingsHandler")]
    public class GetInvoiceSettingsHandler : HandlerBase<GetSettingsParameter, GetInvoiceSettingsResult>
    {
        protected readonly InvoiceHistorySettings InvoiceHistorySettings;
        protected readonly IAuthenticationService AuthenticationService;

        public GetInvoiceSettingsHandler(InvoiceHistorySettings invoiceHistorySettings, IAuthenticationService authenticationService) : base()
        {
            this.InvoiceHistorySettings = invoiceHistorySettings;
            this.AuthenticationService = authenticationService;
        }

        public override int Order => 500;

        public override GetInvoiceSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetInvoiceSettingsResult result)
        {
            result.LookBackDays = this.InvoiceHistorySettings.LookBackDays;

            // With no signed-in user profile, ShowInvoices is not set here and keeps whatever
            // value the result already had.
            if (SiteContext.Current.UserProfile != null)
            {
                var rolesAllowedForInvoices = new List<string> { "Administrator", "Buyer3" };
                var rolesDeniedForInvoices = new List<string> { "Requisitioner", "Buyer1", "Buyer2" };

                var roles = this.AuthenticationService.GetRolesForUser(SiteContext.Current.UserProfile.UserName);
                // Role names are matched exactly, including case. For example, roles
                // {Administrator, Buyer1} give false because Buyer1 is denied, and {Buyer3} alone
                // gives true.
                result.ShowInvoices = roles.Any(role => rolesAllowedForInvoices.Contains(role.RoleName))
                                      && !roles.Any(role => rolesDeniedForInvoices.Contains(role.RoleName));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
