/*
 * Receives a punch-out order request as XML, records it, turns it into a customer order and
 * returns the response XML. A bare request row is saved first. The first transaction checks the
 * format and parses the XML, and the second validates it, attaches the user profile, finds the
 * session and hands everything to the order processor. On any exception the open transaction is
 * rolled back and a Fatal message is logged. The failure path then stores an error response with a
 * processed copy of the raw XML and emails the configured recipients. The single unit of work is
 * shared by every step, and after each commit it is cleared and the entity is reloaded by Id.
 */
using System;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Punchout.Enums;
using Jalnotec.Punchout.HttpHandlers.Interfaces;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers
{
    public class PunchOutOrderRequestService : IPunchOutOrderRequestService, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IPunchOutOrderRequestParser PunchOutOrderRequestParser;
        protected readonly IPunchOutProviderMessageFactory PunchOutProviderMessageFactory;
        protected readonly IPunchOutRequestValidator RequestValidator;
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IPunchOutOrderRequestMessageFormatValidator OrderRequestMessageValidator;
        protected readonly IPunchOutCustomerOrderProcessor CustomerOrderSubmitter;
        protected readonly IPunchOutRequestObfuscator PunchOutRequestObfuscator;
        protected readonly IPunchOutOrderRequestUtilities PunchOutOrderRequestUtilities;
        protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;
        protected readonly PunchoutSettings PunchoutSettings;
        protected readonly IEmailService EmailService;

        public PunchOutOrderRequestService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IPunchOutOrderRequestParser punchOutOrderRequestParser,
            IPunchOutProviderMessageFactory punchOutProviderMessageFactory,
            IPunchOutRequestValidator requestValidator,
            IArgumentContract argumentContract,
            IPunchOutOrderRequestMessageFormatValidator orderRequestMessageValidator,
            IPunchOutCustomerOrderProcessor customerOrderSubmitter,
            IPunchOutRequestObfuscator punchOutRequestObfuscator,
            IPunchOutOrderRequestUtilities punchOutOrderRequestUtilities,
            IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger,
            PunchoutSettings punchoutSettings,
            IEmailService emailService)
        {
            // ArgumentContract is assigned before the asserts because they run through it; the
            // chain stops at the first null and checks only the eight collaborators named here.
            ArgumentContract = argumentContract;
            ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory")
                .AssertNotNull(punchOutOrderRequestParser, "punchOutOrderRequestParser")
                .AssertNotNull(punchOutProviderMessageFactory, "punchOutProviderMessageFactory")
                .AssertNotNull(requestValidator, "requestValidator")
                .AssertNotNull(orderRequestMessageValidator, "orderRequestMessageValidator")
                .AssertNotNull(customerOrderSubmitter, "customerOrderSubmitter")
                .AssertNotNull(punchOutRequestObfuscator, "punchOutRequestObfuscator")
                .AssertNotNull(punchOutOrderRequestUtilities, "punchOutOrderRequestUtilities");
            // One unit of work per service instance, shared by every call to
            // HandlePunchOutOrderMessage and by the failure email.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            PunchOutOrderRequestParser = punchOutOrderRequestParser;
            PunchOutProviderMessageFactory = punchOutProviderMessageFactory;
            RequestValidator = requestValidator;
            OrderRequestMessageValidator = orderRequestMessageValidator;
            CustomerOrderSubmitter = customerOrderSubmitter;
            PunchOutRequestObfuscator = punchOutRequestObfuscator;
            PunchOutOrderRequestUtilities = punchOutOrderRequestUtilities;
            PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
            PunchoutSettings = punchoutSettings;
            EmailService = emailService;
        }

        public virtual string HandlePunchOutOrderMessage(string xmlRequest, string ipAddress, string currentDomain)
        {
            var repo = UnitOfWork.GetRepository<PunchOutOrderRequest>();

            // The row is inserted and saved outside the transaction so it has an Id that the catch
            // block can reload and log against, even when the request fails before parsing.
            var punchOutOrderRequest = new PunchOutOrderRequest
            {
                RequestUrl = HttpContext.Current.Request.Url.AbsoluteUri
            };
            repo.Insert(punchOutOrderRequest);
            UnitOfWork.Save();

            try
            {
                UnitOfWork.BeginTransaction();

                if (!OrderRequestMessageValidator.IsValidRequest(xmlRequest))
                {
                    throw new ArgumentException("The PunchOutOrder Request is not in a known format");
                }

                // The parser returns the populated entity, so the variable is replaced rather than
                // updated in place.
                punchOutOrderRequest =
                    PunchOutOrderRequestParser.CreatePunchOutOrderMessageFromXml(punchOutOrderRequest, xmlRequest,
                        currentDomain);
                UnitOfWork.Save();
                UnitOfWork.CommitTransaction();
                // Clearing detaches everything tracked, so the following Get reads the row as
                // committed rather than the in-memory instance.
                UnitOfWork.Clear(true);

                // keep SecretWord on the reloaded request
                var secretWord = punchOutOrderRequest.SecretWord;
                punchOutOrderRequest = UnitOfWork.GetRepository<PunchOutOrderRequest>().Get(punchOutOrderRequest.Id);
                punchOutOrderRequest.SecretWord = secretWord;

                UnitOfWork.BeginTransaction();
                var validationResult = RequestValidator.ValidateRequest(punchOutOrderRequest);
                // This is built before the validity check, but only the Success/"OK" pair ever
                // reaches the response at the end of the try block, because an invalid result
                // throws just below and the catch block builds its own error response.
                var result = validationResult.IsValid
                    ? new Tuple<string, string>(ResultCode(PunchOutMessageResultCode.Success), "OK")
                    : new Tuple<string, string>(ResultCode(PunchOutMessageResultCode.Error),
                        validationResult.Message);

                if (!validationResult.IsValid)
                {
                    throw new ArgumentException(validationResult.Message);
                }

                // The validator supplies the matching user profile; both the navigation property
                // and the foreign key are set before saving.
                punchOutOrderRequest.UserProfile = validationResult.UserProfile;
                punchOutOrderRequest.UserProfileId = validationResult.UserProfile.Id;
                UnitOfWork.Save();

                Guid punchOutSessionId;
                // The session Id comes from the supplier auxiliary part id: if it parses as a
                // Guid, the session is loaded with its CustomerOrder expanded, and First throws if
                // no session has that Id, which sends control to the catch block; any other value
                // passes null to the processor.
                var punchOutSession = Guid.TryParse(PunchOutOrderRequestUtilities.GetSupplierAuxilliartPartId(punchOutOrderRequest), out punchOutSessionId) ? UnitOfWork.GetRepository<PunchOutSession>().GetTable().Expand(p => p.CustomerOrder).First(p => p.Id == punchOutSessionId) : null;

                CustomerOrderSubmitter.ProcessPunchOutOrder(punchOutSession, punchOutOrderRequest);

                var responseMessage =
                    PunchOutProviderMessageFactory.CreateOrderRequestResponse(result.Item1, result.Item2,
                        currentDomain);

                punchOutOrderRequest.OrderResponse = responseMessage;

                UnitOfWork.Save();
                UnitOfWork.CommitTransaction();
                // After the commit, the request is cleared and reloaded so that the status below
                // is computed from its messages as stored.
                UnitOfWork.Clear(true);

                punchOutOrderRequest =
                    UnitOfWork.GetRepository<PunchOutOrderRequest>().Get(punchOutOrderRequest.Id);

                punchOutOrderRequest.Status =
                    RetrievePunchOutOrderRequestStatus(punchOutOrderRequest).ToString();

                // The Info message is added after the status is set; Info never changes the status
                // anyway.
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Info,
                    string.Format("Successfully processed order request. Web Order Number: {0}",
                        punchOutOrderRequest.CustomerOrder.OrderNumber));
                UnitOfWork.Save();

                return responseMessage;
            }
            catch (Exception ex)
            {
                // Rollback discards only the open transaction's writes; the row saved before the
                // try block and anything committed by the first transaction remain.
                UnitOfWork.RollbackTransaction();
                UnitOfWork.Clear(true);
                // Logging a Fatal message is what makes RetrievePunchOutOrderRequestStatus return
                // Failed further down.
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest,
                    PunchOutOrderRequestMessageType.Fatal, ex.Message);

                var responseMesage =
                    PunchOutProviderMessageFactory.CreateOrderRequestResponse(
                        ResultCode(PunchOutMessageResultCode.Error), ex.Message, currentDomain);

                // Uses the repository taken at the start of the method; the entity must be fetched
                // again because Clear detached the earlier instance.
                punchOutOrderRequest = repo.Get(punchOutOrderRequest.Id);
                punchOutOrderRequest.PunchOutOrderRequestCXml =
                    PunchOutRequestObfuscator.Obfuscate(xmlRequest);
                punchOutOrderRequest.OrderResponse = responseMesage;
                UnitOfWork.Save();

                // A second clear and reload means the status check below sees the Fatal message
                // just logged.
                UnitOfWork.Clear(true);

                punchOutOrderRequest =
                    UnitOfWork.GetRepository<PunchOutOrderRequest>().Get(punchOutOrderRequest.Id);

                punchOutOrderRequest.Status =
                    RetrievePunchOutOrderRequestStatus(punchOutOrderRequest).ToString();

                // The email is sent before the final save that stores the Failed status.
                SendPunchOutFailedOrderEmail(punchOutOrderRequest);

                UnitOfWork.Save();

                return responseMesage;
            }
        }

        /// <summary>
        /// Severity is checked in a fixed order, Fatal, then Warn, then nothing. For example, one
        /// Warn message plus one Fatal message gives Failed, and an empty message list gives
        /// Completed. Message types are compared by enum name as strings.
        /// </summary>
        protected virtual PunchOutOrderRequestStatus RetrievePunchOutOrderRequestStatus(
            PunchOutOrderRequest punchOutOrderRequest)
        {
            if (punchOutOrderRequest.PunchOutOrderRequestMessages.Any(
                    o => o.ValidationMessageType == PunchOutOrderRequestMessageType.Fatal.ToString()))
            {
                return PunchOutOrderRequestStatus.Failed;
            }

            if (punchOutOrderRequest.PunchOutOrderRequestMessages.Any(
                    o => o.ValidationMessageType == PunchOutOrderRequestMessageType.Warn.ToString()))
            {
                return PunchOutOrderRequestStatus.CompletedWithWarnings;
            }

            return PunchOutOrderRequestStatus.Completed;
        }

        protected virtual string ResultCode(PunchOutMessageResultCode resultCode)
        {
            // Returns the member's numeric value as text rather than its name, formatted with
            // invariant culture so the digits do not depend on the server culture.
            return ((int)resultCode).ToString(CultureInfo.InvariantCulture);
        }

        protected virtual string ScrubSharedSecretFromXml(string xmlPunchOutRequest)
        {
            // Empties the element's content, so "<SharedSecret>abc</SharedSecret>" becomes
            // "<SharedSecret></SharedSecret>". The pattern is greedy and, without Singleline, "."
            // stops at line breaks.
            return Regex.Replace(xmlPunchOutRequest, "<SharedSecret>(.*)</SharedSecret>",
                "<SharedSecret></SharedSecret>");
        }

        protected virtual void SendPunchOutFailedOrderEmail(PunchOutOrderRequest punchOutOrderRequest)
        {
            // The template fields are set on an ExpandoObject so the email service receives them
            // as named dynamic members.
            dynamic dynamicData = new ExpandoObject();
            // The "g" format gives the short date and short time in the current culture, taken
            // from CreatedOn converted to local time.
            dynamicData.RequestDate = punchOutOrderRequest.CreatedOn.LocalDateTime.ToString("g");
            dynamicData.OrderId = punchOutOrderRequest.OrderId;
            dynamicData.BillToName = punchOutOrderRequest.BillToName;
            dynamicData.Message = "The above document failed to be processed. Please refer to the Order Requests history for additional information.";

            // The list is fetched by name, or created with this title and description if it does
            // not exist; this happens even when the send is skipped below.
            var emailList = UnitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName(
                "PunchOut_FailedOrderRequest", "Failed Punchout Order Alert",
                "Email to internal administrator(s) if a punchout order request fails.");

            // Splits on commas and drops empty entries, so "a,,b" yields two recipients, which are
            // later joined back as "a,b".
            var recipients = PunchoutSettings.FailedOrderEmail.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

            // If there are no recipients, then abort.
            if (recipients.Length == 0)
            {
                return;
            }

            // Sent in the current site's context, using the same unit of work as the request
            // handling.
            EmailService.SendEmailList(emailList.Id, string.Join(",", recipients), dynamicData, "Failed Punchout Order Alert", UnitOfWork,
                SiteContext.Current.WebsiteDto.Id);
        }
    }
}
