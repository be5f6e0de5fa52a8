/*
 * Pipe input that pairs a session with its setup request for creating a customer order.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CreateSetupRequestCustomerOrderParameter : PipeParameterBase
    {
        public PunchOutSession PunchOutSession { get; set; }

        public PunchOutSetupRequest PunchOutSetupRequest { get; set; }
    }
}
