/*
 * Rejects a parsed document that lacks any of the required nodes listed on the parameter,
 * searching the document CreateXmlDocument put on the result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.ValidateXml
{
    public sealed class ValidateRequiredNodes : IPipe<ValidateXmlParameter, ValidateXmlResult>, IMultiInstanceDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order { get; } = 200;

        public ValidateRequiredNodes(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public ValidateXmlResult Execute(IUnitOfWork unitOfWork, ValidateXmlParameter parameter, ValidateXmlResult result)
        {
            // Stops at the first missing entry: with required nodes a and b both absent, the error
            // names only a. An empty list always passes.
            foreach (string requiredNode in parameter.RequiredNodes)
            {
                if (this.xmlHelper.SelectSingleNode(result.XmlDocument, requiredNode) == null)
                {
                    return result.CreateErrorPipelineResult(SubCode.ValidationError, "The incoming cXml is not in a known format. Missing node: " + requiredNode + ".");
                }
            }

            return result;
        }
    }
}
