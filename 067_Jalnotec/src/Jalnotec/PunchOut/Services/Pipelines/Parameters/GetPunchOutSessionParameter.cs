/*
 * Pipe input for looking up a punch-out session, with flags that ask for its customer and ship-to.
 */
using Jalnotec.Core.Plugins.Pipelines;
using System;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class GetPunchOutSessionParameter : PipeParameterBase
    {
        /// <summary>
        /// Nullable, so callers can leave the id unset.
        /// </summary>
        public Guid? PunchOutSessionId { get; set; }

        public bool GetCustomer { get; set; }

        public bool GetShipTo { get; set; }
    }
}
