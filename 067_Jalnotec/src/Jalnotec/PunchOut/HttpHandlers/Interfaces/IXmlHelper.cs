/*
 * Groups XML helpers: building an XmlDocument from a string, reading inner text, inner XML or
 * named properties by node name, XPath lookup, node presence checks, value cleaning, and three
 * string-to-string passes over shared secrets in request XML that scrub, encrypt and decrypt them.
 */
using System.Xml;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IXmlHelper
    {
        XmlDocument CreateXmlDocument(string punchOutSetupRequestXml);

        string GetInnerTextFromNode(XmlDocument document, string node);

        string CleanValue(string text);

        string GetInnerTextFromProvidedNodesChild(XmlNode node, string childNodeName);

        string GetInnerXmlFromNode(XmlDocument document, string node);

        string GetPropertyFromNode(XmlDocument document, string node, string propertyName);

        string GetPropertyFromNode(XmlNode xmlNode, string propertyName);

        XmlNodeList GetNodesByXPath(XmlDocument document, string node);

        string ScrubSharedSecretFromXml(string xmlPunchOutRequest);

        string EncryptSharedSecretsInXml(string xmlPunchOutRequest);

        string DecryptSharedSecretsInXml(string xmlPunchOutRequest);

        bool HasNode(XmlDocument xml, string node);
    }
}
