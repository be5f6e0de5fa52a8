/*
 * Builds the service parameter for fetching one VMI location and maps the result to a
 * VmiLocationModel. Flags in the "expand" query string decide whether the service also loads the
 * customer label and the customer. MapResult relies on the result carrying those choices back,
 * through GetCustomer and CustomerLabel. It uses them to decide whether to map the customer and
 * whether to fill the ship-to and bill-to ids.
 */
using System.Linq;
using System.Net.Http;

using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.WebApi.V1.ApiModels;

using ParameterMapping = Jalnotec.Catalog.WebApi.V1.ApiModels.VmiLocationParameter;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetVmiLocationMapper : IGetVmiLocationMapper
    {
        #region Constructors

        public GetVmiLocationMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            ObjectToObjectMapper = objectToObjectMapper;
            UrlHelper = urlHelper;
        }

        #endregion

        #region Public Methods

        public virtual GetVmiLocationParameter MapParameter(ParameterMapping apiParameter, HttpRequestMessage request)
        {
            // A missing "expand" value becomes an empty string, so the blank check and the split
            // below never see null.
            var queryString = request.GetQueryString("expand") ?? string.Empty;

            if (queryString.IsNotBlank())
            {
                // Tokens are lowercased and split on commas without trimming, and Contains matches
                // whole tokens. So "customer,customerLabel" sets both flags. "customer,
                // customerLabel" sets only GetCustomer, because " customerlabel" keeps its leading
                // space.
                var expansions = queryString.ToLower().Split(',');

                return new GetVmiLocationParameter(apiParameter)
                {
                    GetCustomerLabel = expansions.Contains("customerlabel"),
                    GetCustomer = expansions.Contains("customer")
                };
            }

            return new GetVmiLocationParameter(apiParameter);
        }

        public virtual VmiLocationModel MapResult(GetVmiLocationResult serviceResult, HttpRequestMessage request)
        {
            // A null result, or one with no location, yields an empty model rather than an
            // exception.
            if (serviceResult?.VmiLocation == null)
            {
                return new VmiLocationModel();
            }

            BaseAddressModel customerModel = null;
            
            if (serviceResult.GetCustomer)
            {
                // The customer is mapped to an address model only when it was requested through
                // the GetCustomer flag.
                customerModel = ObjectToObjectMapper.Map<Data.Entities.Customer, BaseAddressModel>(serviceResult.VmiLocation.Customer);
            }

            var vmiLocationModel = new VmiLocationModel
            {
                Id = serviceResult.VmiLocation.Id,
                Name = serviceResult.VmiLocation.Name,
                UseBins = serviceResult.VmiLocation.UseBins,
                IsPrimaryLocation = serviceResult.VmiLocation.IsPrimaryLocation,
                CustomerLabel = serviceResult.CustomerLabel,
                Customer = customerModel,
                Note = serviceResult.VmiLocation.Note,
                Uri = UrlHelper.Link(
                    "VmiLocationV1",
                    new { vmiLocationId = serviceResult.VmiLocation.Id },
                    request)
            };

            // Both inner checks read VmiLocation.Customer, so they depend on the customer being
            // loaded whenever a label or the customer was requested.
            if (serviceResult.CustomerLabel.IsNotBlank() || serviceResult.GetCustomer)
            {
                // A ship-to customer's id becomes ShipToId.
                if (serviceResult.VmiLocation.Customer.IsShipTo)
                {
                    vmiLocationModel.ShipToId = serviceResult.VmiLocation.CustomerId;
                }

                // A customer that is not a ship-to is treated as a bill-to. A ship-to that is also
                // a bill-to gets both ids. Example: IsShipTo true and IsBillTo false gives
                // ShipToId only. IsShipTo false gives BillToId only.
                if (!serviceResult.VmiLocation.Customer.IsShipTo || serviceResult.VmiLocation.Customer.IsBillTo)
                {
                    vmiLocationModel.BillToId = serviceResult.VmiLocation.CustomerId;
                }
            }

            return vmiLocationModel;
        }

        #endregion

        #region Protected Properties

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        #endregion
    }
}
