/*
 * Declares the mapper for fetching one bill-to by a string id. Its four type arguments are, in
 * order, the route input, the service parameter, the service result and the BillToModel returned
 * to the client.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;

    public interface IGetBillToMapper : IWebApiMapper<string, GetBillToParameter, GetBillToResult, BillToModel>
    {
    }
}
