/*
 * Declares the ship-to creation mapper, which turns a posted ShipToModel into an add parameter and
 * the add result back into a ShipToModel.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers.Interfaces
{
    using AutoMapper;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using System.Net.Http;

    public interface IPostShipToMapper : IWebApiMapper<ShipToModel, AddShipToParameter, AddShipToResult, ShipToModel>
    {
    }
}
