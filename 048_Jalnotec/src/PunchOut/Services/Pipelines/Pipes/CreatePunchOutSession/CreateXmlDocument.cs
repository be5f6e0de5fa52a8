/*
 * Turns the raw XML carried by the create-punch-out-session parameter into an XML document through
 * the injected helper and stores it on the result, so that pipes with a higher Order in the same
 * pipeline can read it.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class CreateXmlDocument : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>
    {
        private readonly IXmlHelper xmlHelper;

        public CreateXmlDocument(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order => 100;

        public CreatePunchOutSessionResult Execute(IUnitOfWork unitOfWork, CreatePunchOutSessionParameter parameter, CreatePunchOutSessionResult result)
        {
            // The parameter is left untouched. Only the parsed document is added to the result
            // that flows on.
            result.XmlDocument = this.xmlHelper.CreateXmlDocument(parameter.Xml);
            return result;
        }
    }
}
