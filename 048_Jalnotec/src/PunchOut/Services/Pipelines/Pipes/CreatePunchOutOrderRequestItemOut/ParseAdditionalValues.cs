/*
 * Creates and persists the line-item entity for one cXML ItemOut node. Paths are relative to
 * parameter.XmlNode, so ItemID, ItemDetail and Comments are read from this item only. Attributes
 * such as quantity and lineNumber are read from the ItemOut element itself. The new entity is
 * placed on result.PunchOutOrderRequestItemOut, where the bill-to, ship-to and extrinsic pipes of
 * this pipeline read it and add to it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequestItemOut
{
    public sealed class ParseAdditionalValues : IPipe<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>, IMultiInstanceDependency
    {
        private IXmlHelper xmlHelper;

        public ParseAdditionalValues(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        /// <summary>
        /// This is the lowest Order among the item-out pipes here (100, against 200 to 400). The
        /// other three dereference the entity this pipe creates.
        /// </summary>
        public int Order
        {
            get
            {
                return 100;
            }
        }

        public CreatePunchOutOrderRequestItemOutResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestItemOutParameter parameter, CreatePunchOutOrderRequestItemOutResult result)
        {
            // A new entity is made on every call and replaces anything already on the result.
            // Money is read twice: its text becomes UnitPrice, and its currency attribute becomes
            // UnitPriceCurrency through SelectSingleNode and the attribute overload.
            // Classification and its domain attribute are read the same way.
            result.PunchOutOrderRequestItemOut = new PunchOutOrderRequestItemOut
            {
                PunchOutOrderRequest = parameter.PunchOutOrderRequest,
                SupplierPartId = this.xmlHelper.GetInnerText(parameter.XmlNode, "ItemID/SupplierPartID"),
                SupplierPartAuxiliaryId = this.xmlHelper.GetInnerText(parameter.XmlNode, "ItemID/SupplierPartAuxiliaryID"),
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

            // Insert and Save persist the item at once. The item extrinsic pipe later adds child
            // rows that point at this same entity.
            unitOfWork.GetRepository<PunchOutOrderRequestItemOut>().Insert(result.PunchOutOrderRequestItemOut);
            unitOfWork.Save();

            return result;
        }
    }
}
