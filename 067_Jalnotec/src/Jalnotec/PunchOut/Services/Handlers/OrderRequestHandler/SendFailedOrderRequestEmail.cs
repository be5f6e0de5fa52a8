/*
 * Sends an internal alert email when an order request has failed, then hands off to the next
 * handler. A blank result.ErrorMessage means nothing failed, so it skips straight on. Otherwise it
 * builds a template model from the stored order request, fetches or creates the email list, and
 * reads the recipients from the configured comma-separated setting. It sends only when at least
 * one address remains. Every return path calls the next handler, so handlers after this one still
 * run whether or not an email went out. Its Order of 1100 is above SetOrderRequestStatus's 1000.
 */
using System;
using System.Dynamic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("SendFailedOrderRequestEmail")]
    public sealed class SendFailedOrderRequestEmail : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        private readonly IEmailService emailService;
        private readonly PunchoutSettings punchoutSettings;

        public override int Order => 1100;

        public SendFailedOrderRequestEmail(IEmailService emailService, PunchoutSettings punchoutSettings)
        {
            this.emailService = emailService;
            this.punchoutSettings = punchoutSettings;
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            if (string.IsNullOrWhiteSpace(result.ErrorMessage))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }
            
            dynamic templateModel = new ExpandoObject();
            // LocalDateTime converts the stored offset time to server local time, and "g" formats
            // it as short date plus short time in the current culture.
            templateModel.RequestDate = result.PunchOutOrderRequest.CreatedOn.LocalDateTime.ToString("g");
            templateModel.OrderId = result.PunchOutOrderRequest.OrderId;
            templateModel.BillToName = result.PunchOutOrderRequest.BillToName;
            templateModel.Message = "The above document failed to be processed. Please refer to the Order Requests history for additional information.";

            // The list is fetched or created before the address check, so it exists even when no
            // recipients are configured and nothing is sent.
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("PunchOut_FailedOrderRequest", "Failed PunchOut Order Alert", "Email to internal administrator(s) if a punchOut order request fails.");
            // Empty entries are dropped, so "a,,b" gives two recipients and an empty setting gives
            // none. Entries are not trimmed, so "a, b" yields " b" with its leading space.
            var emailAddresses = punchoutSettings.FailedOrderEmail.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // With no recipients the email step is skipped, but the chain continues.
            if (!emailAddresses.Any())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var sendEmailListParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = emailAddresses,
                TemplateModel = templateModel,
                Subject = "Failed PunchOut Order Alert",
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = SiteContext.Current.WebsiteDto.Id
            };
            
            this.emailService.SendEmailList(sendEmailListParameter);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
