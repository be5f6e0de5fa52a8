/*
 * Carries the punch-out session mode, as a string, for a purchase-order requisition request.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Parameters
{
    public class PoRequisitionParameter : ParameterBase
    {
        public string PunchOutSessionMode
        {
            get;
            set;
        }
    }
}
