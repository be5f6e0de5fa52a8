/*
 * Carries the raw XML of a profile transaction request for its handlers.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Parameters
{
    public class ProfileTransactionRequestParameter : ParameterBase
    {
        public string Xml
        {
            get;
            set;
        }
    }
}
