/*
 * Carries the id of the one dealer to fetch into the service layer.
 */
namespace Jalnotec.Dealers.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetDealerParameter : ParameterBase
    {
        public Guid DealerId { get; set; }
    }
}
