/*
 * Parses the raw cXML text of an order request into an XmlDocument through the injected IXmlHelper
 * and stores it on the pipeline result, where the parsing pipes of the same request read it.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class CreateXmlDocument : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order => 100;

        public CreateXmlDocument(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutOrderRequestResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutOrderRequestParameter parameter,
            CreatePunchOutOrderRequestResult result)
        {
            // Order 100 is the lowest of the pipes for this request in this namespace.
            // ParseAdditionalValues and ParseCustomerPo both read result.XmlDocument, and only
            // this assignment sets it.
            result.XmlDocument = xmlHelper.CreateXmlDocument(parameter.Xml);

            return result;
        }
    }
}
