/*
 * Pipeline input holding the punch-out session whose mode decides whether its order can be
 * modified.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class CanModifyOrderParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession
        {
            get;
            set;
        }
    }
}
