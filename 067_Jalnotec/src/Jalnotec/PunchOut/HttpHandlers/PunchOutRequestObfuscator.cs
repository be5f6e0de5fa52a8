/*
 * Scans a cXML string for SharedSecret elements and swaps each element's text for the value
 * returned by EncryptionHelper.EncryptAes. It returns the rewritten string and leaves all other
 * markup as it was.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System.Text.RegularExpressions;

    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutRequestObfuscator : IPunchOutRequestObfuscator, IDependency
    {
        public virtual string Obfuscate(string cXml)
        {
            // The lazy .*? stops at the first closing tag, so several secrets in one document
            // match separately. '.' does not match a newline, so a secret that spans lines is left
            // unchanged.
            var sharedSecretRegex = new Regex("<SharedSecret>(.*?)</SharedSecret>");
            var matches = sharedSecretRegex.Matches(cXml);

            foreach (Match match in matches)
            {
                var encryptedValue = EncryptionHelper.EncryptAes(
                    match.Value.Replace("<SharedSecret>", string.Empty).Replace("</SharedSecret>", string.Empty));
                var result = "<SharedSecret>" + encryptedValue + "</SharedSecret>";
                // Replace changes every occurrence of the matched text. A later match with the
                // same text then finds nothing left to replace.
                cXml = cXml.Replace(match.Value, result);
            }

            return cXml;
        }
    }
}
