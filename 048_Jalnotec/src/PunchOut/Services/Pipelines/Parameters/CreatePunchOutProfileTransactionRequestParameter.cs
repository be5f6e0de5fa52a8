/*
 * Carries the raw XML from which a punch-out profile transaction request is created.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class CreatePunchOutProfileTransactionRequestParameter : PipeParameterBase
    {
        public string Xml
        {
            get;
            set;
        }
    }
}
