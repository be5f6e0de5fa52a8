/*
 * Pipeline input for creating the customer order of a setup request, pairing the punch-out session
 * with that setup request entity.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class CreateSetupRequestCustomerOrderParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession
        {
            get;
            set;
        }

        public PunchOutSetupRequest PunchOutSetupRequest
        {
            get;
            set;
        }
    }
}
