/*
 * Declares which nodes a posted cXML order request must contain to pass format validation, by
 * overriding the base validator's SetResults hook and recording one HasNode result per required
 * path.
 */
using System.Xml;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers
{
	public class PunchOutOrderRequestMessageFormatValidator : PunchOutMessageFormatValidator, IPunchOutOrderRequestMessageFormatValidator, IDependency
	{
		public PunchOutOrderRequestMessageFormatValidator(IXmlHelper xmlHelper, IArgumentContract argumentContract) : base(xmlHelper, argumentContract)
		{
		}

		protected override void SetResults(XmlDocument xmlDocument)
		{
			// Each call adds one result, and the base class decides how the results combine into a
			// verdict.
			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/From/Credential/Identity"));
			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/To/Credential/Identity"));
			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/Credential/Identity"));
			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/Credential/SharedSecret"));

			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/UserAgent"));

			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader"));
			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Request/OrderRequest/ItemOut"));
			// Both ItemID children are required, matching the SupplierPartID and
			// SupplierPartAuxiliaryID fields that the line parser reads.
			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Request/OrderRequest/ItemOut/ItemID/SupplierPartID"));
			AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Request/OrderRequest/ItemOut/ItemID/SupplierPartAuxiliaryID"));
		}
	}
}
