/*
 * Holds the document that CreateXmlDocument parses and ValidateRequiredNodes then searches.
 */
using System.Xml;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class ValidateXmlResult : PipeResultBase
    {
        public XmlDocument XmlDocument { get; set; }
    }
}
