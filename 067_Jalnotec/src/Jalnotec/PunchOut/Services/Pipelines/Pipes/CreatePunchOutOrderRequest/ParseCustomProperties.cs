/*
 * Turns a configurable, comma-separated list of header element paths into extrinsic entries on
 * result.PunchOutOrderRequest. Each configured path is appended to the OrderRequestHeader prefix
 * and looked up in result.XmlDocument, and only paths that match a node produce an entry. Entries
 * are linked to the request through its collection and a back reference, and this pipe makes no
 * repository call.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
	[DependencyName("ParseCustomProperties")]
	public sealed class ParseCustomProperties : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
	{
		/// <summary>
		/// Each configured field is appended to this prefix, so a setting entry is a path relative
		/// to OrderRequestHeader, and the trailing slash is needed for that join.
		/// </summary>
		private const string OrderRequestHeaderPrefix = "cXML/Request/OrderRequest/OrderRequestHeader/";
		private readonly IXmlHelper xmlHelper;
		private readonly PunchoutSettings punchoutSettings;

		public int Order => 700;

		public ParseCustomProperties(IXmlHelper xmlHelper, PunchoutSettings punchoutSettings)
		{
			this.xmlHelper = xmlHelper;
			this.punchoutSettings = punchoutSettings;
		}

		public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
		{
			// RemoveEmptyEntries drops empty pieces, so "A,,B" yields two fields. Pieces are not
			// trimmed, so in "A, B" the second field is " B" with its leading space. A name listed
			// twice yields two entries.
			var customFields = punchoutSettings.OrderCustomPropertyFields.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
			foreach (var customField in customFields)
			{
				// The node is first checked for existence, so an absent element adds no entry. It
				// is then resolved a second time by GetInnerText to read its text.
				if (xmlHelper.SelectSingleNode(result.XmlDocument, OrderRequestHeaderPrefix + customField) != null)
				{
					result.PunchOutOrderRequest.PunchOutOrderRequestExtrinsics.Add(new PunchOutOrderRequestExtrinsic
					{
						Name = customField,
						Value = xmlHelper.GetInnerText(result.XmlDocument, OrderRequestHeaderPrefix + customField),
						PunchOutOrderRequest = result.PunchOutOrderRequest
					});
				}
			}

			return result;
		}
	}
}
