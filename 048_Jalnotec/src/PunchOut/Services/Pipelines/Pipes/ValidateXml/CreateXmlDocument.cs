/*
 * Parses the parameter's raw XML into an XmlDocument and stores it on the result for the pipes
 * that follow.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.ValidateXml
{
    public sealed class CreateXmlDocument : IPipe<ValidateXmlParameter, ValidateXmlResult>
    {
        private readonly IXmlHelper _xmlHelper;

        public CreateXmlDocument(IXmlHelper xmlHelper)
        {
            _xmlHelper = xmlHelper;
        }

        /// <summary>
        /// Order 100 is below ValidateRequiredNodes' 200; that pipe reads result.XmlDocument, which
        /// stays unset until this one has run.
        /// </summary>
        public int Order => 100;

        public ValidateXmlResult Execute(IUnitOfWork unitOfWork, ValidateXmlParameter parameter, ValidateXmlResult result)
        {
            result.XmlDocument = _xmlHelper.CreateXmlDocument(parameter.Xml);
            return result;
        }
    }
}
