/*
 * Sends the order approval email once per cart when an update requests AwaitingApproval, as an
 * update-cart handler at order 1650. It gets or creates the OrderApproval email list and builds
 * recipient addresses from the cart Id. It then marks the cart as emailed and sends the list email
 * with the result's approval model. Every path ends by calling the next handler.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Linq;

namespace Jalnotec.OrderApproval.Services.Handlers.UpdateCartApprovalHandler
{
    [DependencyName("SendApprovalEmail")]
    public sealed class SendApprovalEmail : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<IEmailService> emailService;
        private readonly IBuildApprovalEmailValues buildEmailValues;

        public SendApprovalEmail(Lazy<IEmailService> emailService, IBuildApprovalEmailValues buildEmailValues)
        {
            this.emailService = emailService;
            this.buildEmailValues = buildEmailValues;
        }

        public override int Order => 1650;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            // OrderApprovalEmailSent blocks repeat sends; only the requested status is checked,
            // not the cart's current one.
            if (!parameter.Status.EqualsIgnoreCase("AwaitingApproval") || cart.OrderApprovalEmailSent)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Looks up the list by name and creates it when it is missing, so the first send also
            // sets up the list.
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("OrderApproval", "Order Approval", string.Empty);
            var emails = this.buildEmailValues.BuildOrderApprovalEmailToList(result.GetCartResult.Cart.Id);

            // With no recipients the flag stays false, so a later update can still send once an
            // address exists.
            if (emails.Count() <= 0)
            {
                LogHelper.For(this).Info("No approver address to send approval email.");
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The flag is set before the send call is made.
            cart.OrderApprovalEmailSent = true;

            // TemplateWebsiteId is null when the context has no website.
            this.emailService.Value.SendEmailList(new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = emails,
                TemplateModel = result.OrderApprovalEmailModel,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = SiteContext.Current.WebsiteDto?.Id
            });

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
