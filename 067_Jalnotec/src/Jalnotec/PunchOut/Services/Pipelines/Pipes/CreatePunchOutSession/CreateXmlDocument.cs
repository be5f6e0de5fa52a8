/*
 * Parses the raw cXML of a punch-out setup request into an XmlDocument via IXmlHelper and stores
 * it on the result for the session pipes that follow.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class CreateXmlDocument : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order => 100;

        public CreateXmlDocument(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutSessionResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutSessionParameter parameter,
            CreatePunchOutSessionResult result)
        {
            // Order 100 keeps this ahead of ParseAdditionalValues, ParseShipTo, ParseExtrinsics
            // and ParseItems (200 to 500), which all read result.XmlDocument.
            result.XmlDocument = xmlHelper.CreateXmlDocument(parameter.Xml);

            return result;
        }
    }
}
