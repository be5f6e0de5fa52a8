/*
 * Helpers for parsing PunchOut XML and reading values from it. CreateXmlDocument turns text into
 * an XmlDocument, and the getters select a node or attribute by XPath and pass its text through
 * CleanValue. The two SharedSecret methods rewrite the content of each SharedSecret element
 * through EncryptionHelper AES calls on the raw string. The text getters return an empty string
 * rather than null when the document, node or attribute is missing.
 */
namespace Jalnotec.PunchOut.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Dependency;

    public sealed class XmlHelper : IXmlHelper
    {
        /// <summary>
        /// Removes every tab, line feed and carriage return but keeps spaces; for example, tab, A,
        /// CR, LF, B becomes AB. Input that IsBlank rejects yields an empty string.
        /// </summary>
        public string CleanValue(string value)
        {
            return !value.IsBlank() ? Regex.Replace(value, @"\t|\n|\r", string.Empty) : string.Empty;
        }

        public XmlDocument CreateXmlDocument(string xml)
        {
            // Setting XmlResolver to null stops LoadXml from resolving external resources such as
            // DTDs or external entities.
            var xmlDoc = new XmlDocument { XmlResolver = null };
            // The text passes through ReplaceIgnoreCase from utf-8 to utf-16 before parsing;
            // LoadXml throws XmlException if the text is not well-formed.
            xmlDoc.LoadXml(xml.ReplaceIgnoreCase("utf-8", "utf-16"));
            return xmlDoc;
        }

        public string DecryptSharedSecret(string xml)
        {
            // The match is non-greedy, so several elements are taken one by one. Because '.'
            // excludes line breaks, a secret that spans lines is not matched, and the tags must
            // appear exactly as written, with no attributes.
            var regex = new Regex("<SharedSecret>(.*?)</SharedSecret>");
            var matches = regex.Matches(xml);

            foreach (Match match in matches)
            {
                var decryptedValue = EncryptionHelper.DecryptAes(match.Value.Replace("<SharedSecret>", string.Empty).Replace("</SharedSecret>", string.Empty));
                var newValue = "<SharedSecret>" + decryptedValue + "</SharedSecret>";
                // Matches come from the original text. string.Replace swaps every copy of that
                // exact element, so a repeated identical secret is converted once and later
                // matches find nothing left to replace.
                xml = xml.Replace(match.Value, newValue);
            }

            return xml;
        }

        public string EncryptSharedSecret(string xml)
        {
            var regex = new Regex("<SharedSecret>(.*?)</SharedSecret>");
            var matches = regex.Matches(xml);

            foreach (Match match in matches)
            {
                // Same steps with EncryptAes: for <SharedSecret>abc</SharedSecret>, abc is
                // encrypted and wrapped in the same tags.
                var encryptedValue = EncryptionHelper.EncryptAes(match.Value.Replace("<SharedSecret>", string.Empty).Replace("</SharedSecret>", string.Empty));
                var newValue = "<SharedSecret>" + encryptedValue + "</SharedSecret>";
                xml = xml.Replace(match.Value, newValue);
            }

            return xml;
        }

        public string GetAttributeInnerText(XmlDocument xmlDocument, string node, string attributeName)
        {
            var xmlNode = xmlDocument?.SelectSingleNode(node);
            // A null document, an XPath with no match, and a node without an attribute collection
            // all end here with an empty string.
            if (xmlNode?.Attributes == null)
            {
                return string.Empty;
            }

            var xmlAttribute = xmlNode.Attributes[attributeName];
            return xmlAttribute != null
                ? this.CleanValue(xmlAttribute.InnerText)
                : string.Empty;
        }

        public string GetAttributeInnerText(XmlNode xmlNode, string attributeName)
        {
            var xmlAttribute = xmlNode?.Attributes[attributeName];
            return xmlAttribute != null
                ? this.CleanValue(xmlAttribute.InnerText)
                : string.Empty;
        }

        public string GetInnerText(XmlDocument xmlDocument, string node)
        {
            var xmlNode = xmlDocument?.SelectSingleNode(node);
            return xmlNode != null
                ? this.CleanValue(xmlNode.InnerText)
                : string.Empty;
        }

        public string GetInnerText(XmlNode xmlNode, string node)
        {
            var innerXmlNode = xmlNode?.SelectSingleNode(node);
            return innerXmlNode != null
                ? this.CleanValue(innerXmlNode.InnerText)
                : string.Empty;
        }

        public string GetInnerXml(XmlDocument xmlDocument, string node)
        {
            var xmlNode = xmlDocument?.SelectSingleNode(node);
            return xmlNode != null
                ? this.CleanValue(xmlNode.InnerXml)
                : string.Empty;
        }

        public IList<XmlNode> SelectNodes(XmlDocument xmlDocument, string node)
        {
            var nodes = xmlDocument.SelectNodes(node);
            // The live XmlNodeList is copied into a List, so later document edits leave the
            // returned list unchanged; a null list becomes an empty one.
            return nodes?.Cast<XmlNode>().ToList() ?? new List<XmlNode>();
        }

        public IList<XmlNode> SelectNodes(XmlNode xmlNode, string node)
        {
            var nodes = xmlNode.SelectNodes(node);
            return nodes?.Cast<XmlNode>().ToList() ?? new List<XmlNode>();
        }

        public XmlNode SelectSingleNode(XmlNode xmlNode, string node)
        {
            // Unlike the text getters, this returns null when nothing matches.
            return xmlNode.SelectSingleNode(node);
        }
    }
}
