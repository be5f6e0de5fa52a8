/*
 * Stores each Extrinsic element under the ItemOut's ItemDetail as a
 * PunchOutOrderRequestItemOutExtrinsic tied to the current line item. It inserts every entry, adds
 * each to the item's collection and saves once. Its Order of 400 is the highest of the shown
 * item-out pipes, so it runs after the line item has been created at Order 100.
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

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequestItemOut
{
	[DependencyName("ParseExtrinsics")]
	public sealed class ParseExtrinsics : IPipe<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>
	{
		private readonly IXmlHelper xmlHelper;

		public int Order => 400;

		public ParseExtrinsics(IXmlHelper xmlHelper)
		{
			this.xmlHelper = xmlHelper;
		}

		public CreatePunchOutOrderRequestItemOutResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestItemOutParameter parameter, CreatePunchOutOrderRequestItemOutResult result)
		{
			var extrinsicNodes = xmlHelper.SelectNodes(parameter.XmlNode, "ItemDetail/Extrinsic");

			// When no node list comes back, the method returns at once, and neither the inserts
			// nor the Save below happen.
			if (extrinsicNodes == null)
			{
				return result;
			}
			
			// Name is the value of the first attribute, whatever its name, or empty when there is
			// none. Value is InnerXml, so nested markup is kept. Unlike the header extrinsic pipe,
			// no Distinct is applied here.
			foreach (var node in extrinsicNodes.Select(node => new PunchOutOrderRequestItemOutExtrinsic()
			{
				Name = node.Attributes != null ? node.Attributes.Count > 0 ? node.Attributes[0].Value : string.Empty : string.Empty,
				Value = node.InnerXml,
				PunchOutOrderRequestItemOut = result.PunchOutOrderRequestItemOut
			}))
			{
				unitOfWork.GetRepository<PunchOutOrderRequestItemOutExtrinsic>().Insert(node);
				result.PunchOutOrderRequestItemOut.PunchOutOrderRequestItemOutExtrinsics.Add(node);
			}
			
			// One Save persists all the inserted extrinsics together.
			unitOfWork.Save();

			return result;
		}
	}
}
