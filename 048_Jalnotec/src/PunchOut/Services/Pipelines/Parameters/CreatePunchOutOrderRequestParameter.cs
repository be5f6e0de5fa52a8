/*
 * Carries the raw XML from which a punch-out order request is created.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class CreatePunchOutOrderRequestParameter : PipeParameterBase
    {
        public string Xml
        {
            get;
            set;
        }
    }
}
