/*
 * Sends the request-for-quote notification after a quote update. It stops without sending when no
 * status was requested, no email model was built, the quote's stored status is not one that
 * notifies, or no recipients are found. Otherwise it fetches or creates the "RfqQuote" email list
 * and sends the model to the recipients for the current website. It reads the quote from
 * GetQuoteResult, which must already be loaded on the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    [DependencyName("SendEmail")]
    public sealed class SendEmail : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        public override int Order => 900;

        private readonly IEmailService emailService;

        private readonly IBuildEmailValues buildEmailValues;

        public SendEmail(
            IEmailService emailService,
            IBuildEmailValues buildEmailValues)
        {
            this.emailService = emailService;
            this.buildEmailValues = buildEmailValues;
        }

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            if (parameter.Status.IsBlank() ||
                result.EmailModel == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            CustomerOrder customerOrder = result.GetQuoteResult.Cart;

            // The list name depends on the cart's stored status, whereas the recipients below
            // depend on the requested parameter status.
            string emailListName = this.GetRfqEmailListName(customerOrder);
            if (emailListName.IsBlank())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            List<string> toAddresses = this.GetToAddresses(unitOfWork, customerOrder, parameter);
            if (toAddresses == null || toAddresses.Count <= 0)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            EmailList emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName(emailListName, "Request For Quote", string.Empty);

            SendEmailListParameter sendEmailListParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = toAddresses,
                TemplateModel = result.EmailModel,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = SiteContext.Current.WebsiteDto?.Id
            };

            this.emailService.SendEmailList(sendEmailListParameter);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private string GetRfqEmailListName(CustomerOrder customerOrder)
        {
            // This match is case-sensitive: only rejected, proposed and requested quotes notify,
            // and any other status yields an empty name, which skips sending.
            if (customerOrder.Status.Equals("QuoteRejected") || customerOrder.Status.Equals("QuoteProposed") ||
                customerOrder.Status.Equals("QuoteRequested"))
            {
                return "RfqQuote";
            }

            return string.Empty;
        }

        /// <summary>
        /// Expects a current user profile in the site context. A user other than the placer who
        /// updates to any status but "QuoteProposed" mails their own salesperson addresses, or gets
        /// null if they have no salesperson record, which skips sending. Otherwise, a requested or
        /// rejected quote mails the quote's salesperson, and anything else uses the list built for
        /// the quote.
        /// </summary>
        internal List<string> GetToAddresses(IUnitOfWork unitOfWork, CustomerOrder quote, UpdateQuoteParameter parameter)
        {
            if (!SiteContext.Current.UserProfileDto.Id.Equals(quote.PlacedByUserProfileId) &&
                parameter.Status != "QuoteProposed")
            {
                Salesperson salesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>()
                    .GetByUserProfile(SiteContext.Current.UserProfileDto.Id);

                // Email fields may hold several addresses separated by commas or semicolons.
                // Splitting "first;second,," gives "first", "second" and two empty parts, and the
                // blank parts are dropped.
                return salesperson?.Email.Split(new[] { ',', ';' }).Where(email => !email.IsBlank())
                           .ToList() ??
                       null;
            }

            if (parameter.Status == "QuoteRequested" ||
                parameter.Status == "QuoteRejected" )
            {
                // A quote with no salesperson or no email yields an empty list, which also skips
                // sending.
                return (quote.Salesperson?.Email ?? string.Empty).Split(new[] { ',', ';' }).Where(email => !email.IsBlank()).ToList();
            }

            return this.buildEmailValues.BuildQuoteEmailToList(quote.Id);
        }
    }
}
