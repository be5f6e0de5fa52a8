/*
 * Handles an incoming punch-out setup request from start to finish. The raw XML is recorded on a
 * new PunchOutSetupRequest, checked for format, parsed into a PunchOutSession and validated, then
 * sent down a create path or an edit path. Every path returns a response string built by
 * PunchOutProviderMessageFactory, and all persistence goes through the one shared IUnitOfWork and
 * its Save calls. The create path builds a CustomerOrder for the resolved user profile and web
 * site. The edit path finds an earlier session through the Guid carried in an item-in's
 * SupplierPartAuxiliaryId. Success responses carry the session URL built by
 * TransformPunchOutHandlerAddress.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System;
    using System.Linq;

    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Repositories.Interfaces;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    /// <summary>
    /// Every method is virtual and every field protected, so a subclass can replace a single step,
    /// such as the boundary checks or the URL format, without rewriting the whole flow.
    /// </summary>
    public class PunchOutSetupRequestService :
        IPunchOutSetupRequestService, IDependency
    {

       
        /// <summary>
        /// Source of every repository used here; UnitOfWork.Save is the only persistence call in
        /// this class, and each branch decides when it runs.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IPunchOutSetupRequestParser PunchOutSetupRequestParser;
        protected readonly IPunchOutProviderMessageFactory PunchOutProviderMessageFactory;
        protected readonly IPunchOutRequestValidator PunchOutRequestValidator;
        protected readonly IPunchOutHandlerAddresses PunchOutHandlerAddresses;
        /// <summary>
        /// Assigned first in the constructor, because the null checks on the other dependencies run
        /// through it.
        /// </summary>
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IPunchOutSetupRequestMessageFormatValidator MessageFormatValidator;
        protected readonly IPunchOutCustomerOrderFactory CustomerOrderFactory;
        protected readonly IPunchOutUserProfileProvider PunchOutUserProfileProvider;
        protected readonly IPunchOutRequestObfuscator PunchOutRequestObfuscator;

        public PunchOutSetupRequestService(
            IUnitOfWork unitOfWork,
            IPunchOutSetupRequestParser punchOutSetupRequestParser,
            IPunchOutProviderMessageFactory messageFactory,
            IPunchOutRequestValidator requestValidator,
            IPunchOutHandlerAddresses punchOutHandlerAddresses,
            IArgumentContract argumentContract,
            IPunchOutSetupRequestMessageFormatValidator cXmlMessageFormatValidator,
            IPunchOutCustomerOrderFactory customerOrderFactory,
            IPunchOutUserProfileProvider punchOutUserProfileProvider,
            IPunchOutRequestObfuscator punchOutRequestObfuscator)
        {


            ArgumentContract = argumentContract;

            // Each AssertNotNull returns the contract, so the checks chain; the string names the
            // parameter being checked.
            ArgumentContract
                .AssertNotNull(unitOfWork, "unitOfWork")
                .AssertNotNull(punchOutSetupRequestParser, "punchOutSetupRequestParser")
                .AssertNotNull(messageFactory, "messageFactory")
                .AssertNotNull(requestValidator, "requestValidator")
                .AssertNotNull(punchOutHandlerAddresses, "punchOutHandlerAddresses")
                .AssertNotNull(cXmlMessageFormatValidator, "cXmlMessageFormatValidator")
                .AssertNotNull(customerOrderFactory, "customerOrderFactory")
                .AssertNotNull(punchOutUserProfileProvider, "punchOutUserProfileProvider")
                .AssertNotNull(punchOutRequestObfuscator, "punchOutRequestObfuscator");

            UnitOfWork = unitOfWork;
            PunchOutSetupRequestParser = punchOutSetupRequestParser;
            PunchOutProviderMessageFactory = messageFactory;
            PunchOutRequestValidator = requestValidator;
            PunchOutHandlerAddresses = punchOutHandlerAddresses;
            MessageFormatValidator = cXmlMessageFormatValidator;
            CustomerOrderFactory = customerOrderFactory;
            PunchOutUserProfileProvider = punchOutUserProfileProvider;
            PunchOutRequestObfuscator = punchOutRequestObfuscator;
        }

        public virtual string HandlePunchOutSetupRequest(string punchOutSetupRequestXml, string ipAddress, string currentDomain)
        {
            // New record that collects the stored request text and, later, its response; each
            // branch decides whether and when it is inserted.
            var punchOutSetupRequest = new PunchOutSetupRequest();

            // The stored text is whatever the injected request dependency returns for the raw XML,
            // not the raw XML itself; += on the new record's unset string yields just that text.
            // Parsing below still uses the unmodified input.
            punchOutSetupRequest.PunchOutSetupRequestCXml += PunchOutRequestObfuscator.Obfuscate(punchOutSetupRequestXml); 

            var punchOutSetupRequestRepository = UnitOfWork.GetRepository<PunchOutSetupRequest>();

            
            try
            {
                // Unrecognised XML is answered and recorded with its error response, without any
                // parsing.
                if (!MessageFormatValidator.IsValidRequest(punchOutSetupRequestXml))
                {
                    var response = PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("The incoming cXml is not in a known format", currentDomain);
                    punchOutSetupRequest.SetupRequestResponse = response;
                    punchOutSetupRequestRepository.Insert(punchOutSetupRequest);
                    UnitOfWork.Save();
                    return response;
                }

                // Parses the original XML with the current domain; the result is a new, unsaved
                // session object that both later paths work from.
                var punchOutSession = PunchOutSetupRequestParser.CreatePunchOutSessionFromXml(punchOutSetupRequestXml, currentDomain);

                var validationResult = PunchOutRequestValidator.ValidateRequest(punchOutSession);

                // A failed validation ends here; the validator's Message becomes the error text
                // that is stored and returned.
                if (!validationResult.IsValid)
                    return HandleInvalidCredentialPunchOutSetupRequestSession(currentDomain, validationResult.Message, punchOutSetupRequest);

                // Any mode other than Create takes the edit path, not only an explicit edit mode.
                if (!punchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create))
                    return HandleEditPunchOutSetupRequestSession(currentDomain, punchOutSetupRequest, punchOutSession);

                return HandleCreateNewPunchOutSetupRequestSession(currentDomain, punchOutSetupRequest, punchOutSession);
            }
            catch (Exception ex)
            {
                // The exception goes no further; callers only see this fixed text, and the catch
                // saves nothing, so the setup request is stored only if a handler had already
                // saved it.
                return PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("The punch out setup request could not be processed", currentDomain);
            }
        }

        /// <summary>
        /// Builds an error response from the validation message, sets it on the setup request, then
        /// inserts and saves the record so the failed attempt is kept.
        /// </summary>
        protected virtual string HandleInvalidCredentialPunchOutSetupRequestSession(string currentDomain, string setupResultMessage, PunchOutSetupRequest punchOutSetupRequest)
        {
            var punchOutSetupRequestRepository = UnitOfWork.GetRepository<PunchOutSetupRequest>();
            var setupRequestErrorResponse =
                PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse(setupResultMessage, currentDomain);
            punchOutSetupRequest.SetupRequestResponse = setupRequestErrorResponse;
            punchOutSetupRequestRepository.Insert(punchOutSetupRequest);
            UnitOfWork.Save();

            return setupRequestErrorResponse;
        }

        /// <summary>
        /// Repunch path. The setup request is inserted first, then the earlier session is located.
        /// On success the new request is attached to that session, the session is updated from the
        /// freshly parsed copy, and the success response is stored and saved. On a boundary failure
        /// the error text is returned without being set on the setup request and without a Save.
        /// </summary>
        protected virtual string HandleEditPunchOutSetupRequestSession(
            string currentDomain, 
            PunchOutSetupRequest punchOutSetupRequest,
            PunchOutSession punchOutSession)
        {
            var punchOutSessionRepository = UnitOfWork.GetRepository<PunchOutSession>();
            var punchOutSetupRequestRepository = UnitOfWork.GetRepository<PunchOutSetupRequest>();
            punchOutSetupRequestRepository.Insert(punchOutSetupRequest);

            var boundaryResult = HandleEditPunchOutSetupRequestBoundaryConditions(punchOutSession, currentDomain, punchOutSessionRepository);

            // Item1 false means Item2 already holds the error response to send back.
            if (!boundaryResult.Item1)
                return boundaryResult.Item2;

            PunchOutSession punchOutSessionToEdit = boundaryResult.Item3;

            // This must run before the response is built, because TransformPunchOutHandlerAddress
            // dereferences punchOutSetupRequest.PunchOutSession.
            punchOutSessionToEdit.AddPunchOutSetupRequest(punchOutSetupRequest);
            punchOutSessionToEdit.UpdateEditPunchOutSession(punchOutSession);

            // The success URL points at the stored session being edited, which is the one the
            // setup request was just attached to.
            var response = PunchOutProviderMessageFactory.CreateSetupRequestSuccessResponse(TransformPunchOutHandlerAddress(currentDomain, punchOutSetupRequest), currentDomain);

            punchOutSetupRequest.SetupRequestResponse = response;
            punchOutSessionRepository.Insert(punchOutSessionToEdit);
            UnitOfWork.Save();

            return response;
        }

        /// <summary>
        /// Returns (ok, response, session). The result is (false, error, null) when the parsed
        /// session has no item-ins, when no item-in has a SupplierPartAuxiliaryId other than "", or
        /// when no stored session matches that Id and FromIdentity. Otherwise it is (true,
        /// string.Empty, storedSession).
        /// </summary>
        protected virtual Tuple<bool, string, PunchOutSession> HandleEditPunchOutSetupRequestBoundaryConditions(PunchOutSession punchOutSession, string currentDomain, IRepository<PunchOutSession> punchOutSessionRepo)
        {
            PunchOutSession punchOutSessionToEdit;
            if (punchOutSession.PunchOutSessionItemIns.Count == 0)
            {
                return new Tuple<bool, string, PunchOutSession>(false,
                    PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("Can not repunch session with 0 item in/outs", currentDomain), null);
            }

            // The first qualifying item-in carries the earlier session's Id as text; any later
            // item-ins are not consulted.
            var punchOutSessionItemIn = punchOutSession.PunchOutSessionItemIns.FirstOrDefault(x => x.SupplierPartAuxiliaryId != "");

            if (punchOutSessionItemIn == null)
            {
                return new Tuple<bool, string, PunchOutSession>(false,
                    PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("Can not repunch session did not parse Item ins", currentDomain), null);
            }

            // new Guid throws on text that is not a Guid, for example "abc". The exception reaches
            // the catch in HandlePunchOutSetupRequest, and the caller receives the generic error
            // response.
            punchOutSessionToEdit = punchOutSessionRepo.GetTable().FirstOrDefault(x => x.Id == new Guid(punchOutSessionItemIn.SupplierPartAuxiliaryId));

            // FromIdentity is compared ordinal and ignoring case, so "Buyer1" matches "BUYER1". A
            // stored session from a different sender is rejected just like a missing one.
            if (punchOutSessionToEdit == null ||
                !string.Equals(punchOutSessionToEdit.FromIdentity, punchOutSession.FromIdentity, StringComparison.OrdinalIgnoreCase))
            {
                return new Tuple<bool, string, PunchOutSession>(false,
                    PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("Can not repunch session", currentDomain), null);
            }

            return new Tuple<bool, string, PunchOutSession>(true, string.Empty, punchOutSessionToEdit);
        }

        /// <summary>
        /// Create path: resolves the user profile and web site, saves the setup request, then
        /// either stores an error response or creates the order and session, saving twice so the
        /// success response is also persisted.
        /// </summary>
        protected virtual string HandleCreateNewPunchOutSetupRequestSession(
            string currentDomain,
            PunchOutSetupRequest punchOutSetupRequest,
            PunchOutSession punchOutSession)
        {
            var punchOutSetupRequestRepository = UnitOfWork.GetRepository<PunchOutSetupRequest>();
            var punchOutSessionRepository = UnitOfWork.GetRepository<PunchOutSession>();

            var userProfile = PunchOutUserProfileProvider.GetUserProfile(punchOutSession);
            // Picks the first WebSite whose DomainName contains currentDomain as a substring. For
            // example, a DomainName of "a.b.c" matches a currentDomain of "b.c".
            var webSite = UnitOfWork.GetRepository<WebSite>().GetTable().FirstOrDefault(x => x.DomainName.Contains(currentDomain));

            // Inserted and saved before the lookups are checked, so the request is recorded even
            // when no session can be created.
            punchOutSetupRequestRepository.Insert(punchOutSetupRequest);
            UnitOfWork.Save();

            if(userProfile == null || webSite == null)
            {
                var errorResponse = PunchOutProviderMessageFactory.CreateSetupRequestCreateErrorResponse("Can not punch session", currentDomain);
                punchOutSetupRequest.SetupRequestResponse = errorResponse;
                // A second Save persists the error response on the record that is already
                // inserted.
                UnitOfWork.Save();
                return errorResponse;
            }
            

            // Must run before the response is built, because TransformPunchOutHandlerAddress reads
            // punchOutSetupRequest.PunchOutSession.
            punchOutSession.AddPunchOutSetupRequest(punchOutSetupRequest);
            // The order is built from the profile, site and session and inserted, then both the
            // profile and the order are linked onto the new session.
            var customerOrder = CustomerOrderFactory.CreateCustomerOrder(userProfile, webSite, punchOutSession);
            UnitOfWork.GetRepository<CustomerOrder>().Insert(customerOrder);
            punchOutSession.UserProfile = userProfile;
            punchOutSession.CustomerOrder = customerOrder;
            punchOutSessionRepository.Insert(punchOutSession);
            // Persists the session, the order and their links before the success response is
            // built.
            UnitOfWork.Save();

            var response = PunchOutProviderMessageFactory.CreateSetupRequestSuccessResponse(TransformPunchOutHandlerAddress(currentDomain, punchOutSetupRequest), currentDomain);


            punchOutSetupRequest.SetupRequestResponse = response;
            punchOutSetupRequestRepository.Insert(punchOutSetupRequest);
            punchOutSessionRepository.Insert(punchOutSession);
            // The final Save stores the success response on the setup request.
            UnitOfWork.Save();

            return response;
          }

        /// <summary>
        /// Concatenates domain + SessionRequestAddress + "?ps=" + session Id without adding any
        /// separator. For example, domain "D", address "/S" and Id G give "D/S?ps=G". A null
        /// PunchOutSession on the request throws here.
        /// </summary>
        protected virtual string TransformPunchOutHandlerAddress(string domain, PunchOutSetupRequest punchOutSetupRequest)
        {
            return $"{domain}{PunchOutHandlerAddresses.SessionRequestAddress}?ps={punchOutSetupRequest.PunchOutSession.Id}";
        }
    }
}
