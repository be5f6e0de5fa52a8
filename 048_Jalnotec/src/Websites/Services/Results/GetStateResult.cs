/*
 * Wraps a single State entity as a service result.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Websites.Services.Results
{
    public class GetStateResult : ResultBase
    {
        public State State { get; set; }
    }
}
