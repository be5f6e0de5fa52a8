/*
 * Empties the contents of SharedSecret elements in a cXML string, leaving the rest unchanged.
 */
using Jalnotec.Core.Interfaces.Dependency;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;
using System.Text.RegularExpressions;

namespace JalnoTec.PunchOut.HttpHandlers
{
    public class PunchOutRequestObfuscator : IPunchOutRequestObfuscator, IDependency
    {
        public virtual string Obfuscate(string cXml)
        {
            // Each match keeps the empty element tags in place.
            return Regex.Replace(cXml, "<SharedSecret>(.*)</SharedSecret>", "<SharedSecret></SharedSecret>");
        }
    }
}
