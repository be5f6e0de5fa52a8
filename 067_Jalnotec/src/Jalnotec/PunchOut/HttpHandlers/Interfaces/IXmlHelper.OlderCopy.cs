/*
 * Declares XML helpers for creating an XmlDocument from text, reading inner text, inner XML or a
 * named property from nodes, selecting nodes by XPath, checking whether a node is present, and
 * cleaning values.
 */
using System.Xml;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    /// <summary>
    /// Interface for XmlHelper
    /// </summary>
    public interface IXmlHelper
    {
        XmlDocument CreateXmlDocument(string punchOutSetupRequestXml);
        string GetInnerTextFromNode(XmlDocument document, string node);
        string CleanValue(string text);
        string GetInnerTextFromProvidedNodesChild(XmlNode node, string childNodeName);
        string GetInnerXmlFromNode(XmlDocument document, string node);
        string GetPropertyFromNode(XmlDocument document, string node, string propertyName);
        /// <summary>
        /// This overload reads the property from a node already in hand rather than locating it in
        /// a document.
        /// </summary>
        string GetPropertyFromNode(XmlNode xmlNode, string propertyName);
        XmlNodeList GetNodesByXPath(XmlDocument document, string node);
        string ScrubSharedSecretFromXml(string xmlPunchOutRequest);
        bool HasNode(XmlDocument xml, string node);
    }
}
