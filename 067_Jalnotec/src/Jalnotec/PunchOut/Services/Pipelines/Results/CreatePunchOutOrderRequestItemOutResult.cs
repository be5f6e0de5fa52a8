/*
 * Carries one PunchOutOrderRequestItemOut entity, which is null until a pipe sets it.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreatePunchOutOrderRequestItemOutResult : PipeResultBase
    {
        public PunchOutOrderRequestItemOut PunchOutOrderRequestItemOut { get; set; }
    }
}
