/*
 * Checks that each XPath in the parameter's RequiredNodes finds a node in the XmlDocument that
 * CreateXmlDocument put on the result, and turns the result into an error at the first miss.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.ValidateXml
{
    public sealed class ValidateRequiredNodes : IPipe<ValidateXmlParameter, ValidateXmlResult>
    {
        private readonly IXmlHelper _xmlHelper;

        public ValidateRequiredNodes(IXmlHelper xmlHelper)
        {
            _xmlHelper = xmlHelper;
        }

        public int Order => 200;

        public ValidateXmlResult Execute(IUnitOfWork unitOfWork, ValidateXmlParameter parameter, ValidateXmlResult result)
        {
            // Stops at the first missing node: with "/cXML/Header" and "/cXML/Request" required
            // and no Header present, the error names "/cXML/Header" and Request is never checked;
            // an empty list returns the result unchanged.
            foreach (var requiredNode in parameter.RequiredNodes)
            {
                var node = _xmlHelper.SelectSingleNode(result.XmlDocument, requiredNode);
                if (node != null)
                {
                    continue;
                }

                return PipelineHelper.CreateErrorPipelineResult<ValidateXmlResult>(result, SubCode.PunchOutXmlNotInKnownFormat, "The incoming cXml is not in a known format. Missing node: " + requiredNode + ".");
            }

            return result;
        }
    }
}
