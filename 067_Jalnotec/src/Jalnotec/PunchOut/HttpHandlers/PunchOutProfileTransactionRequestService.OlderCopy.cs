/*
 * Answers a cXML profile-transaction request with a profile response. The raw XML is parsed into a
 * PunchOutProfileTransactionRequest, that object is checked by the request validator, and the
 * validator's IsValid flag picks between the factory's success document and an error document.
 * Both response documents are built for the caller's current domain.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

namespace JalnoTec.PunchOut.HttpHandlers
{
    public class PunchOutProfileTransactionRequestService : IPunchOutProfileTransactionRequestService, IDependency
    {
        public PunchOutProfileTransactionRequestService(IUnitOfWork unitOfWork, IPunchOutProviderMessageFactory punchOutProviderMessageFactory, IArgumentContract argumentContract, IPunchOutRequestValidator punchOutRequestValidator, IPunchOutProfileTransactionRequestParser punchOutProfileTransactionRequestParser)
        {
            ArgumentContract = argumentContract;
            // Each AssertNotNull returns the contract, so the checks chain. All four collaborators
            // are checked before any of them is stored.
            ArgumentContract
                .AssertNotNull(unitOfWork, nameof(unitOfWork))
                .AssertNotNull(punchOutProviderMessageFactory, nameof(punchOutProviderMessageFactory))
                .AssertNotNull(punchOutRequestValidator, nameof(punchOutRequestValidator))
                .AssertNotNull(punchOutProfileTransactionRequestParser, nameof(punchOutProfileTransactionRequestParser));
            UnitOfWork = unitOfWork;
            PunchOutProviderMessageFactory = punchOutProviderMessageFactory;
            PunchOutRequestValidator = punchOutRequestValidator;
            PunchOutProfileTransactionReqestParser = punchOutProfileTransactionRequestParser;
        }
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IPunchOutProviderMessageFactory PunchOutProviderMessageFactory;
        protected readonly IPunchOutRequestValidator PunchOutRequestValidator;
        protected readonly IPunchOutProfileTransactionRequestParser PunchOutProfileTransactionReqestParser;

        /// <summary>
        /// Parsing must come first, because the validator works on the parsed credentials and not
        /// on the raw XML.
        /// </summary>
        public string HandleProfileTransactionRequest(string punchOutProfileTransactionXml, string ipAddress, string currentDomain)
        {
            var profileTransactionRequest = PunchOutProfileTransactionReqestParser.CreateProfileTransactionRequestFromXml(punchOutProfileTransactionXml);
            var validationResult = PunchOutRequestValidator.ValidateRequest(profileTransactionRequest);

            // Any invalid result gets the same fixed "Not authorized" text, whatever the
            // validator's reason was.
            return validationResult.IsValid
                ? PunchOutProviderMessageFactory.CreateProfileTransactionSuccessResponse(currentDomain)
                : PunchOutProviderMessageFactory.CreateProfileTransactionErrorResponse("Not authorized", currentDomain);
        }
    }
}
