/*
 * Answers a punch-out profile transaction with a cXML response string. The request XML is parsed
 * into credentials, and the request validator checks them. The message factory then builds either
 * a success response or a "Not authorized" error response, and both responses are stamped with the
 * current domain. Parsing, validation and response building are all handed to the injected
 * services, and this class only chooses between the two outcomes.
 */
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.PunchOut.HttpHandlers.Models;

namespace Jalnotec.PunchOut.HttpHandlers
{
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	
	public class PunchOutProfileTransactionRequestService : IPunchOutProfileTransactionRequestService, IDependency
	{
		protected readonly IArgumentContract ArgumentContract;
		protected readonly IUnitOfWork UnitOfWork;
		protected readonly IPunchOutProviderMessageFactory PunchOutProviderMessageFactory;
		protected readonly IPunchOutRequestValidator PunchOutRequestValidator;
		protected readonly IPunchOutProfileTransactionRequestParser PunchOutProfileTransactionReqestParser;
		
		public PunchOutProfileTransactionRequestService(IUnitOfWorkFactory unitOfWorkFactory, IPunchOutProviderMessageFactory punchOutProviderMessageFactory, 
			IArgumentContract argumentContract, IPunchOutRequestValidator punchOutRequestValidator, IPunchOutProfileTransactionRequestParser punchOutProfileTransactionRequestParser)
		{
			ArgumentContract = argumentContract;
			// Each AssertNotNull returns the contract, which is what allows the four checks to be
			// chained in one statement before any dependency is used.
			ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory")
				.AssertNotNull(punchOutProviderMessageFactory, "punchOutProviderMessageFactory")
				.AssertNotNull(punchOutRequestValidator, "punchOutRequestValidator")
				.AssertNotNull(punchOutProfileTransactionRequestParser, "punchOutProfileTransactionRequestParser");
			// The unit of work is created once per service instance from the factory.
			UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			PunchOutProviderMessageFactory = punchOutProviderMessageFactory;
			PunchOutRequestValidator = punchOutRequestValidator;
			PunchOutProfileTransactionReqestParser = punchOutProfileTransactionRequestParser;
		}


		public string HandleProfileTransactionRequest(string punchOutProfileTransactionXml, string ipAddress, string currentDomain)
		{
			// The parser pulls the From identity, Sender identity and shared secret out of the XML
			// before validation sees them.
			PunchOutProfileTransactionRequest request = PunchOutProfileTransactionReqestParser.CreateProfileTransactionRequestFromXml(punchOutProfileTransactionXml);
			
			var validatorResult = PunchOutRequestValidator.ValidateRequest(request);
			// Any validation failure produces the same generic "Not authorized" error, and no
			// detail from validatorResult is copied into the response.
			if (validatorResult.IsValid)
			{
				return PunchOutProviderMessageFactory.CreateProfileTransactionSuccessResponse(currentDomain);
			}

			return PunchOutProviderMessageFactory.CreateProfileTransactionErrorResponse("Not authorized", currentDomain);
		}
	}
}
