/*
 * Checks a customer's return request against one of their past orders and, if every requested line
 * passes, emails a summary of the order and the requested returns. The current user and bill-to
 * come from SiteContext, and the order is looked up within that customer's history. Each line with
 * a request is checked against its order line, and every problem is added as a message on the
 * result; any message ends the handler with a validation error. On success the email goes to a
 * configured address and to the user, and control passes to the next handler with the same unit of
 * work and result.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Order.Services.Dtos;
    using Jalnotec.Order.Services.Handlers.Interfaces;
    using Jalnotec.Order.Services.HelperServices;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Order.SystemSettings;

    [DependencyName("AddRmaHandler")]
    public class AddRmaHandler : HandlerBase<AddRmaParameter, AddRmaResult>
    {
        /// <summary>
        /// Because the service is wrapped in Lazy, it is only created when Value is first read,
        /// which happens only on the success path that sends the email.
        /// </summary>
        protected readonly System.Lazy<IEmailService> EmailService;
        protected readonly OrderHistorySettings OrderHistorySettings;
        protected readonly IGetOrderHelper GetOrderHelper;

        public AddRmaHandler(System.Lazy<IEmailService> emailService, OrderHistorySettings orderHistorySettings, IGetOrderHelper getOrderHelper)
        {
            this.EmailService = emailService;
            this.OrderHistorySettings = orderHistorySettings;
            this.GetOrderHelper = getOrderHelper;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override AddRmaResult Execute(IUnitOfWork unitOfWork, AddRmaParameter parameter, AddRmaResult result)
        {
            // The order number is copied first so that every error result returned below still
            // carries it.
            result.OrderNumber = parameter.OrderNumber;

            var userProfile = SiteContext.Current.UserProfile;

            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<AddRmaResult>(result, SubCode.CouldNotFindUser, "Could not find user.");
            }

            var billTo = SiteContext.Current.BillTo;
            if (billTo == null)
            {
                return this.CreateErrorServiceResult<AddRmaResult>(result, SubCode.CouldNotFindUser, "Could not find customer.");
            }            

            var customerNumber = billTo.CustomerNumber;
            // Either the web or the ERP order number may match, but only within the current
            // bill-to's customer number, so an order belonging to another customer gives the
            // not-found error; if several orders match, the first is used.
            var orderHistory = unitOfWork.GetRepository<OrderHistory>().GetTable().Expand(o => o.OrderHistoryLines).FirstOrDefault(o => (o.WebOrderNumber.Equals(parameter.OrderNumber) || o.ErpOrderNumber.Equals(parameter.OrderNumber)) && o.CustomerNumber == customerNumber);
            if (orderHistory == null)
            {
                return this.CreateErrorServiceResult<AddRmaResult>(result, SubCode.CouldNotFindOrderHistory, "Could not find order history.");
            }

            // When no return reasons are configured, a blank reason code is accepted on every
            // line.
            var rmaReasons = this.GetOrderHelper.GetReturnReasons(unitOfWork);
            var returnReasonsExist = rmaReasons.Any();

            // A line is kept if it asks for some quantity or gives a reason, so a line with
            // quantity 0 and a blank reason is ignored entirely; for example, quantity 0 with a
            // reason is kept and then gets the provide-quantity message.
            var filteredLines = parameter.RmaLines.Where(r => r.RmaQtyRequested > 0 || !r.RmaReasonCode.IsBlank()).ToList();   
            foreach(var rmaLine in filteredLines)
            {
                var lineNumber = rmaLine.Line;
                var orderLine = orderHistory.OrderHistoryLines.FirstOrDefault(ol => ol.LineNumber.Equals(lineNumber));
                // A request line whose line number matches no order line is skipped without any
                // message.
                if (orderLine != null)
                {
                    var erpNumber = orderLine.ProductErpNumber;
                    if (rmaLine.RmaQtyRequested == 0)
                    {
                        string message = string.Format(MessageProvider.Current.Rma_Provide_Return_Quantity, erpNumber, lineNumber);
                        var resultMessage = new ResultMessage { Name = "Rma_Provide_Return_Quantity", Message = message };
                        result.Messages.Add(resultMessage);
                    }
                    else if (orderLine.QtyOrdered < rmaLine.RmaQtyRequested)
                    {
                        string message = string.Format(MessageProvider.Current.Rma_Return_Quantity_Too_High, erpNumber, lineNumber);
                        var resultMessage = new ResultMessage { Name = "Rma_Return_Quantity_Too_High", Message = message };
                        result.Messages.Add(resultMessage);
                    }

                    // This check is independent of the quantity checks, so one line can produce
                    // two messages.
                    if (returnReasonsExist && rmaLine.RmaReasonCode.IsBlank())
                    {
                        string message = string.Format(MessageProvider.Current.Rma_Provide_Return_Reason, erpNumber, lineNumber);
                        var resultMessage = new ResultMessage { Name = "Rma_Provide_Return_Reason", Message = message };
                        result.Messages.Add(resultMessage);
                    }
                }
            }

            if (!filteredLines.Any())
            {
                string message = MessageProvider.Current.Rma_No_Quantity_Given;
                result.Messages.Add(new ResultMessage { Name = "Rma_No_Quantity_Given", Message = message });
            }

            // Any message in result.Messages stops the handler here, including messages that were
            // already on the result before this handler ran.
            if (result.Messages.Any())
            {
                return this.CreateErrorServiceResult<AddRmaResult>(result, SubCode.ValidationError);
            }

            dynamic orderForEmail = new ExpandoObject();
            orderForEmail.OrderNumber = orderHistory.WebOrderNumber;
            orderForEmail.OrderDate = orderHistory.OrderDate.ToShortDateString();
            orderForEmail.PONumber = orderHistory.CustomerPO;
            orderForEmail.BTDisplayName = orderHistory.BTCompanyName;
            orderForEmail.BTEmail = billTo.Email;
            // A "~" in BTAddress1 means it holds the whole address with "~" separating lines, and
            // the other address fields are ignored; for example, "12 Main St~Suite 4" becomes two
            // lines. Otherwise the lines are built from the separate fields, and a null BTAddress2
            // becomes an empty line.
            orderForEmail.Address = orderHistory.BTAddress1.IndexOf("~", System.StringComparison.Ordinal) != -1
                ? orderHistory.BTAddress1.Replace("~", System.Environment.NewLine)
                : orderHistory.BTAddress1 + System.Environment.NewLine + (orderHistory.BTAddress2 ?? string.Empty) + System.Environment.NewLine + orderHistory.BTCity + ", " + orderHistory.BTState + " " + orderHistory.BTPostalCode + System.Environment.NewLine + orderHistory.BTCountry;
            orderForEmail.OrderLines = new List<ExpandoObject>();

            // Every order line is listed, not just the requested ones. The lookup reads
            // parameter.RmaLines, not filteredLines, so a line dropped by the filter still shows
            // its own values. An order line with no request line gets an empty RmaLineDto and
            // shows its default values.
            foreach (var orderLine in orderHistory.OrderHistoryLines)
            {
                var rmaLine = parameter.RmaLines.FirstOrDefault(r => r.Line.Equals(orderLine.LineNumber)) ?? new RmaLineDto();

                dynamic emailLine = new ExpandoObject();
                emailLine.Name = orderLine.ProductErpNumber;
                emailLine.ShortDescription = orderLine.Description;
                emailLine.QtyOrdered = orderLine.QtyOrdered;
                emailLine.RMAQtyRequested = rmaLine.RmaQtyRequested; 
                emailLine.RMAReturnReason = rmaLine.RmaReasonCode;

                orderForEmail.OrderLines.Add(emailLine);
            }

            orderForEmail.Notes = parameter.Notes;

            var destinationEmailAddress = this.OrderHistorySettings.RmaDestinationEmail;

            //Get or create email list
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("RequestRma", "Request RMA", "");
            var websiteId = SiteContext.Current.WebsiteDto?.Id;

            // The model is sent to two recipients: the configured RMA address and the signed-in
            // user's email.
            this.EmailService.Value.SendEmailList(emailList.Id, new List<string> { destinationEmailAddress, userProfile.Email }, orderForEmail, null, unitOfWork, websiteId);

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
