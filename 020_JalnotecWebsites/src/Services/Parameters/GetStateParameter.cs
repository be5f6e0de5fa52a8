/*
 * Input for one state; its required id is set by the single constructor.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetStateParameter : ParameterBase
    {
        public GetStateParameter(Guid stateId)
        {
            this.StateId = stateId;
        }

        public Guid StateId { get; set; }
    }
}
