/*
 * Sends an alert email when an order request has ended with an error message, then hands the
 * request on to the next handler. A blank ErrorMessage skips everything. Otherwise it builds a
 * dynamic template model from the stored order request, gets or creates the email list by name,
 * and splits the FailedOrderEmail setting into recipients. With no recipients nothing is sent.
 * Each return goes through NextHandler.Execute, so sending or skipping the alert does not end the
 * chain.
 */
namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using System;
    using System.Dynamic;
    using System.Linq;

    [DependencyName("SendFailedOrderRequestEmail")]
    public sealed class SendFailedOrderRequestEmail : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        /// <summary>
        /// Order 1100 is above the 1000 of SetOrderRequestStatus in the same handler folder.
        /// </summary>
        public override int Order => 1100;

        private IEmailService emailService;

        private PunchoutSettings punchoutSettings;

        public SendFailedOrderRequestEmail(IEmailService emailService, PunchoutSettings punchoutSettings)
        {
            this.emailService = emailService;
            this.punchoutSettings = punchoutSettings;
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            if (result.ErrorMessage.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            dynamic emailTemplateModel = new ExpandoObject();
            // "g" is the general pattern of the current culture, short date plus short time,
            // applied to the local-time view of CreatedOn.
            emailTemplateModel.RequestDate = result.PunchOutOrderRequest.CreatedOn.LocalDateTime.ToString("g");
            emailTemplateModel.OrderId = result.PunchOutOrderRequest.OrderId;
            emailTemplateModel.BillToName = result.PunchOutOrderRequest.BillToName;
            emailTemplateModel.Message = "The above document failed to be processed. Please refer to the Order Requests history for additional information.";

            // Looks the list up by its name and creates it with this title and description when it
            // is absent, so the first failure also sets the list up.
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("PunchOut_FailedOrderRequest", "Failed PunchOut Order Alert", "Email to internal administrator(s) if a punchOut order request fails.");

            // RemoveEmptyEntries drops gaps but does not trim spaces: "a,,b" gives two entries,
            // and "a, b" gives "a" and " b".
            var toAddresses = punchoutSettings.FailedOrderEmail.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            // An empty setting yields no entries, so no alert is sent.
            if (!toAddresses.Any())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The template model is cast from dynamic back to ExpandoObject for the typed
            // property, and the website of the current request picks the template.
            var sendEmailListParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                TemplateModel = (ExpandoObject)emailTemplateModel,
                Subject = "Failed PunchOut Order Alert",
                ToAddresses = toAddresses,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = SiteContext.Current.WebsiteDto.Id
            };

            this.emailService.SendEmailList(sendEmailListParameter);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
