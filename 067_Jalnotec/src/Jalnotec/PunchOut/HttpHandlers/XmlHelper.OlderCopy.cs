/*
 * XML helpers for punch-out messages. They load request text into an XmlDocument and read node
 * text, inner XML and attributes by XPath, returning empty strings where a node or attribute is
 * missing. Text and inner-XML results pass through CleanValue, which strips tabs and line breaks.
 * A regex also removes SharedSecret elements from raw request text.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System.Text.RegularExpressions;
    using System.Xml;
    using Jalnotec.Core.Interfaces.Dependency;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    public class XmlHelper :
        IXmlHelper, IDependency
    {
        public virtual XmlDocument CreateXmlDocument(string punchOutSetupRequestXml)
        {
            // Ordinal, case-sensitive replaces: "utf-8" and "UTF-8" become UTF-16, "Utf-8" is left
            // unchanged, and matches outside the XML declaration are rewritten too.
            string modifiedPunchoutsetupRequestXml = punchOutSetupRequestXml.Replace("utf-8", "utf-16");
            modifiedPunchoutsetupRequestXml = modifiedPunchoutsetupRequestXml.Replace("UTF-8", "UTF-16");

            var xmlDocument = new XmlDocument();
            // With no resolver set, external DTDs and entities referenced by the document are not
            // fetched while loading.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(modifiedPunchoutsetupRequestXml);
            return xmlDocument;
        }

        /// <summary>
        /// Returns "" when the XPath matches nothing; otherwise returns the first match's text,
        /// cleaned.
        /// </summary>
        public virtual string GetInnerTextFromNode(XmlDocument document, string node)
        {
            var xmlNode = document.SelectSingleNode(node);
            if (xmlNode == null)
                return string.Empty;

            return CleanValue(xmlNode.InnerText);
        }

        public virtual string CleanValue(string text)
        {
            // Removes tab, line-feed and carriage-return characters but keeps spaces, so "
            // A\r\n\tB " becomes " AB ". Null gives an empty string.
            return text != null ? Regex.Replace(text, @"\t|\n|\r", string.Empty) : string.Empty;
        }

        /// <summary>
        /// The XPath is evaluated relative to the given node. A missing child gives ""; a null node
        /// throws.
        /// </summary>
        public virtual string GetInnerTextFromProvidedNodesChild(XmlNode node, string childNodeName)
        {
            XmlNode xmlNode = node.SelectSingleNode(childNodeName);
            if (xmlNode == null)
                return string.Empty;

            return CleanValue(xmlNode.InnerText);
        }

        /// <summary>
        /// Returns the markup inside the node with tabs and line breaks removed, or "" when nothing
        /// matches.
        /// </summary>
        public virtual string GetInnerXmlFromNode(XmlDocument document, string node)
        {
            var xmlNode = document.SelectSingleNode(node);

            if (xmlNode == null)
                return string.Empty;

            return CleanValue(xmlNode.InnerXml);
        }

        public virtual string GetPropertyFromNode(XmlDocument document, string node, string propertyName)
        {
            XmlNode xmlNode = document.SelectSingleNode(node);

            return GetPropertyFromNode(xmlNode, propertyName);
        }

        /// <summary>
        /// Returns "" when the node, its attribute collection or the named attribute is absent; the
        /// attribute text is returned without cleaning.
        /// </summary>
        public virtual string GetPropertyFromNode(XmlNode xmlNode, string propertyName)
        {
            if (xmlNode == null || 
                xmlNode.Attributes == null || 
                xmlNode.Attributes.Count == 0 ||
                xmlNode.Attributes[propertyName] == null)
                return "";
                   
            return xmlNode.Attributes[propertyName].InnerText;
        }

        public virtual XmlNodeList GetNodesByXPath(XmlDocument document, string node)
        {
            // A null or empty XPath gives null, not an empty list. A valid XPath with no matches
            // gives an empty list from SelectNodes.
            if(string.IsNullOrEmpty(node))
                return null;
            return document.SelectNodes(node);
        }

        public virtual string ScrubSharedSecretFromXml(string xmlPunchOutRequest)
        {
            // The pattern is greedy and stops at line breaks: on one line, everything from the
            // first <SharedSecret> to the last </SharedSecret> is removed, tags included.
            return Regex.Replace(xmlPunchOutRequest, "<SharedSecret>(.*)</SharedSecret>", "");
        }

        /// <summary>
        /// True when the XPath matches at least one node in the document.
        /// </summary>
        public virtual bool HasNode(XmlDocument xml, string node)
        {
            return xml.SelectSingleNode(node) != null;
        }
    }
}
