/*
 * Wraps System.Xml and Regex for the PunchOut services: it parses XML text, runs XPath lookups,
 * reads attribute text, inner text or inner XML, and rewrites SharedSecret element values through
 * EncryptionHelper. Every Get method returns string.Empty, not null, for a null document or node
 * or a missing match, and passes each value it finds through CleanValue.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.PunchOut.Services
{
    public sealed class XmlHelper : IXmlHelper, IDependency
    {
        public string CleanValue(string value)
        {
            // Blank input yields string.Empty; otherwise only tabs, line feeds and carriage
            // returns are removed, so "A\r\n\tB" becomes "AB" while the space in "A B" stays.
            if (!value.IsBlank())
            {
                return Regex.Replace(value, @"\t|\n|\r", string.Empty);
            }

            return string.Empty;
        }

        public XmlDocument CreateXmlDocument(string xml)
        {
            // A null XmlResolver stops LoadXml from fetching external DTDs or entities that the
            // input references.
            var xmlDocument = new XmlDocument { XmlResolver = null };
            xmlDocument.LoadXml(xml.ReplaceIgnoreCase("utf-8", "utf-16"));
            return xmlDocument;
        }

        public string DecryptSharedSecret(string xml)
        {
            // The lazy .*? ends each match at the nearest closing tag; since . does not cross line
            // breaks and the tags must match exactly, a secret split over lines or a tag with
            // attributes is left unchanged.
            var regex = new Regex("<SharedSecret>(.*?)</SharedSecret>");
            var collection = regex.Matches(xml);
            foreach (Match item in collection)
            {
                var nodeInnerText = item.Value.Replace("<SharedSecret>", string.Empty).Replace("</SharedSecret>", string.Empty);
                var sharedSecretValue = EncryptionHelper.DecryptAes(nodeInnerText);
                var decryptedSharedSecret = "<SharedSecret>" + sharedSecretValue + "</SharedSecret>";
                // string.Replace swaps every copy of the matched element, so identical
                // SharedSecret elements are all rewritten on the first pass and later matches find
                // nothing left.
                xml = xml.Replace(item.Value, decryptedSharedSecret);
            }

            return xml;
        }

        public string EncryptSharedSecret(string xml)
        {
            var regex = new Regex("<SharedSecret>(.*?)</SharedSecret>");
            var collection = regex.Matches(xml);
            foreach (Match item in collection)
            {
                var nodeInnerText = item.Value.Replace("<SharedSecret>", string.Empty).Replace("</SharedSecret>", string.Empty);
                var sharedSecretValue = EncryptionHelper.EncryptAes(nodeInnerText);
                // Mirrors DecryptSharedSecret with EncryptAes, so the rebuilt element holds the
                // encrypted value.
                var decryptedSharedSecret = "<SharedSecret>" + sharedSecretValue + "</SharedSecret>";
                xml = xml.Replace(item.Value, decryptedSharedSecret);
            }

            return xml;
        }

        public string GetAttributeInnerText(XmlDocument xmlDocument, string node, string attributeName)
        {
            var xmlNode = xmlDocument?.SelectSingleNode(node);
            // A null document, no matching node or a node without an attribute collection each
            // give string.Empty.
            if (xmlNode == null || xmlNode.Attributes == null)
            {
                return string.Empty;
            }

            var xmlAttribute = xmlNode.Attributes[attributeName];
            return xmlAttribute != null ? CleanValue(xmlAttribute.InnerText) : string.Empty;
        }

        public string GetAttributeInnerText(XmlNode xmlNode, string attributeName)
        {
            // The null-conditional short-circuits the indexer, so a null node gives string.Empty.
            var xmlAttribute = xmlNode?.Attributes[attributeName];
            return xmlAttribute != null
                ? CleanValue(xmlAttribute.InnerText)
                : string.Empty;
        }

        public string GetInnerText(XmlDocument xmlDocument, string node)
        {
            var xmlNode = xmlDocument?.SelectSingleNode(node);
            return xmlNode != null ? CleanValue(xmlNode.InnerText) : string.Empty;
        }

        public string GetInnerText(XmlNode xmlNode, string node)
        {
            // The XPath is evaluated relative to xmlNode, so "Name" finds a child of that node,
            // not a path from the document root.
            var childNode = xmlNode?.SelectSingleNode(node);
            return childNode != null ? CleanValue(childNode.InnerText) : string.Empty;
        }

        public string GetInnerXml(XmlDocument xmlDocument, string node)
        {
            var xmlNode = xmlDocument?.SelectSingleNode(node);
            return xmlNode != null ? CleanValue(xmlNode.InnerXml) : string.Empty;
        }

        public IList<XmlNode> SelectNodes(XmlDocument xmlDocument, string node)
        {
            var xmlNodeList = xmlDocument.SelectNodes(node);
            // Copies the matches into a new List so callers get Count and indexing; a null from
            // SelectNodes becomes an empty list.
            return xmlNodeList != null ? xmlNodeList.Cast<XmlNode>().ToList() : new List<XmlNode>();
        }

        public IList<XmlNode> SelectNodes(XmlNode xmlNode, string node)
        {
            var xmlNodeList = xmlNode.SelectNodes(node);
            return xmlNodeList != null ? xmlNodeList.Cast<XmlNode>().ToList() : new List<XmlNode>();
        }

        public XmlNode SelectSingleNode(XmlNode xmlNode, string node)
        {
            // Returns null when nothing matches; ValidateRequiredNodes passes an XmlDocument here
            // and treats null as a missing required node.
            return xmlNode.SelectSingleNode(node);
        }
    }
}
