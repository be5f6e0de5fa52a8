/*
 * Options for a punch-out session lookup: an optional id plus customer and ship-to flags. A new
 * instance has a null id and both flags false.
 */
using Jalnotec.Core.Plugins.Pipelines;
using System;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class GetPunchOutSessionParameter : PipeParameterBase
    {
        public Guid? PunchOutSessionId
        {
            get;
            set;
        }

        public bool GetCustomer
        {
            get;
            set;
        }

        public bool GetShipTo
        {
            get;
            set;
        }
    }
}
