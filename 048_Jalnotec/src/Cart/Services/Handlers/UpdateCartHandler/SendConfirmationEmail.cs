/*
 * Sends the order confirmation email when the request status is a submit, compared without regard
 * to case. It finds or creates the "OrderConfirmation" email list and builds recipients from the
 * cart id. It then passes these, with result.ConfirmationEmailModel, to the email service using
 * the same unit of work. The chain continues after the send call returns.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Context;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using System;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("SendConfirmationEmail")]
    public sealed class SendConfirmationEmail : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<IBuildEmailValues> buildEmailValues;
        private readonly Lazy<IEmailService> emailService;

        public SendConfirmationEmail(Lazy<IBuildEmailValues> buildEmailValues, Lazy<IEmailService> emailService)
        {
            this.buildEmailValues = buildEmailValues;
            this.emailService = emailService;
        }

        public override int Order => 3200;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // Only the requested status is checked here. The cart's own status is not compared,
            // unlike in UpdateExperiment.
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // GetOrCreateByName creates the list on first use, so the send has a list id even when
            // none was set up before.
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("OrderConfirmation", "Order Confirmation", "");
            var toAddresses = buildEmailValues.Value.BuildOrderConfirmationEmailToList(result.GetCartResult.Cart.Id);

            var sendEmailListParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = toAddresses,
                TemplateModel = result.ConfirmationEmailModel,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = SiteContext.Current.WebsiteDto?.Id
            };

            // No value from the send is read or checked; the chain continues regardless.
            emailService.Value.SendEmailList(sendEmailListParameter);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
