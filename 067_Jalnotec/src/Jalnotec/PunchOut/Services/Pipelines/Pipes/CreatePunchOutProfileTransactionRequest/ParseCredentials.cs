/*
 * Pulls the From identity, the Sender identity and the Sender shared secret out of a parsed
 * profile transaction request into a new PunchOutProfileTransactionRequest on the result. It only
 * reads the XmlDocument set by CreateXmlDocument and makes no repository call.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutProfileTransactionRequest
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Models;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class ParseCredentials : IPipe<CreatePunchOutProfileTransactionRequestParameter, CreatePunchOutProfileTransactionRequestResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order => 200;

        public ParseCredentials(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutProfileTransactionRequestResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutProfileTransactionRequestParameter parameter,
            CreatePunchOutProfileTransactionRequestResult result)
        {
            // Replaces any PunchOutProfileTransactionRequest already on the result. Unlike the
            // session and order request pipes, it reads no To identity and no user agent. The
            // SharedSecret text goes into SecretWord as the helper returns it, and nothing passes
            // through EncryptSharedSecret here.
            result.PunchOutProfileTransactionRequest = new PunchOutProfileTransactionRequest
                                                                        {
                                                                            FromIdentity = xmlHelper.GetInnerText(
                                                                                result.XmlDocument,
                                                                                "cXML/Header/From/Credential/Identity"),
                                                                            SenderIdentity = xmlHelper.GetInnerText(
                                                                                result.XmlDocument,
                                                                                "cXML/Header/Sender/Credential/Identity"),
                                                                            SecretWord = xmlHelper.GetInnerText(
                                                                                result.XmlDocument,
                                                                                "cXML/Header/Sender/Credential/SharedSecret")
                                                                        };

            // Nothing is inserted or saved in this pipe; the unit of work goes unused.
            return result;
        }
    }
}
