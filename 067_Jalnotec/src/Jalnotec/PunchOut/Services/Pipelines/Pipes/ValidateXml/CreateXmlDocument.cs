/*
 * First XML validation step. It parses the incoming cXML string through the XML helper and stores
 * the document on the result, where ValidateRequiredNodes at Order 200 reads it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.ValidateXml
{
    public sealed class CreateXmlDocument : IPipe<ValidateXmlParameter, ValidateXmlResult>, IMultiInstanceDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order { get; } = 100;

        public CreateXmlDocument(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public ValidateXmlResult Execute(IUnitOfWork unitOfWork, ValidateXmlParameter parameter, ValidateXmlResult result)
        {
            result.XmlDocument = this.xmlHelper.CreateXmlDocument(parameter.Xml);
            return result;
        }
    }
}
