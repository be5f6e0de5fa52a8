/*
 * Carries the raw XML of a punch-out setup request for its handlers.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Parameters
{
    public class SetupRequestParameter : ParameterBase
    {
        public string Xml
        {
            get;
            set;
        }
    }
}
