/*
 * Fixes the address-field collection mapper's types: a string from the route maps to
 * GetAddressFieldCollectionParameter, and GetAddressFieldCollectionResult maps back to
 * AddressFieldCollectionModel. It adds no members.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Websites.Services.Dtos;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;

    public interface IGetAddressFieldCollectionMapper : IWebApiMapper<string, GetAddressFieldCollectionParameter, GetAddressFieldCollectionResult, AddressFieldCollectionModel>
    {
    }
}
