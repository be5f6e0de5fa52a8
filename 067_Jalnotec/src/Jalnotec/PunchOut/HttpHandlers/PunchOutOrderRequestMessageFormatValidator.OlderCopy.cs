/*
 * Checks that a cXML order request has the header credentials, sender secret and user agent, plus
 * an order header and item lines with supplier part IDs, by recording one node-presence result per
 * required path.
 */
using System.Xml;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace JalnoTec.PunchOut.HttpHandlers
{
    public class PunchOutOrderRequestMessageFormatValidator : PunchOutMessageFormatValidator, IPunchOutOrderRequestMessageFormatValidator, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
        /// <summary>
        /// Both dependencies go straight to the base class, which exposes the XmlHelper used below.
        /// </summary>
        public PunchOutOrderRequestMessageFormatValidator(IXmlHelper xmlHelper, IArgumentContract argumentContract)
            : base(xmlHelper, argumentContract)
        {
        }

        /// <summary>
        /// Each path is checked on its own, so a missing ItemOut also fails both of its child paths
        /// instead of stopping early.
        /// </summary>
        protected override void SetResults(XmlDocument xmlDocument)
        {
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/From/Credential/Identity"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/To/Credential/Identity"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/Credential/Identity"));
            // Sender needs both an identity and a shared secret, while From and To need only an
            // identity.
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/Credential/SharedSecret"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/UserAgent"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Request/OrderRequest/ItemOut"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Request/OrderRequest/ItemOut/ItemID/SupplierPartID"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, "cXML/Request/OrderRequest/ItemOut/ItemID/SupplierPartAuxiliaryID"));
        }
    }
}
