/*
 * Sends the "Request RMA" email list message as one step in the AddRma handler chain. Execute
 * fetches that email list by name and addresses it to the configured RMA destination and to the
 * current user. It uses the email model already in the result as the template, sends the message,
 * then passes the unchanged parameter and result on to the next handler.
 */
using Jalnotec.Core.Context;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Order.SystemSettings;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.Dtos;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;


namespace Jalnotec.Order.Services.Handlers.AddRmaHandler
{
    [DependencyName("SendEmail")]
    public sealed class SendEmail : HandlerBase<AddRmaParameter, AddRmaResult>
    {
        /// <summary>
        /// Lazy, so the email service is resolved only when Execute reads Value.
        /// </summary>
        protected readonly Lazy<IEmailService> EmailService;
        protected readonly OrderHistorySettings OrderHistorySettings;

        public override int Order
        {
            get { return 800; }
        }

        public SendEmail(Lazy<IEmailService> emailService, OrderHistorySettings orderHistorySettings)
        {
            this.EmailService = emailService;
            this.OrderHistorySettings = orderHistorySettings;
        }


        public override AddRmaResult Execute(IUnitOfWork unitOfWork, AddRmaParameter parameter, AddRmaResult result)
        {
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("RequestRma", "Request RMA");

            var emailListParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = new List<string>
                {
                    this.OrderHistorySettings.RmaDestinationEmail,
                    SiteContext.Current.UserProfileDto.Email
                },
                TemplateModel = result.EmailModel,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = SiteContext.Current.WebsiteDto?.Id
            };

            EmailService.Value.SendEmailList(emailListParameter);

            // Returns whatever the next handler returns. This step does not change the result
            // itself.
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

    }
}
