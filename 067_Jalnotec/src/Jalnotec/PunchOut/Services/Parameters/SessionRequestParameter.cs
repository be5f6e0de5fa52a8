/*
 * Service input that names a punch-out session by its Guid.
 */
namespace Jalnotec.PunchOut.Services.Parameters
{
    using Jalnotec.Core.Services;
    using System;

    public class SessionRequestParameter : ParameterBase
    {
        public Guid PunchOutSessionId { get; set; }
    }
}
