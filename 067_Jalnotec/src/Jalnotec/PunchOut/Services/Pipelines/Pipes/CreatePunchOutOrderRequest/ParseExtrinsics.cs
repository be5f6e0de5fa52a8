/*
 * Reads every Extrinsic element under the order request header and stores each one as a
 * PunchOutOrderRequestExtrinsic. Each entry is inserted through the unit of work and also added to
 * the request's collection. A single Save after the loop persists all of them.
 */
using System.Linq;
using System.Xml;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
	[DependencyName("ParseExtrinsics")]
	public sealed class ParseExtrinsics : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
	{
		private readonly IXmlHelper xmlHelper;

		public int Order => 600;

		public ParseExtrinsics(IXmlHelper xmlHelper)
		{
			this.xmlHelper = xmlHelper;
		}

		public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
		{
			// Name is the value of the element's first attribute, whatever that attribute is
			// called, or empty when the element has none. Value is InnerXml, so child markup is
			// kept as markup: for <Extrinsic name="X"><b>1</b></Extrinsic>, Name is "X" and Value
			// is "<b>1</b>". What Distinct treats as a duplicate depends on the equality defined
			// by PunchOutOrderRequestExtrinsic.
			foreach (var node in xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Extrinsic").Select(node => new PunchOutOrderRequestExtrinsic()
			         {
				         Name = node.Attributes != null ? node.Attributes.Count > 0 ? node.Attributes[0].Value : string.Empty : string.Empty,
				         Value = node.InnerXml,
				         PunchOutOrderRequest = result.PunchOutOrderRequest
			         }).Distinct())
			{
				// Each entity is both inserted into the repository and attached to the request's
				// collection.
				unitOfWork.GetRepository<PunchOutOrderRequestExtrinsic>().Insert(node);
				result.PunchOutOrderRequest.PunchOutOrderRequestExtrinsics.Add(node);
			}
			
			// One Save covers all the inserts in the loop.
			unitOfWork.Save();

			return result;
		}
	}
}
