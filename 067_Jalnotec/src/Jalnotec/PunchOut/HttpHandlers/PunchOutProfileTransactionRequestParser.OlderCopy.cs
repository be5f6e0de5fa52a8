/*
 * Reads the three credential values of a cXML profile-transaction request into a
 * PunchOutProfileTransactionRequest, using IXmlHelper to load the XML and to pull text from fixed
 * header paths.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

namespace JalnoTec.PunchOut.HttpHandlers
{
    public class PunchOutProfileTransactionRequestParser : IPunchOutProfileTransactionRequestParser, IDependency
    {
        public PunchOutProfileTransactionRequestParser(IArgumentContract argumentContract, IXmlHelper xmlHelper)
        {
            ArgumentContract = argumentContract;
            // Only the XML helper is asserted here. The contract object is stored first because it
            // is the thing that does the asserting.
            ArgumentContract.AssertNotNull(xmlHelper, nameof(xmlHelper));
            XmlHelper = xmlHelper;
        }

        protected readonly IXmlHelper XmlHelper;
        protected readonly IArgumentContract ArgumentContract;

        public PunchOutProfileTransactionRequest CreateProfileTransactionRequestFromXml(string xmlRequest)
        {
            var xmlDocument = XmlHelper.CreateXmlDocument(xmlRequest);

            // From identity, Sender identity and Sender shared secret each come from their own
            // absolute path under the cXML root. Nothing here checks whether a node was found.
            var profileTransactionRequest = new PunchOutProfileTransactionRequest
            {
                FromIdentity = XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Header/From/Credential/Identity"),
                SenderIdentity = XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Header/Sender/Credential/Identity"),
                SecretWord = XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Header/Sender/Credential/SharedSecret")
            };

            return profileTransactionRequest;
        }
    }
}
