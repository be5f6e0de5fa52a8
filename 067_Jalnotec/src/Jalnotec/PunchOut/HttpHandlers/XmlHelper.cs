/*
 * Parses punch-out cXML text into an XmlDocument and reads values from it by XPath, returning an
 * empty string instead of null when a node or attribute is missing. Text values have tabs,
 * newlines and carriage returns removed before they are returned. Shared secrets in the raw XML
 * text can be removed, or encrypted and decrypted in place with EncryptionHelper's AES methods, by
 * regex rather than by parsing.
 */
using System.Text.RegularExpressions;
using System.Xml;
using Jalnotec.Common.Helpers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.PunchOut.HttpHandlers
{
    public class XmlHelper : IXmlHelper, IDependency
    {
        public virtual XmlDocument CreateXmlDocument(string punchOutSetupRequestXml)
        {
            // Both casings are replaced wherever they occur in the text, not only in the XML
            // declaration.
            var xmlString = punchOutSetupRequestXml.Replace("utf-8", "utf-16");
            xmlString = xmlString.Replace("UTF-8", "UTF-16");
            var xmlDocument = new XmlDocument();
            // With a null resolver, LoadXml does not fetch external DTDs or entities referenced by
            // the document.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xmlString);
            return xmlDocument;
        }

        public virtual string GetInnerTextFromNode(XmlDocument document, string node)
        {
            var xmlNode = document.SelectSingleNode(node);
            if (xmlNode == null)
            {
                return string.Empty;
            }

            return this.CleanValue(xmlNode.InnerText);
        }

        public virtual string CleanValue(string text)
        {
            // Characters are removed rather than turned into spaces, so "a\n b" becomes "a b"
            // while "a\nb" becomes "ab".
            return text != null ? Regex.Replace(text, "\\t|\\n|\\r", string.Empty) : string.Empty;
        }

        public virtual string GetInnerTextFromProvidedNodesChild(XmlNode node, string childNodeName)
        {
            var childNode = node.SelectSingleNode(childNodeName);
            if (childNode == null)
            {
                return string.Empty;
            }

            return this.CleanValue(childNode.InnerText);
        }

        public virtual string GetInnerXmlFromNode(XmlDocument document, string node)
        {
            var xmlNode = document.SelectSingleNode(node);
            if (xmlNode == null)
            {
                return string.Empty;
            }

            return this.CleanValue(xmlNode.InnerXml);
        }

        public virtual string GetPropertyFromNode(XmlDocument document, string node, string propertyName)
        {
            var xmlNode = document.SelectSingleNode(node);
            return this.GetPropertyFromNode(xmlNode, propertyName);
        }

        public virtual string GetPropertyFromNode(XmlNode xmlNode, string propertyName)
        {
            // A null node, a node without attributes or one lacking the named attribute all give
            // an empty string, so the document overload can pass a missing node straight through.
            if ((xmlNode?.Attributes == null) || (xmlNode.Attributes.Count == 0) || (xmlNode.Attributes[propertyName] == null))
            {
                return string.Empty;
            }

            return xmlNode.Attributes[propertyName].InnerText;
        }

        public virtual XmlNodeList GetNodesByXPath(XmlDocument document, string node)
        {
            // An empty or null path returns null rather than an empty list, so callers must check
            // for null.
            if (!string.IsNullOrEmpty(node))
            {
                return document.SelectNodes(node);
            }

            return null;
        }

        public virtual string ScrubSharedSecretFromXml(string xmlPunchOutRequest)
        {
            // The pattern's dot does not match newlines, so a secret is removed, tags included,
            // only when its tags are on one line.
            var punchOutSetupRequestXmlValue = Regex.Replace(xmlPunchOutRequest, "<SharedSecret>(.*)</SharedSecret>", string.Empty);
            return punchOutSetupRequestXmlValue;
        }

        public virtual string EncryptSharedSecretsInXml(string xmlPunchOutRequest)
        {
            // The lazy (.*?) pairs each opening tag with the nearest closing tag, so several
            // secrets on one line are matched separately.
            var regexPattern = new Regex("<SharedSecret>(.*?)</SharedSecret>");
            var matches = regexPattern.Matches(xmlPunchOutRequest);

            foreach (Match match in matches)
            {
                string encryptedSecret = EncryptionHelper.EncryptAes(match.Value.Replace("<SharedSecret>", string.Empty).Replace("</SharedSecret>", string.Empty));
                string replacement = "<SharedSecret>" + encryptedSecret + "</SharedSecret>";
                // Replace swaps every copy of the matched text, so identical secrets are all
                // encrypted on the first pass and a later match of the same text finds nothing
                // left to replace.
                xmlPunchOutRequest = xmlPunchOutRequest.Replace(match.Value, replacement);
            }

            return xmlPunchOutRequest;
        }

        public virtual string DecryptSharedSecretsInXml(string xmlPunchOutRequest)
        {
            var regexPattern = new Regex("<SharedSecret>(.*?)</SharedSecret>");
            var matches = regexPattern.Matches(xmlPunchOutRequest);

            foreach (Match match in matches)
            {
                string decryptedSecret = EncryptionHelper.DecryptAes(match.Value.Replace("<SharedSecret>", string.Empty).Replace("</SharedSecret>", string.Empty));
                string replacement = "<SharedSecret>" + decryptedSecret + "</SharedSecret>";
                xmlPunchOutRequest = xmlPunchOutRequest.Replace(match.Value, replacement);
            }
            return xmlPunchOutRequest;
        }

        public virtual bool HasNode(XmlDocument xml, string node)
        {
            return xml.SelectSingleNode(node) != null;
        }
    }
}
