/*
 * Pipe input that carries XML text and the names of nodes it must contain.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using System.Collections.Generic;

    public class ValidateXmlParameter : PipeParameterBase
    {
        public string Xml { get; set; }

        /// <summary>
        /// Starts as an empty list, so pipes can add to it or iterate it without a null check.
        /// </summary>
        public ICollection<string> RequiredNodes { get; set; } = new List<string>();
    }
}
