/*
 * Creates the line item entity for one ItemOut node and persists it at once. Item IDs and
 * ItemDetail values are read from child elements relative to parameter.XmlNode. Quantity, line
 * number, requisition, agreement, delivery date and ad hoc values are read from attributes on the
 * ItemOut node itself. Its Order of 100 is the lowest of the shown item-out pipes, and the bill-to
 * (200), ship-to (300) and extrinsic (400) pipes all dereference
 * result.PunchOutOrderRequestItemOut, which is assigned here.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequestItemOut
{
	[DependencyName("ParseAdditionalValues")]
	public sealed class ParseAdditionalValues : IPipe<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>
	{
		private readonly IXmlHelper xmlHelper;

		public int Order => 100;

		public ParseAdditionalValues(IXmlHelper xmlHelper)
		{
			this.xmlHelper = xmlHelper;
		}

		public CreatePunchOutOrderRequestItemOutResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestItemOutParameter parameter, CreatePunchOutOrderRequestItemOutResult result)
		{
			// A new entity replaces whatever result.PunchOutOrderRequestItemOut held before and is
			// linked to the request passed in the parameter.
			result.PunchOutOrderRequestItemOut = new PunchOutOrderRequestItemOut
			{
				PunchOutOrderRequest = parameter.PunchOutOrderRequest,
				SupplierPartId = xmlHelper.GetInnerText(parameter.XmlNode, "ItemID/SupplierPartID"),
				SupplierPartAuxiliaryId = xmlHelper.GetInnerText(parameter.XmlNode, "ItemID/SupplierPartAuxiliaryID"),
				Quantity = xmlHelper.GetAttributeInnerText(parameter.XmlNode, "quantity"),
				LineNumber = xmlHelper.GetAttributeInnerText(parameter.XmlNode, "lineNumber"),
				RequisitionId = xmlHelper.GetAttributeInnerText(parameter.XmlNode, "requisitionID"),
				AgreementItemNumber = xmlHelper.GetAttributeInnerText(parameter.XmlNode, "agreementItemNumber"),
				RequestedDeliveryDate = xmlHelper.GetAttributeInnerText(parameter.XmlNode, "requestedDeliveryDate"),
				IsAdHoc = xmlHelper.GetAttributeInnerText(parameter.XmlNode, "isAdHoc"),
				UnitPrice = xmlHelper.GetInnerText(parameter.XmlNode, "ItemDetail/UnitPrice/Money"),
				UnitPriceCurrency = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "ItemDetail/UnitPrice/Money"), "currency"),
				Description = xmlHelper.GetInnerText(parameter.XmlNode, "ItemDetail/Description"),
				UnitOfMeasure = xmlHelper.GetInnerText(parameter.XmlNode, "ItemDetail/UnitOfMeasure"),
				Classification = xmlHelper.GetInnerText(parameter.XmlNode, "ItemDetail/Classification"),
				ClassificationDomain = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "ItemDetail/Classification"), "domain"),
				ManufacturerPartId = xmlHelper.GetInnerText(parameter.XmlNode, "ItemDetail/ManufacturerPartID"),
				ManufacturerName = xmlHelper.GetInnerText(parameter.XmlNode, "ItemDetail/ManufacturerName"),
				Url = xmlHelper.GetInnerText(parameter.XmlNode, "ItemDetail/URL"),
				Comments = xmlHelper.GetInnerText(parameter.XmlNode, "Comments")
			};
			// The item is inserted and saved here, before the later item-out pipes add address
			// fields and extrinsics to it.
			unitOfWork.GetRepository<PunchOutOrderRequestItemOut>().Insert(result.PunchOutOrderRequestItemOut);
			unitOfWork.Save();

			return result;
		}
	}
}
