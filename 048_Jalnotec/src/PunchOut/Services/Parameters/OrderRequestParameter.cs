/*
 * Carries the raw XML of a punch-out order request for its handlers.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Parameters
{
    public class OrderRequestParameter : ParameterBase
    {
        public string Xml
        {
            get;
            set;
        }
    }
}
