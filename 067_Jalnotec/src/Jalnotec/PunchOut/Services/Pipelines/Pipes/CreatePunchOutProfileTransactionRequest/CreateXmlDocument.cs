/*
 * Parses the raw cXML of a profile transaction request into an XmlDocument through IXmlHelper and
 * stores it on the result for ParseCredentials to read.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutProfileTransactionRequest
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class CreateXmlDocument : IPipe<CreatePunchOutProfileTransactionRequestParameter, CreatePunchOutProfileTransactionRequestResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order => 100;

        public CreateXmlDocument(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutProfileTransactionRequestResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutProfileTransactionRequestParameter parameter,
            CreatePunchOutProfileTransactionRequestResult result)
        {
            // Order 100 puts this before ParseCredentials (200), which reads result.XmlDocument
            // and has no other source for it.
            result.XmlDocument = xmlHelper.CreateXmlDocument(parameter.Xml);

            return result;
        }
    }
}
