/*
 * Turns the raw cXML text of a punch-out profile request into a PunchOutProfileTransactionRequest
 * by parsing it with the XML helper. The From identity, the Sender identity and the Sender shared
 * secret are each read as the inner text of a fixed path under the cXML root.
 */
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.PunchOut.HttpHandlers.Models;

namespace Jalnotec.PunchOut.HttpHandlers
{
	using Jalnotec.Core.Interfaces.Dependency;
	
	public class PunchOutProfileTransactionRequestParser : IPunchOutProfileTransactionRequestParser, IDependency
	{
		protected readonly IXmlHelper XmlHelper;
		protected readonly IArgumentContract ArgumentContract;
		
		public PunchOutProfileTransactionRequestParser(IArgumentContract argumentContract, IXmlHelper xmlHelper)
		{			
			ArgumentContract = argumentContract;
			ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper");
			XmlHelper = xmlHelper;
		}
		
		public PunchOutProfileTransactionRequest CreateProfileTransactionRequestFromXml(string xmlRequest)
		{
			var doc = XmlHelper.CreateXmlDocument(xmlRequest);
			// The From and Sender credentials sit under different header elements, so From and
			// Sender values are read separately and the caller can check each.
			var credentialPath = "cXML/Header/From/Credential/Identity";
			var senderIdentityPath = "cXML/Header/Sender/Credential/Identity";
			var sharedSecretPath = "cXML/Header/Sender/Credential/SharedSecret";

			return new PunchOutProfileTransactionRequest
			{
				FromIdentity = XmlHelper.GetInnerTextFromNode(doc, credentialPath),
				SenderIdentity = XmlHelper.GetInnerTextFromNode(doc, senderIdentityPath),
				SecretWord = XmlHelper.GetInnerTextFromNode(doc, sharedSecretPath)
			};
		}
	}
}
