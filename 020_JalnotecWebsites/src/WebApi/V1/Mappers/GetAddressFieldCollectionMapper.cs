/*
 * Converts between the address field endpoint and the website service. The request side produces
 * an empty service parameter. The result side maps the bill-to and ship-to field collections
 * separately into one model.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    using System.Net.Http;

    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Websites.Services.Dtos;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.Mappers.Interfaces;

    public class GetAddressFieldCollectionMapper : IGetAddressFieldCollectionMapper
    {
        /// <summary>
        /// Protected so that subclasses overriding the virtual methods can reuse the same mapper.
        /// </summary>
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public GetAddressFieldCollectionMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        /// <summary>
        /// Both arguments are ignored; every call returns a fresh parameter with default values.
        /// </summary>
        public virtual GetAddressFieldCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new GetAddressFieldCollectionParameter();
        }

        public virtual AddressFieldCollectionModel MapResult(
            GetAddressFieldCollectionResult serviceResult,
            HttpRequestMessage request)
        {
            // serviceResult must not be null, or reading its properties throws. Each collection is
            // mapped on its own through the DTO-to-model type pair.
            return new AddressFieldCollectionModel
            {
                BillToAddressFields =
                    this.ObjectToObjectMapper.Map<AddressFieldDisplayCollectionDto,
                        AddressFieldDisplayCollectionModel>(serviceResult.BillToAddressFields),
                ShipToAddressFields =
                    this.ObjectToObjectMapper.Map<AddressFieldDisplayCollectionDto,
                        AddressFieldDisplayCollectionModel>(serviceResult.ShipToAddressFields)
            };
        }
    }
}
