/*
 * Single-state result exposing the State entity.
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
