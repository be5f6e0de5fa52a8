/*
 * Carries the raw XML from which a punch-out session is created.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class CreatePunchOutSessionParameter : PipeParameterBase
    {
        public string Xml
        {
            get;
            set;
        }
    }
}
