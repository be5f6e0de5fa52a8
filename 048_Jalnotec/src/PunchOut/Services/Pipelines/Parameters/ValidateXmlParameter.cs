/*
 * Input for XML validation: the raw XML string plus the node names it must contain. RequiredNodes
 * starts as an empty list, so callers can add to it directly.
 */
using Jalnotec.Core.Plugins.Pipelines;
using System.Collections.Generic;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class ValidateXmlParameter : PipeParameterBase
    {
        public string Xml
        {
            get;
            set;
        }

        public ICollection<string> RequiredNodes
        {
            get;
            set;
        } = new List<string>();
    }
}
