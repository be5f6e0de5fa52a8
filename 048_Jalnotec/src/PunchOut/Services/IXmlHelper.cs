using System.Collections.Generic;
using System.Xml;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.PunchOut.Services
{
    /// <summary>
    /// An implementation of the helper service used for working with XML.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    public interface IXmlHelper : IDependency
    {
        /// <summary>
        /// Cleans value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The clean value.</returns>
        string CleanValue(string value);

        /// <summary>
        /// Creates XML document.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns>The XML document.</returns>
        XmlDocument CreateXmlDocument(string xml);

        /// <summary>
        /// Decrypts the shared secret.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns>The decrypted shared secret.</returns>
        string DecryptSharedSecret(string xml);

        /// <summary>
        /// Encrypts the shared secret.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns>The encrypted shared secret.</returns>
        string EncryptSharedSecret(string xml);
        
        /// <summary>
        /// Gets attribute inner text.
        /// </summary>
        /// <param name="xmlDocument">The XML document.</param>
        /// <param name="node">The node.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns>The attribute inner text.</returns>
        string GetAttributeInnerText(XmlDocument xmlDocument, string node, string attributeName);

        /// <summary>
        /// Gets attribute inner text.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns>The attribute inner text.</returns>
        string GetAttributeInnerText(XmlNode xmlNode, string attributeName);

        /// <summary>
        /// Gets inner text.
        /// </summary>
        /// <param name="xmlDocument">The XML document.</param>
        /// <param name="node">The node.</param>
        /// <returns>The inner text.</returns>
        string GetInnerText(XmlDocument xmlDocument, string node);

        /// <summary>
        /// Gets inner text.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="node">The node.</param>
        /// <returns>The inner text.</returns>
        string GetInnerText(XmlNode xmlNode, string node);

        /// <summary>
        /// Gets inner XML.
        /// </summary>
        /// <param name="xmlDocument">The XML document.</param>
        /// <param name="node">The node.</param>
        /// <returns>The inner XML.</returns>
        string GetInnerXml(XmlDocument xmlDocument, string node);

        /// <summary>
        /// Selects list of nodes.
        /// </summary>
        /// <param name="xmlDocument">The XML document.</param>
        /// <param name="node">The node.</param>
        /// <returns>The list of nodes.</returns>
        IList<XmlNode> SelectNodes(XmlDocument xmlDocument, string node);

        /// <summary>
        /// Selects list of nodes.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="node">The node.</param>
        /// <returns>The list of nodes.</returns>
        IList<XmlNode> SelectNodes(XmlNode xmlNode, string node);

        /// <summary>
        /// Selects a single node.
        /// </summary>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="node">The node.</param>
        /// <returns>The node.</returns>
        XmlNode SelectSingleNode(XmlNode xmlNode, string node);
    }
}
