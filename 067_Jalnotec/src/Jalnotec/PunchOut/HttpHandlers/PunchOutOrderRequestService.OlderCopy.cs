/*
 * Handles one incoming cXML order request and returns the cXML response text. An empty request row
 * is saved first, outside any transaction. Format checks, parsing, validation, customer-order
 * processing and the building of the response then run inside a transaction. On success the
 * transaction commits; the entity is then reloaded after clearing the unit of work, given a status
 * and logged. An exception thrown in the try block is logged against the saved row and turned into
 * an error response, which is returned instead of the exception.
 */
using System;
using System.Globalization;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Punchout.HttpHandlers.Interfaces;
using System.Text.RegularExpressions;

namespace JalnoTec.PunchOut.HttpHandlers
{
    /// <summary>
    /// Every dependency is constructor-injected and held in protected fields for subclasses that
    /// override the virtual steps.
    /// </summary>
    public class PunchOutOrderRequestService : IPunchOutOrderRequestService
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IPunchOutOrderRequestParser PunchOutOrderRequestParser;
        protected readonly IPunchOutProviderMessageFactory PunchOutProviderMessageFactory;
        protected readonly IPunchOutRequestValidator RequestValidator;
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IPunchOutOrderRequestMessageFormatValidator OrderRequestMessageValidator;
        protected readonly IPunchOutCustomerOrderProcessor CustomerOrderSubmitter;
        protected readonly IPunchOutRequestObfuscator PunchOutRequestObfuscator;
        protected readonly IPunchOutOrderRequestMessageLogger PunchOutOrderRequestMessageLogger;

        public PunchOutOrderRequestService(IUnitOfWork unitOfWork, 
            IPunchOutOrderRequestParser punchOutOrderRequestParser,
            IPunchOutProviderMessageFactory punchOutProviderMessageFactory,
            IPunchOutRequestValidator requestValidator,
            IArgumentContract argumentContract,
            IPunchOutOrderRequestMessageFormatValidator orderRequestMessageValidator,
            IPunchOutCustomerOrderProcessor customerOrderSubmitter,
            IPunchOutRequestObfuscator punchOutRequestObfuscator,
            IPunchOutOrderRequestMessageLogger punchOutOrderRequestMessageLogger)
        {
            // Assigned first because the assert chain runs on it; the message logger is stored
            // without being asserted.
            ArgumentContract = argumentContract;
            ArgumentContract
                .AssertNotNull(unitOfWork, "unitOfWork")
                .AssertNotNull(punchOutOrderRequestParser, "punchOutOrderRequestParser")
                .AssertNotNull(punchOutProviderMessageFactory, "punchOutProviderMessageFactory")
                .AssertNotNull(requestValidator, "requestValidator")
                .AssertNotNull(orderRequestMessageValidator, "orderRequestMessageValidator")
                .AssertNotNull(customerOrderSubmitter, "customerOrderSubmitter")
                .AssertNotNull(punchOutRequestObfuscator, "punchOutRequestObfuscator");

            UnitOfWork = unitOfWork;
            PunchOutOrderRequestParser = punchOutOrderRequestParser;
            PunchOutProviderMessageFactory = punchOutProviderMessageFactory;
            RequestValidator = requestValidator;
            OrderRequestMessageValidator = orderRequestMessageValidator;
            CustomerOrderSubmitter = customerOrderSubmitter;
            PunchOutRequestObfuscator = punchOutRequestObfuscator;
            PunchOutOrderRequestMessageLogger = punchOutOrderRequestMessageLogger;
        }

        /// <summary>
        /// Takes the raw cXML, the caller's IP address and the current domain, and always returns a
        /// response string built by the message factory. An exception from the error path itself is
        /// not caught and escapes.
        /// </summary>
        public virtual string HandlePunchOutOrderMessage(string xmlRequest, string ipAddress, string currentDomain)
        {
            var punchOutOrderRequestRepository = UnitOfWork.GetRepository<PunchOutOrderRequest>();
            var punchOutOrderRequest = new PunchOutOrderRequest();

            // save a record of the request
            punchOutOrderRequestRepository.Insert(punchOutOrderRequest);
            // Saving before BeginTransaction keeps this row and its Id after the rollback in the
            // catch block, which reloads it by that Id.
            UnitOfWork.Save();

            try
            {
                UnitOfWork.BeginTransaction();

                if (!OrderRequestMessageValidator.IsValidRequest(xmlRequest))
                {
                    // Thrown as ArgumentException so the catch block puts this message into the
                    // error response.
                    throw new ArgumentException("The PunchOutOrder Request is not in a known format");
                }

                // parse the request
                punchOutOrderRequest = PunchOutOrderRequestParser.CreatePunchOutOrderMessageFromXml(punchOutOrderRequest, xmlRequest, currentDomain);

                // validate the request
                var validationResult = RequestValidator.ValidateRequest(punchOutOrderRequest);
                
                // Because an invalid result throws at the next step, only the success pair reaches
                // the response built below.
                var messageResultCode = validationResult.IsValid
                    ? new Tuple<string, string>(ResultCode(PunchOutMessageResultCode.Success), "OK")
                    : new Tuple<string, string>(ResultCode(PunchOutMessageResultCode.Error), validationResult.Message);

                if (!validationResult.IsValid)
                {
                    throw new ArgumentException(validationResult.Message);
                }

                // associate a user profile with the request
                punchOutOrderRequest.UserProfile = validationResult.UserProfile;

                UnitOfWork.Save();
                
                // A non-empty auxiliary part id must be a GUID string, since new Guid throws
                // FormatException otherwise, which the catch block reports; an empty id passes a
                // null session to the processor.
                var punchOutSession = !string.IsNullOrEmpty(punchOutOrderRequest.GetSupplierAuxilliartPartId()) ? UnitOfWork.GetRepository<PunchOutSession>().Get(new Guid(punchOutOrderRequest.GetSupplierAuxilliartPartId())) : null;
                CustomerOrderSubmitter.ProcessPunchOutOrder(punchOutSession, punchOutOrderRequest);

                // build response
                var punchOutOrderResponse = PunchOutProviderMessageFactory.CreateOrderRequestResponse(messageResultCode.Item1, messageResultCode.Item2, currentDomain);
                punchOutOrderRequest.OrderResponse = punchOutOrderResponse;

                UnitOfWork.Save();
                // The parsed fields, the user profile and the response become permanent here;
                // everything before this point is undone by the rollback if an exception is
                // thrown.
                UnitOfWork.CommitTransaction();

                // The purpose of the following code is to ensure there is no change to the source table,
                // in order for the concurrency time stamp does not needed to be updated.
                UnitOfWork.Clear();
                // Reloaded by Id after Clear so the status update is made on a freshly loaded
                // entity.
                punchOutOrderRequest = UnitOfWork.GetRepository<PunchOutOrderRequest>().Get(punchOutOrderRequest.Id);
                punchOutOrderRequest.Status = RetrievePunchOutOrderRequestStatus(punchOutOrderRequest).ToString();
                // Reads CustomerOrder.OrderNumber, so this depends on ProcessPunchOutOrder having
                // linked a customer order to the request.
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.Information, string.Format("Successfully processed order request. Web Order Number: {0}", punchOutOrderRequest.CustomerOrder.OrderNumber));
                UnitOfWork.Save();

                return punchOutOrderResponse;
            }
            catch (Exception ex)
            {
                // The rollback discards the parsed fields and the user profile, but the row saved
                // before the transaction remains.
                UnitOfWork.RollbackTransaction();

                // The purpose of the following code is to ensure there is no change to the source table,
                // in order for the concurrency time stamp is not need to be updated.
                UnitOfWork.Clear();
                PunchOutOrderRequestMessageLogger.AddPunchOutOrderRequestMessage(punchOutOrderRequest, PunchOutOrderRequestMessageType.ExceptionThrown, ex.Message);
                var orderRequestResponse = PunchOutProviderMessageFactory.CreateOrderRequestResponse(ResultCode(PunchOutMessageResultCode.Error), ex.Message, currentDomain);
                // The row is reloaded by the Id assigned at the first save, so the writes below
                // land on the persisted record.
                punchOutOrderRequest = punchOutOrderRequestRepository.Get(punchOutOrderRequest.Id);

                punchOutOrderRequest.PunchOutOrderRequestCXml = PunchOutRequestObfuscator.Obfuscate(xmlRequest);
                punchOutOrderRequest.OrderResponse = orderRequestResponse;

                UnitOfWork.Save();

                // Status is set only after a second Clear and reload, mirroring the success path.
                UnitOfWork.Clear();
                punchOutOrderRequest = UnitOfWork.GetRepository<PunchOutOrderRequest>().Get(punchOutOrderRequest.Id);
                punchOutOrderRequest.Status = RetrievePunchOutOrderRequestStatus(punchOutOrderRequest).ToString();
                UnitOfWork.Save();
                return orderRequestResponse;
            }
        }

        /// <summary>
        /// Precedence is ExceptionThrown over Warning over everything else. A request with one
        /// Warning and one ExceptionThrown message is Exception; a Warning maps to Error;
        /// Information-only messages give Clean.
        /// </summary>
        protected virtual PunchOutOrderRequestStatus RetrievePunchOutOrderRequestStatus(PunchOutOrderRequest punchOutOrderRequest)
        {
            if (punchOutOrderRequest.PunchOutValidationMessages.Any(o => o.ValidationMessageType == PunchOutOrderRequestMessageType.ExceptionThrown))
            {
                return PunchOutOrderRequestStatus.Exception;
            }

            if (punchOutOrderRequest.PunchOutValidationMessages.Any(o => o.ValidationMessageType == PunchOutOrderRequestMessageType.Warning))
            {
                return PunchOutOrderRequestStatus.Error;
            }

            return PunchOutOrderRequestStatus.Clean;
        }

        protected virtual string ResultCode(PunchOutMessageResultCode resultCode)
        {
            // Gives the enum member's integer value as decimal digits with invariant culture
            // formatting, for the response factory.
            return ((int)resultCode).ToString(CultureInfo.InvariantCulture);
        }

        protected virtual string ScrubSharedSecretFromXml(string xmlPunchOutRequest)
        {
            // Greedy (.*) without Singleline spans from the first opening tag to the last closing
            // tag on the same line, and does not match a secret that spans lines.
            return Regex.Replace(xmlPunchOutRequest, "<SharedSecret>(.*)</SharedSecret>", "<SharedSecret></SharedSecret>");
        }
    }
}
