/*
 * Declares the single-dealer mapper, which takes the dealer id as a raw string and returns a
 * DealerModel built from the lookup result.
 */
namespace Jalnotec.Dealers.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Dealers.Services.Dtos;
    using Jalnotec.Dealers.Services.Parameters;
    using Jalnotec.Dealers.Services.Results;
    using Jalnotec.Dealers.WebApi.V1.ApiModels;
    using System;
    using System.Net.Http;

    public interface IGetDealerMapper : IWebApiMapper<string, GetDealerParameter, GetDealerResult, DealerModel>
    {
    }
}
