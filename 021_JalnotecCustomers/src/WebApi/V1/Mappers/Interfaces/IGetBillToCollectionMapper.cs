/*
 * Declares the mapper for listing bill-tos: the API's BillToCollectionParameter becomes the
 * service's GetBillToCollectionParameter, and the service's GetBillToCollectionResult becomes the
 * BillToCollectionModel sent back to the client.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web;

    public interface IGetBillToCollectionMapper : IWebApiMapper<BillToCollectionParameter, GetBillToCollectionParameter, GetBillToCollectionResult, BillToCollectionModel>
    {
    }
}
