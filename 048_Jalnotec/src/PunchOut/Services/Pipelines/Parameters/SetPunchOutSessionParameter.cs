/*
 * Pipeline input holding the punch-out session entity to be set.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class SetPunchOutSessionParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession
        {
            get;
            set;
        }
    }
}
