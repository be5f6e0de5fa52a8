/*
 * Parameter for one state, whose id must be supplied at construction.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetStateParameter : ParameterBase
    {
        public GetStateParameter(Guid stateId)
        {
            this.StateId = stateId;
        }

        public Guid StateId { get; set; }
    }
}
