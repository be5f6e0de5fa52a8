using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSetupRequestService : IPunchOutSetupRequestService, IDependency
    {
        #region Fields

        /// <summary>
        /// Taken once from the factory in the constructor and shared by every handler method, so a
        /// Save in one step also commits changes made in earlier steps.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IPunchOutSetupRequestParser PunchOutSetupRequestParser;

        protected readonly IPunchOutProviderMessageFactory PunchOutProviderMessageFactory;

        protected readonly IPunchOutRequestValidator PunchOutRequestValidator;

        protected readonly IPunchOutHandlerAddresses PunchOutHandlerAddresses;

        protected readonly IArgumentContract ArgumentContract;

        protected readonly IPunchOutSetupRequestMessageFormatValidator MessageFormatValidator;

        protected readonly IPunchOutCustomerOrderFactory CustomerOrderFactory;

        protected readonly IPunchOutUserProfileProvider PunchOutUserProfileProvider;

        /// <summary>
        /// Produces the copy of the request XML that is stored on the record.
        /// </summary>
        protected readonly IPunchOutRequestObfuscator PunchOutRequestObfuscator;

        protected readonly IPunchOutSessionUtilities PunchOutSessionUtilities;

        #endregion

        #region Constructors

        public PunchOutSetupRequestService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IPunchOutSetupRequestParser punchOutSetupRequestParser,
            IPunchOutProviderMessageFactory messageFactory,
            IPunchOutRequestValidator requestValidator,
            IPunchOutHandlerAddresses punchOutHandlerAddresses,
            IArgumentContract argumentContract,
            IPunchOutSetupRequestMessageFormatValidator cXmlMessageFormatValidator,
            IPunchOutCustomerOrderFactory customerOrderFactory, 
            IPunchOutUserProfileProvider punchOutUserProfileProvider,
            IPunchOutRequestObfuscator punchOutRequestObfuscator,
            IPunchOutSessionUtilities punchOutSessionUtilities)
        {
            // Stored first because the null checks below run through it; argumentContract itself
            // is not checked.
            this.ArgumentContract = argumentContract;

            this.ArgumentContract
                .AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory")
                .AssertNotNull(punchOutSetupRequestParser, "punchOutSetupRequestParser")
                .AssertNotNull(messageFactory, "messageFactory")
                .AssertNotNull(requestValidator, "requestValidator")
                .AssertNotNull(punchOutHandlerAddresses, "punchOutHandlerAddresses")
                .AssertNotNull(cXmlMessageFormatValidator, "cXmlMessageFormatValidator")
                .AssertNotNull(customerOrderFactory, "customerOrderFactory")
                .AssertNotNull(punchOutUserProfileProvider, "punchOutUserProfileProvider")
                .AssertNotNull(punchOutRequestObfuscator, "punchOutRequestObfuscator")
                .AssertNotNull(punchOutSessionUtilities, "punchOutSessionUtilities");
                
           this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();

           this.PunchOutSetupRequestParser = punchOutSetupRequestParser;
           this.PunchOutProviderMessageFactory = messageFactory;
           this.PunchOutRequestValidator = requestValidator;
           this.PunchOutHandlerAddresses = punchOutHandlerAddresses;
           this.MessageFormatValidator = cXmlMessageFormatValidator;
           this.CustomerOrderFactory = customerOrderFactory;
           this.PunchOutUserProfileProvider = punchOutUserProfileProvider;
           this.PunchOutRequestObfuscator = punchOutRequestObfuscator;
           this.PunchOutSessionUtilities = punchOutSessionUtilities;
        }

        #endregion

        #region Methods

        public virtual string HandlePunchOutSetupRequest(string punchOutSetupRequestXml, string ipAddress, string currentDomain)
        {
            var punchOutSetupRequest = new PunchOutSetupRequest();
            punchOutSetupRequest.PunchOutSetupRequestCXml += this.PunchOutRequestObfuscator.Obfuscate(punchOutSetupRequestXml);

            var punchOutSetupRequestRepo = this.UnitOfWork.GetRepository<PunchOutSetupRequest>();

            try
            {
                // A request missing any required path is stored with its error response and
                // committed at once, before any parsing.
                if (!this.MessageFormatValidator.IsValidRequest(punchOutSetupRequestXml))
                {
                    var failPunchOutErrorResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("The incoming cXml is not in a known format", currentDomain);
                    punchOutSetupRequest.SetupRequestResponse = failPunchOutErrorResponse;
                    punchOutSetupRequestRepo.Insert(punchOutSetupRequest);
                    this.UnitOfWork.Save();

                    return failPunchOutErrorResponse;
                }

                var punchOutSession = this.PunchOutSetupRequestParser.CreatePunchOutSessionFromXml(punchOutSetupRequestXml, currentDomain);
                // The validator checks the parsed session, and when IsValid is false its Message
                // becomes the text of the error response.
                var punchOutValidationResult = this.PunchOutRequestValidator.ValidateRequest(punchOutSession);

                if (!punchOutValidationResult.IsValid)
                {
                    return this.HandleInvalidCredentialPunchOutSetupRequestSession(currentDomain, punchOutValidationResult.Message, punchOutSetupRequest);
                }

                // The mode was stored as the enum's name, so any value other than Create takes the
                // edit path, including Unknown or an unparsed operation.
                if (!punchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString()))
                {
                    return this.HandleEditPunchOutSetupRequestSession(currentDomain, punchOutSetupRequest, punchOutSession);
                }

                return this.HandleCreateNewPunchOutSetupRequestSession(currentDomain, punchOutSetupRequest, punchOutSession);
            }
            catch (Exception exception)
            {
                // Any exception from parsing, validation or saving is logged and answered with a
                // generic error; the catch itself does not call Save.
                Jalnotec.Common.Logging.LogHelper.For(this).Error(exception.Message, exception);
                var failPunchOutErrorResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("An error occurred while processing the request", currentDomain);
                return failPunchOutErrorResponse;
            }
        }

        /// <summary>
        /// Stores the request record with an error response built from the validator's message and
        /// commits it.
        /// </summary>
        protected virtual string HandleInvalidCredentialPunchOutSetupRequestSession(
            string currentDomain,
            string setupResultMessage,
            PunchOutSetupRequest punchOutSetupRequest)
        {
            var punchOutSetupRequestRepo = this.UnitOfWork.GetRepository<PunchOutSetupRequest>();

            var failPunchOutErrorResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse(setupResultMessage, currentDomain);
            punchOutSetupRequest.SetupRequestResponse = failPunchOutErrorResponse;
            punchOutSetupRequestRepo.Insert(punchOutSetupRequest);
            this.UnitOfWork.Save();

            return failPunchOutErrorResponse;
        }

        /// <summary>
        /// Reopens an existing session. The boundary check finds the stored session named by an
        /// item-in, then the new request is linked to it and the stored entity is updated from the
        /// parsed session. Finally the success response is stored on the request and committed by
        /// one Save.
        /// </summary>
        protected virtual string HandleEditPunchOutSetupRequestSession(
            string currentDomain,
            PunchOutSetupRequest punchOutSetupRequest,
            PunchOutSession punchOutSession)
        {
            var punchOutSessionRepo = this.UnitOfWork.GetRepository<PunchOutSession>();
            var punchOutSetupRequestRepo = this.UnitOfWork.GetRepository<PunchOutSetupRequest>();
            // The record is queued for insert before the boundary check runs.
            punchOutSetupRequestRepo.Insert(punchOutSetupRequest);

            // The tuple holds success, the error response to return on failure, and the stored
            // session on success.
            var stuff = this.HandleEditPunchOutSetupRequestBoundaryConditions(punchOutSession, currentDomain, punchOutSessionRepo);
            if (!stuff.Item1)
            {
                return stuff.Item2;
            }

            var punchOutSessionEntity = stuff.Item3;

            this.PunchOutSessionUtilities.AddPunchOutSetupRequest(punchOutSessionEntity, punchOutSetupRequest);
            // Only the stored entity is updated and saved here; the parsed session is not inserted
            // on this path.
            this.PunchOutSessionUtilities.UpdateEditPunchOutSession(punchOutSessionEntity, punchOutSession);
            
            // The response carries the session URL from TransformPunchOutHandlerAddress, and the
            // response text is set on the request before the single Save below.
            string setupRequestSuccessResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestSuccessResponse(this.TransformPunchOutHandlerAddress(currentDomain, punchOutSetupRequest), currentDomain);

            punchOutSetupRequest.SetupRequestResponse = setupRequestSuccessResponse;
            this.UnitOfWork.Save();

            return setupRequestSuccessResponse;
        }

        /// <summary>
        /// Runs four checks in order. The parsed session must have at least one item-in, and one
        /// item-in must have a SupplierPartAuxiliaryId other than the empty string. A stored
        /// session must have that id read as a Guid, and its FromIdentity must equal the request's,
        /// ignoring case. The first failed check returns false with an error response and a null
        /// session.
        /// </summary>
        protected virtual Tuple<bool, string, PunchOutSession> HandleEditPunchOutSetupRequestBoundaryConditions(
            PunchOutSession punchOutSession,
            string currentDomain,
            IRepository<PunchOutSession> punchOutSessionRepo)
        {
            if (punchOutSession.PunchOutSessionItemIns.Count == 0)
            {
                string failPunchOutErrorResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("Can not repunch session with 0 item in/outs", currentDomain);
                return new Tuple<bool, string, PunchOutSession>(false, failPunchOutErrorResponse, null);
            }

            // The auxiliary id is read below as the Guid Id of a stored session, so only the first
            // item-in with a non-empty id decides which session is reopened.
            var punchoutSessionItemIn = punchOutSession.PunchOutSessionItemIns.FirstOrDefault(x => x.SupplierPartAuxiliaryId != string.Empty);
            if (punchoutSessionItemIn == null)
            {
                string failPunchOutErrorResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("Can not repunch session did not parse Item ins", currentDomain);
                return new Tuple<bool, string, PunchOutSession>(false, failPunchOutErrorResponse, null);
            }

            var punchOutSessionEntity = punchOutSessionRepo.GetTable().FirstOrDefault(x => x.Id == new Guid(punchoutSessionItemIn.SupplierPartAuxiliaryId));
            // The stored session must belong to the same From identity, compared without case. A
            // session found for another From identity gets the same error as a missing one.
            if (punchOutSessionEntity == null
                || !string.Equals(punchOutSessionEntity.FromIdentity, punchOutSession.FromIdentity, StringComparison.OrdinalIgnoreCase))
            {
                string failPunchOutErrorResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("Can not repunch session", currentDomain);
                return new Tuple<bool, string, PunchOutSession>(false, failPunchOutErrorResponse, null);
            }

            return new Tuple<bool, string, PunchOutSession>(true, string.Empty, punchOutSessionEntity);
        }

        /// <summary>
        /// Opens a new session. It looks up the user profile and website, saves the request record,
        /// creates a customer order and saves the session. Only then, with the session Id known,
        /// does it build the success response.
        /// </summary>
        protected virtual string HandleCreateNewPunchOutSetupRequestSession(
            string currentDomain,
            PunchOutSetupRequest punchOutSetupRequest,
            PunchOutSession punchOutSession)
        {
            var punchOutSetupRequestRepo = this.UnitOfWork.GetRepository<PunchOutSetupRequest>();
            var punchOutSessionRepo = this.UnitOfWork.GetRepository<PunchOutSession>();
            var userProfile = this.PunchOutUserProfileProvider.GetUserProfile(punchOutSession);
            // The website is the first whose DomainName contains currentDomain as a substring
            // rather than as an exact match, so a short currentDomain can match a longer domain
            // name.
            var website = this.UnitOfWork.GetRepository<Website>().GetTable().FirstOrDefault(x => x.DomainName.Contains(currentDomain));

            // UnitOfWork.Save has to be called here so the PunchOutSetupRequest has a PK for the FK when it is set later.
            punchOutSetupRequestRepo.Insert(punchOutSetupRequest);
            this.UnitOfWork.Save();

            // A missing profile or website ends here with the request already saved, so its error
            // response is committed by a second Save.
            if (userProfile == null || website == null)
            {
                string failPunchOutErrorResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("Can not punch session", currentDomain);
                punchOutSetupRequest.SetupRequestResponse = failPunchOutErrorResponse;
                this.UnitOfWork.Save();
                return failPunchOutErrorResponse;
            }

            this.PunchOutSessionUtilities.AddPunchOutSetupRequest(punchOutSession, punchOutSetupRequest);

            // The order is built from the profile, website and session, then inserted and attached
            // to the session so the session insert carries it.
            var customerOrder = this.CustomerOrderFactory.CreateCustomerOrder(userProfile, website, punchOutSession);
            this.UnitOfWork.GetRepository<CustomerOrder>().Insert(customerOrder);
            punchOutSession.CustomerOrder = customerOrder;

            punchOutSession.UserProfileId = userProfile.Id;

            punchOutSessionRepo.Insert(punchOutSession);
            // After this Save the session's Id is copied into the request, and the response URL
            // then uses it.
            this.UnitOfWork.Save();

            // TransformPunchOutHandlerAddress reads PunchOutSessionId, so this assignment must
            // come before the response is built; reversing them would put the earlier value into
            // the URL.
            punchOutSetupRequest.PunchOutSessionId = punchOutSession.Id;
            string setupRequestSuccessResponse = this.PunchOutProviderMessageFactory.CreateSetupRequestSuccessResponse(this.TransformPunchOutHandlerAddress(currentDomain, punchOutSetupRequest), currentDomain);
            punchOutSetupRequest.SetupRequestResponse = setupRequestSuccessResponse;
            this.UnitOfWork.Save();

            return setupRequestSuccessResponse;
        }

        /// <summary>
        /// Joins domain, SessionRequestAddress and "?ps=" plus the session id with no separator
        /// added; for domain D, address A and id G the result is DA?ps=G.
        /// </summary>
        protected virtual string TransformPunchOutHandlerAddress(string domain, PunchOutSetupRequest punchOutSetupRequest)
        {
            return string.Format(
                "{0}{1}?ps={2}",
                domain,
                this.PunchOutHandlerAddresses.SessionRequestAddress,
                punchOutSetupRequest.PunchOutSessionId);
        }

        #endregion
    }
}
