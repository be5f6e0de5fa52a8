/*
 * Hands each ItemOut element of the order request to the separate item-out pipeline and collects
 * the line items it builds onto result.PunchOutOrderRequest. Each call gets a fresh parameter that
 * carries the request and the ItemOut node. Processing stops at the first item whose result is not
 * Success. Its Order of 800 is the highest among the shown pipes of this pipeline.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Services;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
	[DependencyName("ParseItems")]
	public sealed class ParseItems : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
	{
		private readonly IPunchOutPipeline punchOutPipeline;
		private readonly IXmlHelper xmlHelper;

		public int Order => 800;

		public ParseItems(IPunchOutPipeline punchOutPipeline, IXmlHelper xmlHelper)
		{
			this.punchOutPipeline = punchOutPipeline;
			this.xmlHelper = xmlHelper;
		}

		public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
		{
			var itemOutNodes = xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/ItemOut");
			foreach (var node in itemOutNodes)
			{
				var createRequestItemOutParameter = new CreatePunchOutOrderRequestItemOutParameter
				{
					PunchOutOrderRequest = result.PunchOutOrderRequest,
					XmlNode = node
				};

				// The item-out pipeline builds, inserts and saves the line item from this node.
				var itemOutResult = punchOutPipeline.CreatePunchOutOrderRequestItemOut(createRequestItemOutParameter);
				if (itemOutResult.ResultCode != ResultCode.Success)
				{
					// The method returns at once, so ItemOut nodes after the failing one are not
					// processed. Items added in earlier iterations stay in the collection, and the
					// error result carries the item pipeline's message under
					// SubCode.PunchOutItemOutError.
					return PipelineHelper.CreateErrorPipelineResult(result, SubCode.PunchOutItemOutError, itemOutResult.Message);
				}

				// The back reference to the request is set again before the item is added, so both
				// sides of the link point at this request.
				itemOutResult.PunchOutOrderRequestItemOut.PunchOutOrderRequest = result.PunchOutOrderRequest;
				result.PunchOutOrderRequest.PunchOutOrderRequestItemOuts.Add(itemOutResult.PunchOutOrderRequestItemOut);
			}

			return result;
		}
	}
}
